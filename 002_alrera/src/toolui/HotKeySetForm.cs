/*
 * Lets the user view and rebind the shortcut entries held in HotKeyUtil.KeyList. On load,
 * InitPanel builds one label and text box row per entry. Each box shows its binding as text built
 * from KeyMap and takes the next key press instead of typed input. A press of a key listed in
 * KeyMap is combined with the modifier then held (Ctrl, Alt or Shift alone; any other combination
 * counts as none). It is checked against every entry, written into that row's ShortKey, and the
 * whole list is saved for the current user account. The reset button replaces the list with the
 * defaults, saves it and rebuilds the rows.
 */
using eboxcore.model;
using eboxdraw.tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.toolui
{
    public class HotKeySetForm : Form
    {
        /// <summary>
        /// Display names looked up by int. The small keys 0, 1, 2 and 4 are reached through
        /// (int)ShortKey.Km and the rest through (int)Keys. The table is also the set of keys
        /// textbox_KeyDown accepts.
        /// </summary>
        Dictionary<int, string> KeyMap = new Dictionary<int, string>();
        public HotKeySetForm()
        {
            InitializeComponent();

            KeyMap.Add(0, "");
            KeyMap.Add(2, "Ctrl");
            KeyMap.Add(1, "Alt");
            KeyMap.Add(4, "Shift");
            KeyMap.Add(46, "Delete");
            KeyMap.Add(36, "Home");
            KeyMap.Add(35, "End");
            KeyMap.Add(33, "PageUp");
            KeyMap.Add(34, "PageDown");
            KeyMap.Add(37, "Left");
            KeyMap.Add(39, "Right");
            KeyMap.Add(38, "Up");
            KeyMap.Add(40, "Down");
            KeyMap.Add(13, "Enter");
            KeyMap.Add(65, "A");
            KeyMap.Add(66, "B");
            KeyMap.Add(67, "C");
            KeyMap.Add(68, "D");
            KeyMap.Add(69, "E");
            KeyMap.Add(70, "F");
            KeyMap.Add(71, "G");
            KeyMap.Add(72, "H");
            KeyMap.Add(73, "I");
            KeyMap.Add(74, "J");
            KeyMap.Add(75, "K");
            KeyMap.Add(76, "L");
            KeyMap.Add(77, "M");
            KeyMap.Add(78, "N");
            KeyMap.Add(79, "O");
            KeyMap.Add(80, "P");
            KeyMap.Add(81, "Q");
            KeyMap.Add(82, "R");
            KeyMap.Add(83, "S");
            KeyMap.Add(84, "T");
            KeyMap.Add(85, "U");
            KeyMap.Add(86, "V");
            KeyMap.Add(87, "W");
            KeyMap.Add(88, "X");
            KeyMap.Add(89, "Y");
            KeyMap.Add(90, "Z");
            KeyMap.Add(32, "Space");

        }

        private void HotKeySetForm_Load(object sender, EventArgs e)
        {
            InitPanel();
        }

        private void InitPanel()
        {
            // InitPanel runs again after a reset, so old rows are removed first; otherwise the new
            // rows would be added alongside them.
            panel1.Controls.Clear();
            int idx = 0;
            Label lbl = null;
            TextBox txtBox = null;
            ShortKey key = null;
            for (int i = 0; i < HotKeyUtil.KeyList.Count; i++)
            {
                key = HotKeyUtil.KeyList[i];
                lbl = new Label();
                lbl.AutoSize = false;
                lbl.TextAlign = ContentAlignment.MiddleRight;
                // Rows are placed absolutely, 26 pixels apart. For example, the third entry (idx
                // 2) sits at y = 2*26+10 = 62, with the label spanning x 20 to 156 and the box
                // starting at x 160.
                lbl.Location = new Point(20, idx * 26 + 10);
                lbl.Size = new Size(136, 26);
                lbl.Text = key.Title;
                txtBox = new TextBox();
                txtBox.Location = new Point(160, idx * 26 + 10);
                // Km None (0) maps to an empty name and drops the separator, so Km None with
                // Delete shows "Delete". Km Ctrl with key 65 shows "Ctrl + A".
                txtBox.Text = getKeyStr((int)key.Km) + (key.Km==0 ? "" : " + ") + getKeyStr((int)key.Key);
                txtBox.KeyDown += textbox_KeyDown;
                // The Tag links the box to its ShortKey, so the key handler edits that list entry
                // in place.
                txtBox.Tag = key;

                panel1.Controls.Add(lbl);
                panel1.Controls.Add(txtBox);
                idx++;
            }
        }


        void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            // The press is swallowed so nothing is typed into the box; its text changes only when
            // a binding is accepted.
            e.SuppressKeyPress = true;
            e.Handled = true;
            TextBox txt = sender as TextBox;
            ShortKey key = txt.Tag as ShortKey;
            // A bare modifier press is ignored; the binding is taken from the next non-modifier
            // key while the modifier is still held.
            if(e.KeyCode==Keys.Control || e.KeyCode == Keys.Alt || e.KeyCode == Keys.Shift) return;
            // Keys not present in KeyMap are dropped with no message.
            if (KeyMap.ContainsKey((int)e.KeyCode))
            {
                // The search covers every entry, including the one being edited, so pressing a
                // row's current combination again shows the "already exists" message.
                if (ContainsKey(getKm(), e.KeyCode))
                {
                    Msg("快捷键已存在！", Color.Red);
                }
                else
                {
                    key.Km = getKm();
                    key.Key = e.KeyCode;
                    txt.Text = getKeyStr((int)key.Km) + (key.Km == 0 ? "" : " + ") + getKeyStr((int)key.Key);
                    // The entire list is saved after each accepted change, keyed by
                    // DM.User.UserAccount.
                    HotKeyUtil.SaveUserHotKey(HotKeyUtil.KeyList, DM.User.UserAccount);
                    Msg("快捷键已修改！", Color.Black);
                }
            }
        }

        /// <summary>
        /// The switch matches the exact value of the held modifiers, so Ctrl+Shift or Ctrl+Alt
        /// falls to the default and yields None.
        /// </summary>
        private HotKey.KeyModifiers getKm()
        {
            switch (ModifierKeys)
            {
                case Keys.Control: return HotKey.KeyModifiers.Ctrl;
                case Keys.Alt: return HotKey.KeyModifiers.Alt;
                case Keys.Shift: return HotKey.KeyModifiers.Shift;
                default: return HotKey.KeyModifiers.None;
            }
        }

        /// <summary>
        /// Values missing from KeyMap become an empty string rather than throwing.
        /// </summary>
        private string getKeyStr(int key)
        {
            if (KeyMap.ContainsKey(key)) return KeyMap[key]; else return "";
        }

        private void Msg(string msg, Color color)
        {
            tsbLabel.ForeColor = color;
            tsbLabel.Text = msg;
        }

        private bool ContainsKey(HotKey.KeyModifiers km, Keys key)
        {
            foreach (ShortKey k in HotKeyUtil.KeyList)
            {
                if (k.Km == km && k.Key == key) return true;
            }
            return false;
        }

        /// <summary>
        /// The defaults are saved immediately and the rows are rebuilt from the new list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            HotKeyUtil.KeyList = HotKeyUtil.DefaultKeys();
            HotKeyUtil.SaveUserHotKey(HotKeyUtil.KeyList, DM.User.UserAccount);
            InitPanel();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button1 is added to the form itself rather than panel1, so the Controls.Clear in
        /// InitPanel leaves the reset button in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new StatusStrip();
            this.tsbLabel = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbLabel});
            this.statusStrip1.Location = new Point(0, 426);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(464, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsbLabel
            // 
            this.tsbLabel.Name = "tsbLabel";
            this.tsbLabel.Size = new Size(0, 17);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.Controls.Add(this.button1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(464, 426);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(367, 383);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 26);
            this.button1.TabIndex = 0;
            this.button1.Text = "重置快捷键";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // HotKeySetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(464, 448);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HotKeySetForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "快捷键设置";
            this.Load += new EventHandler(this.HotKeySetForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private StatusStrip statusStrip1;
        private Panel panel1;
        private ToolStripStatusLabel tsbLabel;
        private Button button1;
    }
}

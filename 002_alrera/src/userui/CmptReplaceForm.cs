using alrera.usercontrol;
using eboxcore.model;
using eboxdraw.component;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 器件替换：another component of the same type (capacitor or resistor) from the modules in the
    /// accordion, not yet on the canvas, takes the old one's place, direction and wires.
    /// </summary>
    public class CmptReplaceForm : Form
    {
        private readonly DrawCanvas canvas;
        private readonly DrawCmpt cmpt;
        private readonly MenuAccordion acdMenu;

        public CmptReplaceForm(DrawCanvas canvas, DrawCmpt cmpt, MenuAccordion acdMenu)
        {
            this.canvas = canvas;
            this.cmpt = cmpt;
            this.acdMenu = acdMenu;
            InitializeComponent();
            Text = "替换 " + cmpt.Name;
            foreach (AcdItem item in acdMenu.Groups.Where(g => g.Data is CmptInfo).SelectMany(g => g.Items))
            {
                DrawCmpt c = acdMenu.ToDrawCmpt(item);
                if (item.Enabled && c != null && c != cmpt && c.Type == cmpt.Type && !canvas.CmptList.Contains(c))
                    listBox.Items.Add(new Choice { Item = item, Text = (item.Data as CmptMt).Info.Pos + ". " + item.Text });
            }
        }

        private class Choice
        {
            public AcdItem Item;
            public string Text;
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// The old component leaves the canvas (its wires and routing released), the new one is
        /// placed where it was and each wire is drawn again to the same pin of the new one.
        /// </summary>
        private void Replace(AcdItem item)
        {
            DrawCmpt next = acdMenu.ToDrawCmpt(item);
            List<Tuple<int, DrawFoot, Color>> wires = new List<Tuple<int, DrawFoot, Color>>();
            foreach (DrawLine line in canvas.LineList.ToArray())
            {
                if (line.StartFoot.Parent == cmpt) wires.Add(Tuple.Create(line.StartFoot.Index, line.EndFoot, line.Color));
                else if (line.EndFoot.Parent == cmpt) wires.Add(Tuple.Create(line.EndFoot.Index, line.StartFoot, line.Color));
            }
            float x = cmpt.OffsetX, y = cmpt.OffsetY;
            CmptDirect direct = cmpt.Direct;
            canvas.RemoveCmpt(cmpt);
            next.Roate(direct);
            next.OffsetX = x;
            next.OffsetY = y;
            canvas.AddCmpt(next);
            int lost = 0;
            foreach (var w in wires)
            {
                DrawFoot foot = next.DrawFoots.FirstOrDefault(f => f.Index == w.Item1);
                DrawLine line = foot == null ? null : canvas.AddLine(foot, w.Item2);
                if (line != null) line.Color = w.Item3;
                else lost++;
            }
            if (lost > 0) DM.PubMessage(string.Format("{0}条连线无法连接到{1}！", lost, next.Name), MessageState.WARN);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedItem == null) return;
            Replace((listBox.SelectedItem as Choice).Item);
            Close();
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

        private void InitializeComponent()
        {
            this.listBox = new ListBox();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 12;
            this.listBox.Location = new Point(12, 12);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(240, 160);
            this.listBox.TabIndex = 0;
            this.listBox.DoubleClick += new EventHandler(this.buttonOk_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(177, 180);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 26);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "替换";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // CmptReplaceForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 218);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listBox);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CmptReplaceForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "器件替换";
            this.ResumeLayout(false);
        }

        private ListBox listBox;
        private Button buttonOk;
    }
}

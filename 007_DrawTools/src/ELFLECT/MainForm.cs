using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawTools;
using Ebox.Component;
using eboxdraw.component;
using Tools.Forms;

namespace ELFLECT
{
    /// <summary>
    /// Name and kind of the symbol, written at the top of the component JSON.
    /// </summary>
    public class CmptInfo
    {
        [DisplayName("名称")]
        public string Name { get; set; }
        [DisplayName("类型")]
        public string Type { get; set; }
        [DisplayName("分组")]
        public string Group { get; set; }
        [DisplayName("值")]
        public string Value { get; set; }
        [DisplayName("单位")]
        public string Unit { get; set; }
    }

    /// <summary>
    /// The editor window: the canvas, the floating tool box and a property grid that shows the
    /// selected object, or the symbol's CmptInfo when nothing is selected.
    /// </summary>
    public class MainForm : Form
    {
        public DrawArea DrawArea { get; private set; }
        public ToolBox ToolBox { get; private set; }
        public CmptInfo Info { get; private set; } = new CmptInfo();
        private readonly PropertyGrid propertyGrid = new PropertyGrid();
        private string fileName;

        public MainForm()
        {
            Text = "MakeCmpt";
            Size = new Size(1000, 700);
            DrawArea = new DrawArea { Dock = DockStyle.Fill };
            propertyGrid.Dock = DockStyle.Right;
            propertyGrid.Width = 240;
            propertyGrid.PropertyValueChanged += PropertyGrid_PropertyValueChanged;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("文件");
            file.DropDownItems.Add(new ToolStripMenuItem("新建", null, (s, e) => NewDrawing(), Keys.Control | Keys.N));
            file.DropDownItems.Add(new ToolStripMenuItem("打开", null, (s, e) => Open(), Keys.Control | Keys.O));
            file.DropDownItems.Add(new ToolStripMenuItem("保存", null, (s, e) => Save(fileName), Keys.Control | Keys.S));
            file.DropDownItems.Add(new ToolStripMenuItem("另存为", null, (s, e) => Save(null)));
            file.DropDownItems.Add(new ToolStripMenuItem("退出", null, (s, e) => Close()));
            ToolStripComboBox lineStyle = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            lineStyle.Items.AddRange(Enum.GetNames(typeof(DrawLine.Drawdirect)));
            lineStyle.SelectedItem = DrawArea.lineStyle.ToString();
            lineStyle.SelectedIndexChanged += (s, e) =>
                DrawArea.lineStyle = (DrawLine.Drawdirect)Enum.Parse(typeof(DrawLine.Drawdirect), (string)lineStyle.SelectedItem);
            menu.Items.Add(file);
            menu.Items.Add(new ToolStripLabel("线型"));
            menu.Items.Add(lineStyle);

            Controls.Add(DrawArea);
            Controls.Add(propertyGrid);
            Controls.Add(menu);
            MainMenuStrip = menu;

            ToolBox = new ToolBox();
            ToolBox.ToolSelectionChanged += (s, e) => DrawArea.SetTool((string)s);
            DrawArea.MouseUp += (s, e) => ShowProperties();
            ShowProperties();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ToolBox.StartPosition = FormStartPosition.Manual;
            ToolBox.Location = new Point(Left + 20, Top + 80);
            ToolBox.Show(this);
            ToolBox.SetToolSelection("Pointer");
        }

        void ShowProperties()
        {
            object sel = DrawArea.GraphicsList.GetFirstSelected();
            propertyGrid.SelectedObject = sel ?? Info;
        }

        /// <summary>
        /// A new position is applied by rebuilding the shape there.
        /// </summary>
        void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            DrawObj obj = propertyGrid.SelectedObject as DrawObj;
            if (obj != null && e.ChangedItem.PropertyDescriptor != null && e.ChangedItem.PropertyDescriptor.Name == "Location")
                obj.Init();
            DrawArea.SetDirty();
            DrawArea.Refresh();
        }

        public void NewDrawing()
        {
            DrawArea.Clear();
            Info = new CmptInfo();
            fileName = null;
            ShowProperties();
        }

        void Open()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "元件 (*.json)|*.json" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    OpenFile(dlg.FileName);
        }

        /// <summary>
        /// Loads a component file as one object on a new canvas; the Cmpt tool places more copies.
        /// </summary>
        public void OpenFile(string path)
        {
            string json = File.ReadAllText(path);
            DrawCmpt cmpt = CmptFactory.CreateCmptByJson(json);
            NewDrawing();
            ToolCmpt.json = json;
            cmpt.Location = 4 * DrawArea.unit + "," + 4 * DrawArea.unit;
            cmpt.OffsetX = cmpt.OffsetY = 4 * DrawArea.unit;
            DrawArea.GraphicsList.Add(cmpt);
            Info = new CmptInfo { Name = cmpt.Name, Type = cmpt.Type, Group = cmpt.Group, Value = cmpt.Value, Unit = cmpt.Unit };
            fileName = path;
            ShowProperties();
            DrawArea.Refresh();
        }

        void Save(string path)
        {
            if (path == null)
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "元件 (*.json)|*.json", FileName = Info.Type })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    path = dlg.FileName;
                }
            }
            SaveFile(path);
        }

        public void SaveFile(string path)
        {
            File.WriteAllText(path, CmptExporter.ToJson(CmptExporter.Build(DrawArea.GraphicsList.Items, Info)));
            fileName = path;
            DrawArea.Dirty = false;
        }
    }
}

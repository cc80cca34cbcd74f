using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alrera.usercontrol
{
    /// <summary>
    /// The left pane of the main window: the box (ELF-BOX2), the rails, the default input and
    /// output, one group per module a scan found (RefreshModule) with its components, and the
    /// instruments a search found (AddInstrument). A click on a title folds it; a click on an item
    /// raises AcdItemClick, and ToDrawCmpt gives the item's canvas component. Drawn in the
    /// ScrollBase style (wheel, thin bar while the mouse is over it).
    /// </summary>
    public class MenuAccordion : ScrollBase
    {
        private const int TitleHeight = 30, ItemHeight = 40;
        public const string EboxText = "ELF-BOX2";

        private readonly List<AcdItem> fixedGroups = new List<AcdItem>();
        private readonly List<AcdItem> moduleGroups = new List<AcdItem>();
        private readonly AcdItem instrumentGroup = new AcdItem("仪器", null);
        private readonly Dictionary<AcdItem, DrawCmpt> cmpts = new Dictionary<AcdItem, DrawCmpt>();

        public event AcdItemClickEvent AcdItemClick;
        public event FailRefreshModuleEvent FailRefreshModule;
        public event UnidentifiedModuleEvent UnidentifiedModule;

        public MenuAccordion()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Reset();
        }

        /// <summary>
        /// The groups in display order: box, rails, input/output, modules, instruments.
        /// </summary>
        public List<AcdItem> Groups
        {
            get { return fixedGroups.Concat(moduleGroups).Concat(new[] { instrumentGroup }).ToList(); }
        }

        /// <summary>
        /// Back to the fixed groups alone: the modules are dropped and every cached component is
        /// made anew (the canvas was emptied). The instruments stay (ResetInstrument clears them).
        /// </summary>
        public void Reset()
        {
            if (InvokeRequired) { Invoke(new Action(Reset)); return; }
            cmpts.Clear();
            moduleGroups.Clear();
            fixedGroups.Clear();
            fixedGroups.Add(Group("设备", Item(EboxText, new DrawEbox())));
            fixedGroups.Add(Group("电源", Item("+5V", new DrawVcc()), Item("-5V", new DrawVee()), Item("GND", new DrawGnd())));
            fixedGroups.Add(Group("默认输入输出", Item("输入", AllotInstrument(new DrawInput(), null)), Item("输出", AllotInstrument(new DrawOutput(), null))));
            ResetInstrument(instrumentGroup.Items.Select(i => i.Data as Instrument).ToList());
        }

        /// <summary>
        /// The scan reply: 9-byte records, the module's 8-byte hardware id (machine order) and its
        /// 1-based position. Each id is looked up in sys.db; a known module is listed with its
        /// components, an unknown one raises UnidentifiedModule, one that cannot be built
        /// FailRefreshModule. A module still at the same position keeps its items.
        /// </summary>
        public void RefreshModule(byte[] data)
        {
            if (InvokeRequired) { Invoke(new Action<byte[]>(RefreshModule), data); return; }
            List<AcdItem> found = new List<AcdItem>();
            for (int i = 0; data != null && i + 9 <= data.Length; i += 9)
            {
                long id = BitConverter.ToInt64(data, i);
                int pos = data[i + 8];
                AcdItem old = moduleGroups.Find(g => (g.Data as CmptInfo).Pos == pos && (g.Data as CmptInfo).Mid.HardwareId == id.ToString());
                if (old != null)
                {
                    found.Add(old);
                    continue;
                }
                try
                {
                    CmptInfo info = DBUtil.Instance().GetCmptInfo(id.ToString());
                    if (info == null)
                    {
                        UnidentifiedModule?.Invoke(pos, id);
                        continue;
                    }
                    info.Pos = pos;
                    found.Add(Module(info));
                }
                catch (Exception ex)
                {
                    LogUtil.Error(ex, "module " + pos + "," + id);
                    FailRefreshModule?.Invoke(pos, id);
                }
            }
            foreach (AcdItem gone in moduleGroups.Except(found))
                foreach (AcdItem item in gone.Items)
                    cmpts.Remove(item);
            moduleGroups.Clear();
            moduleGroups.AddRange(found.OrderBy(g => (g.Data as CmptInfo).Pos));
            Invalidate();
        }

        /// <summary>
        /// A module title and one item per component, each component built from its library file
        /// with the module's pins and rails.
        /// </summary>
        private AcdItem Module(CmptInfo info)
        {
            AcdItem group = new AcdItem(info.Pos + ". " + info.Module.ModuleName, info);
            foreach (CmptMt mt in info.Mts)
            {
                mt.Info = info;
                DrawDevice d = CmptFactory.CreateCmptByFile(mt.Item.ItemFile);
                if (d == null)
                    throw new InvalidDataException("no component file for " + mt.DisplayName);
                d.BindProperties(d.Group, d.Type, mt.DisplayName, mt.Proval, mt.Unit);
                d.AllotCmptFoot(info.Pos, (mt.Foots ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => Convert.ToInt32(f)).ToArray());
                d.LogicVss.Vcc = mt.OpenVcc;
                d.LogicVss.Vee = mt.OpenVee;
                d.LogicVss.Gnd = mt.OpenGnd;
                d.Tag = mt;
                group.Items.Add(Item((mt.DisplayName + " " + mt.Proval + mt.Unit).Trim(), d, mt));
            }
            return group;
        }

        /// <summary>
        /// Adds the instruments of a search that are not listed yet (same type and address).
        /// </summary>
        public void AddInstrument(List<Instrument> list)
        {
            if (InvokeRequired) { Invoke(new Action<List<Instrument>>(AddInstrument), list); return; }
            foreach (Instrument instr in list)
            {
                if (instr == null || instrumentGroup.Items.Any(i => i.Data is Instrument o && o.Type == instr.Type && o.Address == instr.Address))
                    continue;
                DrawInstrument d = InstrumentCmpt(instr);
                if (d != null)
                    instrumentGroup.Items.Add(Item(instr.Vender + " " + instr.Name, d, instr));
            }
            Invalidate();
        }

        /// <summary>
        /// The instrument group becomes the given list.
        /// </summary>
        public void ResetInstrument(List<Instrument> list)
        {
            if (InvokeRequired) { Invoke(new Action<List<Instrument>>(ResetInstrument), list); return; }
            foreach (AcdItem item in instrumentGroup.Items)
                cmpts.Remove(item);
            instrumentGroup.Items.Clear();
            AddInstrument(list);
        }

        /// <summary>
        /// The symbol of an instrument type (DS, DG, DM, DP); null for another type. A generator
        /// drives the box's input terminals, a scope reads its output terminals.
        /// </summary>
        private static DrawInstrument InstrumentCmpt(Instrument instr)
        {
            string type = (instr.Type ?? "").ToUpper();
            if (type == "DS") return AllotInstrument(new DrawDs(), instr);
            if (type == "DG") return AllotInstrument(new DrawDg(), instr);
            if (type == "DM") return AllotInstrument(new DrawDm(), instr);
            if (type == "DP") return AllotInstrument(new DrawDp(), instr);
            return null;
        }

        /// <summary>
        /// Pins on the box's signal endpoints: 1025..1032 reach the four input terminals (generator
        /// 1025.., default input 1029..), 1033..1040 the four output terminals (scope 1033..,
        /// default output 1037..).
        /// </summary>
        private static DrawInstrument AllotInstrument(DrawInstrument d, Instrument instr)
        {
            int first = d is DrawDg ? 1025 : d is DrawInput ? 1029 : d is DrawDs ? 1033 : 1037;
            d.AllotInstrumentFoot(Enumerable.Range(first, 4).ToArray());
            d.Instrument = instr;
            d.Name = instr != null ? instr.Name : null;
            return d;
        }

        private static AcdItem Group(string text, params AcdItem[] items)
        {
            AcdItem group = new AcdItem(text, null);
            group.Items.AddRange(items);
            return group;
        }

        private AcdItem Item(string text, DrawCmpt cmpt, object data = null)
        {
            AcdItem item = new AcdItem(text, data ?? cmpt) { Icon = cmpt.GetPreview(0.5f) };
            cmpt.Key = cmpt.Key ?? Guid.NewGuid().ToString("N");
            cmpts[item] = cmpt;
            return item;
        }

        /// <summary>
        /// The item's canvas component, the same instance on every call, so MainForm can tell a
        /// placed one (CmptAcdItemMap). A rail gives a new one each time: rails are placed freely.
        /// </summary>
        public DrawCmpt ToDrawCmpt(AcdItem item)
        {
            DrawCmpt cmpt;
            if (item == null || !cmpts.TryGetValue(item, out cmpt))
                return null;
            if (cmpt is DrawVss)
            {
                DrawVss vss = (cmpt as DrawVss).NewInstance();
                vss.Key = Guid.NewGuid().ToString("N");
                return vss;
            }
            return cmpt;
        }

        /// <summary>
        /// The item a canvas component came from, or null.
        /// </summary>
        public AcdItem GetAcditem(DrawCmpt cmpt)
        {
            foreach (KeyValuePair<AcdItem, DrawCmpt> kv in cmpts)
                if (kv.Value == cmpt)
                    return kv.Key;
            return null;
        }

        /// <summary>
        /// Rows in display order with their places: a title, then its items while unfolded.
        /// </summary>
        private List<AcdItem> LayoutRows()
        {
            List<AcdItem> groups = Groups;
            _Height = groups.Sum(g => TitleHeight + (g.Expanded ? g.Items.Count * ItemHeight : 0));
            _VScroll = Math.Max(0, Math.Min(_VScroll, _Height - ClientSize.Height));
            List<AcdItem> rows = new List<AcdItem>();
            int top = -_VScroll;
            foreach (AcdItem group in groups)
            {
                group.Bounds = new Rectangle(0, top, ClientSize.Width, TitleHeight);
                rows.Add(group);
                top += TitleHeight;
                foreach (AcdItem item in group.Items)
                {
                    item.Bounds = group.Expanded ? new Rectangle(0, top, ClientSize.Width, ItemHeight) : Rectangle.Empty;
                    if (!group.Expanded) continue;
                    rows.Add(item);
                    top += ItemHeight;
                }
            }
            return rows;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            AcdItem row = LayoutRows().FirstOrDefault(r => r.Bounds.Contains(e.Location));
            if (row == null)
                return;
            if (Groups.Contains(row))
            {
                row.Expanded = !row.Expanded;
                Invalidate();
                return;
            }
            foreach (AcdItem r in Groups.SelectMany(g => g.Items))
                r.State = AcdItemState.Normal;
            row.State = AcdItemState.Selected;
            Invalidate();
            AcdItemClick?.Invoke(row, e);
        }

        /// <summary>
        /// Mono raises only DoubleClick for the second of two quick clicks.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool changed = false;
            foreach (AcdItem r in Groups.SelectMany(g => g.Items))
            {
                if (r.State == AcdItemState.Selected) continue;
                AcdItemState s = r.Bounds.Contains(e.Location) ? AcdItemState.Hover : AcdItemState.Normal;
                changed |= r.State != s;
                r.State = s;
            }
            if (changed)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            List<AcdItem> rows = LayoutRows(), groups = Groups;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                foreach (AcdItem row in rows)
                {
                    Rectangle r = row.Bounds;
                    if (groups.Contains(row))
                    {
                        g.FillRectangle(Brushes.SteelBlue, r);
                        g.DrawString((row.Expanded ? "▾ " : "▸ ") + row.Text, bold, Brushes.White, new RectangleF(6, r.Y, r.Width - 12, r.Height), left);
                        continue;
                    }
                    g.FillRectangle(row.State == AcdItemState.Selected ? Brushes.LightSteelBlue : row.State == AcdItemState.Hover ? Brushes.AliceBlue : Brushes.White, r);
                    g.DrawLine(Pens.Gainsboro, 0, r.Bottom - 1, r.Width, r.Bottom - 1);
                    int x = 12;
                    if (row.Icon != null)
                    {
                        float k = Math.Min(1f, Math.Min(48f / row.Icon.Width, (ItemHeight - 6f) / row.Icon.Height));
                        g.DrawImage(row.Icon, x, r.Y + (ItemHeight - row.Icon.Height * k) / 2, row.Icon.Width * k, row.Icon.Height * k);
                        x += 56;
                    }
                    g.DrawString(row.Text, Font, row.Enabled ? Brushes.Black : Brushes.DarkGray, new RectangleF(x, r.Y, r.Width - x - 6, r.Height), left);
                }
            }
            base.OnPaint(e);
        }
    }
}

using alrera;
using alrera.instrument;
using eboxcore.model;
using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.panel
{
    /// <summary>
    /// The console building blocks as the consoles use them (needs DISPLAY, e.g. Xvfb). Events are
    /// raised through the controls' protected On... methods.
    /// </summary>
    public class PanelTests
    {
        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        [Fact]
        public void KnobWheelRaisesKnobChangeValueWithSteppedValueInsideRange()
        {
            using (var form = new Form())
            {
                var knob = new LBKnob { MinValue = 0F, MaxValue = 5F, StepValue = 0.5F, Value = 4F };
                var box = new TextBox();
                form.Controls.Add(box);
                form.Controls.Add(knob);
                form.Show();
                box.Focus();
                // The wheel goes to the focused control: a hovered knob must take it.
                Raise(knob, "OnMouseEnter", EventArgs.Empty);
                Application.DoEvents();
                Assert.True(knob.Focused);

                var seen = new List<float>();
                knob.KnobChangeValue += (s, e) => seen.Add(e.Value);
                // As the consoles' wheel handlers do (TekTBS1000.VerticalMeasure.cs): wheel down adds one step, up takes one.
                knob.MouseWheel += (s, e) => knob.Value += e.Delta > 0 ? -knob.StepValue : knob.StepValue;
                for (int i = 0; i < 3; i++)
                    Raise(knob, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
                Assert.Equal(new[] { 4.5F, 5F }, seen);
                Assert.Equal(5F, knob.Value);

                seen.Clear();
                knob.Value = -3F;
                Assert.Equal(new[] { 0F }, seen);
            }
        }

        /// <summary>Bounds of the graph: the pixels of m_GraphBackColor.</summary>
        private static Rectangle Find(Bitmap bmp, Func<Color, bool> match)
        {
            int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (match(bmp.GetPixel(x, y)))
                    {
                        x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
                    }
            return x1 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
        }

        [Fact]
        public void UserFormPlotsBoundListsInsideItsRangeAndRedrawsWhenTheyChange()
        {
            using (var form = new Form { ClientSize = new Size(320, 220) })
            {
                var screen = new UserForm { Dock = DockStyle.Fill, m_GraphBackColor = Color.Black, m_iLineShowColorAlpha = 0 };
                form.Controls.Add(screen);
                form.Show();
                var x = new List<float>();
                var y = new List<float>();
                screen.f_setReXY(0, 100, 0, 200);
                screen.f_LoadOnePix(ref x, ref y, Color.Red, 1);
                x.AddRange(new float[] { 0, 100 });
                y.AddRange(new float[] { 50, 50 });

                Func<Bitmap> draw = () =>
                {
                    var bmp = new Bitmap(screen.Width, screen.Height);
                    screen.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    return bmp;
                };
                Func<Color, bool> red = c => c.R > 200 && c.G < 80 && c.B < 80;
                Rectangle graph, line;
                using (Bitmap bmp = draw())
                {
                    graph = Find(bmp, c => c.R < 20 && c.G < 20 && c.B < 20);
                    line = Find(bmp, red);
                }
                // y 50 of 0..200 is a quarter up from the bottom, across the whole width.
                Assert.InRange(line.Top, graph.Bottom - graph.Height / 4 - 2, graph.Bottom - graph.Height / 4 + 2);
                Assert.InRange(line.Left, graph.Left - 1, graph.Left + 1);
                Assert.InRange(line.Right, graph.Right - 1, graph.Right + 1);

                // The lists are bound, not copied: a point beyond the range is cut at the graph's top.
                x.Clear(); y.Clear();
                x.AddRange(new float[] { 0, 100 });
                y.AddRange(new float[] { 150, 900 });
                int paints = 0;
                screen.Paint += (s, e) => paints++;
                screen.f_Graph_Refresh();
                for (int i = 0; i < 50 && paints == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(paints > 0);
                using (Bitmap bmp = draw())
                    line = Find(bmp, red);
                Assert.InRange(line.Bottom, graph.Bottom - graph.Height * 3 / 4 - 2, graph.Bottom - graph.Height * 3 / 4 + 2);
                Assert.InRange(line.Top, graph.Top, graph.Top + 2);
            }
        }

        private const string MenuCsv =
            "Menu_T,mMenuType,mMenuUI1,mMenuUI2,mMenuUI3,mMenuUI4,mMenuUI5,mMenuCmdPara1,mMenuCmdPara2,mMenuCmdPara3,mMenuCmdPara4,mMenuCmdPara5,mPseudoCmd,mIsDisplay,mIsInputPara\n" +
            "1,CH1&垂直,Invert&OFF,ON,,,,CH1,ON,,,,DS_VER_INVert,TRUE,FALSE\n" +
            "2,,,OFF,,,,CH1,OFF,,,,DS_VER_INVert,TRUE,FALSE\n" +
            "3,,Probe,,,,,CH1, ,10,,,DS_VER_PROBe,TRUE,FALSE\n" +
            "4,,Deep,L2,L3,L4,L5,CH1,,,,,DS_DEEP,TRUE,FALSE\n";

        private readonly List<MenuAccordion> opened = new List<MenuAccordion>();
        private readonly List<string> sent = new List<string>();

        /// <summary>
        /// The menu as TekTBS1000.ShowMenuItem builds it: the root's items in one accordion, an item
        /// with a sub menu opens a new accordion of its children, a leaf runs its command.
        /// </summary>
        private MenuAccordion ShowMenu(List<MenuTreeItem> list, string pId, string title)
        {
            var acd = new MenuAccordion { Size = new Size(200, 300) };
            var t = new AcdItemTitle(title);
            acd.AddTitle(t);
            foreach (MenuTreeItem m in MenuTree.GetSubMenuListByFatherId(list, pId))
                t.Items.Add(MenuTree.GetAcdItemFromMenuTreeItem(m));
            acd.AcdItemClick += (item, e) =>
            {
                if (item.SubAccourdion != null)
                    opened.Add(ShowMenu(list, item.id, item.Text));
                else
                    item.OnClick(it => sent.Add(it.clickCmd));
            };
            return acd;
        }

        /// <summary>Rows are 30 px: the title, then the items.</summary>
        private static void ClickRow(MenuAccordion acd, int row)
        {
            Raise(acd, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, row * 30 + 15, 0));
        }

        private List<MenuTreeItem> LoadMenu()
        {
            string dir = Path.Combine(Path.GetTempPath(), "panel-menu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Menu_T.csv"), MenuCsv);
            DM.InstrumentConfigPath = dir;
            return MenuTree.LoadDispMenuResources("Menu_T");
        }

        [Fact]
        public void MenuTreeCsvBecomesAccordionWhoseLeafClickRunsItsCommand()
        {
            List<MenuTreeItem> list = LoadMenu();
            string root = MenuTree.getRootMenuIdByRootMenuName(list, "ch1");
            MenuAccordion menu = ShowMenu(list, root, MenuTree.GetRootMenuListBySubMenuId(list, root)[0].SubText);

            ClickRow(menu, 2);
            Assert.Equal(new[] { "DS_VER_PROBe,CH1,10" }, sent);
            Assert.Empty(opened);

            ClickRow(menu, 1);
            MenuAccordion invert = Assert.Single(opened);
            ClickRow(invert, 2);
            Assert.Equal("DS_VER_INVert,CH1,OFF", sent.Last());
        }

        [Fact]
        public void MenuTreeLevelFiveItemIsALeaf()
        {
            List<MenuTreeItem> list = LoadMenu();
            MenuAccordion menu = ShowMenu(list, MenuTree.getRootMenuIdByRootMenuName(list, "CH1"), "");
            ClickRow(menu, 3);
            for (int level = 2; level <= 4; level++)
                ClickRow(opened.Last(), 1);
            Assert.Equal(4, opened.Count);
            Assert.Empty(sent);
            ClickRow(opened.Last(), 1);
            Assert.Equal(4, opened.Count);
            Assert.Equal(new[] { "DS_DEEP,CH1" }, sent);
        }
    }
}

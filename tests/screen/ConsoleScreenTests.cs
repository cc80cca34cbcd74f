using alrera;
using ebox.tests.gw;
using ebox.tests.visa;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.screen
{
    /// <summary>
    /// The consoles opened as MainForm opens them, against the SCPI and GW stand-ins, laid out as Mono scales them:
    /// each console fits the screen and every control it shows lies within its window and its parents and is the one
    /// the mouse finds at its centre. Needs DISPLAY.
    /// </summary>
    public class ConsoleScreenTests : IClassFixture<ScpiStandIn>, IClassFixture<GwStandIns>
    {
        public static IEnumerable<object[]> Consoles => new[] { "RigolDS1000Z", "RigolDS2000", "RigolMSO5000E", "EvdeniaGDS1102",
            "TekTBS1000", "TekTBS2000", "TekMSO2000", "SiglentDS2000XE", "RigolDG4000", "SiglentDG2042X", "TekAFG1022", "EvdeniaMFG2230" }
            .Select(c => new object[] { c });

        private static Form Open(string console)
        {
            switch (console)
            {
                case "RigolDS1000Z": return new RigolDS1000Z("USB0::0x1AB1::0x04CE::DS1ZA000001::INSTR", "DS1104Z");
                case "RigolDS2000": return new RigolDS2000("USB0::0x1AB1::0x04B0::DS2D000002::INSTR", "DS2202A");
                case "RigolMSO5000E": return new RigolMSO5000E("USB0::0x1AB1::0x0515::MS5E000003::INSTR", "MSO5074E");
                case "EvdeniaGDS1102": return new EvdeniaGDS1102("ttyGDS", "GDS-1102B");
                case "TekTBS1000": return new TekTBS1000("USB0::0x0699::0x0368::C000007::INSTR", "TBS 1102B-EDU");
                case "TekTBS2000": return new TekTBS2000("USB0::0x0699::0x03C4::C000008::INSTR", "TBS2104");
                case "TekMSO2000": return new TekMSO2000("USB0::0x0699::0x03A4::C000009::INSTR", "MSO2024B");
                case "SiglentDS2000XE": return new SiglentDS2000XE("USB0::0xF4EC::0xEE3A::SDS2EA0000006::INSTR", "SDS2104X-E");
                case "RigolDG4000": return new RigolDG4000("USB0::0x1AB1::0x0641::DG4E000004::INSTR", "DG4102");
                case "SiglentDG2042X": return new SiglentDG2042X("USB0::0xF4EC::0x1102::SDG2XCA0000005::INSTR", "SDG2042X");
                case "TekAFG1022": return new TekAFG1022("USB0::0x0699::0x0353::C000010::INSTR", "AFG1022");
                default: return new EvdeniaMFG2230("ttyMFG", "MFG-2230");
            }
        }

        /// <summary>
        /// The shown controls under parent that a user works (those without controls of their own) and that stand
        /// outside clip, the area their parents share (by more than a designer's pixel or two), or under another control.
        /// </summary>
        private static IEnumerable<string> Unreachable(Form form, Control parent, Rectangle clip)
        {
            foreach (Control c in parent.Controls.Cast<Control>().Where(c => c.Visible))
            {
                if (c.Controls.Count == 0)
                {
                    Rectangle r = parent.RectangleToScreen(c.Bounds);
                    Point centre = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
                    Control hit = form;
                    for (Control next; (next = hit.GetChildAtPoint(hit.PointToClient(centre), GetChildAtPointSkip.Invisible)) != null;)
                        hit = next;
                    if (!Rectangle.Inflate(clip, 2, 2).Contains(r) || hit != c && !c.Contains(hit))
                        yield return c.Name + " " + r + " in " + clip + " under " + hit.Name;
                }
                foreach (string inner in Unreachable(form, c, Rectangle.Intersect(clip, c.RectangleToScreen(c.ClientRectangle))))
                    yield return inner;
            }
        }

        [Theory]
        [MemberData(nameof(Consoles))]
        public void EveryControlShowsWithinTheWindow(string console)
        {
            Form form = Open(console);
            try
            {
                form.Show();
                for (int i = 0; i < 100; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.True(Screen.PrimaryScreen.Bounds.Width >= form.Width && Screen.PrimaryScreen.Bounds.Height >= form.Height, form.Size + " on the screen");
                var faults = Unreachable(form, form, form.RectangleToScreen(form.ClientRectangle)).ToList();
                Assert.True(faults.Count == 0, string.Join("\n", faults));
            }
            finally
            {
                form.Close();
                Application.DoEvents();
            }
        }
    }
}

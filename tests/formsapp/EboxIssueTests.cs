using alrera.userui;
using ebox.tests.usb;
using eboxcore.route;
using eboxusb;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.formsapp
{
    /// <summary>
    /// EboxIssueForm as MainForm opens it (ONLINE start, accordion item ELF-BOX2), in local mode
    /// against the E-Box stand-in (needs DISPLAY).
    /// </summary>
    public class EboxIssueTests : IClassFixture<EboxStandIn>
    {
        private readonly EboxStandIn box;

        public EboxIssueTests(EboxStandIn box)
        {
            this.box = box;
        }

        [Fact]
        public void IssueSendsResetAndTheCanvasRoutingToTheBox()
        {
            UsbTests.Join(box.Device);
            AtlasFactory.Instance.Init();
            LogicLineManager.Instance.Reset();
            LogicLine line = new LogicLine(3, 16 * 16 + 4);
            Assert.Equal(LogicLineValidateResult.SUCCESS, LogicLineManager.Instance.Validate(line, true));
            Assert.Equal(LogicLineValidateResult.SUCCESS, LogicLineManager.Instance.AddLine(line));
            byte[] image = ByteCmdManager.Instance.GenerateCmd();
            string relays = USBContext.hid.ByteToHexString(image.Skip(3).Take(image.Length - 4).ToArray());
            int resets = (int)box.State(s => true)["resets"];
            try
            {
                using (var form = new EboxIssueForm())
                {
                    form.Show();
                    Assert.True(WebStandIn.Pump(() => form.DialogResult == DialogResult.OK));
                    Assert.Equal("下发成功！", form.Controls.Find("labelInfo", true).Single().Text);
                }
                box.State(s => (int)s["resets"] == resets + 1 && (string)s["relays"] == relays);
            }
            finally
            {
                LogicLineManager.Instance.Reset();
            }
        }
    }
}

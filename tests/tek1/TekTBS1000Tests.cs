using alrera;
using alrera.instrument;
using ebox.tests.visa;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.tek1
{
    /// <summary>
    /// The TBS1000 console opened as MainForm opens it, in local mode against the SCPI stand-in (stubs/scpi, the
    /// TBS1102B), with the generator's channel 1 (1 kHz sine, 2 Vpp) feeding the scope's CH1. Needs DISPLAY.
    /// </summary>
    public class TekTBS1000Tests : IClassFixture<ScpiStandIn>, IDisposable
    {
        private const string Address = "USB0::0x0699::0x0368::C000007::INSTR";
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";
        private readonly TekTBS1000 form;

        public TekTBS1000Tests()
        {
            Generator("DG_SET_FREQ,SOUR1,1000", "DG_SET_VOLTage,SOUR1,2", "DG_OUTPUT,OUT1,ON");
            Scpi("SELect:CH1 1;SELect:CH2 0;CH1:SCAle 1;CH1:POSition 0;CH1:PRObe 1;HORizontal:MAIn:SCAle 1E-3;HORizontal:MAIn:POSition 0");
            form = new TekTBS1000(Address, "TBS 1102B-EDU");
            form.Show();
            // streaming, and CH1's settings read back (the offset label is their last step)
            Pump(() => Y(1).Count > 0 && Get<Label>("UI_VerChanPosionLabel").Text != "");
        }

        public void Dispose()
        {
            if (!form.IsDisposed) form.Close();
            Pump(() => false, 300);
            Generator("DG_OUTPUT,OUT1,OFF");
        }

        private static void Generator(params string[] cmds)
        {
            VisaTests.Call(511, MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { "RIGOL" } }, { "Address", new List<string> { DG4000 } },
                { "Describe", new List<string> { "" } }, { "CmdList", cmds.ToList() },
            }));
        }

        /// <summary>One SCPI line straight to the stand-in TBS1102B (config.ini [Visa]), and its reply if it asks.</summary>
        private static byte[] Scpi(string line)
        {
            Match m = Regex.Match(File.ReadAllText(Path.Combine(TestEnv.Dir, "config.ini")), Regex.Escape(Address) + @"=TCPIP0::([^:]+)::(\d+)::SOCKET");
            using (var tcp = new TcpClient(m.Groups[1].Value, int.Parse(m.Groups[2].Value)))
            {
                NetworkStream s = tcp.GetStream();
                byte[] q = Encoding.ASCII.GetBytes(line + "\n");
                s.Write(q, 0, q.Length);
                if (!line.Contains("?")) { s.Write(Encoding.ASCII.GetBytes("*OPC?\n"), 0, 6); s.ReadByte(); return null; }
                tcp.ReceiveTimeout = 5000;
                var buf = new MemoryStream();
                for (int b; (b = s.ReadByte()) >= 0;)
                {
                    buf.WriteByte((byte)b);
                    byte[] got = buf.ToArray();
                    // a block "#<d><len><len bytes>\n" or a text line
                    if (b == '\n' && (got[0] != '#' || got.Length >= 2 + (got[1] - '0') + int.Parse(Encoding.ASCII.GetString(got, 2, got[1] - '0')) + 1)) break;
                }
                return buf.ToArray();
            }
        }

        private static string Query(string q) => Encoding.ASCII.GetString(Scpi(q)).Trim();

        private static double Num(string q) => double.Parse(Query(q), CultureInfo.InvariantCulture);

        private static void Pump(Func<bool> until, int ms = 10000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        private T Get<T>(string name) => (T)typeof(TekTBS1000).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        private List<float> Y(int ch) => Get<List<float>>("UI_y" + ch);

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        private static void Wheel(Control knob, int delta) => Raise(knob, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, delta));

        /// <summary>The accordion shown in a menu panel, and a click on its row (30 px rows, the title first).</summary>
        private MenuAccordion Menu(string panel) => Get<Panel>(panel).Controls.OfType<MenuAccordion>().Single();

        private static void ClickRow(MenuAccordion acd, int row) => Raise(acd, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, row * 30 + 15, 0));

        private static MenuTreeItem Ch1Menu(string text) => TekTBS1RunParaState.Instance().MDispVerChan1MenuTreeList.First(i => i.Text == text);

        [Fact]
        public void OpensWithTheCH1MenuAndDrawsTheLiveCH1Wave()
        {
            Assert.Equal("TekTBS1000", form.Name);
            // the CH1 root of Tek1_CN.csv: its title and its four items
            Assert.True(Get<Panel>("tablePanelLeft").Visible);
            Assert.Equal(new[] { "耦合", "带宽限制", "探头", "反相" }, MenuTree.GetSubMenuListByFatherId(TekTBS1RunParaState.Instance().MDispVerChan1MenuTreeList,
                TekTBS1RunParaState.Instance().GetRootMenuIdByRootMenuName("CH1")).Select(i => i.Text));
            Menu("tablePanelLeft");
            Assert.True(Get<SwitchButton>("CH1SwitchButton").Checked);
            Assert.Equal("CH1 位置:0div", Get<Label>("UI_VerChanPosionLabel").Text);
            Assert.False(Get<SwitchButton>("CH2SwitchButton").Checked);

            // the trace is the scope's CURVe? of CH1: signed bytes, 25 a division, on 0..255 over 8 divisions
            byte[] block = Scpi("DATa:SOUrce CH1;CURVe?");
            sbyte[] curve = block.Skip(2 + block[1] - '0').Take(2500).Select(b => (sbyte)b).ToArray();
            Pump(() => Y(1).Count == 2500);
            Assert.Equal(curve.Select(s => 128 + s * 255f / 200), Y(1));
            Assert.InRange(Y(1).Max() - Y(1).Min(), 60, 66); // a 2 Vpp sine at 1 V/div spans two divisions
            Assert.Empty(Y(2));
        }

        [Fact]
        public void MenuLeafSendsItsCommand()
        {
            // CH1 > 耦合 opens its choices beside the menu; AC goes to the scope and becomes the item's value
            ClickRow(Menu("tablePanelLeft"), 1);
            Assert.True(Get<Panel>("tableSubPanelLeft").Visible);
            ClickRow(Menu("tableSubPanelLeft"), 2);
            Pump(() => Query("CH1:COUPling?") == "AC", 15000);
            Assert.Equal("AC", Query("CH1:COUPling?"));
            Assert.Equal("AC", Ch1Menu("耦合").SubText);
            Assert.False(Get<Panel>("tableSubPanelLeft").Visible);

            // a probe ratio ("10X") rescales the volts/div list the CH1 scale knob steps through (from 1 V's step, 20 V)
            try
            {
                ClickRow(Menu("tablePanelLeft"), 3);
                ClickRow(Menu("tableSubPanelLeft"), 2);
                Pump(() => Query("CH1:PRObe?") == "10", 15000);
                Assert.Equal("10", Query("CH1:PRObe?"));
                Wheel(Get<LBKnob>("CH1VerScaleKnob"), -120);
                Pump(() => Num("CH1:SCAle?") == 20, 15000);
                Assert.Equal(20, Num("CH1:SCAle?"));
                Assert.Equal("20V", Get<Label>("CH1VerScaleLabel").Text);
            }
            finally
            {
                ClickRow(Menu("tablePanelLeft"), 3);
                ClickRow(Menu("tableSubPanelLeft"), 1);
                ClickRow(Menu("tablePanelLeft"), 1);
                ClickRow(Menu("tableSubPanelLeft"), 1);
                Pump(() => Query("CH1:PRObe?") == "1" && Query("CH1:COUPling?") == "DC", 15000);
            }
        }

        [Fact]
        public void SwitchesAndKnobsReachTheScope()
        {
            // CH2 on: sent, and its trace streams
            Raise(Get<SwitchButton>("CH2SwitchButton"), "OnClick", EventArgs.Empty);
            Pump(() => Y(2).Count == 2500);
            Assert.Equal("1", Query("SELect:CH2?"));
            Assert.Equal(2500, Y(2).Count);

            // the knobs: the first turn after opening only arms each one, the next moves one step
            foreach (string knob in new[] { "CH1VerOffsetKnob", "Trig_lbKnob", "Hor_IbKnob" })
                for (int i = 0; i < 2; i++)
                    Wheel(Get<LBKnob>(knob), knob == "Trig_lbKnob" ? 120 : -120);
            Pump(() => Num("HORizontal:MAIn:POSition?") != 0, 15000);
            Assert.Equal(0.2, Num("CH1:POSition?"), 6);
            Assert.Equal(-0.5, Num("TRIGger:MAIn:LEVel?"), 6);
            Assert.Equal(0.0005, Num("HORizontal:MAIn:POSition?"), 9); // half a 1 ms division
            Assert.Equal("CH1 位置:0.2div", Get<Label>("UI_VerChanPosionLabel").Text);
        }

        [Fact]
        public void ScaleKnobsStepFromTheScopesSettings()
        {
            // the knobs stand at the scope's 1 V and 1 ms: one notch each goes to the next step of its table
            Pump(() => Get<LBKnob>("HorScaleKnob").Value > 0, 15000);
            Assert.Equal("1V", Get<Label>("CH1VerScaleLabel").Text);
            Wheel(Get<LBKnob>("CH1VerScaleKnob"), -120);
            Wheel(Get<LBKnob>("HorScaleKnob"), -120);
            Pump(() => Num("HORizontal:MAIn:SCAle?") != 0.001, 15000);
            Assert.Equal(2, Num("CH1:SCAle?"));
            Assert.Equal(0.0025, Num("HORizontal:MAIn:SCAle?"), 9);
            Assert.Equal("M 2.5ms", Get<Label>("HorScaleLabel").Text);
        }

        [Fact]
        public void MeasurementComesBackIntoItsTextBox()
        {
            TextBox freq = Get<TextBox>("CH1FreqTextBox");
            Get<CheckBox>("CH1FreqCheckBox").Checked = true;
            Raise(Get<Button>("MeasRefreshButton"), "OnClick", EventArgs.Empty);
            Pump(() => freq.Text != "", 10000);
            Match m = Regex.Match(freq.Text, @"^([\d.]+)(k?)Hz$");
            Assert.True(m.Success, freq.Text);
            Assert.InRange(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * (m.Groups[2].Value == "k" ? 1000 : 1), 990, 1010);
        }

        [Fact]
        public void CloseStopsTheWaveStream()
        {
            var frames = new List<string>();
            ReceiveDSWaveDataHandler seen = m =>
            {
                string a = Encoding.UTF8.GetString(MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(((TCPMessage)m).Data)["Address"]);
                lock (frames) frames.Add(a);
            };
            DM.ReceiveDSWaveDataEvent += seen;
            try
            {
                Pump(() => { lock (frames) return frames.Contains(Address); });
                Assert.Contains(Address, frames);
                form.Close();
                Pump(() => false, 1000);
                lock (frames) frames.Clear();
                Pump(() => false, 2000);
                Assert.DoesNotContain(Address, frames);
            }
            finally
            {
                DM.ReceiveDSWaveDataEvent -= seen;
            }
        }
    }
}

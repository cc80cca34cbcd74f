using alrera;
using ebox.tests.visa;
using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.tek2
{
    /// <summary>
    /// The Tek TBS2000 and MSO2000 consoles opened as MainForm opens them, in local mode against the SCPI
    /// stand-in (stubs/scpi), the generator's channel 1 (1 kHz sine, 2 Vpp) on the scopes' CH1. Needs DISPLAY.
    /// </summary>
    public class TekDS2000Tests : IClassFixture<ScpiStandIn>, IDisposable
    {
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";

        public TekDS2000Tests()
        {
            Scpi(5608, "*RST");  // each test starts from the scopes' power-on settings
            Scpi(5609, "*RST");
            Send(DG4000, "DG_SET_FREQ,SOUR1,1000", "DG_SET_VOLTage,SOUR1,2", "DG_OUTPUT,OUT1,ON");
        }

        public void Dispose()
        {
            Send(DG4000, "DG_OUTPUT,OUT1,OFF");
        }

        private static void Send(string address, params string[] cmds)
        {
            VisaTests.Call(511, MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { "RIGOL" } }, { "Address", new List<string> { address } },
                { "Describe", new List<string> { "" } }, { "CmdList", cmds.ToList() },
            }));
        }

        /// <summary>One SCPI line straight to the stand-in scope; a query's reply (a block read whole).</summary>
        private static byte[] Scpi(int port, string line)
        {
            // a setting is followed by *OPC?, so it is applied when this returns (each call has its own connection)
            if (!line.Contains("?")) line += ";*OPC?";
            using (var tcp = new TcpClient("127.0.0.1", port))
            {
                NetworkStream s = tcp.GetStream();
                byte[] q = Encoding.ASCII.GetBytes(line + "\n");
                s.Write(q, 0, q.Length);
                tcp.ReceiveTimeout = 5000;
                var buf = new List<byte>();
                for (int b; (b = s.ReadByte()) >= 0;)
                {
                    buf.Add((byte)b);
                    if (b != '\n') continue;
                    if (buf[0] != '#') break;
                    int digits = buf[1] - '0';
                    if (buf.Count > 2 + digits && buf.Count >= 3 + digits + int.Parse(Encoding.ASCII.GetString(buf.ToArray(), 2, digits))) break;
                }
                return buf.ToArray();
            }
        }

        private static string Query(int port, string query)
        {
            return Encoding.ASCII.GetString(Scpi(port, query)).Trim();
        }

        private static void Pump(Func<bool> until, int ms = 10000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        /// <summary>A console as MainForm.OpenInstrument opens it, and its private members by name.</summary>
        private sealed class Scope : IDisposable
        {
            public readonly Form Form;
            public readonly int Port;

            public Scope(string model)
            {
                if (model == "TBS2104") { Form = new TekTBS2000("USB0::0x0699::0x03C4::C000008::INSTR", model); Port = 5608; }
                else { Form = new TekMSO2000("USB0::0x0699::0x03A4::C000009::INSTR", model); Port = 5609; }
                Form.Show();
                // the first trace is drawn and the read-backs are in (the panel is off while one is out)
                Pump(() => Y1.Count > 0 && Get<Panel>("DSTouchScreen_Panel").Enabled);
            }

            public T Get<T>(string name)
            {
                return (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
            }

            public List<float> Y1 => Get<List<float>>("y1");

            public void Select(string combo, string item)
            {
                ComboBox box = Get<ComboBox>(combo);
                Thread.Sleep(1100);  // the vertical boxes send at most one change a second
                box.SelectedIndex = box.Items.IndexOf(item);
                Application.DoEvents();
            }

            public void Dispose()
            {
                if (!Form.IsDisposed) Form.Close();
                Pump(() => false, 300);
            }
        }

        public static IEnumerable<object[]> Models => new[] { new object[] { "TBS2104" }, new object[] { "MSO2024B" } };

        [Theory]
        [MemberData(nameof(Models))]
        public void OpensAndDrawsTheLiveCH1Wave(string model)
        {
            using (var scope = new Scope(model))
            {
                Assert.Equal(scope.Form.GetType().Name, scope.Form.Name);
                // the trace is the stand-in's CURVe? of CH1 (signed bytes), 0 V on the screen centre 128
                byte[] block = Scpi(scope.Port, "DATa:SOUrce CH1;CURVe?");  // one line: the stream's own source changes can't come between
                byte[] curve = block.Skip(2 + block[1] - '0').Select(b => (byte)((sbyte)b + 128)).ToArray();
                Assert.True(curve.Max() - curve.Min() > 40, "a 2 Vpp sine at 1 V/div");
                Pump(() => scope.Y1.Count > 0 && scope.Y1.Max() - scope.Y1.Min() > 40);
                // TBS2000 puts the record on its 1000 screen points, MSO2000 draws the whole record; both leave out two at each end
                byte[] screen = model == "TBS2104" ? Enumerable.Range(0, 1000).Select(i => curve[i * curve.Length / 1000]).ToArray() : curve;
                Assert.Equal(screen.Skip(2).Take(screen.Length - 4).Select(b => (float)b), scope.Y1);
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ChannelHorizontalAndTriggerSettingsReachTheScope(string model)
        {
            using (var scope = new Scope(model))
            {
                scope.Select("CH1CouplingComboBox", "AC");
                Pump(() => Query(scope.Port, "CH1:COUPling?") == "AC", 15000);
                Assert.Equal("AC", Query(scope.Port, "CH1:COUPling?"));

                // a wheel notch on the CH1 offset knob moves the offset one step of its range (the first notch arms the knob)
                var knob = scope.Get<LBSoft.IndustrialCtrls.Knobs.LBKnob>("CH1VerlbKnob");
                MethodInfo wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 2; i++, Thread.Sleep(300))
                    wheel.Invoke(knob, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                Assert.True(knob.StepValue > 0, "the knob has the range of the channel's scale");
                Assert.Equal(knob.StepValue, (double)scope.Get<TextBox>("CH1OffsetTextBox").Tag, 4);
                Pump(() => Query(scope.Port, "CH1:POSition?") != "0.000000e+00", 15000);
                Assert.Equal(knob.StepValue, double.Parse(Query(scope.Port, "CH1:POSition?"), CultureInfo.InvariantCulture), 4);

                // so does the trigger level knob: the scope takes the level the console shows
                for (int i = 0; i < 2; i++, Thread.Sleep(300))
                    wheel.Invoke(scope.Get<LBSoft.IndustrialCtrls.Knobs.LBKnob>("Trig_lbKnob"), new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                float level = scope.Get<float[]>("CurrTrigRollValue")[0];
                Assert.NotEqual(0, level);
                Pump(() => Query(scope.Port, "TRIGger:MAIn:LEVel?") != "0.000000e+00", 15000);
                Assert.Equal(level, double.Parse(Query(scope.Port, "TRIGger:MAIn:LEVel?"), CultureInfo.InvariantCulture), 4);

                scope.Select("HorTimeBaseComboBox", "2ms");
                Pump(() => Query(scope.Port, "HORizontal:MAIn:SCAle?") == "0.002", 15000);
                Assert.Equal(0.002, double.Parse(Query(scope.Port, "HORizontal:MAIn:SCAle?"), CultureInfo.InvariantCulture));

                scope.Select("TrigSlopeComboBox", "下降沿");
                Pump(() => Query(scope.Port, "TRIGger:MAIn:EDGE:SLOpe?") == "FALL", 15000);
                Assert.Equal("FALL", Query(scope.Port, "TRIGger:MAIn:EDGE:SLOpe?"));

                scope.Select("TrigTypeComboBox", "脉宽触发");
                Pump(() => Query(scope.Port, "TRIGger:MAIn:TYPe?") == "PULS", 15000);
                Assert.Equal("PULS", Query(scope.Port, "TRIGger:MAIn:TYPe?"));

                // Run/Stop: the first press runs, the second stops the acquisition
                Button runStop = scope.Get<Button>("RunStopButton");
                for (int i = 0; i < 2; i++)
                {
                    Pump(() => runStop.Enabled, 15000);
                    runStop.PerformClick();
                }
                Pump(() => Query(scope.Port, "ACQuire:STATE?") == "STOP", 15000);
                Assert.Equal("STOP", Query(scope.Port, "ACQuire:STATE?"));

                // CH2 on from its page: the scope shows CH2 and its trace streams in
                scope.Get<TabControl>("Vertical_Channel_tabControl").SelectedIndex = 1;
                Pump(() => scope.Get<Panel>("DSTouchScreen_Panel").Enabled, 15000);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scope.Get<SwitchButton>("CH2SwitchButton"), new object[] { EventArgs.Empty });
                Pump(() => Query(scope.Port, "SELect:CH2?") == "1" && scope.Get<List<float>>("y2").Count > 0, 20000);
                Assert.Equal("1", Query(scope.Port, "SELect:CH2?"));
                Assert.NotEmpty(scope.Get<List<float>>("y2"));

                // two clicks, each as soon as the switch can be clicked (the second within the second): the switch shows what the scope has
                SwitchButton ch2 = scope.Get<SwitchButton>("CH2SwitchButton");
                Thread.Sleep(1100);
                for (int i = 0; i < 2; i++)
                {
                    Pump(() => scope.Get<Panel>("DSTouchScreen_Panel").Enabled, 15000);
                    Pump(() => false, 200);
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ch2, new object[] { EventArgs.Empty });
                }
                Pump(() => Query(scope.Port, "SELect:CH2?") == (ch2.Checked ? "1" : "0"), 15000);
                Assert.Equal(ch2.Checked ? "1" : "0", Query(scope.Port, "SELect:CH2?"));
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ATickedMeasurementComesBack(string model)
        {
            using (var scope = new Scope(model))
            {
                scope.Get<CheckBox>("CH1VppCheckBox").Checked = true;
                scope.Get<CheckBox>("CH1FreqCheckBox").Checked = true;
                scope.Get<Button>("MeasRefreshButton").PerformClick();
                TextBox vpp = scope.Get<TextBox>("CH1VppTextBox"), freq = scope.Get<TextBox>("CH1FreqTextBox");
                Pump(() => vpp.Text != "" && freq.Text != "");
                Assert.InRange(double.Parse((string)vpp.Tag, CultureInfo.InvariantCulture), 1.9, 2.1);
                Assert.InRange(double.Parse((string)freq.Tag, CultureInfo.InvariantCulture), 990, 1010);
                Assert.Equal("", scope.Get<TextBox>("CH1RmsTextBox").Text);
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void TheCH1CH2PageMeasuresDelayAndPhase(string model)
        {
            // the generator's channel 2 (scope CH2) a quarter period ahead of channel 1
            Send(DG4000, "DG_SET_FREQ,SOUR2,1000", "DG_SET_VOLTage,SOUR2,2", "DG_SET_PHASe,SOUR2,90", "DG_OUTPUT,OUT2,ON");
            try
            {
                using (var scope = new Scope(model))
                {
                    scope.Get<TabControl>("Measure_Channel_tabControl").SelectedIndex = 2;
                    scope.Get<CheckBox>("UUDelayCheckBox").Checked = true;
                    scope.Get<CheckBox>("UUPhaseCheckBox").Checked = true;
                    Pump(() => scope.Get<Panel>("DSTouchScreen_Panel").Enabled, 15000);
                    scope.Get<Button>("MeasRefreshButton").PerformClick();
                    TextBox delay = scope.Get<TextBox>("UUDelayTextBox"), phase = scope.Get<TextBox>("UUPhaseTextBox");
                    Pump(() => delay.Text != "" && phase.Text != "");
                    Func<string, double> number = t => Math.Abs(double.Parse(System.Text.RegularExpressions.Regex.Match(t, @"[-\d.]+").Value, CultureInfo.InvariantCulture));
                    Assert.EndsWith("us", delay.Text);
                    Assert.InRange(number(delay.Text), 245, 255);  // a quarter of 1 ms
                    Assert.InRange(number(phase.Text), 89, 91);
                }
            }
            finally
            {
                Send(DG4000, "DG_OUTPUT,OUT2,OFF", "DG_SET_PHASe,SOUR2,0");
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ClosingStopsTheStream(string model)
        {
            var scope = new Scope(model);
            Assert.Contains("1", EquipControl.IsRefreshDS);
            Assert.Contains(DM.ReceiveDSWaveDataEvent.GetInvocationList(), d => d.Target == scope.Form);
            scope.Dispose();
            Pump(() => EquipControl.IsRefreshDS.Contains("0"), 15000);
            Assert.Equal("0", EquipControl.IsRefreshDS);
            Assert.DoesNotContain(DM.ReceiveDSWaveDataEvent?.GetInvocationList() ?? new Delegate[0], d => d.Target == scope.Form);
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void TheScreenshotIsSavedWhereTheDialogSays(string model)
        {
            string file = Path.Combine(TestEnv.Dir, model + "-screen.jpg");
            using (var scope = new Scope(model))
            {
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // Mono's save dialog: the file name box (it holds the console's "DS<time>" name) takes the path, then Save
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text.StartsWith("DS")).Text = file;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                };
                timer.Start();
                scope.Get<Button>("DSScreen").PerformClick();
                Pump(() => scope.Get<Button>("DSScreen").Enabled && File.Exists(file) && File.ReadAllBytes(file) is byte[] b && b.Length > 2 && b[b.Length - 1] == 0xD9, 15000);
                using (var img = System.Drawing.Image.FromFile(file))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                    Assert.Equal(new System.Drawing.Size(800, 480), img.Size);  // the stand-in's screen
                }
            }
            // Mono's file dialog can hang closing over a folder with images in it (its thumbnail thread)
            File.Delete(file);
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void OpeningReadsTheScopesTimeBase(string model)
        {
            Scpi(model == "TBS2104" ? 5608 : 5609, "HORizontal:MAIn:SCAle 0.02");
            using (var scope = new Scope(model))
            {
                ComboBox timebase = scope.Get<ComboBox>("HorTimeBaseComboBox");
                Pump(() => timebase.Text == "20ms", 15000);
                Assert.Equal("20ms", timebase.Text);
            }
        }

        [Fact]
        public void MSO2000SendsTheScaleChosenAtProbeRatio10()
        {
            using (var scope = new Scope("MSO2024B"))
            {
                // at 10X the second step of the list is 50mV, which is 0.05 V a division
                scope.Select("CH1RatioComboBox", "10X");
                Pump(() => Query(scope.Port, "CH1:PRObe?") == "10", 15000);
                scope.Select("CH1VerScaleComboBox", "50mV");
                Pump(() => Query(scope.Port, "CH1:SCAle?") == "0.05", 15000);
                Assert.Equal("0.05", Query(scope.Port, "CH1:SCAle?"));
            }
        }

        [Fact]
        public void MSO2000ReadsTheChannelSettingsBackIntoItsBoxes()
        {
            // the read-back fills the boxes of the channel it asked for: coupling and bandwidth of CH1
            Scpi(5609, "CH1:COUPling AC");
            Scpi(5609, "CH1:BANdwidth TWEN");
            try
            {
                using (var scope = new Scope("MSO2024B"))
                {
                    ComboBox coupling = scope.Get<ComboBox>("CH1CouplingComboBox"), bw = scope.Get<ComboBox>("CH1BWLimitComboBox");
                    Pump(() => coupling.Text == "AC" && bw.Text == "20M", 15000);
                    Assert.Equal("AC", coupling.Text);
                    Assert.Equal("20M", bw.Text);
                    Assert.Equal("1MΩ", scope.Get<ComboBox>("CH1ImpInputComboBox").Text);
                }
            }
            finally
            {
                Scpi(5609, "CH1:COUPling DC");
                Scpi(5609, "CH1:BANdwidth FULL");
            }
        }
    }
}

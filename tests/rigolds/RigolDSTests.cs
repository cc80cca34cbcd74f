using alrera;
using ebox.tests.visa;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.rigolds
{
    /// <summary>
    /// The Rigol scope consoles opened as MainForm opens them, in local mode against the SCPI stand-in
    /// (stubs/scpi), with the generator's channel 1 (1 kHz sine, 2 Vpp) feeding the scopes' CH1. Needs DISPLAY.
    /// </summary>
    public class RigolDSTests : IClassFixture<ScpiStandIn>, IDisposable
    {
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";

        public RigolDSTests()
        {
            Send(511, DG4000, "DG_SET_FREQ,SOUR1,1000", "DG_SET_VOLTage,SOUR1,2", "DG_OUTPUT,OUT1,ON");
        }

        public void Dispose()
        {
            Send(511, DG4000, "DG_OUTPUT,OUT1,OFF");
        }

        private static void Send(short api, string address, params string[] cmds)
        {
            VisaTests.Call(api, MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { "RIGOL" } }, { "Address", new List<string> { address } },
                { "Describe", new List<string> { "" } }, { "CmdList", cmds.ToList() },
            }));
        }

        /// <summary>One SCPI line straight to the stand-in instrument that config.ini [Visa] names for the address.</summary>
        internal static byte[] Scpi(string address, string query)
        {
            var m = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(TestEnv.Dir, "config.ini")),
                System.Text.RegularExpressions.Regex.Escape(address) + @"=TCPIP0::([^:]+)::(\d+)::SOCKET");
            // a setting is followed by *OPC?, so it is applied when this returns (each call has its own connection)
            if (!query.Contains("?")) query += ";*OPC?";
            using (var tcp = new TcpClient(m.Groups[1].Value, int.Parse(m.Groups[2].Value)))
            {
                var s = tcp.GetStream();
                byte[] q = Encoding.ASCII.GetBytes(query + "\n");
                s.Write(q, 0, q.Length);
                var buf = new MemoryStream();
                tcp.ReceiveTimeout = 5000;
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    buf.WriteByte((byte)b);
                    byte[] got = buf.ToArray();
                    if (b == '\n' && (got[0] != '#' || got.Length >= 11 + int.Parse(Encoding.ASCII.GetString(got, 2, 9)) + 1)) break;
                }
                return buf.ToArray();
            }
        }

        internal static double Num(string address, string query)
        {
            return double.Parse(Encoding.ASCII.GetString(Scpi(address, query)).Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static void Pump(Func<bool> until, int ms = 10000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        /// <summary>A console as MainForm.OpenInstrument opens it, and its private controls by name.</summary>
        internal sealed class Scope : IDisposable
        {
            public readonly Form Form;
            public readonly string Address;
            public readonly int Points;

            public static string AddressOf(string model)
            {
                return model == "DS1104Z" ? "USB0::0x1AB1::0x04CE::DS1ZA000001::INSTR"
                    : model == "DS2202A" ? "USB0::0x1AB1::0x04B0::DS2D000002::INSTR" : "USB0::0x1AB1::0x0515::MS5E000003::INSTR";
            }

            public Scope(string model)
            {
                DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
                Address = AddressOf(model);
                switch (model)
                {
                    case "DS1104Z": Form = new RigolDS1000Z(Address, model); Points = 1200; break;
                    case "DS2202A": Form = new RigolDS2000(Address, model); Points = 1400; break;
                    default: Form = new RigolMSO5000E(Address, model); Points = 1000; break;
                }
                Form.Show();
                Pump(() => Y1.Count > 0);
                // the channel read-backs of the opening have come back
                Pump(() => false, 1500);
            }

            public T Get<T>(string name)
            {
                return (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
            }

            public List<float> Y1 => Get<List<float>>("y1");

            public void Select(string combo, string item)
            {
                ComboBox box = Get<ComboBox>(combo);
                int i = box.Items.IndexOf(item);
                Assert.True(i >= 0, item + " not in " + combo);
                box.SelectedIndex = i;
                Application.DoEvents();
            }

            public void Click(string control)
            {
                Control c = Get<Control>(control);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
                Application.DoEvents();
            }

            public void Dispose()
            {
                if (!Form.IsDisposed) Form.Close();
                Pump(() => false, 300);
            }
        }

        public static IEnumerable<object[]> Models => new[] { new object[] { "DS1104Z" }, new object[] { "DS2202A" }, new object[] { "MSO5074E" } };

        [Theory]
        [MemberData(nameof(Models))]
        public void OpensAndDrawsTheLiveCH1Wave(string model)
        {
            // the console shows the scope's own time base once it has opened
            Scpi(Scope.AddressOf(model), ":TIM:SCAL 0.0002");
            using (var scope = new Scope(model))
            {
                Pump(() => scope.Get<ComboBox>("HorTimeBaseComboBox").Text == "200us", 15000);
                Assert.Equal("200us", scope.Get<ComboBox>("HorTimeBaseComboBox").Text);
                Assert.Equal(model == "MSO5074E" ? "RigolMSO5000E" : scope.Form.GetType().Name, scope.Form.Name);
                // the trace is the stand-in's :WAV:DATA? block of CH1, its first and last two bytes left out
                Scpi(scope.Address, ":WAV:SOUR CHAN1");
                byte[] block = Scpi(scope.Address, ":WAV:DATA?").Skip(11).Take(scope.Points).ToArray();
                Pump(() => scope.Y1.Count == scope.Points - 3);
                Assert.Equal(scope.Points - 3, scope.Y1.Count);
                Assert.Equal(block.Skip(2).Take(scope.Points - 4).Select(b => (float)b), scope.Y1.Take(scope.Points - 4));
                Assert.True(block.Max() - block.Min() > 40, "a 2 Vpp sine at 1 V/div");
            }
        }
    
        [Theory]
        [MemberData(nameof(Models))]
        public void SettingsReachTheScope(string model)
        {
            using (var scope = new Scope(model))
            {
                scope.Select("CH1VerScaleComboBox", "500mV");
                scope.Select("HorTimeBaseComboBox", "200us");
                scope.Get<ComboBox>("TrigTypeComboBox").SelectedIndex = 1;
                scope.Get<ComboBox>("TrigSourceComboBox").SelectedIndex = 1;
                Pump(() => Encoding.ASCII.GetString(Scpi(scope.Address, ":TRIGger:EDGe:SOURce?")).Trim() == "CHANnel2", 15000);
                Assert.Equal(0.5, Num(scope.Address, ":CHAN1:SCAL?"));
                Assert.Equal(0.0002, Num(scope.Address, ":TIM:SCAL?"));
                Assert.Equal("PULS", Encoding.ASCII.GetString(Scpi(scope.Address, ":TRIG:MODE?")).Trim());
                Assert.Equal("CHANnel2", Encoding.ASCII.GetString(Scpi(scope.Address, ":TRIGger:EDGe:SOURce?")).Trim());
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ChannelSwitchedOnIsReadBack(string model)
        {
            using (var scope = new Scope(model))
            {
                // a setting made on the scope itself shows once the console reads the channel back
                Scpi(scope.Address, ":CHAN2:SCAL 2");
                // the CH2 tab reads the channel's state first, as it shows
                scope.Get<TabControl>("Vertical_Channel_tabControl").SelectedIndex = 1;
                Pump(() => false, 1500);
                scope.Click("CH2SwitchButton");
                ComboBox scale = scope.Get<ComboBox>("CH2VerScaleComboBox");
                var y2 = scope.Get<List<float>>("y2");
                Pump(() => scale.Text == "2V" && y2.Count > 0, 15000);
                Assert.Equal("1", Encoding.ASCII.GetString(Scpi(scope.Address, ":CHAN2:DISP?")).Trim());
                Assert.Equal("2V", scale.Text);
                // and CH2 is streamed from then on
                Assert.NotEmpty(y2);

                // two clicks, each as soon as the switch can be clicked (the second within the second): the switch shows what the scope has
                SwitchButton ch2 = scope.Get<SwitchButton>("CH2SwitchButton");
                Thread.Sleep(1100);
                for (int i = 0; i < 2; i++)
                {
                    Pump(() => scope.Get<Panel>("DSTouchScreen_Panel").Enabled, 15000);
                    Pump(() => false, 200);
                    scope.Click("CH2SwitchButton");
                }
                Func<string> disp = () => Encoding.ASCII.GetString(Scpi(scope.Address, ":CHAN2:DISP?")).Trim();
                Pump(() => disp() == (ch2.Checked ? "1" : "0"), 15000);
                Assert.Equal(ch2.Checked ? "1" : "0", disp());
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ChannelOnAtOpenShowsItsOwnSettings(string model)
        {
            // CH2 is on at the scope with a scale of its own; the console opens on the CH1 tab
            string address = Scope.AddressOf(model);
            Scpi(address, ":CHAN2:SCAL 2");
            Scpi(address, ":CHAN2:DISP 1");
            try
            {
                using (var scope = new Scope(model))
                {
                    ComboBox scale = scope.Get<ComboBox>("CH2VerScaleComboBox");
                    Pump(() => scale.Text == "2V", 15000);
                    Assert.Equal("2V", scale.Text);
                }
            }
            finally
            {
                Scpi(address, ":CHAN2:DISP 0");
                Scpi(address, ":CHAN2:SCAL 1");
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void MeasurementComesBackIntoItsTextBox(string model)
        {
            using (var scope = new Scope(model))
            {
                TextBox freq = scope.Get<TextBox>("CH1FreqTextBox");
                freq.Text = "";
                if (!scope.Get<CheckBox>("CH1FreqCheckBox").Checked) scope.Get<CheckBox>("CH1FreqCheckBox").Checked = true;
                scope.Click("MeasRefreshButton");
                Pump(() => freq.Text != "", 15000);
                // the 1 kHz of the generator, as the scope measured it, with its unit
                var m = System.Text.RegularExpressions.Regex.Match(freq.Text, @"^([\d.]+)(k?)Hz$");
                Assert.True(m.Success, freq.Text);
                Assert.InRange(double.Parse(m.Groups[1].Value) * (m.Groups[2].Value == "k" ? 1000 : 1), 990, 1010);
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void RunStopAndAuto(string model)
        {
            using (var scope = new Scope(model))
            {
                Button run = scope.Get<Button>("RunStopButton"), auto = scope.Get<Button>("AutoButton");
                bool autoDisabled = false;
                auto.EnabledChanged += (s, e) => autoDisabled |= !auto.Enabled;
                scope.Click("RunStopButton");
                Assert.Equal("RUN", run.Text);
                Pump(() => run.Enabled, 15000);
                scope.Click("RunStopButton");
                Assert.Equal("STOP", run.Text);

                // Auto: the scope sets itself up, the run state is unknown again, and the console waits for the
                // scope (DS1000Z: reads its time base back after 5 s; DS2000/MSO5000E: its error queue)
                Scpi(scope.Address, ":TIM:SCAL 0.0005");
                scope.Click("AutoButton");
                Assert.Equal("Run/Stop", run.Text);
                Assert.True(autoDisabled);
                ComboBox tb = scope.Get<ComboBox>("HorTimeBaseComboBox");
                Pump(() => auto.Enabled, 9000);
                Assert.True(auto.Enabled);
                if (model == "DS1104Z")
                {
                    Pump(() => tb.Text == "500us", 15000);
                    Assert.Equal("500us", tb.Text);
                }
            }
        }

        /// <summary>Answers the console's SaveFileDialog with path, as the user would.</summary>
        internal static System.Windows.Forms.Timer SaveAs(string path)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("DialogForm"));
                if (dlg == null) return;
                timer.Stop();
                dlg.Controls.OfType<ComboBox>().Single(c => c.Text.StartsWith("DS")).Text = path;
                dlg.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
            return timer;
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void ScreenshotIsSavedAsJpeg(string model)
        {
            string path = Path.Combine(TestEnv.Dir, model + "-screen.jpg");
            File.Delete(path);
            using (var scope = new Scope(model))
            using (SaveAs(path))
            {
                scope.Click("DSScreen");
                // the button comes back before the file is written: wait for the JPEG's end marker
                Pump(() => scope.Get<Button>("DSScreen").Enabled && File.Exists(path) && File.ReadAllBytes(path) is byte[] b && b.Length > 2 && b[b.Length - 1] == 0xD9, 15000);
                byte[] jpeg = File.ReadAllBytes(path);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
                // the stand-in's 800x480 screen
                using (Image img = Image.FromFile(path))
                    Assert.Equal(new Size(800, 480), img.Size);
            }
            // Mono's file dialog can hang closing over a folder with images in it (its thumbnail thread)
            File.Delete(path);
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void CloseStopsStreaming(string model)
        {
            int frames = 0;
            ReceiveDSWaveDataHandler count = m => Interlocked.Increment(ref frames);
            var scope = new Scope(model);
            DM.ReceiveDSWaveDataEvent += count;
            try
            {
                Pump(() => frames > 0, 15000);
                Assert.True(frames > 0);
                scope.Dispose();
                Pump(() => false, 1500);
                Interlocked.Exchange(ref frames, 0);
                Pump(() => false, 2000);
                Assert.Equal(0, frames);
                Assert.DoesNotContain(DM.ReceiveDSWaveDataEvent.GetInvocationList(), d => d.Target == scope.Form);
            }
            finally
            {
                DM.ReceiveDSWaveDataEvent -= count;
            }
        }
    }
}

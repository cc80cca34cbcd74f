using alrera;
using capturecard.serial;
using ebox.tests.serial;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Knobs = LBSoft.IndustrialCtrls.Knobs;

namespace ebox.tests.gw
{
    /// <summary>
    /// The GW consoles opened as MainForm.OpenInstrument opens them (address of the search, description), in
    /// local mode against the GW stand-ins (stubs/serial) on their ptys; the generator's outputs feed the
    /// scope's inputs. Needs DISPLAY.
    /// </summary>
    public sealed class GwStandIns : IDisposable
    {
        private readonly SerialStandIns standIns;

        public GwStandIns()
        {
            ClosePorts();
            standIns = new SerialStandIns();
        }

        public void Dispose()
        {
            standIns.Dispose();
            ClosePorts();
        }

        /// <summary>
        /// The GW contexts keep their port open across requests; stand-ins started again are new ptys behind the
        /// same links, so the ports of earlier ones are closed (the contexts open them again on the next request).
        /// </summary>
        private static void ClosePorts()
        {
            foreach (Type context in new[] { typeof(EvdeniaDSContext), typeof(EvdeniaDGContext) })
                (context.GetField("serialPort", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) as System.IO.Ports.SerialPort)?.Close();
        }
    }

    public class GwConsoleTests : IClassFixture<GwStandIns>
    {
        /// <summary>One request as the consoles send it, made off the UI thread while the windows go on.</summary>
        private static List<string> Replies(short api, string address, params string[] cmds)
        {
            Task<TCPMessage> call = Task.Run(() => SerialTests.Call(api, MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { "Evdenia" } }, { "Address", new List<string> { address } },
                { "Describe", new List<string> { "" } }, { "CmdList", cmds.ToList() },
            })));
            Pump(() => call.IsCompleted, 20000);
            return MsgPackUtils.Deserialize<List<string>>(call.Result.Data);
        }

        /// <summary>The stand-in's reply to one query, as a number.</summary>
        private static double Query(short api, string address, string cmd)
        {
            return double.Parse(Replies(api, address, cmd).Single().Split(';')[3], CultureInfo.InvariantCulture);
        }

        private static void Pump(Func<bool> until, int ms = 15000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        private static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Raises a protected event of a control (OnClick, OnMouseWheel, ...) as the user's input does.</summary>
        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        private static void Select(Form form, string combo, string item)
        {
            ComboBox box = Get<ComboBox>(form, combo);
            Assert.True(box.Items.IndexOf(item) >= 0, item + " not in " + combo);
            box.SelectedIndex = box.Items.IndexOf(item);
            Application.DoEvents();
        }

        /// <summary>The GDS console open with CH1's trace drawn; the last wave frames of CH1 are kept.</summary>
        private sealed class Scope : IDisposable
        {
            public readonly EvdeniaGDS1102 Form = new EvdeniaGDS1102("ttyGDS", "GDS-1102B");
            public readonly List<int[]> Frames = new List<int[]>();
            private readonly ReceiveDSWaveDataHandler keep;

            public Scope()
            {
                keep = m =>
                {
                    var wave = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(((TCPMessage)m).Data);
                    if (wave.ContainsKey("WaveCH1Data")) lock (Frames) Frames.Add(InstrumentCovert.TwoBytesToInt(wave["WaveCH1Data"]));
                };
                DM.ReceiveDSWaveDataEvent += keep;
                Form.Show();
                Pump(() => Y1.Count > 0);
                // the instrument's queue answers in order: once a query sent now is answered, the console's
                // reads of its opening (and the reads they start) are applied
                for (int i = 0; i < 3; i++) Replies(610, "ttyGDS", "DS_GET_CHAN,CH1");
            }

            public List<float> Y1 => Form.y1;

            /// <summary>Waits for a frame that arrives after now and returns it.</summary>
            public int[] NextFrame()
            {
                int n;
                lock (Frames) n = Frames.Count;
                Pump(() => { lock (Frames) return Frames.Count > n + 1; });
                lock (Frames) return Frames.Last();
            }

            public void Dispose()
            {
                DM.ReceiveDSWaveDataEvent -= keep;
                if (!Form.IsDisposed) Form.Close();
                Pump(() => false, 500);
            }
        }

        [Fact]
        public void ScopeOpensQueriesTheInstrumentAndDrawsCH1()
        {
            Replies(610, "ttyGDS", "DS_HOR_SCALe,0.002", "DS_VER_SCALe,CH1,2", "DS_CHAN,CH2,ON");
            try
            {
                using (var scope = new Scope())
                {
                    Assert.Equal("EvdeniaGDS1102", scope.Form.Name);
                    // the channel states, the time base and CH1's vertical settings are read from the stand-in
                    Pump(() => Get<ComboBox>(scope.Form, "HorTimeBaseComboBox").Text == "2ms" && Get<ComboBox>(scope.Form, "CH1VerScaleComboBox").Text == "2V");
                    Assert.True(Get<SwitchButton>(scope.Form, "CH1SwitchButton").Checked);
                    Assert.True(Get<SwitchButton>(scope.Form, "CH2SwitchButton").Checked);
                    Assert.Equal("2ms", Get<ComboBox>(scope.Form, "HorTimeBaseComboBox").Text);
                    Assert.Equal("2V", Get<ComboBox>(scope.Form, "CH1VerScaleComboBox").Text);
                    // the trace is the stand-in's CH1 block without its first and last two samples
                    int[] frame = scope.NextFrame();
                    Assert.Equal(frame.Skip(2).Take(frame.Length - 4).Select(v => (float)v), scope.Y1);
                    Assert.InRange(frame.Max() - frame.Min(), 6000, 6600);
                    // CH2, found on, is polled too once the refresh was sent again
                    Pump(() => scope.Form.y2.Count > 0);
                    Assert.Equal(frame.Length - 4, scope.Form.y2.Count);
                }
            }
            finally
            {
                Replies(610, "ttyGDS", "DS_HOR_SCALe,0.0005", "DS_VER_SCALe,CH1,1", "DS_CHAN,CH2,OFF");
            }
        }

        [Fact]
        public void ScopeChannelSwitchTurnsCH2OnAndItIsPolled()
        {
            Replies(620, "ttyMFG", "DG_OUTPUT,OUT2,ON");
            Replies(610, "ttyGDS", "DS_CHAN,CH2,OFF");
            try
            {
                using (var scope = new Scope())
                {
                    Get<TabControl>(scope.Form, "Vertical_Channel_tabControl").SelectedIndex = 1;
                    for (int i = 0; i < 3; i++) Replies(610, "ttyGDS", "DS_GET_CHAN,CH1");
                    Assert.Empty(scope.Form.y2);
                    Raise(Get<SwitchButton>(scope.Form, "CH2SwitchButton"), "OnClick", EventArgs.Empty);
                    Assert.Equal("0;DS_GET_CHAN;CH2;1\n", Replies(610, "ttyGDS", "DS_GET_CHAN,CH2").Single());
                    // the refresh sent again polls CH2 too
                    Pump(() => scope.Form.y2.Count > 0);
                    Assert.NotEmpty(scope.Form.y2);
                }
            }
            finally
            {
                Replies(610, "ttyGDS", "DS_CHAN,CH2,OFF");
            }
        }

        [Fact]
        public void ScopeVerticalTimeBaseAndTriggerSettingsReachTheInstrument()
        {
            Replies(610, "ttyGDS", "DS_HOR_SCALe,0.0005", "DS_VER_SCALe,CH1,1", "DS_TRIG_LEVEL,0");
            using (var scope = new Scope())
            {
                // V/div and invert of CH1
                Select(scope.Form, "CH1InvertComboBox", "ON");
                Select(scope.Form, "CH1VerScaleComboBox", "500mV");
                Assert.Equal(0.5, Query(610, "ttyGDS", "DS_VER_GET_SCALe,CH1"));
                Assert.Equal("0;DS_VER_GET_INVert;CH1;1\n", Replies(610, "ttyGDS", "DS_VER_GET_INVert,CH1").Single());
                Select(scope.Form, "CH1InvertComboBox", "OFF");
                Select(scope.Form, "HorTimeBaseComboBox", "1ms");
                Assert.Equal(0.001, Query(610, "ttyGDS", "DS_HOR_GET_SCALe,1"));

                // the trigger level knob: the first notch only arms it, each later one raises the level by a step
                var knob = Get<Control>(scope.Form, "Trig_lbKnob");
                for (int i = 0; i < 4; i++)
                {
                    Raise(knob, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                    Pump(() => false, 150);
                }
                double level = 3 * Get<Knobs.LBKnob>(scope.Form, "Trig_lbKnob").StepValue;
                // the stand-in triggers at that level: the middle sample of CH1 (0.5 V/div) is the level
                int[] frame = scope.NextFrame();
                Assert.InRange(frame[frame.Length / 2] / 6553.5 * 0.5, level - 0.05, level + 0.05);
            }
            Replies(610, "ttyGDS", "DS_HOR_SCALe,0.0005", "DS_VER_SCALe,CH1,1", "DS_TRIG_LEVEL,0", "DS_VER_INVert,CH1,OFF");
        }

        [Fact]
        public void ScopeClipsBothChannelsAtTheScreenEdge()
        {
            // the generator's 2 Vpp square on CH2 at 100 mV/div runs far off the screen
            Replies(620, "ttyMFG", "DG_OUTPUT,OUT2,ON");
            Replies(610, "ttyGDS", "DS_CHAN,CH2,ON", "DS_VER_SCALe,CH2,0.1");
            try
            {
                using (var scope = new Scope())
                {
                    Pump(() => scope.Form.y2.Count > 0);
                    Assert.Equal(26211, scope.Form.y2.Max());
                    Assert.Equal(-26212, scope.Form.y2.Min());
                }
            }
            finally
            {
                Replies(610, "ttyGDS", "DS_CHAN,CH2,OFF", "DS_VER_SCALe,CH2,1");
            }
        }

        [Fact]
        public void ScopeMeasurementsComeBack()
        {
            Replies(620, "ttyMFG", "DG_WAVE,SOUR1,SIN", "DG_SET_FREQ,SOUR1,1000", "DG_SET_VOLTage,SOUR1,2", "DG_OUTPUT,OUT1,ON");
            using (var scope = new Scope())
            {
                Get<CheckBox>(scope.Form, "CH1FreqCheckBox").Checked = true;
                Get<CheckBox>(scope.Form, "CH1VppCheckBox").Checked = true;
                Get<Button>(scope.Form, "MeasRefreshButton").PerformClick();
                Pump(() => Get<TextBox>(scope.Form, "CH1FreqTextBox").Text != "" && Get<TextBox>(scope.Form, "CH1VppTextBox").Text != "");
                // the stand-in measures the generator's 1 kHz, 2 Vpp sine; the unticked amplitude stays empty
                Assert.Equal("1kHz", Get<TextBox>(scope.Form, "CH1FreqTextBox").Text);
                Assert.Equal("2V", Get<TextBox>(scope.Form, "CH1VppTextBox").Text);
                Assert.Equal("", Get<TextBox>(scope.Form, "CH1AmplTextBox").Text);
            }
        }

        [Fact]
        public void ScopeScreenshotIsSaved()
        {
            // at 50 kHz the trace makes the screen block longer than 99999 bytes, so its length has six digits
            Replies(620, "ttyMFG", "DG_SET_FREQ,SOUR1,50000");
            try
            {
                using (var scope = new Scope())
                {
                    // the save dialog is answered with its default name in the program folder, the message after it closed
                    var answer = new System.Windows.Forms.Timer { Interval = 200 };
                    bool told = false;
                    answer.Tick += (o, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f.Text == "Save As") ((Button)f.AcceptButton).PerformClick();
                            else if (f.Text == "信息提示") { f.Close(); told = true; }
                    };
                    answer.Start();
                    try
                    {
                        Get<Button>(scope.Form, "DSScreen").PerformClick();
                        // the message comes after the file is written
                        Pump(() => told && Get<Button>(scope.Form, "DSScreen").Enabled && Application.OpenForms.Count == 1);
                    }
                    finally
                    {
                        answer.Stop();
                    }
                    // the stand-in's 800x480 screen with CH1's yellow trace
                    string saved = Directory.GetFiles(TestEnv.Dir, "DS*").Single();
                    using (var img = new Bitmap(saved))
                    {
                        Assert.Equal(new Size(800, 480), img.Size);
                        Assert.Contains(Enumerable.Range(0, 480).Select(y => img.GetPixel(300, y)), c => c.R > 180 && c.G > 180 && c.B < c.R - 60);
                        // the whole block is read: the trace's lower half is there too
                        Assert.Contains(Enumerable.Range(250 * 800, 50 * 800).Select(i => img.GetPixel(i % 800, i / 800)), c => c.R > 180 && c.G > 180 && c.B < c.R - 60);
                    }
                    File.Delete(saved);
                }
            }
            finally
            {
                Replies(620, "ttyMFG", "DG_SET_FREQ,SOUR1,1000");
            }
        }

        [Fact]
        public void GeneratorOpensWithTheInstrumentsSettings()
        {
            Replies(620, "ttyMFG", "DG_WAVE,SOUR1,SIN", "DG_SET_FREQ,SOUR1,1000", "DG_SET_VOLTage,SOUR1,2");
            var gen = new EvdeniaMFG2230("ttyMFG", "MFG-2230");
            // a control touched off the UI thread throws, as it does under a debugger
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                gen.Show();
                Pump(() => Get<TextBox>(gen, "CH1AmplText").Text == "2 Vpp" && Get<TextBox>(gen, "CH1FreqText").Text == "1000 Hz");
                Assert.Equal("EvdeniaMFG2230", gen.Name);
                Assert.Equal("1000 Hz", Get<TextBox>(gen, "CH1FreqText").Text);
                Assert.Equal("2 Vpp", Get<TextBox>(gen, "CH1AmplText").Text);
                // the shape read back marks its button and names the preview
                Pump(() => Get<Button>(gen, "SineButton").BackColor == System.Drawing.Color.GreenYellow);
                Assert.Equal(System.Drawing.Color.GreenYellow, Get<Button>(gen, "SineButton").BackColor);
                Assert.Equal("正弦波", Get<Label>(gen, "CH1PictureBoxText").Text);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                gen.Close();
                Pump(() => false, 300);
            }
        }

        [Fact]
        public void GeneratorShapeKeypadFrequencyAndOutputReachTheInstrument()
        {
            Replies(620, "ttyMFG", "DG_WAVE,SOUR1,SIN", "DG_SET_FREQ,SOUR1,1000", "DG_OUTPUT,OUT2,ON");
            var gen = new EvdeniaMFG2230("ttyMFG", "MFG-2230");
            try
            {
                gen.Show();
                Pump(() => Get<TextBox>(gen, "CH1FreqText").Text != "");
                Get<Button>(gen, "SquareButton").PerformClick();
                Pump(() => Replies(620, "ttyMFG", "DG_GET_WAVE,SOUR1").Single().EndsWith("SQU\n"), 15000);
                Assert.Equal("0;DG_GET_WAVE;SOUR1;SQU\n", Replies(620, "ttyMFG", "DG_GET_WAVE,SOUR1").Single());

                // click the CH1 frequency box, type 2 . 5 on the keypad and press kHz
                Raise(Get<TextBox>(gen, "CH1FreqText"), "OnClick", EventArgs.Empty);
                foreach (string key in new[] { "Num2", "NumPoint", "Num5", "Unit2" }) Get<Button>(gen, key).PerformClick();
                Assert.Equal("2.5 kHz", Get<TextBox>(gen, "CH1FreqText").Text);
                Pump(() => Query(620, "ttyMFG", "DG_GET_FREQ,SOUR1") == 2500, 15000);
                Assert.Equal(2500, Query(620, "ttyMFG", "DG_GET_FREQ,SOUR1"));
                // a sign pressed twice is no number: the unit key clears the box and sends nothing
                Raise(Get<TextBox>(gen, "CH1FreqText"), "OnClick", EventArgs.Empty);
                foreach (string key in new[] { "NumSign", "NumSign", "Unit2" }) Get<Button>(gen, key).PerformClick();
                Assert.Equal("", Get<TextBox>(gen, "CH1FreqText").Text);

                // on CH2's page the output's state is read; its button turns the output off and on again
                Get<TabControl>(gen, "Display_tabControl").SelectedIndex = 1;
                Pump(() => Get<Button>(gen, "Out2State").BackColor == System.Drawing.Color.Aqua);
                Get<Button>(gen, "Out2State").PerformClick();
                Pump(() => Query(620, "ttyMFG", "DG_GET_OUTPUT,OUT2") == 0, 15000);
                Assert.Equal(0, Query(620, "ttyMFG", "DG_GET_OUTPUT,OUT2"));
                Get<Button>(gen, "Out2State").PerformClick();
                Pump(() => Query(620, "ttyMFG", "DG_GET_OUTPUT,OUT2") == 1, 15000);
                Assert.Equal(1, Query(620, "ttyMFG", "DG_GET_OUTPUT,OUT2"));
            }
            finally
            {
                gen.Close();
                Pump(() => false, 300);
                Replies(620, "ttyMFG", "DG_WAVE,SOUR1,SIN", "DG_SET_FREQ,SOUR1,1000", "DG_OUTPUT,OUT2,ON");
            }
        }
    }
}

using alrera;
using ebox.tests.visa;
using eboxcore.message;
using eboxcore.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.gen
{
    /// <summary>
    /// The generator consoles and the Siglent scope front panel opened as MainForm.OpenInstrument opens
    /// them, in local mode against the SCPI stand-in (stubs/scpi). Needs DISPLAY.
    /// </summary>
    public class GenTests : IClassFixture<ScpiStandIn>
    {
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";
        private const string SDG2042X = "USB0::0xF4EC::0x1102::SDG2XCA0000005::INSTR";
        private const string SDS2000XE = "USB0::0xF4EC::0xEE3A::SDS2EA0000006::INSTR";
        private const string AFG1022 = "USB0::0x0699::0x0353::C000010::INSTR";

        public GenTests()
        {
            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
        }

        /// <summary>One SCPI query straight to the stand-in instrument config.ini [Visa] names for the address.</summary>
        private static string Scpi(string address, string query)
        {
            Match m = Regex.Match(File.ReadAllText(Path.Combine(TestEnv.Dir, "config.ini")), Regex.Escape(address) + @"=TCPIP0::([^:]+)::(\d+)::SOCKET");
            using (TcpClient tcp = new TcpClient(m.Groups[1].Value, int.Parse(m.Groups[2].Value)))
            {
                tcp.ReceiveTimeout = 5000;
                byte[] q = Encoding.ASCII.GetBytes(query + "\n");
                tcp.GetStream().Write(q, 0, q.Length);
                return new StreamReader(tcp.GetStream(), Encoding.ASCII).ReadLine().Trim();
            }
        }

        private static void Pump(Func<bool> until, int ms = 10000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        /// <summary>Waits until the stand-in answers the query with the expected text (the console's requests are queued).</summary>
        private static void Expect(string address, string query, string expected)
        {
            string got = null;
            Pump(() => (got = Scpi(address, query)) == expected, 15000);
            Assert.Equal(expected, got);
        }

        private static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>A click as a user makes it: on a console whose panel is greyed while a screen read is pending, once it is usable again.</summary>
        private static void Click(Form form, string control)
        {
            FieldInfo panel = form.GetType().GetField("FormGroupBox", BindingFlags.Instance | BindingFlags.NonPublic);
            if (panel != null) Pump(() => ((Control)panel.GetValue(form)).Enabled);
            Control c = Get<Control>(form, control);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static Form Open(Form form)
        {
            form.Show();
            FieldInfo screen = form.GetType().GetField("pictureBox1", BindingFlags.Instance | BindingFlags.NonPublic);
            Pump(() => screen == null || ((PictureBox)screen.GetValue(form)).BackgroundImage != null);
            return form;
        }

        private static void Close(Form form)
        {
            if (!form.IsDisposed) form.Close();
            Pump(() => false, 300);
        }

        [Fact]
        public void RigolDG4000SetsWaveFrequencyOutputAndSweep()
        {
            Form form = Open(new RigolDG4000(DG4000, "DG4102"));
            try
            {
                // the stand-in's state after the console's reset, and its screen
                Pump(() => Get<TextBox>(form, "TypeTextBox0").Text != "");
                Assert.Equal("SIN", Get<TextBox>(form, "TypeTextBox0").Text);
                Assert.NotNull(Get<PictureBox>(form, "pictureBox1").BackgroundImage);
                Pump(() => Get<GroupBox>(form, "FormGroupBox").Enabled);

                Click(form, "SquarelbButton");
                Expect(DG4000, ":SOUR1:FUNC?", "SQU");
                Get<TextBox>(form, "FreqTextBox0").Text = "2500";
                Click(form, "RefreshDGParaButton");
                Expect(DG4000, ":SOUR1:FREQ?", "2500");
                Click(form, "OutPut1lbButton");
                Expect(DG4000, ":OUTP1?", "ON");
                Click(form, "OutPut1lbButton");
                Expect(DG4000, ":OUTP1?", "OFF");

                // sweep on: the Sweep1 page, its start/stop frequency sent with the settings
                Click(form, "ModeSweep1Button");
                Expect(DG4000, ":SOUR1:SWE:STAT?", "ON");
                Assert.Equal(2, Get<TabControl>(form, "OutPut_Para_Display_tabControl").SelectedIndex);
                Get<TextBox>(form, "Sweep1_Start_FreqTextBox").Text = "200";
                Get<TextBox>(form, "Sweep1_Stop_FreqTextBox").Text = "5000";
                Click(form, "RefreshDGParaButton");
                Expect(DG4000, ":SOUR1:FREQ:STAR?", "200");
                Expect(DG4000, ":SOUR1:FREQ:STOP?", "5000");
                Click(form, "ModeSweep1Button");
                Expect(DG4000, ":SOUR1:SWE:STAT?", "OFF");
            }
            finally { Close(form); }
        }

        [Fact]
        public void RigolDG4000SendsOnlyWhatItsWaveformAndSweepStateAllow()
        {
            Form form = Open(new RigolDG4000(DG4000, "DG4102"));
            try
            {
                // Sine has no duty cycle: the box is left out; a frequency above the range goes out as the maximum
                Get<TextBox>(form, "DutytextBox0").Text = "30";
                Get<TextBox>(form, "FreqTextBox0").Text = "300000000";
                Click(form, "RefreshDGParaButton");
                Expect(DG4000, ":SOUR1:FREQ?", "200000000.0HZ");
                Assert.Equal("5.000000e+01", Scpi(DG4000, ":SOUR1:FUNC:SQU:DCYC?"));

                // the Sweep1 page with the sweep off sends no sweep values
                Click(form, "SquarelbButton");
                Get<TabControl>(form, "OutPut_Para_Display_tabControl").SelectedIndex = 2;
                Get<TextBox>(form, "Sweep1_Start_FreqTextBox").Text = "300";
                Click(form, "RefreshDGParaButton");
                Click(form, "OutPut1lbButton");
                Expect(DG4000, ":OUTP1?", "ON");
                Assert.Equal("0", Scpi(DG4000, ":SOUR1:FREQ:STAR?"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void RigolDG4000SendsTheAmplitudeAsTyped()
        {
            Form form = Open(new RigolDG4000(DG4000, "DG4102"));
            try
            {
                Pump(() => Get<GroupBox>(form, "FormGroupBox").Enabled && Get<TextBox>(form, "AmplTextBox0").Text != "");
                // 3 V typed: the RMS box shows 1.061 V, and the amplitude box keeps 3 (not 1.061 × 2.828)
                Get<TextBox>(form, "AmplTextBox0").Text = "3";
                Assert.Equal("1.061", Get<TextBox>(form, "AmplRmsTextBox0").Text);
                Assert.Equal("3", Get<TextBox>(form, "AmplTextBox0").Text);
                Click(form, "RefreshDGParaButton");
                Expect(DG4000, ":SOUR1:VOLT?", "3");
            }
            finally { Close(form); }
        }

        [Fact]
        public void SiglentDG2042XKeysAndSettingsReachTheGenerator()
        {
            Form form = Open(new SiglentDG2042X(SDG2042X, "SDG2042X"));
            try
            {
                Image first = Get<PictureBox>(form, "pictureBox1").BackgroundImage;
                Assert.NotNull(first);

                Get<ComboBox>(form, "TypeComboBox0").SelectedItem = "Square";
                Pump(() => Scpi(SDG2042X, "C1:BSWV?").Contains("WVTP,Square"), 15000);
                Assert.Contains("WVTP,Square", Scpi(SDG2042X, "C1:BSWV?"));
                Get<TextBox>(form, "FreqTextBox0").Text = "2500";
                Click(form, "RefreshDGParaButton");
                Pump(() => Scpi(SDG2042X, "C1:BSWV?").Contains("FRQ,2500"), 15000);
                Assert.Contains("FRQ,2500", Scpi(SDG2042X, "C1:BSWV?"));

                // a Ramp's symmetry box sets the generator's symmetry (SYM), not the square's duty
                Get<ComboBox>(form, "TypeComboBox0").SelectedItem = "Ramp";
                Get<TextBox>(form, "SymmetrytextBox0").Text = "30";
                Click(form, "RefreshDGParaButton");
                Pump(() => Scpi(SDG2042X, "C1:BSWV?").Contains("SYM,30"), 15000);
                Assert.Contains("SYM,30", Scpi(SDG2042X, "C1:BSWV?"));

                // the output key toggles the generator's output; a soft key reaches it and the screen is read again
                Click(form, "OutPut1lbButton");
                Expect(SDG2042X, "C1:OUTP?", "C1:OUTP ON,LOAD,HZ,PLRT,NOR");
                Click(form, "OutPut1lbButton");
                Expect(SDG2042X, "C1:OUTP?", "C1:OUTP OFF,LOAD,HZ,PLRT,NOR");
                Click(form, "F1lbButton");
                Expect(SDG2042X, "VKEY?", "VKEY VALUE,KB_FUNC1,STATE,1");
                Pump(() => Get<PictureBox>(form, "pictureBox1").BackgroundImage != first);
                Assert.NotSame(first, Get<PictureBox>(form, "pictureBox1").BackgroundImage);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TekAFG1022SetsWaveFrequencyAndOutput()
        {
            Form form = Open(new TekAFG1022(AFG1022, "AFG1022"));
            try
            {
                // the stand-in's frequency after the console's reset, read back into the CH1 box
                Pump(() => Get<TextBox>(form, "CH1FreqText").Text != "");
                Assert.StartsWith("1000", Get<TextBox>(form, "CH1FreqText").Text);

                Click(form, "SquareButton");
                Expect(AFG1022, "SOUR1:FUNC:SHAP?", "SQU");
                // keypad: the box, 2.5, kHz
                Click(form, "CH1FreqText");
                Click(form, "Num2");
                Click(form, "NumPoint");
                Click(form, "Num5");
                Click(form, "Unit2");
                Expect(AFG1022, "SOUR1:FREQ?", "2500");
                // a lone sign is no number: the unit key clears the box and sends nothing
                Click(form, "CH1FreqText");
                Click(form, "NumSign");
                Click(form, "Unit2");
                Assert.Equal("", Get<TextBox>(form, "CH1FreqText").Text);
                Click(form, "Out1State");
                Expect(AFG1022, "OUTP1:STAT?", "ON");
                Click(form, "Out1State");
                Expect(AFG1022, "OUTP1:STAT?", "OFF");
            }
            finally { Close(form); }
        }

        [Fact]
        public void SiglentDS2000XEShowsTheLiveScreenAndSendsKeys()
        {
            int frames = 0;
            ReceiveDSImageDataHandler count = m => Interlocked.Increment(ref frames);
            DM.ReceiveDSImageDataEvent += count;
            Form form = Open(new SiglentDS2000XE(SDS2000XE, "SDS2104X-E"));
            try
            {
                PictureBox screen = Get<PictureBox>(form, "pictureBox1");
                Assert.NotNull(screen.BackgroundImage);
                // refresh on: the capture loop reads the screen again and again
                Pump(() => frames >= 2);
                Assert.True(frames >= 2, "no live screen frames");
                Assert.False(HasGreen((Bitmap)screen.BackgroundImage), "CH2 trace on the screen before its key");
                Assert.Equal("1", EquipControl.IsRefreshDS);

                // the CH2 key turns the stand-in's CH2 trace on, and the next screen shows it (green)
                Scpi(SDS2000XE, "C2:TRA?");
                Click(form, "CH2lbButton");
                Expect(SDS2000XE, "C2:TRA?", "C2:TRA ON");
                Pump(() => HasGreen((Bitmap)screen.BackgroundImage));
                Assert.True(HasGreen((Bitmap)screen.BackgroundImage), "CH2 trace not on the screen");
                Click(form, "CH2lbButton");
                Expect(SDS2000XE, "C2:TRA?", "C2:TRA OFF");
            }
            finally { Close(form); }

            // close: refresh off, no more frames
            Assert.Equal("0", EquipControl.IsRefreshDS);
            // requests queued before the close may still come back; then the frames stop
            int after, rounds = 0;
            do { after = frames; Pump(() => false, 1500); } while (frames != after && ++rounds < 10);
            DM.ReceiveDSImageDataEvent -= count;
            Assert.Equal(after, frames);
        }

        /// <summary>A green pixel (the stand-in draws CH2 green), through the JPEG's colour blur.</summary>
        private static bool HasGreen(Bitmap image)
        {
            if (image == null) return false;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x += 2)
                {
                    Color p = image.GetPixel(x, y);
                    if (p.G > p.R + 50 && p.G > p.B + 50) return true;
                }
            return false;
        }
    }
}

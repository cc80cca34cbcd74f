using alrera;
using ebox.tests.visa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ebox.tests.rigolds.RigolDSTests;

namespace ebox.tests.rigolds
{
    /// <summary>The DS2000 console's own jobs: math and FFT traces, XY mode and the CSV export of the waves.</summary>
    public class RigolDS2000Tests : IClassFixture<ScpiStandIn>, IDisposable
    {
        private readonly RigolDSTests generator = new RigolDSTests();

        public void Dispose()
        {
            generator.Dispose();
        }

        private static string Text(Scope scope, string query)
        {
            return Encoding.ASCII.GetString(Scpi(scope.Address, query)).Trim();
        }

        [Fact]
        public void MathAndFftTracesAreDrawn()
        {
            using (var scope = new Scope("DS2202A"))
            {
                var math = scope.Get<List<float>>("math_y6");
                var fft = scope.Get<List<float>>("fft_y7");
                scope.Select("MathADD_State_comboBox", "打开");
                Pump(() => math.Count > 0 && Text(scope, ":MATH:OPER?") == "ADD", 15000);
                Assert.Equal("ADD", Text(scope, ":MATH:OPER?"));
                Assert.NotEmpty(math);

                scope.Select("FFTStateComboBox", "打开");
                Pump(() => fft.Count > 0 && Text(scope, ":MATH:OPER?") == "FFT", 15000);
                Assert.Equal("FFT", Text(scope, ":MATH:OPER?"));
                Assert.NotEmpty(fft);

                scope.Select("FFTStateComboBox", "关闭");
                Pump(() => Text(scope, ":MATH:OPER?") == "OFF", 15000);
                Assert.Equal("OFF", Text(scope, ":MATH:OPER?"));
            }
        }

        [Theory]
        [InlineData("DS2202A")]
        [InlineData("MSO5074E")]
        public void MeasurementsRefreshOnTheirOwn(string model)
        {
            using (var scope = new Scope(model))
            {
                // every tenth tick of the 300 ms timer re-reads the ticked measurements
                TextBox freq = scope.Get<TextBox>("CH1FreqTextBox");
                CheckBox tick = scope.Get<CheckBox>("CH1FreqCheckBox");
                tick.Checked = true;
                Pump(() => freq.Text != "", 15000);
                freq.Text = "";
                Pump(() => freq.Text != "", 15000);
                Assert.EndsWith("Hz", freq.Text);
            }
        }

        [Fact]
        public void ThirdScaleStepWithA10XProbeIs50mV()
        {
            using (var scope = new Scope("DS2202A"))
            {
                ComboBox scale = scope.Get<ComboBox>("CH1VerScaleComboBox");
                try
                {
                    scope.Select("CH1RatioComboBox", "10X");
                    Pump(() => false, 1100);
                    // the third step is 50 mV/div with a 10X probe (the console's label list for 10X)
                    scale.SelectedIndex = 2;
                    Pump(() => Num(scope.Address, ":CHAN1:SCAL?") != 1, 15000);
                    Assert.Equal(0.05, Num(scope.Address, ":CHAN1:SCAL?"));
                }
                finally
                {
                    Scpi(scope.Address, ":CHAN1:PROB 1");
                    Scpi(scope.Address, ":CHAN1:SCAL 1");
                }
            }
        }

        [Fact]
        public void XYModePlotsCH2AgainstCH1()
        {
            using (var scope = new Scope("DS2202A"))
            {
                scope.Get<TabControl>("Vertical_Channel_tabControl").SelectedIndex = 1;
                scope.Click("CH2SwitchButton");
                Pump(() => Text(scope, ":CHAN2:DISP?") == "1", 15000);
                Assert.Equal("1", Text(scope, ":CHAN2:DISP?"));
                scope.Click("ModeNameButton");
                Assert.True(scope.Get<UserForm>("DSXYScreen").Visible);
                Assert.False(scope.Get<UserForm>("DSTouchScreen").Visible);
                Assert.Equal(6, scope.Get<TabControl>("Measure_Channel_tabControl").SelectedIndex);
                // X: the CH1 sine, Y: CH2 with no signal, at the centre line
                var x = scope.Get<List<float>>("x1");
                var y = scope.Y1;
                // each CH1 frame fills the lists with the CH1 trace before the XY pairs replace it: one XY frame is kept
                List<float> xy = null;
                Pump(() => y.Count > 0 && y.All(v => v == 127) && (xy = x.ToList()) != null, 15000);
                Assert.NotNull(xy);
                Assert.True(xy.Max() - xy.Min() > 40);
            }
        }

        [Fact]
        public void WavesAreExportedAsCsv()
        {
            string dir = Path.Combine(TestEnv.Dir, "csv");
            Directory.CreateDirectory(dir);
            using (var scope = new Scope("DS2202A"))
            {
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("DialogForm"));
                    if (dlg == null) return;
                    timer.Stop();
                    TreeView tree = dlg.Controls.OfType<TreeView>().Single();
                    var browser = (FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                    browser.SelectedPath = dir;
                    dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                timer.Start();
                scope.Click("DataCSVExportButton");
                timer.Dispose();

                string file = Directory.GetFiles(dir, "*.csv").Single();
                Assert.StartsWith("示波器波形数据", Path.GetFileName(file));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("X,CH1,CH2,CH3,CH4,Math,FFT", lines[0]);
                Assert.Equal(1 + 1400, lines.Length);
                // the CH1 column is the CH1 trace the console draws
                Assert.Equal(scope.Y1.Take(100).Select(v => ((int)v).ToString()), lines.Skip(3).Take(100).Select(l => l.Split(',')[1]));
            }
        }
    }
}

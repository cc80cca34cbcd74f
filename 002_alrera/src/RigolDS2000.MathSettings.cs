/*
 * Event handlers that turn oscilloscope math and FFT combo-box choices into device settings and
 * on-screen scale data. Each handler casts its sender to ComboBox, picks a branch by the control's
 * Name, maps the chosen text to the value the device expects, and passes it to SetDSProperty under
 * a fixed property key. MathStatueChange keeps at most one function (FFT, add, subtract, multiply,
 * divide or logic) switched on by resetting every other state box to "关闭" and updating the display
 * flags. The scale branches also write the numeric value, its bounds and its unit text into the
 * matching MathFFTLa entry and show the chosen scale in FFT_MATH_ParaLabel.
 */
#region Using directives

using System;
using System.Web;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Data.SqlClient;



#endregion
namespace alrera
{
public partial class RigolDS2000 : Form
{
	#region 波形计算模块（小示波器界面修改）
	/// <summary>
	/// Handles a change in any of the six function-state boxes. If the text contains "关闭" it turns
	/// off math and FFT and clears the plot. Otherwise it enables the function that belongs to the
	/// sender and turns the other five boxes off.
	/// </summary>
	private void MathStatueChange(object sender, EventArgs args)//当math或fft 参数发生改变时，改变显示界面
	{
		// The sender must be a ComboBox. Any other control makes this cast throw
		// InvalidCastException before anything is sent.
		ComboBox change = (ComboBox)sender;
		// The off test is a substring match on the sender's text and runs before the Name switch.
		// Off text therefore clears the display whichever box raised the event. Any other text,
		// whatever it says, counts as switching that function on.
		if (change.Text.Contains("关闭"))//当math或fft置为关闭时，改变显示界面
		{
			SetDSProperty("DS_MATH_FUNC_STATE", "OFF");//关闭math和fft
			// All three flags are "0" here. The enabled branches below set either the first flag
			// (math) or the second (FFT), and never the third.
			SetBeginDSWaveDisplayPara("0", "0", "0");//math+fft
			ClearMathFFTDisplayWave();//清除大窗口上的math或fft的波形
		}
		else
		{
			// Dispatch depends on the designer Name matching these literals exactly. A renamed
			// control falls to the default case and sends nothing.
			switch (change.Name)
			{
				case "FFTStateComboBox":
					{
						// The other boxes are reset before the new state is sent. If this handler
						// is also wired to their text events, each reset re-enters it down the off
						// path, and the FFT state sent afterwards is the one left on the device.
						MathADD_State_comboBox.Text = "关闭";
						MathSUB_State_comboBox.Text = "关闭";
						MathMULT_State_comboBox.Text = "关闭";
						MathDIV_State_comboBox.Text = "关闭";
						MathLOGIC_State_comboBox.Text = "关闭";

						SetDSProperty("DS_MATH_FUNC_STATE", "FFT");
						// FFT is the only branch that raises the second display flag, so the math
						// flag stays "0" while FFT is shown.
						SetBeginDSWaveDisplayPara("0", "1", "0");
						break;
					}
				case "MathADD_State_comboBox":
					{
						FFTStateComboBox.Text = "关闭";
						MathSUB_State_comboBox.Text = "关闭";
						MathMULT_State_comboBox.Text = "关闭";
						MathDIV_State_comboBox.Text = "关闭";
						MathLOGIC_State_comboBox.Text = "关闭";

						SetDSProperty("DS_MATH_FUNC_STATE", "ADD");
						// Add, subtract, multiply, divide and logic all set the same display flags
						// ("1","0","0"). Only the DS_MATH_FUNC_STATE value tells them apart.
						SetBeginDSWaveDisplayPara("1", "0", "0");
						break;
					}
				case "MathSUB_State_comboBox":
					{
						FFTStateComboBox.Text = "关闭";
						MathADD_State_comboBox.Text = "关闭";
						MathMULT_State_comboBox.Text = "关闭";
						MathDIV_State_comboBox.Text = "关闭";
						MathLOGIC_State_comboBox.Text = "关闭";

						SetDSProperty("DS_MATH_FUNC_STATE", "SUB");
						SetBeginDSWaveDisplayPara("1", "0", "0");
						break;
					}
				case "MathMULT_State_comboBox":
					{
						FFTStateComboBox.Text = "关闭";
						MathADD_State_comboBox.Text = "关闭";
						MathSUB_State_comboBox.Text = "关闭";
						MathDIV_State_comboBox.Text = "关闭";
						MathLOGIC_State_comboBox.Text = "关闭";

						SetDSProperty("DS_MATH_FUNC_STATE", "MULT");
						SetBeginDSWaveDisplayPara("1", "0", "0");
						break;
					}
				case "MathDIV_State_comboBox":
					{
						FFTStateComboBox.Text = "关闭";
						MathADD_State_comboBox.Text = "关闭";
						MathSUB_State_comboBox.Text = "关闭";
						MathMULT_State_comboBox.Text = "关闭";
						MathLOGIC_State_comboBox.Text = "关闭";

						SetDSProperty("DS_MATH_FUNC_STATE", "DIV");
						SetBeginDSWaveDisplayPara("1", "0", "0");
						break;
					}
				case "MathLOGIC_State_comboBox":
					{
						FFTStateComboBox.Text = "关闭";
						MathADD_State_comboBox.Text = "关闭";
						MathSUB_State_comboBox.Text = "关闭";
						MathMULT_State_comboBox.Text = "关闭";
						MathDIV_State_comboBox.Text = "关闭";

						// The logic function is sent as "LOG", not as "LOGIC", which is the suffix
						// the property keys in MathCalParaChange use.
						SetDSProperty("DS_MATH_FUNC_STATE", "LOG");
						SetBeginDSWaveDisplayPara("1", "0", "0");

						break;
					}
				// An unlisted sender with non-off text is ignored, so neither the device nor the
				// other boxes change.
				default:
					{
						break;
					}
			}
		}
	}//on math state change 
	/// <summary>
	/// Handles changes to the FFT setting boxes. Only the source, scale and window boxes send
	/// anything. The scale branch also sets the limits that MathFFTLa uses for the FFT scale and
	/// offset.
	/// </summary>
	private void MathFFTParaChange(object sender, EventArgs args)
	{
		ComboBox change = (ComboBox)sender;
		switch (change.Name)
		{
			case "FFTSourceComboBox":
				{
					// The match uppercases the text and looks for the substring "CH1". For
					// example, "ch1" gives CHANnel1, while any other text, including an empty
					// string, gives CHANnel2.
					string temp = FFTSourceComboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_FFT_SOURCE", temp);
					break;
				}
			// These three boxes are routed here but send nothing, so changing them has no effect
			// on the device.
			case "FFTAALiasComboBox":
				{
					break;
				}
			case "FFTVSCaleComboBox":
				{
					break;
				}
			case "FFTDisplayComboBox":
				{
					break;
				}
			case "FFTSCaleComboBox":
				{
					//以下设置的垂直scale与DS的实际值是一致的，这是由于此value要与FFT OFFset的值相配合
					//或先设置offset，而offset相关的参数设置，可能与scale相关，也就是修改scale时
					//需要反复重新设置offset值，是实际值与DS ON屏幕所见标尺值是不一致的
					string n = "";
					string u = "";
					// Maps the seven dB steps 1, 2, 5, 10, 20, 50 and 100 to the bare number and
					// the unit "dB". For example, "20dB" gives n = "20" and u = "dB".
					switch (FFTSCaleComboBox.Text)
					{
						case "1dB":
							{
								n = "1";
								u = "dB";
								break;
							}
						case "2dB":
							{
								n = "2";
								u = "dB";
								break;
							}
						case "5dB":
							{
								n = "5";
								u = "dB";
								break;
							}
						case "10dB":
							{
								n = "10";
								u = "dB";
								break;
							}
						case "20dB":
							{
								n = "20";
								u = "dB";
								break;
							}
						case "50dB":
							{
								n = "50";
								u = "dB";
								break;
							}
						case "100dB":
							{
								n = "100";
								u = "dB";
								break;
							}
					}
					SetDSProperty("DS_MATH_FFT_SCALE", n);

					// DisValueUnit keeps the text as chosen, and Value keeps only the number. Min
					// and Max equal the first and last entries of the list above.
					MathFFTLa.MFFT_Scale.DisValueUnit = FFTSCaleComboBox.Text;
					MathFFTLa.MFFT_Scale.Min = 1;
					MathFFTLa.MFFT_Scale.Max = 100;
					MathFFTLa.MFFT_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MFFT_Scale.Unit = u;

					// The offset limits scale with the chosen dB step: ±40 steps, with a
					// tenth-of-a-step increment. For example, "5dB" gives Min -200, Max 200 and
					// Step 0.5. Changing the scale therefore also changes the offset range.
					MathFFTLa.MFFT_Offset.Min = Convert.ToDouble(n) * -40.00;
					MathFFTLa.MFFT_Offset.Max = Convert.ToDouble(n) * 40.00;
					MathFFTLa.MFFT_Offset.Step = Convert.ToDouble(n) * 0.1;

					break;
				}
			case "FFTFormFuncComboBox":
				{
					// The window falls back to RECTangle when the text matches none of the four
					// names.
					string n = "RECTangle";
					// The text is uppercased before comparing, so "Hanning" and "HANNING" both
					// select HANNing. The value sent keeps its mixed-case spelling.
					switch (FFTFormFuncComboBox.Text.ToUpper())
					{
						case "RECTANGLE":
							{
								n = "RECTangle";
								break;
							}
						case "HANNING":
							{
								n = "HANNing";
								break;
							}
						case "HAMMING":
							{
								n = "HAMMing";
								break;
							}
						case "BLACKMAN":
							{
								n = "BLACkman";
								break;
							}
					}
					SetDSProperty("DS_MATH_FFT_WINDOW", n);
					break;
				}
			default:
				{
					break;
				}
		}
	}//on FFT paramsetter change
	/// <summary>
	/// Handles the per-function boxes for invert, scale, sources and logic type. Each function
	/// (ADD, SUB, MULT, DIV, LOGIC) has its own property key suffix and its own MathFFTLa entry, so
	/// the boxes of different functions never affect each other.
	/// </summary>
	private void MathCalParaChange(object sender, EventArgs args)
	{
		ComboBox change = (ComboBox)sender;
		switch (change.Name)
		{
			#region invert para set
			case "MathADD_Invert_comboBox":
				{
					// Any text containing "关闭" sends OFF, and every other text, including empty,
					// sends ON. The same rule holds for all five invert boxes.
					string n = MathADD_Invert_comboBox.Text.Contains("关闭") ? "OFF" : "ON";
					SetDSProperty("DS_MATH_INVERT_ADD", n);
					break;
				}
			case "MathSUB_Invert_comboBox":
				{
					string n = MathSUB_Invert_comboBox.Text.Contains("关闭") ? "OFF" : "ON";
					SetDSProperty("DS_MATH_INVERT_SUB", n);
					break;
				}
			case "MathMULT_Invert_comboBox":
				{
					string n = MathMULT_Invert_comboBox.Text.Contains("关闭") ? "OFF" : "ON";
					SetDSProperty("DS_MATH_INVERT_MULT", n);
					break;
				}
			case "MathDIV_Invert_comboBox":
				{
					string n = MathDIV_Invert_comboBox.Text.Contains("关闭") ? "OFF" : "ON";
					SetDSProperty("DS_MATH_INVERT_DIV", n);
					break;
				}
			case "MathLOGIC_Invert_comboBox":
				{
					string n = MathLOGIC_Invert_comboBox.Text.Contains("关闭") ? "OFF" : "ON";
					SetDSProperty("DS_MATH_INVERT_LOGIC", n);
					break;
				}
			#endregion
			#region scale para set
			case "MathADD_Scale_comboBox":
				{
					string n = "";
					string u = "";
					switch (MathADD_Scale_comboBox.Text)
					{
						case "20mV":
							{
								n = "0.02";
								u = "mV";
								break;
							}
						case "50mV":
							{
								n = "0.05";
								u = "mV";
								break;
							}
						case "100mV":
							{
								n = "0.1";
								u = "mV";
								break;
							}
						case "200mV":
							{
								n = "0.2";
								u = "mV";
								break;
							}
						case "500mV":
							{
								n = "0.5";
								u = "mV";
								break;
							}
						case "1V":
							{
								n = "1";
								u = "V";
								break;
							}
						case "2V":
							{
								n = "2";
								u = "V";
								break;
							}
						case "5V":
							{
								n = "5";
								u = "V";
								break;
							}
						case "10V":
							{
								n = "10";
								u = "V";
								break;
							}
						case "20V":
							{
								n = "20";
								u = "V";
								break;
							}
						case "50V":
							{
								n = "50";
								u = "V";
								break;
							}
						case "100V":
							{
								n = "100";
								u = "V";
								break;
							}
						case "200V":
							{
								n = "200";
								u = "V";
								break;
							}
						case "500V":
							{
								n = "500";
								u = "V";
								break;
							}
					}
					// Sending comes first, so the device gets the value even if the conversion
					// below fails.
					SetDSProperty("DS_MATH_SCALE_ADD", n);
					MathFFTLa.MADD_Scale.DisValueUnit = MathADD_Scale_comboBox.Text;
					// The bounds 0.02 and 500 are the ends of the 20mV to 500V list, so Value
					// always lies within them for a matched entry.
					MathFFTLa.MADD_Scale.Min = 0.02;
					MathFFTLa.MADD_Scale.Max = 500;
					MathFFTLa.MADD_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MADD_Scale.Unit = u;

					// The label shows the chosen text, such as "Scale= 200mV", and not the
					// converted number.
					this.FFT_MATH_ParaLabel.Text = "Scale= " + MathFFTLa.MADD_Scale.DisValueUnit;

					break;
				}
			case "MathSUB_Scale_comboBox":
				{
					string n = "";
					string u = "";
					// The subtract ladder runs in 1-2-5 steps from 1pV to 200V, again converted to
					// volts. For example, "500nV" gives n = "0.0000005".
					switch (MathSUB_Scale_comboBox.Text)
					{
						case "1pV":
							{
								n = "0.000000000001";
								u = "pV";
								break;
							}
						case "2pV":
							{
								n = "0.000000000002";
								u = "pV";
								break;
							}
						case "5pV":
							{
								n = "0.000000000005";
								u = "pV";
								break;
							}
						case "10pV":
							{
								n = "0.00000000001";
								u = "pV";
								break;
							}
						case "20pV":
							{
								n = "0.00000000002";
								u = "pV";
								break;
							}
						case "50pV":
							{
								n = "0.00000000005";
								u = "pV";
								break;
							}
						case "100pV":
							{
								n = "0.0000000001";
								u = "pV";
								break;
							}
						case "200pV":
							{
								n = "0.0000000002";
								u = "pV";
								break;
							}
						case "500pV":
							{
								n = "0.0000000005";
								u = "pV";
								break;
							}
						case "1nV":
							{
								n = "0.000000001";
								u = "nV";
								break;
							}
						case "2nV":
							{
								n = "0.000000002";
								u = "nV";
								break;
							}
						case "5nV":
							{
								n = "0.000000005";
								u = "nV";
								break;
							}
						case "10nV":
							{
								n = "0.00000001";
								u = "nV";
								break;
							}
						case "20nV":
							{
								n = "0.00000002";
								u = "nV";
								break;
							}
						case "50nV":
							{
								n = "0.00000005";
								u = "nV";
								break;
							}
						case "100nV":
							{
								n = "0.0000001";
								u = "nV";
								break;
							}
						case "200nV":
							{
								n = "0.0000002";
								u = "nV";
								break;
							}
						case "500nV":
							{
								n = "0.0000005";
								u = "nV";
								break;
							}
						case "1uV":
							{
								n = "0.000001";
								u = "uV";
								break;
							}
						case "2uV":
							{
								n = "0.000002";
								u = "uV";
								break;
							}
						case "5uV":
							{
								n = "0.000005";
								u = "uV";
								break;
							}
						case "10uV":
							{
								n = "0.00001";
								u = "uV";
								break;
							}
						case "20uV":
							{
								n = "0.00002";
								u = "uV";
								break;
							}
						case "50uV":
							{
								n = "0.00005";
								u = "uV";
								break;
							}
						case "100uV":
							{
								n = "0.0001";
								u = "uV";
								break;
							}
						case "200uV":
							{
								n = "0.0002";
								u = "uV";
								break;
							}
						case "500uV":
							{
								n = "0.0005";
								u = "uV";
								break;
							}
						case "1mV":
							{
								n = "0.001";
								u = "mV";
								break;
							}
						case "2mV":
							{
								n = "0.002";
								u = "mV";
								break;
							}
						case "5mV":
							{
								n = "0.005";
								u = "mV";
								break;
							}
						case "10mV":
							{
								n = "0.01";
								u = "mV";
								break;
							}
						case "20mV":
							{
								n = "0.02";
								u = "mV";
								break;
							}
						case "50mV":
							{
								n = "0.05";
								u = "mV";
								break;
							}
						case "100mV":
							{
								n = "0.1";
								u = "mV";
								break;
							}
						case "200mV":
							{
								n = "0.2";
								u = "mV";
								break;
							}
						case "500mV":
							{
								n = "0.5";
								u = "mV";
								break;
							}
						case "1V":
							{
								n = "1";
								u = "V";
								break;
							}
						case "2V":
							{
								n = "2";
								u = "V";
								break;
							}
						case "5V":
							{
								n = "5";
								u = "V";
								break;
							}
						case "10V":
							{
								n = "10";
								u = "V";
								break;
							}
						case "20V":
							{
								n = "20";
								u = "V";
								break;
							}
						case "50V":
							{
								n = "50";
								u = "V";
								break;
							}
						case "100V":
							{
								n = "100";
								u = "V";
								break;
							}
						case "200V":
							{
								n = "200";
								u = "V";
								break;
							}
					}
					SetDSProperty("DS_MATH_SCALE_SUB", n);
					MathFFTLa.MSUB_Scale.DisValueUnit = MathSUB_Scale_comboBox.Text;
					// Min and Max match the smallest (1pV) and largest (200V) entries of the list
					// above.
					MathFFTLa.MSUB_Scale.Min = 0.000000000001;
					MathFFTLa.MSUB_Scale.Max = 200;
					MathFFTLa.MSUB_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MSUB_Scale.Unit = u;

					this.FFT_MATH_ParaLabel.Text = "Scale= " + MathFFTLa.MSUB_Scale.DisValueUnit;
					break;
				}
			case "MathMULT_Scale_comboBox":
				{
					string n = "";
					string u = "";
					// The multiply ladder runs in 1-2-5 steps from 50nU to 10MU, with n in whole
					// units. For example, "2kU" gives n = "2000", and "500uU" gives n = "0.0005".
					switch (MathMULT_Scale_comboBox.Text)
					{
						case "50nU":
							{
								n = "0.00000005";
								u = "nU";
								break;
							}
						case "100nU":
							{
								n = "0.0000001";
								u = "nU";
								break;
							}
						case "200nU":
							{
								n = "0.0000002";
								u = "nU";

								break;
							}
						case "500nU":
							{
								n = "0.0000005";
								u = "nU";
								break;
							}
						case "1uU":
							{
								n = "0.000001";
								u = "nU";

								break;
							}
						case "2uU":
							{
								n = "0.000002";
								u = "nU";

								break;
							}
						case "5uU":
							{
								n = "0.000005";
								u = "nU";

								break;
							}
						case "10uU":
							{
								n = "0.00001";
								u = "nU";

								break;
							}
						case "20uU":
							{
								n = "0.00002";
								u = "nU";

								break;
							}
						case "50uU":
							{
								n = "0.00005";
								u = "nU";

								break;
							}
						case "100uU":
							{
								n = "0.0001";
								u = "nU";

								break;
							}
						case "200uU":
							{
								n = "0.0002";
								u = "nU";

								break;
							}
						case "500uU":
							{
								n = "0.0005";
								u = "nU";

								break;
							}
						case "1mU":
							{
								n = "0.001";
								u = "mU";

								break;
							}
						case "2mU":
							{
								n = "0.002";
								u = "mU";

								break;
							}
						case "5mU":
							{
								n = "0.005";
								u = "mU";

								break;
							}
						case "10mU":
							{
								n = "0.01";
								u = "mU";

								break;
							}
						case "20mU":
							{
								n = "0.02";
								u = "mU";

								break;
							}
						case "50mU":
							{
								n = "0.05";
								u = "mU";

								break;
							}
						case "100mU":
							{
								n = "0.1";
								u = "mU";

								break;
							}
						case "200mU":
							{
								n = "0.2";
								u = "mU";

								break;
							}
						case "500mU":
							{
								n = "0.5";
								u = "mU";
								break;
							}
						case "1U":
							{
								n = "1";
								u = "U";

								break;
							}
						case "2U":
							{
								n = "2";
								u = "U";

								break;
							}
						case "5U":
							{
								n = "5";
								u = "U";

								break;
							}
						case "10U":
							{
								n = "10";
								u = "U";

								break;
							}
						case "20U":
							{
								n = "20";
								u = "U";

								break;
							}
						case "50U":
							{
								n = "50";
								u = "U";

								break;
							}
						case "100U":
							{
								n = "100";
								u = "U";

								break;
							}
						case "200U":
							{
								n = "200";
								u = "U";

								break;
							}
						case "500U":
							{
								n = "500";
								u = "U";

								break;
							}
						case "1kU":
							{
								n = "1000";
								u = "kU";

								break;
							}
						case "2kU":
							{
								n = "2000";
								u = "kU";

								break;
							}
						case "5kU":
							{
								n = "5000";
								u = "kU";

								break;
							}
						case "10kU":
							{
								n = "10000";
								u = "kU";

								break;
							}
						case "20kU":
							{
								n = "20000";
								u = "kU";

								break;
							}
						case "50kU":
							{
								n = "50000";
								u = "kU";

								break;
							}
						case "100kU":
							{
								n = "100000";
								u = "kU";

								break;
							}
						case "200kU":
							{
								n = "200000";
								u = "kU";

								break;
							}
						case "500kU":
							{
								n = "500000";
								u = "kU";

								break;
							}
						case "1MU":
							{
								n = "1000000";
								u = "MU";

								break;
							}
						case "2MU":
							{
								n = "2000000";
								u = "MU";

								break;
							}
						case "5MU":
							{
								n = "5000000";
								u = "MU";

								break;
							}
						case "10MU":
							{
								n = "10000000";	//10^6*10^1
								u = "MU";
								break;
							}
					}
					SetDSProperty("DS_MATH_SCALE_MULT", n);
					MathFFTLa.MMULT_Scale.DisValueUnit = MathMULT_Scale_comboBox.Text;
					// The bounds 5e-8 and 1e7 are the 50nU and 10MU ends of the multiply list.
					MathFFTLa.MMULT_Scale.Min = 0.0000000500;
					MathFFTLa.MMULT_Scale.Max = 10000000;
					MathFFTLa.MMULT_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MMULT_Scale.Unit = u;

					// The label and DisValueUnit both take the box text directly, so they do not
					// depend on the u set in the switch.
					this.FFT_MATH_ParaLabel.Text = "Scale= " + MathFFTLa.MMULT_Scale.DisValueUnit;
					break;
				}
			case "MathDIV_Scale_comboBox":
				{
					string n = "";
					string u = "";
					// The divide ladder has the same steps as multiply plus a final 20MU entry.
					// Here each micro step carries the unit "uU".
					switch (MathDIV_Scale_comboBox.Text)
					{
						case "50nU":
							{
								n = "0.00000005";
								u = "nU";
								break;
							}
						case "100nU":
							{
								n = "0.0000001";
								u = "nU";
								break;
							}
						case "200nU":
							{
								n = "0.0000002";
								u = "nU";
								break;
							}
						case "500nU":
							{
								n = "0.0000005";
								u = "nU";
								break;
							}
						case "1uU":
							{
								n = "0.000001";
								u = "uU";
								break;
							}
						case "2uU":
							{
								n = "0.000002";
								u = "uU";
								break;
							}
						case "5uU":
							{
								n = "0.000005";
								u = "uU";
								break;
							}
						case "10uU":
							{
								n = "0.00001";
								u = "uU";
								break;
							}
						case "20uU":
							{
								n = "0.00002";
								u = "uU";
								break;
							}
						case "50uU":
							{
								n = "0.00005";
								u = "uU";
								break;
							}
						case "100uU":
							{
								n = "0.0001";
								u = "uU";
								break;
							}
						case "200uU":
							{
								n = "0.0002";
								u = "uU";
								break;
							}
						case "500uU":
							{
								n = "0.0005";
								u = "uU";
								break;
							}
						case "1mU":
							{
								n = "0.001";
								u = "mU";
								break;
							}
						case "2mU":
							{
								n = "0.002";
								u = "mU";
								break;
							}
						case "5mU":
							{
								n = "0.005";
								u = "mU";
								break;
							}
						case "10mU":
							{
								n = "0.01";
								u = "mU";
								break;
							}
						case "20mU":
							{
								n = "0.02";
								u = "mU";
								break;
							}
						case "50mU":
							{
								n = "0.05";
								u = "mU";
								break;
							}
						case "100mU":
							{
								n = "0.1";
								u = "mU";
								break;
							}
						case "200mU":
							{
								n = "0.2";
								u = "mU";
								break;
							}
						case "500mU":
							{
								n = "0.5";
								u = "mU";
								break;
							}
						case "1U":
							{
								n = "1";
								u = "U";
								break;
							}
						case "2U":
							{
								n = "2";
								u = "U";
								break;
							}
						case "5U":
							{
								n = "5";
								u = "U";
								break;
							}
						case "10U":
							{
								n = "10";
								u = "U";
								break;
							}
						case "20U":
							{
								n = "20";
								u = "U";
								break;
							}
						case "50U":
							{
								n = "50";
								u = "U";
								break;
							}
						case "100U":
							{
								n = "100";
								u = "U";
								break;
							}
						case "200U":
							{
								n = "200";
								u = "U";
								break;
							}
						case "500U":
							{
								n = "500";
								u = "U";
								break;
							}
						case "1kU":
							{
								n = "1000";
								u = "kU";
								break;
							}
						case "2kU":
							{
								n = "2000";
								u = "kU";
								break;
							}
						case "5kU":
							{
								n = "5000";
								u = "kU";
								break;
							}
						case "10kU":
							{
								n = "10000";
								u = "kU";
								break;
							}
						case "20kU":
							{
								n = "20000";
								u = "kU";
								break;
							}
						case "50kU":
							{
								n = "50000";
								u = "kU";
								break;
							}
						case "100kU":
							{
								n = "100000";
								u = "kU";
								break;
							}
						case "200kU":
							{
								n = "200000";
								u = "kU";
								break;
							}
						case "500kU":
							{
								n = "500000";
								u = "kU";
								break;
							}
						case "1MU":
							{
								n = "1000000";
								u = "MU";
								break;
							}
						case "2MU":
							{
								n = "2000000";
								u = "MU";
								break;
							}
						case "5MU":
							{
								n = "5000000";
								u = "MU";
								break;
							}
						case "10MU":
							{
								n = "10000000";
								u = "MU";
								break;
							}
						case "20MU":
							{
								n = "20000000";
								u = "MU";
								break;
							}
					}
					SetDSProperty("DS_MATH_SCALE_DIV", n);

					MathFFTLa.MDIV_Scale.DisValueUnit = MathDIV_Scale_comboBox.Text;
					MathFFTLa.MDIV_Scale.Min = 0.0000000500;
					// Max is 2e7 to cover the extra 20MU step that the multiply list lacks.
					MathFFTLa.MDIV_Scale.Max = 20000000;
					MathFFTLa.MDIV_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MDIV_Scale.Unit = u;

					this.FFT_MATH_ParaLabel.Text = "Scale= " + MathFFTLa.MDIV_Scale.DisValueUnit;
					break;
				}
			case "MathLOGIC_Scale_comboBox":
				{
					string n = "";
					string u = "";
					// The logic scale list is shorter, 50mU to 100U, and gives for example n =
					// "0.5" for "500mU".
					switch (MathLOGIC_Scale_comboBox.Text)
					{
						case "50mU":
							{
								n = "0.05";
								u = "mU";
								break;
							}
						case "100mU":
							{
								n = "0.1";
								u = "mU";
								break;
							}
						case "200mU":
							{
								n = "0.2";
								u = "mU";
								break;
							}
						case "500mU":
							{
								n = "0.5";
								u = "mU";
								break;
							}
						case "1U":
							{
								n = "1";
								u = "U";
								break;
							}
						case "2U":
							{
								n = "2";
								u = "U";
								break;
							}
						case "5U":
							{

								n = "5";
								u = "U";
								break;
							}
						case "10U":
							{
								n = "10";
								u = "U";
								break;
							}
						case "20U":
							{
								n = "20";
								u = "U";
								break;
							}
						case "50U":
							{
								n = "50";
								u = "U";
								break;
							}
						case "100U":
							{
								n = "100";
								u = "U";
								break;
							}
					}
					SetDSProperty("DS_MATH_SCALE_LOGIC", n);

					MathFFTLa.MLOGIC_Scale.DisValueUnit = MathLOGIC_Scale_comboBox.Text;
					MathFFTLa.MLOGIC_Scale.Min = 0.0500;
					MathFFTLa.MLOGIC_Scale.Max = 100;
					MathFFTLa.MLOGIC_Scale.Value = Convert.ToDouble(n);
					MathFFTLa.MLOGIC_Scale.Unit = u;

					// This label uses "Scale = " with spaces around the equals sign, while the
					// other four scale branches write "Scale= ".
					this.FFT_MATH_ParaLabel.Text = "Scale = " + MathFFTLa.MLOGIC_Scale.DisValueUnit;
					break;
				}
			#endregion
			#region source para set
			// All ten source boxes use the same rule. Text containing "CH1" in any case selects
			// CHANnel1, and anything else selects CHANnel2. Each box sends to its own A or B key
			// for its function.
			case "MathADD_SourceA_comboBox":
				{
					string n = MathADD_SourceA_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_A_ADD", n);
					break;
				}
			case "MathADD_SourceB_comboBox":
				{
					string n = MathADD_SourceB_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_B_ADD", n);
					break;
				}
			case "MathSUB_SourceA_comboBox":
				{
					string n = MathSUB_SourceA_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_A_SUB", n);
					break;
				}
			case "MathSUB_SourceB_comboBox":
				{
					string n = MathSUB_SourceB_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_B_SUB", n);
					break;
				}
			case "MathMULT_SourceA_comboBox":
				{
					string n = MathMULT_SourceA_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_A_MULT", n);
					break;
				}
			case "MathMULT_SourceB_comboBox":
				{
					string n = MathMULT_SourceB_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_B_MULT", n);
					break;
				}
			case "MathDIV_SourceA_comboBox":
				{
					string n = MathDIV_SourceA_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_A_DIV", n);
					break;
				}
			case "MathDIV_SourceB_comboBox":
				{
					string n = MathDIV_SourceB_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_B_DIV", n);
					break;
				}
			case "MathLOGIC_SourceA_comboBox":
				{
					string n = MathLOGIC_SourceA_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_A_LOGIC", n);
					break;
				}
			case "MathLOGIC_SourceB_comboBox":
				{
					string n = MathLOGIC_SourceB_comboBox.Text.ToUpper().Contains("CH1") ? "CHANnel1" : "CHANnel2";
					SetDSProperty("DS_MATH_SOURCE_B_LOGIC", n);
					break;
				}
			case "MathLOGIC_Type_comboBox":
				{
					// AND is the fallback when the text matches none of the four operators.
					string n = "AND";
					// The text is uppercased first, so "xor" selects XOR.
					switch (MathLOGIC_Type_comboBox.Text.ToUpper())
					{
						case "AND":
							{
								n = "AND";
								break;
							}
						case "OR":
							{
								n = "OR";
								break;
							}
						case "NOT":
							{
								n = "NOT";
								break;
							}
						case "XOR":
							{
								n = "XOR";
								break;
							}
					}
					SetDSProperty("DS_MATH_TYPE_LOGIC", n);
					break;
				}
			#endregion

			// Boxes whose names are not listed are ignored without sending anything.
			default:
				{
					break;
				}
		}
	}//on math or fft source change
	#endregion
}
}

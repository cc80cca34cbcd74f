/*
 * Computes the range and step of the vertical and horizontal offset knobs from the selected
 * impedance, scale, probe ratio and timebase, and issues property reads after scale, impedance or
 * ratio changes. On a vertical scale change, VerScaleChangeRefreshUIControls copies the channel's
 * combo-box texts into the Curr arrays on the UI thread. It then passes them through
 * GetVerOffsetRange, which filters impedance and ratio, to getVerOffsetRange, which turns the
 * scale into an index band and sets the limits. The horizontal knob is sized from the seconds
 * column of the two parallel 35-entry tables in GetHorScaleTimeBase. The remaining methods only
 * send named requests through GetDSProperty, using the setVerChan field for the channel.
 */
using capturecard;
using alrera;
using eboxcore;
using eboxsocket;
using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Windows.Forms;

namespace alrera {
	public partial class EvdeniaGDS1102 : Form {
		/// <summary>
		/// Outputs start at 0 and stay 0 when either lookup returns -1 or the scale index falls
		/// outside every band below. The limits are a fixed multiple of the numeric ratio text: ±1
		/// for 50Ω indexes 0–6, ±4 for 7–9, ±1 for 1MΩ indexes 0–5, ±30 for 6–7 and ±100 for 8–12.
		/// The step is 0.1 × scale value × ratio value in every case; for example, scale text "0.5"
		/// and ratio text "10" give step 0.5 and, at 1MΩ index 0, limits ±10.
		/// </summary>
		private void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step) {
			max = 0.0;
			min = 0.0;
			step = 0.0;
			double num = 0.1;
			string text = "";
			int verScaleForControlOrUI = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out text, 2);
			if (verScaleForControlOrUI == -1) {
				Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
				return;
			}
			string text2 = "";
			int ratioForControlOrUI = GetRatioForControlOrUI(0, ratio, out text2, 2);
			if (ratioForControlOrUI == -1) {
				Console.WriteLine("Error: get ConsolRatio!");
				return;
			}
			double num2 = Convert.ToDouble(text);
			double num3 = Convert.ToDouble(text2);
			// The band conditions do not overlap, so at most one of these blocks assigns the
			// outputs.
			if ((imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") && verScaleForControlOrUI >= 0 && verScaleForControlOrUI <= 6) {
				max = 1.0 * num3;
				min = -1.0 * num3;
				switch (verScaleForControlOrUI) {
				case 0:
					step = num * num2 * num3;
					break;
				case 1:
					step = num * num2 * num3;
					break;
				case 2:
					step = num * num2 * num3;
					break;
				case 3:
					step = num * num2 * num3;
					break;
				case 4:
					step = num * num2 * num3;
					break;
				case 5:
					step = num * num2 * num3;
					break;
				case 6:
					step = num * num2 * num3;
					break;
				}
			}
			if ((imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") && verScaleForControlOrUI >= 7 && verScaleForControlOrUI <= 9) {
				max = 4.0 * num3;
				min = -4.0 * num3;
				switch (verScaleForControlOrUI) {
				case 7:
					step = num * num2 * num3;
					break;
				case 8:
					step = num * num2 * num3;
					break;
				case 9:
					step = num * num2 * num3;
					break;
				}
			}
			if ((imp == "OMEG" || imp == "1MΩ") && verScaleForControlOrUI >= 0 && verScaleForControlOrUI <= 5) {
				max = 1.0 * num3;
				min = -1.0 * num3;
				switch (verScaleForControlOrUI) {
				case 0:
					step = num * num2 * num3;
					break;
				case 1:
					step = num * num2 * num3;
					break;
				case 2:
					step = num * num2 * num3;
					break;
				case 3:
					step = num * num2 * num3;
					break;
				case 4:
					step = num * num2 * num3;
					break;
				case 5:
					step = num * num2 * num3;
					break;
				}
			}
			if ((imp == "OMEG" || imp == "1MΩ") && verScaleForControlOrUI >= 6 && verScaleForControlOrUI <= 7) {
				max = 30.0 * num3;
				min = -30.0 * num3;
				switch (verScaleForControlOrUI) {
				case 6:
					step = num * num2 * num3;
					break;
				case 7:
					step = num * num2 * num3;
					break;
				}
			}
			if ((imp == "OMEG" || imp == "1MΩ") && verScaleForControlOrUI >= 8 && verScaleForControlOrUI <= 12) {
				max = 100.0 * num3;
				min = -100.0 * num3;
				switch (verScaleForControlOrUI) {
				case 8:
					step = num * num2 * num3;
					break;
				case 9:
					step = num * num2 * num3;
					break;
				case 10:
					step = num * num2 * num3;
					break;
				case 11:
					step = num * num2 * num3;
					break;
				case 12:
					step = num * num2 * num3;
					break;
				}
			}
		}

		/// <summary>
		/// Accepts only the listed impedance spellings and the 21 ratio labels from "0.01X" to
		/// "50000X"; every accepted case makes the same call. Any other impedance or ratio returns
		/// with max, min and step all 0.
		/// </summary>
		private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step) {
			max = 0.0;
			min = 0.0;
			step = 0.0;
			if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") {
				switch (ratio) {
				case "0.01X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.02X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.05X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.1X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.2X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.5X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "1X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "2X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "5X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "10X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "20X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "50X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "100X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "200X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "500X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "1000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "2000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "5000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "10000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "20000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "50000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				}
			} else {
				// Impedance names outside both groups end here, leaving the zeroed outputs.
				if (!(imp == "OMEG") && !(imp == "1MΩ")) {
					return;
				}
				switch (ratio) {
				case "0.01X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.02X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.05X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.1X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.2X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "0.5X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "1X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "2X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "5X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "10X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "20X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "50X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "100X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "200X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "500X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "1000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "2000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "5000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "10000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "20000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				case "50000X":
					getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
					break;
				}
			}
		}

		/// <summary>
		/// Invoke runs the delegate on the form's thread and waits for it, so the combo-box and
		/// knob properties are touched only from that thread. The channel index chx selects the
		/// entry in every per-channel array.
		/// </summary>
		private void VerScaleChangeRefreshUIControls(int chx, int index) {
			base.Invoke(new Action(delegate {
				CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
				CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
				CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
				// These starting values never reach the knob, because GetVerOffsetRange assigns
				// all three outputs before using them.
				double max = 30.0;
				double min = -30.0;
				double step = 6.0;
				GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], out max, out min, out step);
				// The knob takes floats, so the double limits are narrowed here; for an
				// unrecognised impedance or ratio, the knob gets 0 for all three values.
				UI_ChanVerlbKnob[chx].MaxValue = (float)max;
				UI_ChanVerlbKnob[chx].MinValue = (float)min;
				UI_ChanVerlbKnob[chx].StepValue = (float)step;
				// The scale and offset are passed on only after the knob limits are set, so the
				// handler sees the new range.
				VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
			}));
		}

		/// <summary>
		/// Asks for the vertical offset of the channel held in setVerChan, e.g. "CH1" when it is 1.
		/// </summary>
		private void VerScaleChangeRefreshUIOffset(int chx, int index) {
			GetDSProperty("DS_VER_GET_OFFSET", "CH" + setVerChan);
		}

		/// <summary>
		/// Entry i of the first array is the timebase in seconds, and entry i of the second is its
		/// display label, e.g. index 16 gives "0.001" and "1ms". Callers index the seconds array
		/// with the same combo-box position, so both tables must keep the same order and length.
		/// Each call returns newly cloned arrays, so a caller may change them without affecting
		/// later calls.
		/// </summary>
		private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase) {
			ControlTineBase = new string[0];
			UITineBase = new string[0];
			string[] source = new string[35]
			{
				"0.000000005",
				"0.00000001",
				"0.00000002",
				"0.00000005",
				"0.0000001",
				"0.0000002",
				"0.0000005",
				"0.000001",
				"0.000002",
				"0.000005",
				"0.00001",
				"0.00002",
				"0.00005",
				"0.0001",
				"0.0002",
				"0.0005",
				"0.001",
				"0.002",
				"0.005",
				"0.01",
				"0.02",
				"0.05",
				"0.1",
				"0.2",
				"0.5",
				"1",
				"2",
				"5",
				"10",
				"20",
				"50",
				"100",
				"200",
				"500",
				"1000"
			};
			string[] source2 = new string[35]
			{
				"5ns",
				"10ns",
				"20ns",
				"50ns",
				"100ns",
				"200ns",
				"500ns",
				"1us",
				"2us",
				"5us",
				"10us",
				"20us",
				"50us",
				"100us",
				"200us",
				"500us",
				"1ms",
				"2ms",
				"5ms",
				"10ms",
				"20ms",
				"50ms",
				"100ms",
				"200ms",
				"500ms",
				"1s",
				"2s",
				"5s",
				"10s",
				"20s",
				"50s",
				"100s",
				"200s",
				"500s",
				"1ks"
			};
			ControlTineBase = (string[])source.Clone();
			UITineBase = (string[])source2.Clone();
		}

		/// <summary>
		/// With timebase t, the knob spans −5t to 500t in steps of 0.2t; for index 19 ("0.01"),
		/// that is −0.05 to 5 with step 0.002. An index outside 0–34 throws
		/// IndexOutOfRangeException before any knob property changes.
		/// </summary>
		private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index) {
			double num = 0.2;
			string[] array = new string[0];
			string[] array2 = new string[0];
			GetHorScaleTimeBase(out array, out array2);
			double num2 = 500.0 * Convert.ToDouble(array[index]);
			double num3 = -5.0 * Convert.ToDouble(array[index]);
			double num4 = num * Convert.ToDouble(array[index]);
			UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)num2;
			UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)num3;
			UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)num4;
		}

		/// <summary>
		/// The horizontal offset request always passes "1" as its argument, whatever channel is
		/// given.
		/// </summary>
		private void HorScaleChangeRefreshUIHorOffset(int chx) {
			GetDSProperty("DS_HOR_GET_OFFSET", "1");
		}

		private void ImpChangeRefreshScaleUIControls(int chx) {
			GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);
		}

		/// <summary>
		/// Batches two requests into one "name,argument;" string, e.g.
		/// "DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2;" when setVerChan is 2. That way a ratio
		/// change refreshes both the scale and the offset in one GetDSProperty call.
		/// </summary>
		private void RatioChangeRefreshScaleUIControls(int chx) {
			string text = "";
			text = text + "DS_VER_GET_SCALe,CH" + setVerChan + ";";
			text = text + "DS_VER_GET_OFFSET,CH" + setVerChan + ";";
			GetDSProperty(text);
		}

		/// <summary>
		/// Selects one of the two arrays produced by the four-argument overload: fun 0 returns its
		/// first output and fun 1 returns a clone of its second. Any other fun value returns an
		/// empty array.
		/// </summary>
		private void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio, int fun) {
			verScale = new string[0];
			if (fun == 0) {
				string[] verScaleControl = new string[0];
				ImpChangeRefreshScale(imp, ratio, out verScale, out verScaleControl);
			}
			if (fun == 1) {
				string[] verScaleUI = new string[0];
				// verScale receives the first array here as well, but the next line replaces it
				// with a copy of the second.
				ImpChangeRefreshScale(imp, ratio, out verScale, out verScaleUI);
				verScale = (string[])verScaleUI.Clone();
			}
		}
	}
}

/*
 * Connects the panel's controls to instrument settings: math-function offset buttons, the channel
 * on/off switch, the vertical setting selectors, the offset knob, cursor readouts and measurement
 * checkboxes. The vertical channel handlers share one path. They turn the selected tab's channel
 * string (setVerChan) into an array index and act only when the sender is that channel's control
 * and EventStatusEnable is 1. They then cache the new choice in a Curr* array, send it with
 * SetDSProperty and post a status line through RefreshStatusText. Rapid repeats are thinned by
 * comparing stored timestamps with InstrumentCovert.GetTimestamp(): 1000 ms for the switch and the
 * selectors, and 250 ms shared by the knob's wheel and click handlers. The cursor code turns
 * fractional screen positions into labelled times and voltages, using the timebase and vertical
 * scale texts.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using eboxcore.util;
using eboxcore.model;
using eboxusb;
using System.Threading.Tasks;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /**
		 * 
		 * mouse click or change the checkbox value to active the relevant control
		 *
		*/
        private void MathFFTCALButtonChange(object sender, EventArgs args)
        {
            // The sender must be a Button: with any other sender, btn is null and reading btn.Name
            // throws. The case labels are matched against control names, so renaming a button in
            // the designer silently sends it to the default branch.
            Button btn = sender as Button;

            // refresh UI controls and instrument properties
            switch (btn.Name)
            {
                // Every case follows the same pattern. Up adds Step, Down subtracts it and Zero
                // sets 0. The value is then read back from the property after SetValue, so the
                // instrument receives whatever SetValue stored rather than the raw sum. For
                // example, Value 2 and Step 1 give SetValue(3) and the string "3".
                case "FFTOffsetUpButton":
                    MathFFTLa.MFFT_Offset.SetValue(MathFFTLa.MFFT_Offset.Value + MathFFTLa.MFFT_Offset.Step);
                    SetDSProperty("DS_MATH_FFT_OFFSET", (MathFFTLa.MFFT_Offset.Value).ToString());
                    break;
                case "FFTOffsetDownButton":
                    MathFFTLa.MFFT_Offset.SetValue(MathFFTLa.MFFT_Offset.Value - MathFFTLa.MFFT_Offset.Step);
                    SetDSProperty("DS_MATH_FFT_OFFSET", (MathFFTLa.MFFT_Offset.Value).ToString());
                    break;
                case "FFTOffsetZeroButton":
                    MathFFTLa.MFFT_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_FFT_OFFSET", (MathFFTLa.MFFT_Offset.Value).ToString());
                    break;
                // The ADD, SUB, MULT, DIV and LOGIC offsets each have their own property and
                // DS_MATH_*_OFFSET key. Only the property and key differ from the FFT cases above.
                case "MathADD_Offset_Up_Button":
                    MathFFTLa.MADD_Offset.SetValue(MathFFTLa.MADD_Offset.Value + MathFFTLa.MADD_Offset.Step);
                    SetDSProperty("DS_MATH_ADD_OFFSET", (MathFFTLa.MADD_Offset.Value).ToString());
                    break;
                case "MathADD_Offset_Down_Button":
                    MathFFTLa.MADD_Offset.SetValue(MathFFTLa.MADD_Offset.Value - MathFFTLa.MADD_Offset.Step);
                    SetDSProperty("DS_MATH_ADD_OFFSET", (MathFFTLa.MADD_Offset.Value).ToString());
                    break;
                case "MathADD_Offset_Zero_Button":
                    MathFFTLa.MADD_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_ADD_OFFSET", (MathFFTLa.MADD_Offset.Value).ToString());
                    break;
                case "MathSUB_Offset_Up_Button":
                    MathFFTLa.MSUB_Offset.SetValue(MathFFTLa.MSUB_Offset.Value + MathFFTLa.MSUB_Offset.Step);
                    SetDSProperty("DS_MATH_SUB_OFFSET", (MathFFTLa.MSUB_Offset.Value).ToString());
                    break;
                case "MathSUB_Offset_Down_Button":
                    MathFFTLa.MSUB_Offset.SetValue(MathFFTLa.MSUB_Offset.Value - MathFFTLa.MSUB_Offset.Step);
                    SetDSProperty("DS_MATH_SUB_OFFSET", (MathFFTLa.MSUB_Offset.Value).ToString());
                    break;
                case "MathSUB_Offset_Zero_Button":
                    MathFFTLa.MSUB_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_SUB_OFFSET", (MathFFTLa.MSUB_Offset.Value).ToString());
                    break;
                case "MathMULT_Offset_Up_Button":
                    MathFFTLa.MMULT_Offset.SetValue(MathFFTLa.MMULT_Offset.Value + MathFFTLa.MMULT_Offset.Step);
                    SetDSProperty("DS_MATH_MULT_OFFSET", (MathFFTLa.MMULT_Offset.Value).ToString());
                    break;
                case "MathMULT_Offset_Down_Button":
                    MathFFTLa.MMULT_Offset.SetValue(MathFFTLa.MMULT_Offset.Value - MathFFTLa.MMULT_Offset.Step);
                    SetDSProperty("DS_MATH_MULT_OFFSET", (MathFFTLa.MMULT_Offset.Value).ToString());
                    break;
                case "MathMULT_Offset_Zero_Button":
                    MathFFTLa.MMULT_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_MULT_OFFSET", (MathFFTLa.MMULT_Offset.Value).ToString());
                    break;
                case "MathDIV_Offset_Up_Button":
                    MathFFTLa.MDIV_Offset.SetValue(MathFFTLa.MDIV_Offset.Value + MathFFTLa.MDIV_Offset.Step);
                    SetDSProperty("DS_MATH_DIV_OFFSET", (MathFFTLa.MDIV_Offset.Value).ToString());
                    break;
                case "MathDIV_Offset_Down_Button":
                    MathFFTLa.MDIV_Offset.SetValue(MathFFTLa.MDIV_Offset.Value - MathFFTLa.MDIV_Offset.Step);
                    SetDSProperty("DS_MATH_DIV_OFFSET", (MathFFTLa.MDIV_Offset.Value).ToString());
                    break;
                case "MathDIV_Offset_Zero_Button":
                    MathFFTLa.MDIV_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_DIV_OFFSET", (MathFFTLa.MDIV_Offset.Value).ToString());
                    break;
                case "MathLOGIC_Offset_Up_Button":
                    MathFFTLa.MLOGIC_Offset.SetValue(MathFFTLa.MLOGIC_Offset.Value + MathFFTLa.MLOGIC_Offset.Step);
                    SetDSProperty("DS_MATH_LOGIC_OFFSET", (MathFFTLa.MLOGIC_Offset.Value).ToString());
                    break;
                case "MathLOGIC_Offset_Down_Button":
                    MathFFTLa.MLOGIC_Offset.SetValue(MathFFTLa.MLOGIC_Offset.Value - MathFFTLa.MLOGIC_Offset.Step);
                    SetDSProperty("DS_MATH_LOGIC_OFFSET", (MathFFTLa.MLOGIC_Offset.Value).ToString());
                    break;
                case "MathLOGIC_Offset_Zero_Button":
                    MathFFTLa.MLOGIC_Offset.SetValue(0);
                    SetDSProperty("DS_MATH_LOGIC_OFFSET", (MathFFTLa.MLOGIC_Offset.Value).ToString());
                    break;
                // The two logic threshold values use keys of the form DS_MATH_VPTx_LOGIC, not the
                // *_OFFSET pattern used above. Keep the key spelling exactly as it is when adding
                // cases.
                case "MathLOGIC_VPTA_Up_Button":
                    MathFFTLa.MLOGIC_VPTA.SetValue(MathFFTLa.MLOGIC_VPTA.Value + MathFFTLa.MLOGIC_VPTA.Step);
                    SetDSProperty("DS_MATH_VPTA_LOGIC", (MathFFTLa.MLOGIC_VPTA.Value).ToString());
                    break;
                case "MathLOGIC_VPTA_Down_Button":
                    MathFFTLa.MLOGIC_VPTA.SetValue(MathFFTLa.MLOGIC_VPTA.Value - MathFFTLa.MLOGIC_VPTA.Step);
                    SetDSProperty("DS_MATH_VPTA_LOGIC", (MathFFTLa.MLOGIC_VPTA.Value).ToString());
                    break;
                case "MathLOGIC_VPTA_Zero_Button":
                    MathFFTLa.MLOGIC_VPTA.SetValue(0);
                    SetDSProperty("DS_MATH_VPTA_LOGIC", (MathFFTLa.MLOGIC_VPTA.Value).ToString());
                    break;
                case "MathLOGIC_VPTB_Up_Button":
                    MathFFTLa.MLOGIC_VPTB.SetValue(MathFFTLa.MLOGIC_VPTB.Value + MathFFTLa.MLOGIC_VPTB.Step);
                    SetDSProperty("DS_MATH_VPTB_LOGIC", (MathFFTLa.MLOGIC_VPTB.Value).ToString());
                    break;
                case "MathLOGIC_VPTB_Down_Button":
                    MathFFTLa.MLOGIC_VPTB.SetValue(MathFFTLa.MLOGIC_VPTB.Value - MathFFTLa.MLOGIC_VPTB.Step);
                    SetDSProperty("DS_MATH_VPTB_LOGIC", (MathFFTLa.MLOGIC_VPTB.Value).ToString());
                    break;
                case "MathLOGIC_VPTB_Zero_Button":
                    MathFFTLa.MLOGIC_VPTB.SetValue(0);
                    SetDSProperty("DS_MATH_VPTB_LOGIC", (MathFFTLa.MLOGIC_VPTB.Value).ToString());
                    break;
                default:
                    break;
            }
        }
		
		/// <summary>
		/// Debounces channel on/off clicks. The first event after start only moves
		/// VerStateTimeStamp from 0 to 1 and is swallowed. After that, any event within 1000 ms of
		/// the last accepted one is dropped and its switch set back. Because 1 is far in the past,
		/// the second event always passes.
		/// </summary>
		private void VerChanStatueChange(object sender, EventArgs args)
		{

            //set instrument state value for CheckBox
            if (VerStateTimeStamp == 0)
            {
                // The first event after start changes no setting, so a switch toggled at that
                // moment keeps its new look while the instrument is never told.
                VerStateTimeStamp = 1;
                return;
            }
            else if ((InstrumentCovert.GetTimestamp() - VerStateTimeStamp) < 1000)
            {
                ((SwitchButton)sender).Checked = !((SwitchButton)sender).Checked;
                // The switch is flipped back so the control shows the state that was last sent to
                // the instrument.
                return;
            }
            else
            {
                // The timestamp is renewed before the sender and EventStatusEnable checks below.
                // Even an event that those checks ignore therefore starts a new 1000 ms window.
                VerStateTimeStamp = InstrumentCovert.GetTimestamp();
            }

            // Only "1" and "2" map to 0 and 1. Any other setVerChan value falls back to index 0.
            int statueIndex = getVerControlChan(setVerChan);
            // A switch belonging to a channel whose tab is not selected does nothing here, because
            // only UI_switchbutton at the current channel's index is accepted.
            if (sender == UI_switchbutton[statueIndex] && EventStatusEnable == 1)
            {
                bool stateValue = UI_switchbutton[statueIndex].Checked;
                // The cached state is updated before the command is sent. Other code reading
                // CurrSwitchButtonStatue sees the new state even if the send fails.
                CurrSwitchButtonStatue[statueIndex] = UI_switchbutton[statueIndex].Checked;
                if (stateValue)
                {
                    // The instrument takes "1" for on and "0" for off, with "CH1" or "CH2" as the
                    // channel argument.
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "1");
                }
                else
                {
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "0");
                }

                // The Boolean is appended with bool.ToString(), so the status line ends in "True"
                // or "False".
                RefreshStatusText("设置【通道状态】为" + (UI_switchbutton[statueIndex].Checked.ToString()));
                VerChangeToRefreshUIcontrol(statueIndex);
            }
            return;
        }
		
		/// <summary>
		/// Dispatches a change from one of the vertical selectors (coupling, bandwidth, probe
		/// ratio, impedance, invert, scale) of the selected channel to the matching instrument
		/// command. The debounce works like the switch handler's, with one difference. A change
		/// dropped within 1000 ms is not undone, so the selector keeps its new value while nothing
		/// is sent. Because each branch compares sender with a different control, at most one
		/// branch runs per event.
		/// </summary>
		private void VerChanCheckboxChange(object sender, EventArgs args)
		{
			
           #region // Vertical tabControl checkBox Event

            //timestamp check for 1000ms
            if (VerParaTimeStamp == 0)
            {
                // Swallows the first event after start, which moves the stamp off its initial 0.
                VerParaTimeStamp = 1;
                return;
            }
            else if ((InstrumentCovert.GetTimestamp() - VerParaTimeStamp) < 1000)
            {
                // The selector is not reset here, unlike the switch handler, which reverts its
                // control.
                return;
            }
            else
            {
                VerParaTimeStamp = InstrumentCovert.GetTimestamp();
            }

            // Maps setVerChan to index 0 or 1, with 0 for any other value. All selector arrays
            // below are indexed by it.
            int verControlIndex = getVerControlChan(setVerChan);

            //couple mode For instrument only
            if (sender == UI_couplingComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // The SelectedIndex is used directly as a position in this array. The combo box
                // items must therefore be in this same order, and an index outside 0 to 2
                // (including -1 for no selection) throws.
                string[] couplingText = { "DC", "AC", "GND" };
                int couplingIndex = UI_couplingComboBox[verControlIndex].SelectedIndex;
                // The cache holds the displayed item text, while the instrument gets the fixed
                // keyword from couplingText. The two can differ, for example with translated
                // items.
                CurrCouplingComboBox[verControlIndex] = (string)UI_couplingComboBox[verControlIndex].SelectedItem;

                // send command to intrument
                SetDSProperty("DS_VER_COUP", "CH" + setVerChan, couplingText[couplingIndex]);
                RefreshStatusText("设置【耦合】为" + (UI_couplingComboBox[verControlIndex].Items[couplingIndex].ToString()));
            }

            //bandwidth limit for instrument only
            if (sender == UI_bwLimitComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // Same mapping as coupling: item order must be OFF, 20M, 100M, and SelectedIndex
                // selects the keyword sent.
                string[] bwText = { "OFF", "20M", "100M" };
                int bwIndex = UI_bwLimitComboBox[verControlIndex].SelectedIndex;
                CurrBWLimitComboBox[verControlIndex] = (string)UI_bwLimitComboBox[verControlIndex].SelectedItem;

                // send command to intrument
                SetDSProperty("DS_VER_BW", "CH" + setVerChan, bwText[bwIndex]);
                RefreshStatusText("设置【带宽限制】为" + (UI_bwLimitComboBox[verControlIndex].Items[bwIndex].ToString()));
            }


            //ratio set for instrument only
            if (sender == UI_ratioComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // Starts empty and is always assigned, because GetRatioForControlOrUI returns it
                // through an out parameter.
                string ratioText = "";
                int ratioIndex = UI_ratioComboBox[verControlIndex].SelectedIndex;
                // Turns the ratio selector's index into the text the instrument expects.
                GetRatioForControlOrUI(ratioIndex, "", out ratioText, 0);
                CurrRatioComboBox[verControlIndex] = (string)UI_ratioComboBox[verControlIndex].SelectedItem;

                // send command to intrument
                SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, ratioText);
                RefreshStatusText("设置【探头比】为" + (UI_ratioComboBox[verControlIndex].Items[ratioIndex].ToString()));

                //Refresh verscale
                RatioChangeRefreshScaleUIControls(verControlIndex);

            }

            //Refresh verscale set value 
            if (sender == UI_impInputComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // Same pattern as the ratio branch: the helper turns the selector index into the
                // impedance text for the instrument. The scale controls are then refreshed because
                // the scale list also depends on impedance.
                string impText = "";
                int impIndex = UI_impInputComboBox[verControlIndex].SelectedIndex;
                GetImpInputForControlOrUI(impIndex, "", out impText, 0);
                CurrImpInputComboBox[verControlIndex] = (string)UI_impInputComboBox[verControlIndex].SelectedItem;
                SetDSProperty("DS_VER_IMP", "CH" + setVerChan, impText);
                RefreshStatusText("设置【阻抗】为" + (UI_impInputComboBox[verControlIndex].Items[impIndex].ToString()));

                //Refresh verscale
                ImpChangeRefreshScaleUIControls(verControlIndex);
            }

            if (sender == UI_verInvertComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // Item order in the invert selector must be OFF then ON, matching this array.
                string[] invertText = { "OFF", "ON" };
                int invertindex = UI_verInvertComboBox[verControlIndex].SelectedIndex;
                CurrImpInputComboBox[verControlIndex] = (string)UI_verInvertComboBox[verControlIndex].SelectedItem;

                // send command to intrument
                SetDSProperty("DS_VER_INVert", "CH" + setVerChan, invertText[invertindex]);
                RefreshStatusText("设置【反相】为" + (UI_verInvertComboBox[verControlIndex].Items[invertindex].ToString()));
            }

            
        //verscale set for instrument only
            if (sender == UI_verScaleComboBox[verControlIndex] && EventStatusEnable == 1)
            {
                // Placeholder only. ImpChangeRefreshScale replaces it through its out parameter
                // with the scale list for the current impedance and ratio.
                string[] verScaleText =new string[0];
                // The impedance and ratio caches are refreshed from the live selector text first.
                // This makes the rebuilt scale list match what is on screen, even if those
                // selectors changed during a dropped, debounced event.
                CurrImpInputComboBox[verControlIndex] = UI_impInputComboBox[verControlIndex].Text;
                CurrRatioComboBox[verControlIndex] = UI_ratioComboBox[verControlIndex].Text;
                ImpChangeRefreshScale(out verScaleText, CurrImpInputComboBox[verControlIndex], CurrRatioComboBox[verControlIndex], 0);
                int verScaleIndex = UI_verScaleComboBox[verControlIndex].SelectedIndex;
                CurrverScaleComboBox[verControlIndex] = (string)UI_verScaleComboBox[verControlIndex].SelectedItem;
                // The scale selector's index picks the command text from the rebuilt list. The
                // selector items and verScaleText must have the same length and order, or the
                // wrong scale is sent or the index throws.
                SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, verScaleText[verScaleIndex]);
                RefreshStatusText("设置【垂直挡位】为" + (UI_verScaleComboBox[verControlIndex].Items[verScaleIndex].ToString()));

                // The follow-up refreshes run only after the command is sent. They take the same
                // index, so the display, the offset and the trigger controls all follow the new
                // scale.
                VerScaleChanged(UI_verScaleComboBox[verControlIndex].Items[verScaleIndex].ToString());

                VerScaleChangeRefreshUIControls(verControlIndex, verScaleIndex);
                VerScaleChangeRefreshUIOffset(verControlIndex, verScaleIndex);

                VerScaleAndOffsetChangeRefreshTrigUIControls(verControlIndex,0);
            }

           #endregion		

		}
		
		/// <summary>
		/// Moves the selected channel's vertical offset by one knob step for each mouse-wheel
		/// event, clamps it to the knob's range, shows it, sends it and refreshes the trigger
		/// controls. The 250 ms throttle stamp is shared with VerChanbKnobClickEvent, so a click
		/// and a wheel turn inside the same window also throttle each other.
		/// </summary>
		private void  VerChanbKnobMouseWheelChange(object sender, MouseEventArgs args)
		{		
            #region // Vertical tabControl Knob offset Event

            // Index 0 or 1 for the selected channel, and 0 for any other setVerChan value.
            int knbIndex = getVerControlChan(setVerChan);

            //ChX Vertical offset 
            //for UI_ChanXVerlbKnob knob Control Event: set the sensitivity of rotation

            if (sender == UI_ChanVerlbKnob[knbIndex] && EventStatusEnable == 1)
            {
                //timestamp Check
                if (ChxRefreshtimestamp == 0)
                {
                    // The first knob event after start only arms the throttle and changes nothing.
                    ChxRefreshtimestamp = 1;
                    return;
                }
                else
                {
                        // Wheel events closer than 250 ms to the last accepted one are dropped, so
                        // fast scrolling moves the offset by at most one step per 250 ms.
                        if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250)
                        {
                            return ;
                        }
                        else
                        {
                            ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();
                        }
                }


                UI_ChanVerlbKnob[knbIndex].Tag = 1;
                // Wheel up (positive Delta) lowers the offset and wheel down raises it. For
                // example, 0.5 with StepValue 0.1 becomes 0.4 on wheel up.
                if (args.Delta > 0)
                {
                    CurrVerRollValue[knbIndex] -= UI_ChanVerlbKnob[knbIndex].StepValue;
                }
                else
                {
                    CurrVerRollValue[knbIndex] += UI_ChanVerlbKnob[knbIndex].StepValue;
                }

                //stop the rotation value to infinite value
                if (CurrVerRollValue[knbIndex] >= UI_ChanVerlbKnob[knbIndex].MaxValue)
                {
                    CurrVerRollValue[knbIndex] = UI_ChanVerlbKnob[knbIndex].MaxValue;
                }
                if (CurrVerRollValue[knbIndex] <= UI_ChanVerlbKnob[knbIndex].MinValue)
                {
                    CurrVerRollValue[knbIndex] = UI_ChanVerlbKnob[knbIndex].MinValue;
                }

                // Two texts come from one value. The text box gets a unit-scaled string with "V",
                // and the instrument gets a four-significant-digit number. For example, 0.123456
                // is sent as "0.1235". ToString("G4") uses the current culture, so the decimal
                // separator follows the machine's settings.
                string textregulation = InstrumentCovert.MeasDataToG3Unit(CurrVerRollValue[knbIndex], "V");
                string instrumentCMD = CurrVerRollValue[knbIndex].ToString("G4");


                // The text box is updated before the command is sent, so the display changes even
                // if sending fails.
                UI_verOffsetTextBox[knbIndex].Text = textregulation;

                SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, instrumentCMD);
                RefreshStatusText("设置【通道偏移】为" + textregulation);

                VerScaleAndOffsetChangeRefreshTrigUIControls(knbIndex, 0);
            }
            #endregion
  
		}
        
        /// <summary>
        /// Resets the selected channel's vertical offset to zero when the knob is clicked. It uses
        /// the same 250 ms throttle and stamp as the wheel handler.
        /// </summary>
        private void VerChanbKnobClickEvent(object sender, EventArgs args)
		{
            #region // Vertical tabControl Knob offset Event

            int knbIndex = getVerControlChan(setVerChan);

            //ChX Vertical offset 
            //for UI_ChanXVerlbKnob knob Control Event: set the sensitivity of rotation

            if (sender == UI_ChanVerlbKnob[knbIndex] && EventStatusEnable == 1)
            {
                //timestamp Check
                if (ChxRefreshtimestamp == 0)
                {
                    // As in the wheel handler, the first knob event after start only arms the
                    // throttle.
                    ChxRefreshtimestamp = 1;
                    return;
                }
                else
                {
                    if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250)
                    {
                        return;
                    }
                    else
                    {
                        ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    }
                }

                UI_ChanVerlbKnob[knbIndex].Tag = 1;

                string textregulation = InstrumentCovert.MeasDataToG3Unit(0, "V");

                UI_verOffsetTextBox[knbIndex].Text = textregulation;
                // Resets the running value, so the next wheel step starts from 0 rather than the
                // old offset.
                CurrVerRollValue[knbIndex] = 0;

                // A literal "0" is sent instead of formatting the value. The result is the same as
                // "0".ToString("G4") would give.
                SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");
                RefreshStatusText("设置【通道偏移】为" + textregulation);

                VerScaleAndOffsetChangeRefreshTrigUIControls(knbIndex, 0);

            }
            #endregion
   
		}
		
        /// <summary>
        /// Has no body, so a knob value change by itself sends nothing. The offset is changed only
        /// through the wheel and click handlers above.
        /// </summary>
        private void CH1VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }

        private void CH2VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }

        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
             // The measurement tabs are kept on the same index as the vertical tabs, so both
             // panels show the same channel.
             int ver_index = Vertical_Channel_tabControl.SelectedIndex;
            Measure_Channel_tabControl.SelectedIndex = ver_index;

            // Only tabs 0 and 1 set a channel. For any other index, setVerChan keeps its previous
            // value.
            switch (ver_index)
            {
                case 0:
                    setVerChan = "1";
                    break;
                case 1:
                    setVerChan = "2";
                    break;
                default:
                    break;
            }

             // The channel query runs on a thread-pool task so the form stays responsive. The
             // lambda reads the setVerChan field when the task runs, not when it is queued, so a
             // quick second tab change can make both tasks query the later channel. UI updates
             // made from that task must be marshalled, as RefreshStatusText does.
             Task.Factory.StartNew(() => {
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);
            });
            
        }

        /////////////////////////////////////////////////
        //Cursor Measurement
        private void CursorCheckStateChange(object sender, EventArgs args)
        {
            
            // The radio button's Name is the key that CursorMouseWheelChange switches on. Renaming
            // a cursor radio button makes the wheel do nothing for it.
            string radiobtnname = ((RadioButton)sender).Name;
            UI_DSCursor.MCursorSelectItem = radiobtnname;
            
        }

        private void CursorMouseWheelChange(object sender, MouseEventArgs args)
        {

            // An empty selection means no cursor radio button has been chosen yet, and the wheel
            // is ignored.
            if (EventStatusEnable == 1 && UI_DSCursor.MCursorSelectItem != "")
            {
                //Refresh UI Cursor control piont
                switch (UI_DSCursor.MCursorSelectItem)
                {
                    case "AXRadioButton":
                        UI_DSCursor.MoveAX(args.Delta);
                        break;
                    case "BXRadioButton":
                        UI_DSCursor.MoveBX(args.Delta);
                        break;
                    // The paired choices move both cursors by the same Delta, so the spacing
                    // between A and B is kept while the pair shifts.
                    case "ABXRadioButton":
                        UI_DSCursor.MoveAX(args.Delta);
                        UI_DSCursor.MoveBX(args.Delta);
                        break;
                    case "AYRadioButton":
                        UI_DSCursor.MoveAY(args.Delta);
                        break;
                    case "BYRadioButton":
                        UI_DSCursor.MoveBY(args.Delta);
                        break;
                    case "ABYRadioButton":
                        UI_DSCursor.MoveAY(args.Delta);
                        UI_DSCursor.MoveBY(args.Delta);
                        break;
                      default:
                        break;

                }

                // The labels are recomputed after every accepted wheel event, including an
                // unmatched selection that moved nothing.
                UpdateCursorMeasValue();

            }

        }


        /// <summary>
        /// Converts the cursor positions into time and voltage labels. Each position is treated as
        /// a fraction of the screen width or height, with 0.5 as the centre. It is scaled by the
        /// number of grid divisions (RigolDS2Para.DisLineNumX or DisLineNumY) times the
        /// per-division value parsed from the timebase or vertical scale text. The X labels are
        /// always written before the Y labels, so an empty scale text still leaves the X labels
        /// updated.
        /// </summary>
        private void UpdateCursorMeasValue()
        {
            // The timebase is always read from the first entry of UI_horTimeBaseComboBox, whatever
            // the cursor source.
            string hortext =  UI_horTimeBaseComboBox[0].Text;
  
            if (hortext == "")
                return;

            //X
            string horvalue = System.Text.RegularExpressions.Regex.Replace(hortext, "[^0-9]+", "");
            string horunit = hortext.Replace(horvalue, "");

            // The result is (position - 0.5) x divisions x value per division. For example, MDisAX
            // 0.75, 10 divisions and 500us give 0.25 x 10 x 500 = 1250, shown as "1250us".
            AX_Label.Text = Convert.ToDouble((UI_DSCursor.MDisAX - 0.5) * RigolDS2Para.DisLineNumX * Convert.ToDouble(horvalue)).ToString("G4") + horunit;
            BX_Label.Text = Convert.ToDouble((UI_DSCursor.MDisBX - 0.5) * RigolDS2Para.DisLineNumX * Convert.ToDouble(horvalue)).ToString("G4") + horunit;
            // The signed distance from A to B. It is negative when B is left of A.
            double result = (UI_DSCursor.MDisBX - UI_DSCursor.MDisAX)*RigolDS2Para.DisLineNumX * Convert.ToDouble(horvalue);
            AX_BX_Label.Text = result.ToString("G4") + horunit;
            // When the cursors coincide, the reciprocal is skipped to avoid dividing by zero, and
            // Mult_AX_BX_Label keeps its previous text.
            if (result != 0)
            {
                // The reciprocal of the time difference is turned into a frequency through the
                // helper. An empty result from the helper is treated as a failed conversion and
                // shown as "*****".
                string resultInHz = InstrumentCovert.MeasDataToG4StandardUnit(1 / result, horunit, "s");
                if (resultInHz != "")
                {
                    Mult_AX_BX_Label.Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(resultInHz), "Hz");
                }
                else
                {
                    Mult_AX_BX_Label.Text = "*****";
                }
                         
            }
  

            //V
            int verScaleIndex = 0;
            if (CursorSourceComboBox.Text.ToUpper().Contains("CH1"))
                verScaleIndex = 0;
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH2"))
                verScaleIndex = 1;
            string verScaleText = UI_verScaleComboBox[verScaleIndex].Text;
            if (verScaleText == "")
                return;

            // Unlike the timebase, dots are kept. So "0.5V" splits into "0.5" and "V", and "200mV"
            // splits into "200" and "mV".
            string verscalevalue = System.Text.RegularExpressions.Regex.Replace(verScaleText, "[^0-9.]+", "");
            string verscaleunit = verScaleText.Replace(verscalevalue, "");

            // Same formula as for X. For example, MDisAY 0.3, 8 divisions and 0.5V give -0.2 x 8 x
            // 0.5 = -0.8, shown as "-0.8V".
            AY_Label.Text = Convert.ToDouble((UI_DSCursor.MDisAY - 0.5) * RigolDS2Para.DisLineNumY * Convert.ToDouble(verscalevalue)).ToString("G4") + verscaleunit;
            BY_Label.Text = Convert.ToDouble((UI_DSCursor.MDisBY - 0.5) * RigolDS2Para.DisLineNumY * Convert.ToDouble(verscalevalue)).ToString("G4") + verscaleunit;

            AY_BY_Label.Text = Convert.ToDouble((UI_DSCursor.MDisBY - UI_DSCursor.MDisAY) * RigolDS2Para.DisLineNumY * Convert.ToDouble(verscalevalue)).ToString("G4") + verscaleunit;

        }

        private void CursorSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cursor source index directly selects the vertical tab. The source items must
            // therefore be in the same order as the vertical tabs.
            Vertical_Channel_tabControl.SelectedIndex = CursorSourceComboBox.SelectedIndex;
        }
        ////////////////////////////////////////////
        //Measurement

        private void MeasCheckStateChange(object sender, EventArgs args)
        {
            #region //DS2000 Measurement
            // Only records the ticked state of each measurement in the CurrState* arrays and sends
            // nothing to the instrument. ClearAllMeasureShowResult later reads these flags to
            // decide which result boxes to clear.
            int chxIndex = getMeasControlChan(setMeasChan);
            if (sender == UI_freqCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                // Setting Checked to the value it already has keeps the control as it is. The real
                // effect of each branch is the cache update.
                if (UI_freqCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatefreqCheckBox[chxIndex] = true;
                    UI_freqCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatefreqCheckBox[chxIndex] = false;
                   UI_freqCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_amplCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_amplCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStateamplCheckBox[chxIndex] = true;
                    UI_amplCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStateamplCheckBox[chxIndex] = false;
                    UI_amplCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_dutyCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_dutyCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatedutyCheckBox[chxIndex] = true;
                    UI_dutyCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatedutyCheckBox[chxIndex] = false;
                    UI_dutyCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_pwidCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_pwidCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatepwidCheckBox[chxIndex] = true;
                    UI_pwidCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatepwidCheckBox[chxIndex] = false;
                    UI_pwidCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_nwidCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_nwidCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatenwidCheckBox[chxIndex] = true;
                    UI_nwidCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatenwidCheckBox[chxIndex] = false;
                    UI_nwidCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_riseCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_riseCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStateriseCheckBox[chxIndex] = true;
                    UI_riseCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStateriseCheckBox[chxIndex] = false;
                    UI_riseCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_fallCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_fallCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatefallCheckBox[chxIndex] = true;
                    UI_fallCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatefallCheckBox[chxIndex] = false;
                    UI_fallCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_vavgCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_vavgCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatevavgCheckBox[chxIndex] = true;
                    UI_vavgCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatevavgCheckBox[chxIndex] = false;
                    UI_vavgCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_maxCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_maxCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatemaxCheckBox[chxIndex] = true;
                    UI_maxCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatemaxCheckBox[chxIndex] = false;
                    UI_maxCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_minCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_minCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStateminCheckBox[chxIndex] = true;
                    UI_minCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStateminCheckBox[chxIndex] = false;
                    UI_minCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_rmsCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_rmsCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatermsCheckBox[chxIndex] = true;
                    UI_rmsCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatermsCheckBox[chxIndex] = false;
                    UI_rmsCheckBox[chxIndex].Checked = false;
                }
            }
            if (sender == UI_vppCheckBox[chxIndex] && EventStatusEnable == 1)
            {
                if (UI_vppCheckBox[chxIndex].CheckState == CheckState.Checked)
                {

                    CurrStatevppCheckBox[chxIndex] = true;
                    UI_vppCheckBox[chxIndex].Checked = true;

                }
                else
                {
                    CurrStatevppCheckBox[chxIndex] = false;
                    UI_vppCheckBox[chxIndex].Checked = false;
                }
            }

            #endregion
        }

        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Tabs 0 to 3 are channel or math measurements with a refresh button. Tabs 4 and 5
             // show the FFT group, disable refresh and clear the FFT labels.
             int measure_index = Measure_Channel_tabControl.SelectedIndex;

            #region // measureControl Change

            switch (measure_index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                {
                        MeasRefreshButton.Enabled = true;
                        FFTGroupBox.Visible = false;
                    break;
                }
                case 4:
                case 5:
                {
                        MeasRefreshButton.Enabled = false;
                        FFTGroupBox.Visible = true;
                        FFT_MATH_Label.Text = "";
                        FFT_MATH_ParaLabel.Text = "";
                    break;
                }
                default:
                    break;
            }

            // The tab index is turned into the channel string used by getMeasControlChan. Tab 5
            // has no case, so setMeasChan keeps its previous value there.
            switch (measure_index)
            {
                case 0:
                    setMeasChan = "1";
                    break;
                case 1:
                    setMeasChan = "2";
                    break;
                case 2:
                    setMeasChan = "math";
                    break;
                case 3:
                    setMeasChan = "ch1-ch2";
                    break;
                case 4:
                    setMeasChan = "fft";
                    break;
                default:
                    break;
            }


            // Only channel tabs refresh automatically, and only when that channel's on/off switch
            // is on. Tab index 0 or 1 doubles as the channel index here.
            if (measure_index == 0|| measure_index == 1)
            {
                if (UI_switchbutton[measure_index].Checked)
                    RefreshMeasureResult(measure_index, setMeasChan);
            }

            #endregion

        }

        /// <summary>
        /// Invoke is used when called from a non-UI thread, such as the task in
        /// Vertical_Channel_tabControl_SelectedIndexChanged. It blocks the caller until the label
        /// is set, because a control may only be changed on the thread that created it.
        /// </summary>
        private void RefreshStatusText(string doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                this.toolStripStatusLabel1.Text = doc;

            }
        }

        /// <summary>
        /// Same thread marshalling as RefreshStatusText. In addition, the text is published through
        /// DM.PubMessage, which also runs on the UI thread when called from elsewhere.
        /// </summary>
        private void RefreshStatusTextAndPubMssage(string doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    DM.PubMessage(doc);
                    this.toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                DM.PubMessage(doc);
                this.toolStripStatusLabel1.Text = doc;

            }
        }
        
        /// <summary>
        /// Turns a measurement channel string into a control index: "1" gives 0, "2" gives 1,
        /// "math" gives 2, "ch1-ch2" gives 3 and "fft" gives 4. Any other value, including null,
        /// which matches no case, gives 0.
        /// </summary>
        private int getMeasControlChan(string chanNum)
        {
            int measControlIndex = 0;
            switch (chanNum)
            {
                case "1":
                    measControlIndex = Convert.ToInt16(chanNum) - 1;
                    break;
                case "2":
                    measControlIndex = Convert.ToInt16(chanNum) - 1; ;
                    break;
                case "math":
                    measControlIndex = 2;
                    break;
                case "ch1-ch2":
                    measControlIndex = 3;
                    break;
                case "fft":
                    measControlIndex = 4;
                    break;
            }

            return measControlIndex;
        }

        /// <summary>
        /// Turns "1" or "2" into control index 0 or 1. Any other value, including null, gives 0, so
        /// unknown channels act on the first channel's controls.
        /// </summary>
        private int getVerControlChan(string chanNum)
        {
            int verControlIndex = 0;
            switch (chanNum)
            {
                case "1":
                    verControlIndex = Convert.ToInt16(chanNum) - 1;
                    break;
                case "2":
                    verControlIndex = Convert.ToInt16(chanNum) - 1;
                    break;
            }

            return verControlIndex;
        }

        /// <summary>
        /// Clears the result boxes of measurements that are not ticked, then asks for fresh
        /// results. Boxes for ticked measurements keep their old text until RefreshMeasureResult
        /// writes new values.
        /// </summary>
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            int measControlIndex = getMeasControlChan(setMeasChan);

            ClearAllMeasureShowResult(measControlIndex);

            RefreshMeasureResult(measControlIndex, setMeasChan);
        }
       
        /// <summary>
        /// The per-measurement text boxes are cleared only for indices 0 to 2, based on the cached
        /// CurrState* flags. The delay and phase boxes are cleared for every index, and they use
        /// the live Checked state of their checkboxes instead of a cache.
        /// </summary>
        private void ClearAllMeasureShowResult(int chxIndex)
        {

            if (chxIndex == 0 || chxIndex == 1 || chxIndex == 2)
            {
                if (!CurrStatefreqCheckBox[chxIndex])
                {
                    UI_freqTextBox[chxIndex].Clear();
                }
                if (!CurrStateamplCheckBox[chxIndex])
                {
                    UI_amplTextBox[chxIndex].Clear();
                }
                if (!CurrStatedutyCheckBox[chxIndex])
                {
                    UI_dutyTextBox[chxIndex].Clear();
                }
                if (!CurrStatepwidCheckBox[chxIndex])
                {
                    UI_pwidTextBox[chxIndex].Clear();
                }
                if (!CurrStatenwidCheckBox[chxIndex])
                {
                    UI_nwidTextBox[chxIndex].Clear();
                }
                if (!CurrStateriseCheckBox[chxIndex])
                {
                    UI_riseTextBox[chxIndex].Clear();
                }
                if (!CurrStatefallCheckBox[chxIndex])
                {
                    UI_fallTextBox[chxIndex].Clear();
                }
                if (!CurrStatevavgCheckBox[chxIndex])
                {
                    UI_vavgTextBox[chxIndex].Clear();
                }
                if (!CurrStatemaxCheckBox[chxIndex])
                {
                    UI_maxTextBox[chxIndex].Clear();
                }
                if (!CurrStateminCheckBox[chxIndex])
                {
                    UI_minTextBox[chxIndex].Clear();
                }
                if (!CurrStatermsCheckBox[chxIndex])
                {
                    UI_rmsTextBox[chxIndex].Clear();
                }
                if (!CurrStatevppCheckBox[chxIndex])
                {
                    UI_vppTextBox[chxIndex].Clear();
                }
             }

            if (!UUDelayCheckBox.Checked)
            {
                UUDelayTextBox.Clear();
            }
            if (!DDDelayCheckBox.Checked)
            {
                DDDelayTextBox.Clear();
            }
            if (!UDDelayCheckBox.Checked)
            {
                UDDelayTextBox.Clear();
            }
            if (!DUDelayCheckBox.Checked)
            {
                DUDelayTextBox.Clear();
            }
            if (!UUPhaseCheckBox.Checked)
            {
                UUPhaseTextBox.Clear();
            }
            if (!DDPhaseCheckBox.Checked)
            {
                DDPhaseTextBox.Clear();
            }
            if (!UDPhaseCheckBox.Checked)
            {
                UDPhaseTextBox.Clear();
            }
            if (!DUPhaseCheckBox.Checked)
            {
                DUPhaseTextBox.Clear();
            }

        }
     
        /// <summary>
        /// Maps a channel name to a result index by case-insensitive substring match: names
        /// containing CHANNEL1, CHAN1 or CH1 give 0, CHANNEL2, CHAN2 or CH2 give 1, and MATH gives
        /// 2. Channel 1 is tested first, so text containing both CH1 and CH2 gives 0. Anything
        /// unmatched also gives 0. A null argument throws at ToUpper.
        /// </summary>
        private int GetMeasResultIndex(string chan)
        {
            int index = 0;

            if (chan.ToUpper().Contains("CHANNEL1") || chan.ToUpper().Contains("CHAN1") || chan.ToUpper().Contains("CH1"))
            {
                index = 0;
            }
            else if (chan.ToUpper().Contains("CHANNEL2") || chan.ToUpper().Contains("CHAN2") || chan.ToUpper().Contains("CH2"))
            {
                index = 1;
            }
            else if (chan.ToUpper().Contains("MATH"))
            {
                index = 2;
            }
            return index;
        }


    }
}

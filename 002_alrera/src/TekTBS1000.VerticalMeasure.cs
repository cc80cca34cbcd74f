/*
 * Handles the form's vertical-channel and measurement controls and turns their changes into
 * instrument commands. The switch-button handlers keep the Math, FFT and Ref buttons exclusive,
 * turn channels on and off, and open the matching menu trees. The knob handlers step, clamp and
 * send each channel's offset and scale, and the offset wheel and offset click paths share one
 * throttle timestamp. The checkbox handler copies each measurement's state into the RPS flag
 * arrays. The refresh button clears the unchecked result boxes and builds one semicolon-joined
 * request from the checked flags; the reply arrives in a TCP message callback and is marshalled
 * back to the UI thread to fill the text boxes. Channel indices come from parsing control names,
 * so names must follow the CH<n>... pattern.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Knobs;
using LBSoft.IndustrialCtrls;
using eboxcore.util;
using static eboxcore.model.DM;
using eboxsocket.util;
using eboxsocket.tcp;
using alrera.protocol;

namespace alrera
{
    public partial class TekTBS1000 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Makes the Math, FFT and Ref switch buttons act as a group in which at most one stays on.
        /// The tag is the control name without "SwitchButton", so "FFTSwitchButton" gives "FFT".
        /// </summary>
        private void MathFFTRefStatueChange(object sender, EventArgs args)
        {
            // The cast requires the sender to be a SwitchButton; any other control type throws
            // InvalidCastException.
            SwitchButton btn = (SwitchButton)sender;
            string tag = btn.Name.Replace("SwitchButton", "");
            // The sender's state is saved before the loop because the loop unchecks every button
            // in the group, the sender included. The switch then restores only the sender's
            // counterpart to that saved state. A name other than Math, FFT or Ref leaves every
            // button unchecked and opens no menu.
            bool Checked = btn.Checked;
            for (int i = 0; i < UI_MathFFTRefSwitchbutton.Count(); i++)
            {
                UI_MathFFTRefSwitchbutton[i].Checked = false;
            }
            // Each case also opens the menu tree for the chosen function, named by the same tag.
            switch (tag)
            {
                case "Math":
                    MathSwitchButton.Checked = Checked;
                    ShowMenuItemByName(RPS.MDispMathMenuTreeList, tag);
                    break;
                case "FFT":
                    FFTSwitchButton.Checked = Checked;
                    ShowMenuItemByName(RPS.MDispFFTMenuTreeList, tag);
                    break;
                case "Ref":
                    RefSwitchButton.Checked = Checked;
                    ShowMenuItemByName(RPS.MDispRefMenuTreeList, tag);
                    break;
            }
        }
        /// <summary>
        /// Turns a channel on or off from its switch button. Stripping "CH" and "SwitchButton" from
        /// "CH3SwitchButton" stores "3" in the shared setVerChan field and gives index 2 below.
        /// </summary>
        private void VerChanStatueChange(object sender, EventArgs args)
        {
            SwitchButton btn = (SwitchButton)sender;
            setVerChan = btn.Name.Replace("CH", "").Replace("SwitchButton", "");
            // Only CH1 to CH4 open a channel menu. The menu opens before the EventStatusEnable
            // check, so it opens even while events are disabled.
            if (setVerChan != null && setVerChan.Length > 0)
            {
                string tag = btn.Name.Replace("SwitchButton", "");
                if (tag.Equals("CH1")) ShowMenuItemByName(RPS.MDispVerChan1MenuTreeList, "CH1");
                if (tag.Equals("CH2")) ShowMenuItemByName(RPS.MDispVerChan2MenuTreeList, "CH2");
                if (tag.Equals("CH3")) ShowMenuItemByName(RPS.MDispVerChan3MenuTreeList, "CH3");
                if (tag.Equals("CH4")) ShowMenuItemByName(RPS.MDispVerChan4MenuTreeList, "CH4");
            }
            string chanx = setVerChan;
            // Convert.ToInt16 needs a numeric part in the name. The resulting index must fall
            // within UI_Switchbutton, so the name's number runs from 1 to that list's count.
            int scrChanIndex = Convert.ToInt16(chanx) - 1;
            // The state is pushed only when the event comes from the button registered for that
            // channel and EventStatusEnable is 1. Otherwise only the menu changes.
            if (sender == UI_Switchbutton[scrChanIndex] && EventStatusEnable == 1)
            {
                bool tempSwBtnStatue = UI_Switchbutton[scrChanIndex].Checked;
                // The on/off state is kept in RPS.MCurrSwitchButtonStatue as well as on the
                // button. The DS_CHAN command carries "CH" plus the number and "1" or "0", for
                // example "CH3" and "1".
                RPS.MCurrSwitchButtonStatue[scrChanIndex] = UI_Switchbutton[scrChanIndex].Checked;
                if (tempSwBtnStatue)
                    SetDSProperty("DS_CHAN", "CH" + chanx, 1.ToString());
                else
                    SetDSProperty("DS_CHAN", "CH" + chanx, 0.ToString());
                RefreshStatusText("设置【通道状态】为" + UI_Switchbutton[scrChanIndex].Checked.ToString());
                // The channel's scale label is visible only while the channel is on.
                UI_VerChanTextLable[scrChanIndex].Visible = UI_Switchbutton[scrChanIndex].Checked;
                // The UI refresh and the wave display setup run after the command, and only on
                // this enabled path.
                VerChangeToRefreshUIcontrol(chanx);
                SetBeginDSWaveDisplayPara();
            }
        }
        /// <summary>
        /// Steps a channel's vertical offset on a mouse-wheel event. "CH2VerOffsetKnob" gives index
        /// 1 and the command target "CH2".
        /// </summary>
        private void VerChanOffsetKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            LBKnob knob = (LBKnob)sender;
            int chx = Convert.ToInt16(knob.Name.Replace("CH", "").Replace("VerOffsetKnob", "")) - 1;
            string clickContextStr = knob.Name.Replace("VerOffsetKnob", "");
            if (sender == UI_ChanVerOffsetKnob[chx] && EventStatusEnable == 1)
            {
                // Chxrefreshtimestamp is a throttle shared with VerChanOffsetKnobClickEvent. While
                // it is 0, the first event only sets it to 1 and changes nothing. After that, any
                // event less than 400 GetTimestamp units after the last handled one is dropped.
                if (Chxrefreshtimestamp == 0) Chxrefreshtimestamp = 1;
                else
                {
                    if (InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp < 400)
                    {
                        return;
                    }
                    // Only handled events store the timestamp. Dropped events leave it alone, so
                    // the 400-unit gap is measured between handled events, not between attempts.
                    Chxrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_ChanVerOffsetKnob[chx].Tag = 1;
                    // The wheel direction is inverted: a positive Delta lowers the offset by
                    // StepValue, and a negative Delta raises it.
                    if (args.Delta > 0)
                    {
                        UI_ChanVerOffsetKnob[chx].Value -= UI_ChanVerOffsetKnob[chx].StepValue;
                    }
                    else
                    {
                        UI_ChanVerOffsetKnob[chx].Value += UI_ChanVerOffsetKnob[chx].StepValue;
                    }
                    // The value is clamped to the knob's range. For example, Value 0.9, StepValue
                    // 0.2 and MaxValue 1.0 with a downward wheel give 1.1, which is set back to
                    // 1.0.
                    if (UI_ChanVerOffsetKnob[chx].Value >= UI_ChanVerOffsetKnob[chx].MaxValue)
                    {
                        UI_ChanVerOffsetKnob[chx].Value = UI_ChanVerOffsetKnob[chx].MaxValue;
                    }
                    if (UI_ChanVerOffsetKnob[chx].Value <= UI_ChanVerOffsetKnob[chx].MinValue)
                    {
                        UI_ChanVerOffsetKnob[chx].Value = UI_ChanVerOffsetKnob[chx].MinValue;
                    }
                    // The clamped value is stored in RPS and formatted two ways: with a unit for
                    // the status bar, and as a "G4" string for the command and label. So 1.23456
                    // is sent as "1.235".
                    RPS.MCurrVerOffsetRollValue[chx] = UI_ChanVerOffsetKnob[chx].Value;
                    string RefreshText = InstrumentCovert.MeasDataToG3Unit(RPS.MCurrVerOffsetRollValue[chx], "V");
                    string sendValue = (RPS.MCurrVerOffsetRollValue[chx]).ToString("G4");
                    RefreshStatusText("设置【通道偏移】为" + RefreshText);
                    // The position label reads "CH2 " plus the first UI_VerChanOffset entry's
                    // text, the value and "div".
                    UI_VerChanPosionLabel.Text = clickContextStr + " " + UI_VerChanOffset[chx][0].Text + sendValue + "div";
                    SetDSProperty("DS_VER_OFFSET", clickContextStr, sendValue);
                    // After the DS_VER_OFFSET command, the trigger controls for this channel are
                    // refreshed and the trigger zero level is recomputed from the new offset. The
                    // trigger level display is then redrawn using the range of the first
                    // trigger-level knob.
                    VerScaleAndOffsetChangeRefreshTrigUIControls(chx, 0);
                    CaleTrigZeroLevel(RPS.MCurrVerOffsetRollValue[chx]);
                    RefreshTrigLevelDisplay(RPS.MCurrTrigRollValue[0], UI_TirgLevellbKnob[0].MaxValue, UI_TirgLevellbKnob[0].MinValue);
                }
            }
        }

        /// <summary>
        /// Steps a channel's vertical scale on a mouse-wheel event. Unlike the offset handler it
        /// has no EventStatusEnable check and no throttle, so every wheel event is applied.
        /// </summary>
        private void VerChanScaleKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            LBKnob knob = (LBKnob)sender;
            int chx = Convert.ToInt16(knob.Name.Replace("CH", "").Replace("VerScaleKnob", "")) - 1;
            UI_ChanVerScaleKnob[chx].Tag = 1;
            // As with the offset, a positive Delta lowers the value, and the result is clamped to
            // MinValue..MaxValue.
            if (args.Delta > 0)
            {
                UI_ChanVerScaleKnob[chx].Value -= UI_ChanVerScaleKnob[chx].StepValue;
            }
            else
            {
                UI_ChanVerScaleKnob[chx].Value += UI_ChanVerScaleKnob[chx].StepValue;
            }
            if (UI_ChanVerScaleKnob[chx].Value >= UI_ChanVerScaleKnob[chx].MaxValue)
            {
                UI_ChanVerScaleKnob[chx].Value = UI_ChanVerScaleKnob[chx].MaxValue;
            }
            if (UI_ChanVerScaleKnob[chx].Value <= UI_ChanVerScaleKnob[chx].MinValue)
            {
                UI_ChanVerScaleKnob[chx].Value = UI_ChanVerScaleKnob[chx].MinValue;
            }
            RPS.MCurrVerScaleRollValue[chx] = UI_ChanVerScaleKnob[chx].Value;
            // The knob value is truncated to an int and used as an index into this channel's
            // UI_VerChanScale list. For example, 3.7 selects entry 3, so the knob range must stay
            // inside that list.
            RPS.TekChan[chx].MSelectedIndex = (int)RPS.MCurrVerScaleRollValue[chx];
            int index = RPS.TekChan[chx].MSelectedIndex;
            // The selected entry's text goes to both the channel's label and
            // RPS.MCurrverScaleComboBox.
            UI_VerChanTextLable[chx].Text = UI_VerChanScale[chx][index].Text;
            RPS.MCurrverScaleComboBox[chx] = UI_VerChanScale[chx][index].Text;
            // The offset knob range is updated for the new scale before the scale command is sent.
            VerScaleChangeRefreshOffsetKnobRange(chx);
            // The entry's clickCmd is a command template. "Para1" is replaced by the channel name
            // taken from the knob name, for example "CH1", and the result is sent whole through
            // the one-argument SetDSProperty.
            String clickContextStr = UI_VerChanScale[chx][RPS.TekChan[chx].MSelectedIndex].clickCmd;
            String chanx = knob.Name.Replace("VerScaleKnob", "");
            clickContextStr = clickContextStr.Replace("Para1", chanx);
            SetDSProperty(clickContextStr);
            // Console trace of the index, knob value, scale text and sent command.
            Console.WriteLine(chx + "_" + RPS.MCurrVerScaleRollValue[chx] + "_" + UI_VerChanScale[chx][RPS.TekChan[chx].MSelectedIndex].Text + "_" + clickContextStr);
        }

        /// <summary>
        /// Resets a channel's vertical offset to zero when its offset knob is clicked. It passes
        /// through the same EventStatusEnable check and shared 400-unit throttle as the wheel
        /// handler.
        /// </summary>
        private void VerChanOffsetKnobClickEvent(object sender, EventArgs args)
        {
            LBKnob knob = (LBKnob)sender;
            int chx = Convert.ToInt16(knob.Name.Replace("CH", "").Replace("VerOffsetKnob", "")) - 1;
            string clickContextStr = knob.Name.Replace("VerOffsetKnob", "");
            if (sender == UI_ChanVerOffsetKnob[chx] && EventStatusEnable == 1)
            {
                if (Chxrefreshtimestamp == 0) Chxrefreshtimestamp = 1;
                else
                {
                    // Because dropped clicks leave the timestamp alone, a steady stream of clicks
                    // and wheel events gets through about once per 400 units.
                    if (InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp < 400)
                    {
                        return;
                    }
                    Chxrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_ChanVerOffsetKnob[chx].Tag = 1;
                    // Only the RPS offset is set to zero; the knob's Value is not written. Zero
                    // formatted with "G4" is "0", so DS_VER_OFFSET receives "0" for this channel.
                    double tempRealChxValue = 0;
                    RPS.MCurrVerOffsetRollValue[chx] = (float)tempRealChxValue;
                    string RefreshText = InstrumentCovert.MeasDataToG3Unit(tempRealChxValue, "V");
                    string sendValue = (tempRealChxValue).ToString("G4");
                    SetDSProperty("DS_VER_OFFSET", clickContextStr, sendValue);
                    // Here the command goes out before the status text, the reverse of the wheel
                    // handler. The label and trigger refresh steps match the wheel handler.
                    RefreshStatusText("设置【通道偏移】为" + RefreshText);
                    UI_VerChanPosionLabel.Text = clickContextStr + " " + UI_VerChanOffset[chx][0].Text + sendValue + "div";
                    VerScaleAndOffsetChangeRefreshTrigUIControls(chx, 0);
                    CaleTrigZeroLevel(RPS.MCurrVerOffsetRollValue[chx]);
                    RefreshTrigLevelDisplay(RPS.MCurrTrigRollValue[0], UI_TirgLevellbKnob[0].MaxValue, UI_TirgLevellbKnob[0].MinValue);
                }
            }
        }
        /// <summary>
        /// Copies a measurement checkbox's state into the matching RPS flag for the measure channel
        /// currently held in setMeasChan. Only the twelve checkboxes in that channel's row are
        /// matched; a checkbox from another row changes nothing.
        /// </summary>
        private void MeasCheckStateChange(object sender, EventArgs args)
        {
            int chanx = getMeasControlChan(setMeasChan);
            // Each block tests CheckState rather than Checked, so an Indeterminate box counts as
            // off, and setting Checked to false then makes it Unchecked. Setting true on a checked
            // box changes nothing. All twelve blocks follow this pattern: frequency, amplitude,
            // duty, positive and negative width, rise, fall, average, max, min, RMS and
            // peak-to-peak.
            if (sender == UI_FreqCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_FreqCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatefreqCheckBox[chanx] = true;
                    UI_FreqCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatefreqCheckBox[chanx] = false;
                    UI_FreqCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_AmplCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_AmplCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStateamplCheckBox[chanx] = true;
                    UI_AmplCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStateamplCheckBox[chanx] = false;
                    UI_AmplCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_DutyCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_DutyCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatedutyCheckBox[chanx] = true;
                    UI_DutyCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatedutyCheckBox[chanx] = false;
                    UI_DutyCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_PwidCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_PwidCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatepwidCheckBox[chanx] = true;
                    UI_PwidCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatepwidCheckBox[chanx] = false;
                    UI_PwidCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_NwidCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_NwidCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatenwidCheckBox[chanx] = true;
                    UI_NwidCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatenwidCheckBox[chanx] = false;
                    UI_NwidCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_RiseCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_RiseCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStateriseCheckBox[chanx] = true;
                    UI_RiseCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStateriseCheckBox[chanx] = false;
                    UI_RiseCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_FallCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_FallCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatefallCheckBox[chanx] = true;
                    UI_FallCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatefallCheckBox[chanx] = false;
                    UI_FallCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_VavgCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_VavgCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatevavgCheckBox[chanx] = true;
                    UI_VavgCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatevavgCheckBox[chanx] = false;
                    UI_VavgCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_MaxCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_MaxCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatemaxCheckBox[chanx] = true;
                    UI_MaxCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatemaxCheckBox[chanx] = false;
                    UI_MaxCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_MinCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_MinCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStateminCheckBox[chanx] = true;
                    UI_MinCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStateminCheckBox[chanx] = false;
                    UI_MinCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_RmsCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_RmsCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatermsCheckBox[chanx] = true;
                    UI_RmsCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatermsCheckBox[chanx] = false;
                    UI_RmsCheckBox[chanx].Checked = false;
                }
            }
            if (sender == UI_VppCheckBox[chanx] && EventStatusEnable == 1)
            {
                if (UI_VppCheckBox[chanx].CheckState == CheckState.Checked)
                {
                    RPS.MCurrStatevppCheckBox[chanx] = true;
                    UI_VppCheckBox[chanx].Checked = true;
                }
                else
                {
                    RPS.MCurrStatevppCheckBox[chanx] = false;
                    UI_VppCheckBox[chanx].Checked = false;
                }
            }
        }

        /// <summary>
        /// Writes a message to the status strip label from any thread. Off the UI thread the write
        /// goes through Invoke, which waits until the label is set.
        /// </summary>
        private void RefreshStatusText(String doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                toolStripStatusLabel1.Text = doc;
            }
        }

        /// <summary>
        /// Maps the measure-channel selector text to a row index: "1" gives 0, "2" gives 1 and
        /// "math" gives 2. Any other value, null included, falls through to 0, so an unknown
        /// selector acts on the first row.
        /// </summary>
        private int getMeasControlChan(String chanNum)
        {
            int chanx = 0;
            switch (chanNum)
            {
                case "1":
                    chanx = Convert.ToInt16(chanNum) - 1;
                    break;
                case "2":
                    chanx = Convert.ToInt16(chanNum) - 1;
                    break;
                case "math":
                    chanx = 2;
                    break;
            }
            return chanx;
        }
        /// <summary>
        /// Refreshes the measurement panel for the selected channel. It first clears the boxes of
        /// unchecked measurements, then requests values for the checked ones.
        /// </summary>
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            int Setchanx = getMeasControlChan(setMeasChan);
            ClearAllMeasureShowResult(Setchanx);
            RefreshMeasureResult(Setchanx, setMeasChan);
        }
        /// <summary>
        /// Clears each result box whose measurement is unchecked for the given row. Checked boxes
        /// keep their last value until a reply overwrites them. The body always runs through
        /// Invoke, which also works when called from the UI thread.
        /// </summary>
        private void ClearAllMeasureShowResult(int chxIndex)
        {
            this.Invoke(new Action(() =>
            {
                if (!RPS.MCurrStatefreqCheckBox[chxIndex])
                {
                    UI_FreqTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStateamplCheckBox[chxIndex])
                {
                    UI_AmplTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatedutyCheckBox[chxIndex])
                {
                    UI_DutyTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatepwidCheckBox[chxIndex])
                {
                    UI_PwidTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatenwidCheckBox[chxIndex])
                {
                    UI_NwidTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStateriseCheckBox[chxIndex])
                {
                    UI_RiseTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatefallCheckBox[chxIndex])
                {
                    UI_FallTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatevavgCheckBox[chxIndex])
                {
                    UI_VavgTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatemaxCheckBox[chxIndex])
                {
                    UI_MaxTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStateminCheckBox[chxIndex])
                {
                    UI_MinTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatermsCheckBox[chxIndex])
                {
                    UI_RmsTextBox[chxIndex].Clear();
                }
                if (!RPS.MCurrStatevppCheckBox[chxIndex])
                {
                    UI_VppTextBox[chxIndex].Clear();
                }
            }));
        }
        /// <summary>
        /// Maps the channel field of a reply to a row, ignoring case. Text containing "CHAN1" gives
        /// 0, "CHAN2" gives 1, "MATH" gives 2, and anything else gives 0.
        /// </summary>
        private int GetMeasResultIndex(String chan)
        {
            int chanx = 0;
            if (chan.ToUpper().Contains("CHAN1")) { chanx = 0; }
            else if (chan.ToUpper().Contains("CHAN2")) { chanx = 1; }
            else if (chan.ToUpper().Contains("MATH")) { chanx = 2; }

            return chanx;
        }
        /// <summary>
        /// Requests every checked measurement for one row in a single message and fills the result
        /// boxes from the reply. chx is the row, and chanx is the selector text such as "1", "2" or
        /// "math".
        /// </summary>
        private void RefreshMeasureResult(int chx, String chanx)
        {
            // The status bar shows an updating message with the selector text before the command
            // is built.
            RefreshStatusText("更新" + chanx + "参数...");
            String tmpStrCmd = "";
            // Only rows 0 to 3 with a selector containing "1", "2" or "math" build a command. Any
            // other pair leaves the command empty, and the method returns below without sending.
            if ((chx >= 0 && chx <= 3) && (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("math")))
            {
                // The selector becomes the instrument's channel name: "1" becomes "CHAN1" and
                // "math" becomes "MATH".
                if (chanx.Contains("1") || chanx.Contains("2")) chanx = "CHAN" + chanx;
                else
                    chanx = "MATH";
                // The flags are read inside Invoke on the UI thread. Each checked flag appends
                // "NAME,CHANNEL;" to the command in a fixed order.
                this.Invoke(new Action(() =>
                {
                    if (RPS.MCurrStatefreqCheckBox[chx]) tmpStrCmd += "DS_MEAS_FREQ" + "," + chanx + ";";
                    if (RPS.MCurrStateamplCheckBox[chx]) tmpStrCmd += "DS_MEAS_VAMP" + "," + chanx + ";";
                    if (RPS.MCurrStatedutyCheckBox[chx]) tmpStrCmd += "DS_MEAS_DUTY" + "," + chanx + ";";
                    if (RPS.MCurrStatepwidCheckBox[chx]) tmpStrCmd += "DS_MEAS_PWIDTH" + "," + chanx + ";";
                    if (RPS.MCurrStatenwidCheckBox[chx]) tmpStrCmd += "DS_MEAS_NWIDTH" + "," + chanx + ";";
                    if (RPS.MCurrStateriseCheckBox[chx]) tmpStrCmd += "DS_MEAS_RTIME" + "," + chanx + ";";
                    if (RPS.MCurrStatefallCheckBox[chx]) tmpStrCmd += "DS_MEAS_FTIME" + "," + chanx + ";";
                    if (RPS.MCurrStatevavgCheckBox[chx]) tmpStrCmd += "DS_MEAS_VAVG" + "," + chanx + ";";
                    if (RPS.MCurrStatemaxCheckBox[chx]) tmpStrCmd += "DS_MEAS_MAX" + "," + chanx + ";";
                    if (RPS.MCurrStateminCheckBox[chx]) tmpStrCmd += "DS_MEAS_MIN" + "," + chanx + ";";
                    if (RPS.MCurrStatermsCheckBox[chx]) tmpStrCmd += "DS_MEAS_VRMS" + "," + chanx + ";";
                    if (RPS.MCurrStatevppCheckBox[chx]) tmpStrCmd += "DS_MEAS_VPP" + "," + chanx + ";";
                }));
            }
            String sendCmd = tmpStrCmd;


            if (sendCmd == "") return;
            // The trailing ';' is dropped. For example, frequency and peak-to-peak checked on "1"
            // give "DS_MEAS_FREQ,CHAN1;DS_MEAS_VPP,CHAN1".
            sendCmd = sendCmd.Substring(0, sendCmd.Length - 1);
            // Nothing is sent unless InstrumentCovert.CheckEboxVaild passes.
            if (!InstrumentCovert.CheckEboxVaild()) return;
            // The request goes to Ebox.Id with message code 512 and the command wrapped by
            // GetCmdObject, with a Timeout of 10.
            TCPMessage msgCmd = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)512, GetCmdObject(sendCmd), true);
            msgCmd.Timeout = 10;
            // The reply handler is attached before Send so that it is in place whenever the reply
            // arrives. A null reply is ignored.
            msgCmd.Response += delegate (TCPMessage resp)
            {

                if (resp != null)
                {
                    // The reply data is MessagePack for a list of strings, one per measurement.
                    // The boxes are filled on the UI thread through Invoke.
                    List<string> res = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    this.Invoke(new Action(() =>
                    {
                        for (int j = 0; j < res.Count(); j++)
                        {
                            // Each entry is split on ';' and must have at least four fields: a
                            // status, the command name, the channel and the value. An entry is
                            // used only when its status contains "0" and its value does not
                            // contain "ERROR"; other entries are skipped.
                            string[] rst = res[j].Split(';');
                            if (rst[0].Contains("0") && (!rst[3].ToUpper().Contains("ERROR")))
                            {
                                // The result row comes from the reply's channel field through
                                // GetMeasResultIndex, not from chx, so each value lands in the row
                                // the reply names.
                                switch (rst[1])
                                {
                                    case "DS_MEAS_FREQ":
                                        {
                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            // MeasDataToDoubleRetString returns a code and puts
                                            // its text into unit, which is kept in the box's Tag.
                                            // Any code other than "MeasError" or "ok" leaves the
                                            // box's earlier text.
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_FreqTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                // On a measurement error the box shows the text
                                                // returned in unit rather than a number.
                                                UI_FreqTextBox[measIndex].Text = UI_FreqTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                // On "ok" the Tag text is parsed as a double and
                                                // shown through MeasDataToG4Unit in hertz. If the
                                                // Tag text does not parse, the box keeps its earlier
                                                // text.
                                                if (Double.TryParse(UI_FreqTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_FreqTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "Hz");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_VAMP":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_AmplTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_AmplTextBox[measIndex].Text = UI_AmplTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_AmplTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    // Amplitude goes through the same steps and is shown
                                                    // in volts.
                                                    UI_AmplTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_DUTY":
                                        {


                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_DutyTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_DutyTextBox[measIndex].Text = UI_DutyTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_DutyTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    // Duty skips MeasDataToG4Unit: the value is cast to
                                                    // decimal, formatted "G4" and given a "%" sign, so
                                                    // 49.98765 becomes "49.99%".
                                                    UI_DutyTextBox[measIndex].Text = ((decimal)RealInstrument).ToString("G4") + "%";
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_PWIDTH":
                                        {


                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_PwidTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_PwidTextBox[measIndex].Text = UI_PwidTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_PwidTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    // Positive width is shown in seconds, and the
                                                    // negative width, rise and fall cases below do the
                                                    // same.
                                                    UI_PwidTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "s");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_NWIDTH":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_NwidTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_NwidTextBox[measIndex].Text = UI_NwidTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_NwidTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_NwidTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "s");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_RTIME":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_RiseTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_RiseTextBox[measIndex].Text = UI_RiseTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_RiseTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_RiseTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "s");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_FTIME":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_FallTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_FallTextBox[measIndex].Text = UI_FallTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_FallTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_FallTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "s");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_VAVG":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_VavgTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_VavgTextBox[measIndex].Text = UI_VavgTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_VavgTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    // Average, maximum, minimum, RMS and peak-to-peak
                                                    // values in this and the following cases are all
                                                    // shown in volts.
                                                    UI_VavgTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_MAX":
                                        {

                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_MaxTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_MaxTextBox[measIndex].Text = UI_MaxTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_MaxTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_MaxTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_MIN":
                                        {


                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_MinTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_MinTextBox[measIndex].Text = UI_MinTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_MinTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_MinTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_VRMS":
                                        {


                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_RmsTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_RmsTextBox[measIndex].Text = UI_RmsTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_RmsTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_RmsTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                    case "DS_MEAS_VPP":
                                        {


                                            string unit = "";
                                            int measIndex = GetMeasResultIndex(rst[2]);
                                            string ErrorCode = InstrumentCovert.MeasDataToDoubleRetString(rst[3], out unit);
                                            UI_VppTextBox[measIndex].Tag = unit;
                                            if (ErrorCode == "MeasError")
                                            {
                                                UI_VppTextBox[measIndex].Text = UI_VppTextBox[measIndex].Tag.ToString();
                                            }
                                            else if (ErrorCode == "ok")
                                            {
                                                double RealInstrument = 0;
                                                if (Double.TryParse(UI_VppTextBox[measIndex].Tag.ToString(), out RealInstrument))
                                                {
                                                    UI_VppTextBox[measIndex].Text = InstrumentCovert.MeasDataToG4Unit(RealInstrument, "V");
                                                }
                                            }
                                        }

                                        break;
                                }
                            }
                        }
                    }));
                }
            };
            // Sends the request. The results are written later by the Response handler above when
            // the reply comes back.
            alrera.protocol.MessageContext.Instance.Send(msgCmd);
        }
    }
}

/*
 * Handles the form's vertical-channel, offset-knob, cursor and measurement-selection events,
 * turning each user action into an instrument property write and a status-bar message. Most
 * handlers first turn the selected channel string (setVerChan or setMeasChan) into an index into
 * parallel control arrays. They act only when the sender is the control at that index and
 * EventStatusEnable is 1. They then store the new selection in a Curr* array, send it through
 * SetDSProperty and report it through RefreshStatusText. The tab handlers set those channel
 * strings, so they must run before the other handlers can reach channel 2 or the math/FFT tabs.
 * Timestamp fields throttle repeated events, and the first event after a zero timestamp is always
 * swallowed.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using eboxcore.model;
using eboxcore.util;

//RIGOL MSO5000E系列示波器控制工具
namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        #region//函数

        /// <summary>
        /// 垂直通道的开关选择处理,同时影响测量通道下拉菜单状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// 
        private void VerChanStatueChange(object sender, EventArgs args)
        {
            // A zero timestamp means no state change has been accepted yet; this first event only
            // arms the throttle by storing 1 and is ignored, so the next event compares against 1
            // and passes the 1000 ms check.
            if (VerStateTimeStamp == 0)
            {
                VerStateTimeStamp = 1;
                return;
            }

            //时间戳判定，限定时间间隔为1000ms,防止误操作
            if ((InstrumentCovert.GetTimestamp() - VerStateTimeStamp) < 1000)
            {
                ((SwitchButton)sender).Checked = !((SwitchButton)sender).Checked;
                // Flips the switch back so it keeps showing the state last sent to the instrument,
                // because a toggle inside the 1000 ms window is not forwarded.
                return;
            }

            // The throttle window restarts only from an accepted toggle; rejected toggles above do
            // not move it.
            VerStateTimeStamp = InstrumentCovert.GetTimestamp();
            // Maps the vertical channel string to the control-array index: "1" gives 0, "2" gives
            // 1, and any other value falls back to 0.
            int chanIndex = getVerControlChan(setVerChan);

            //only process current selected item operation
            if (sender == UI_switchbutton[chanIndex] && EventStatusEnable == 1)
            {
                // The switch state is read once here and also cached per channel, so later code
                // can compare against the last state sent.
                bool currStatue = UI_switchbutton[chanIndex].Checked;
                CurrSwitchButtonStatue[chanIndex] = UI_switchbutton[chanIndex].Checked;

                if (currStatue)
                {
                    // The channel argument is built from setVerChan, so setVerChan "2" sends "CH2"
                    // with value "1" to turn the channel on.
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "1");
                }
                else
                {
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "0");

                }

                // Called after both on and off, with three "0" arguments, before the status text
                // and the UI refresh.
                SetBeginDSWaveDisplayPara("0", "0", "0");

                //refresh message 
                RefreshStatusText("设置【通道状态】为" + UI_switchbutton[chanIndex].Checked.ToString());

                // The dependent controls are refreshed only when the channel has just been turned
                // on; turning it off leaves them as they are.
                if (CurrSwitchButtonStatue[chanIndex])
                {
                    //更新UI控件状态
                    VerChangeToRefreshUIcontrol(chanIndex);
                }

            }
        }

        /// <summary>
        /// 垂直通道的各项下拉框功能处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanCheckboxChange(object sender, EventArgs args)
        {
            // Same arming step as the switch handler, using its own timestamp, so combo-box
            // changes and switch toggles are throttled separately.
            if (VerParaTimeStamp == 0)
            {
                VerParaTimeStamp = 1;
                return;
            }

            //时间戳判定，限定时间间隔为1000ms,防止误操作
            if ((InstrumentCovert.GetTimestamp() - VerParaTimeStamp) < 1000)
            {
                // Unlike the switch handler, the combo box keeps the new selection here; nothing
                // is sent and the Curr* cache is not updated.
                return;
            }

            // Each accepted combo change restarts the 1000 ms window shared by all six combo types
            // of both channels.
            VerParaTimeStamp = InstrumentCovert.GetTimestamp();

            // The index picks which channel's controls are compared with sender; a control on the
            // other channel's tab never matches.
            int chanIndex = getVerControlChan(setVerChan);

            //only process current selected item operation
            if (sender == UI_couplingComboBox[chanIndex] && EventStatusEnable == 1)
            {
                // The array order must match the combo-box item order, because SelectedIndex is
                // used directly as the array index. For example, index 1 sends "AC". An index of
                // -1 or 3 and above throws IndexOutOfRangeException.
                string[] CouplingValue = new string[3] { "DC", "AC", "GND" };

                int currIndex = UI_couplingComboBox[chanIndex].SelectedIndex;
                // The cached text is the displayed item, while the value sent below comes from the
                // fixed array.
                CurrCouplingComboBox[chanIndex] = (String)UI_couplingComboBox[chanIndex].SelectedItem;

                // The property key, the channel name and the coupling keyword are passed
                // separately to SetDSProperty.
                SetDSProperty("DS_VER_COUP", "CH" + setVerChan, CouplingValue[currIndex]);

                //refresh message 
                RefreshStatusText("设置【耦合】为" + UI_couplingComboBox[chanIndex].Items[currIndex].ToString());
            }

            // Each branch tests sender on its own, so exactly one branch runs for a given control.
            if (sender == UI_bwLimitComboBox[chanIndex] && EventStatusEnable == 1)
            {
                // Bandwidth values follow the item order: index 0 sends "OFF", index 2 sends
                // "100M".
                string[] bWLimitValue = new string[3] { "OFF", "20M", "100M" };

                int currIndex = UI_bwLimitComboBox[chanIndex].SelectedIndex;
                CurrBWLimitComboBox[chanIndex] = (String)UI_bwLimitComboBox[chanIndex].SelectedItem;

                SetDSProperty("DS_VER_BW", "CH" + setVerChan, bWLimitValue[currIndex]);

                //refresh message 
                RefreshStatusText("设置【带宽限制】为" + UI_bwLimitComboBox[chanIndex].Items[currIndex].ToString());
            }

            if (sender == UI_ratioComboBox[chanIndex] && EventStatusEnable == 1)
            {
                // Starts empty and is filled through the out parameter of the helper below.
                string ratioValue = "";

                // The ratio value is not taken from a local table; the selected index is handed to
                // GetRatioForControlOrUI.
                int currIndex = UI_ratioComboBox[chanIndex].SelectedIndex;
                // Called with the index, an empty string and 0; its out value is what gets sent to
                // the instrument.
                GetRatioForControlOrUI(currIndex, "", out ratioValue, 0);
                // The cache must be updated here because the vertical-scale branch rebuilds its
                // scale list from the ratio text.
                CurrRatioComboBox[chanIndex] = (String)UI_ratioComboBox[chanIndex].SelectedItem;

                // After the probe ratio is sent, the scale controls are refreshed, since the
                // available scales depend on it.
                SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, ratioValue);

                //refresh message 
                RefreshStatusText("设置【探头比】为" + UI_ratioComboBox[chanIndex].Items[currIndex].ToString());

                //刷新垂直挡位
                RatioChangeRefreshScaleUIControls(chanIndex);
            }

            // Same pattern as the ratio branch, but for input impedance, followed by its own scale
            // refresh.
            if (sender == UI_impInputComboBox[chanIndex] && EventStatusEnable == 1)
            {
                string impValue = "";

                int currIndex = UI_impInputComboBox[chanIndex].SelectedIndex;
                // Called with the index, an empty string and 0; the out value becomes the
                // impedance value sent below.
                GetImpInputForControlOrUI(currIndex, "", out impValue, 0);
                CurrImpInputComboBox[chanIndex] = (String)UI_impInputComboBox[chanIndex].SelectedItem;

                // The impedance property is sent before ImpChangeRefreshScaleUIControls runs, so
                // the instrument is set first and the UI follows.
                SetDSProperty("DS_VER_IMP", "CH" + setVerChan, impValue);

                //refresh message 
                RefreshStatusText("设置【阻抗】为" + UI_impInputComboBox[chanIndex].Items[currIndex].ToString());

                //刷新垂直挡位
                ImpChangeRefreshScaleUIControls(chanIndex);
            }

            // Invert values follow the item order: index 0 sends "OFF" and index 1 sends "ON".
            if (sender == UI_verInvertComboBox[chanIndex] && EventStatusEnable == 1)
            {
                string[] invertValue = new string[2] { "OFF", "ON" };

                // SelectedIndex indexes a two-item array, so the combo box must have exactly these
                // two items in this order.
                int currIndex = UI_verInvertComboBox[chanIndex].SelectedIndex;
                CurrImpInputComboBox[chanIndex] = (String)UI_verInvertComboBox[chanIndex].SelectedItem;

                // Sent as its own property, with no scale or trigger refresh after it.
                SetDSProperty("DS_VER_INVert", "CH" + setVerChan, invertValue[currIndex]);

                //refresh message 
                RefreshStatusText("设置【反相】为" + UI_verInvertComboBox[chanIndex].Items[currIndex].ToString());
            }

            // Building the scale list needs the current impedance and ratio, so those caches are
            // reloaded from the live combo text first.
            if (sender == UI_verScaleComboBox[chanIndex] && EventStatusEnable == 1)
            {
                //保证依赖关系
                string[] scaleValue = new string[0];
                // Reads Text, not SelectedItem, so a value shown in the box is used even when no
                // item is selected.
                CurrImpInputComboBox[chanIndex] = UI_impInputComboBox[chanIndex].Text;
                CurrRatioComboBox[chanIndex] = UI_ratioComboBox[chanIndex].Text;

                // Fills scaleValue with the instrument scale strings for this impedance and ratio;
                // its order must line up with the scale combo items.
                ImpChangeRefreshScale(out scaleValue,CurrImpInputComboBox[chanIndex],CurrRatioComboBox[chanIndex], 0);

                //更新当前垂直显示量程
                int currIndex = UI_verScaleComboBox[chanIndex].SelectedIndex;
                // The cache stores the displayed text, while the value sent comes from scaleValue
                // at the same index.
                CurrverScaleComboBox[chanIndex] = (String)UI_verScaleComboBox[chanIndex].SelectedItem;

                // An empty or shorter scaleValue than the combo list throws
                // IndexOutOfRangeException here.
                SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, scaleValue[currIndex]);

                //刷新消息
                RefreshStatusText("设置【垂直挡位】为" + UI_verScaleComboBox[chanIndex].Items[currIndex].ToString());

                //局部更新
                VerScaleChanged(UI_verScaleComboBox[chanIndex].Items[currIndex].ToString());

                // The order matters: the scale is sent and applied first, then the dependent UI,
                // then the offset, and last the trigger controls, which read both scale and
                // offset.
                VerScaleChangeRefreshUIControls(chanIndex, currIndex);

                //更新控件偏移，信息格式化，删除多余的偏移
                VerScaleChangeRefreshUIOffset(chanIndex, currIndex);

                //垂直挡位或者偏移刷新后刷新相应触发控件
                VerScaleAndOffsetChangeRefreshTrigUIControls(chanIndex, 0);
            }
        }

        /// <summary>
        /// 垂直偏移旋钮滚轮处理,范围确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Wheel handler for the offset knob; the offset is kept in CurrVerRollValue per
            // channel and the knob's own value is not read.
            int chanIndex = getVerControlChan(setVerChan);

            if (sender == UI_ChanVerlbKnob[chanIndex] && EventStatusEnable == 1)
            {
                // The first wheel or click after start only arms the 250 ms throttle. This
                // timestamp is shared with the knob click handler.
                if (ChxRefreshtimestamp == 0)
                {
                    ChxRefreshtimestamp = 1;
                    return;
                }

                //时间戳判定，限定时间间隔为250ms,防止误操作
                if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250)
                {
                    return;
                }

                // Wheel and click restart the same window, so a click within 250 ms after a wheel
                // step is ignored, and the reverse.
                ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();

                // Both knob handlers set Tag to 1 before changing the offset.
                UI_ChanVerlbKnob[chanIndex].Tag = 1;

                // Wheel up (positive Delta) lowers the offset by one StepValue and wheel down
                // raises it. Example: value 0.5 with step 0.1 becomes 0.4 on wheel up.
                if (args.Delta > 0)
                    CurrVerRollValue[chanIndex] -= UI_ChanVerlbKnob[chanIndex].StepValue;
                else
                    CurrVerRollValue[chanIndex] += UI_ChanVerlbKnob[chanIndex].StepValue;

                //限制范围
                if (CurrVerRollValue[chanIndex] >= UI_ChanVerlbKnob[chanIndex].MaxValue)
                    CurrVerRollValue[chanIndex] = UI_ChanVerlbKnob[chanIndex].MaxValue;

                // The clamps hold the value inside [MinValue, MaxValue]. Example: max 2 with value
                // 1.95 and step 0.1 gives 2.05, which is cut back to 2.
                if (CurrVerRollValue[chanIndex] <= UI_ChanVerlbKnob[chanIndex].MinValue)
                    CurrVerRollValue[chanIndex] = UI_ChanVerlbKnob[chanIndex].MinValue;

                // Two forms of the same number: a display string with its unit for the text box
                // and status bar, and a four-significant-digit string for the instrument. For
                // example, 0.123456 is sent as "0.1235".
                string displayOffset = InstrumentCovert.MeasDataToG3Unit((double)CurrVerRollValue[chanIndex], "V");
                // The instrument receives plain G4 text with no unit suffix.
                string sendOffset = CurrVerRollValue[chanIndex].ToString("G4");

                // The text box is updated before the write to the instrument, so the UI shows the
                // new offset even while the property is being sent.
                UI_verOffsetTextBox[chanIndex].Text = displayOffset;

                // Only the rounded G4 text reaches the instrument, so CurrVerRollValue can hold
                // more digits than the device was given.
                SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, sendOffset);

                //刷新消息
                RefreshStatusText("设置【通道偏移】为" + displayOffset);

                //垂直挡位或者偏移刷新后刷新相应触发控件
                VerScaleAndOffsetChangeRefreshTrigUIControls(chanIndex, 0);
            } 
        }

        
        /// <summary>
        /// 垂直偏移旋钮点击恢复，0位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanbKnobClickEvent(object sender, EventArgs args)
        {
            // A knob click resets the channel offset to zero, with the same sender, enable and
            // throttle checks as the wheel handler.
            int chanIndex = getVerControlChan(setVerChan);

            if (sender == UI_ChanVerlbKnob[chanIndex] && EventStatusEnable == 1)
            {
                if (ChxRefreshtimestamp == 0)
                {
                    ChxRefreshtimestamp = 1;
                    return;
                }

                //时间戳判定，限定时间间隔为250ms,防止误操作
                if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250)
                {
                    return;
                }

                ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();

                UI_ChanVerlbKnob[chanIndex].Tag = 1;
                // The zero is formatted with the same converter as wheel values, so the text box
                // shows the same style of text.
                string currDisplayValue = InstrumentCovert.MeasDataToG3Unit(0, "V");

                UI_verOffsetTextBox[chanIndex].Text = currDisplayValue;
                // The cached offset is reset as well, so the next wheel step starts from 0.
                CurrVerRollValue[chanIndex] = 0;
                // The literal "0" is sent directly instead of a G4-formatted value.
                SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");

                //刷新消息
                RefreshStatusText("设置【通道偏移】为" + currDisplayValue);

                //垂直挡位或者偏移刷新后刷新相应触发控件
                VerScaleAndOffsetChangeRefreshTrigUIControls(chanIndex, 0);
            }
        }

        private void CH1VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
            
        }

        private void CH2VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {

        }

        /// <summary>
        /// 通道Tab选择处理,同时单独更新通道状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 selects channel "1" and tab 1 selects channel "2"; any other tab leaves
            // setVerChan unchanged.
            int currTabIndex = Vertical_Channel_tabControl.SelectedIndex;

            //联动垂直和测量索引
            Measure_Channel_tabControl.SelectedIndex = currTabIndex;

            switch (currTabIndex)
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

            //单独刷新当前选择通道的状态,避免复杂的全局刷新,如果开始状态为0,用户开就会得到一个错误的结果
            Task.Factory.StartNew(() =>
            {
                // Runs on a thread-pool task, not the UI thread. It reads setVerChan when the task
                // runs, not when it is queued. Status updates from that thread go through the
                // InvokeRequired path of RefreshStatusText.
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);

            });
        }
        /// <summary>
        /// 光标类型选择处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CursorCheckStateChange(object sender, EventArgs args)
        {
            // The radio button's Name becomes the selection key, so the case labels in
            // CursorMouseWheelChange must match the control names exactly.
            string currItem = ((RadioButton)sender).Name;
            // The name is stored on the cursor object and read back by the wheel handler.
            UI_DSCursor.MCursorSelectItem = currItem;
        }

        /// <summary>
        /// 定位光标滚轮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CursorMouseWheelChange(object sender, MouseEventArgs args)
        {
            // An empty selection means no cursor radio button has been chosen, so wheel events do
            // nothing.
            if (EventStatusEnable == 1 && UI_DSCursor.MCursorSelectItem != "")
            {
                switch (UI_DSCursor.MCursorSelectItem)
                {
                    // Each single case moves one cursor by the raw wheel Delta; the "AB" cases
                    // pass the same Delta to both cursors of that axis.
                    case "AXRadioButton":
                        UI_DSCursor.MoveAX(args.Delta);
                        break;
                    case "BXRadioButton":
                        UI_DSCursor.MoveBX(args.Delta);
                        break;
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
                    // Any other name moves nothing, but the readouts are still recomputed.
                    default:
                        break;
                }

                // Recomputed after every accepted wheel step, so the labels follow the cursors.
                UpdateCursorMeasValue();
            }

        }

        /// <summary>
        /// 定位光标测量值更新
        /// </summary>
        private void UpdateCursorMeasValue()
        {
            //水平时基
            string horScaleText = UI_horTimeBaseComboBox[0].Text;
            // With no time base shown, nothing is computed and the X and Y labels keep their old
            // text.
            if (horScaleText == "") return;

            // Keeps only the digits as the number, and the rest of the text becomes the unit. For
            // example, "500us" gives "500" and "us".
            string cursorHDisplayValue = System.Text.RegularExpressions.Regex.Replace(horScaleText, "[^0-9]+", "");
            // The unit is taken by removing the digit string from the original text, so it keeps
            // its prefix.
            string cursorHDisplayUnit = horScaleText.Replace(cursorHDisplayValue, "");

            // A cursor position of 0.5 maps to zero, and the offset from centre is scaled by the
            // horizontal division count and the per-division value. Example: MDisAX 0.75,
            // DisLineNumX 10 and "500us" give 0.25*10*500 = 1250, shown as "1250us".
            AX_Label.Text = ((UI_DSCursor.MDisAX - 0.5) * DSPara.DisLineNumX * Convert.ToDouble(cursorHDisplayValue)).ToString("G4") + cursorHDisplayUnit;
            BX_Label.Text = ((UI_DSCursor.MDisBX - 0.5) * DSPara.DisLineNumX * Convert.ToDouble(cursorHDisplayValue)).ToString("G4") + cursorHDisplayUnit;

            // A signed difference: it is negative when cursor B is left of cursor A, and that sign
            // carries into the frequency below.
            double deltaX = (UI_DSCursor.MDisBX - UI_DSCursor.MDisAX) * DSPara.DisLineNumX * Convert.ToDouble(cursorHDisplayValue);
            AX_BX_Label.Text = deltaX.ToString("G4") + cursorHDisplayUnit;

            //频率 = 1/时间差
            if (deltaX != 0)
            {
                // 1/deltaX is in reciprocal display units, so the helper is given the display unit
                // and "s". Example: 1250 us gives 0.0008, which corresponds to 800 Hz. An empty
                // result shows asterisks.
                string standardValue = InstrumentCovert.MeasDataToG4StandardUnit(1 / deltaX, cursorHDisplayUnit, "s");
                if (standardValue != "")
                {
                    // The standard-unit string is parsed back to a double and formatted again with
                    // a "Hz" unit.
                    Mult_AX_BX_Label.Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(standardValue), "Hz");
                }
                else
                {
                    Mult_AX_BX_Label.Text = "*****";
                }
            }

            //垂直挡位，根据光标源通道选择
            int chanIndex = 0;
            // The channel is picked from the cursor source text, case-insensitively. Text with
            // neither "CH1" nor "CH2" uses channel index 0.
            if (CursorSourceComboBox.Text.ToUpper().Contains("CH1"))
                chanIndex = 0;
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH2"))
                chanIndex = 1;

            // An empty scale returns early, leaving the Y labels unchanged while the X labels
            // above are already updated.
            string verScaleText = UI_verScaleComboBox[chanIndex].Text;
            if (verScaleText == "") return;

            // The vertical scale is split the same way as the time base, but keeps its decimal
            // point. For example, "2.5mV" gives "2.5" and "mV".
            string cursorVDisplayValue = System.Text.RegularExpressions.Regex.Replace(verScaleText, "[^0-9.]+", "");
            string cursorVDisplayUnit = verScaleText.Replace(cursorVDisplayValue, "");

            // Same centre-zero mapping as the X axis, using the vertical division count. Example:
            // MDisAY 0.6, DisLineNumY 8 and "2.5mV" give 0.1*8*2.5 = 2, shown as "2mV".
            AY_Label.Text = ((UI_DSCursor.MDisAY - 0.5) * DSPara.DisLineNumY * Convert.ToDouble(cursorVDisplayValue)).ToString("G4") + cursorVDisplayUnit;
            BY_Label.Text = ((UI_DSCursor.MDisBY - 0.5) * DSPara.DisLineNumY * Convert.ToDouble(cursorVDisplayValue)).ToString("G4") + cursorVDisplayUnit;
            // The Y difference is B minus A, so it is negative when cursor B is below cursor A.
            AY_BY_Label.Text = ((UI_DSCursor.MDisBY - UI_DSCursor.MDisAY) * DSPara.DisLineNumY * Convert.ToDouble(cursorVDisplayValue)).ToString("G4") + cursorVDisplayUnit;
        }
                
        /// <summary>
        /// 波形源选择处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CursorSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the combo index directly as the tab index, so the cursor source items must be
            // in the same order as the vertical channel tabs.
            Vertical_Channel_tabControl.SelectedIndex = CursorSourceComboBox.SelectedIndex;
        }

        /// <summary>
        /// 测量项目或者运算指标复选框处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void MeasCheckStateChange(object sender, EventArgs args)
        {
            // Uses the measurement index, which can reach 4, unlike the vertical index, so the
            // checkbox arrays must have an entry for each measurement tab.
            int chanIndex = getMeasControlChan(setMeasChan);

            // Every measurement branch has the same shape: the checkbox state is copied into its
            // CurrState* array and then written back to the control.
            if (sender == UI_freqCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_freqCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    // ClearAllMeasureShowResult reads these cached flags; an unchecked item has
                    // its result text box cleared on refresh.
                    CurrStatefreqCheckBox[chanIndex] = true;

                    // Assigns the value the checkbox already holds, so the control is left in the
                    // same state as the cached flag.
                    UI_freqCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatefreqCheckBox[chanIndex] = false;

                    UI_freqCheckBox[chanIndex].Checked = false;
                }
            }

            if (sender == UI_amplCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_amplCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStateamplCheckBox[chanIndex] = true;

                    UI_amplCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStateamplCheckBox[chanIndex] = false;

                    UI_amplCheckBox[chanIndex].Checked = false;
                }
            }

            if (sender == UI_dutyCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_dutyCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatedutyCheckBox[chanIndex] = true;

                    UI_dutyCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatedutyCheckBox[chanIndex] = false;

                    UI_dutyCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_pwidCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_pwidCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatepwidCheckBox[chanIndex] = true;

                    UI_pwidCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatepwidCheckBox[chanIndex] = false;

                    UI_pwidCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_nwidCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_nwidCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatenwidCheckBox[chanIndex] = true;

                    UI_nwidCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatenwidCheckBox[chanIndex] = false;

                    UI_nwidCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_riseCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_riseCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStateriseCheckBox[chanIndex] = true;

                    UI_riseCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStateriseCheckBox[chanIndex] = false;

                    UI_riseCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_fallCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_fallCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatefallCheckBox[chanIndex] = true;

                    UI_fallCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatefallCheckBox[chanIndex] = false;

                    UI_fallCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_vavgCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_vavgCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatevavgCheckBox[chanIndex] = true;

                    UI_vavgCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatevavgCheckBox[chanIndex] = false;

                    UI_vavgCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_maxCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_maxCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatemaxCheckBox[chanIndex] = true;

                    UI_maxCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatemaxCheckBox[chanIndex] = false;

                    UI_maxCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_minCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_minCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStateminCheckBox[chanIndex] = true;

                    UI_minCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStateminCheckBox[chanIndex] = false;

                    UI_minCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_rmsCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_rmsCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatermsCheckBox[chanIndex] = true;

                    UI_rmsCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatermsCheckBox[chanIndex] = false;

                    UI_rmsCheckBox[chanIndex].Checked = false;
                }

            }

            if (sender == UI_vppCheckBox[chanIndex] && EventStatusEnable == 1)
            {
                if (UI_vppCheckBox[chanIndex].CheckState == CheckState.Checked)
                {
                    CurrStatevppCheckBox[chanIndex] = true;

                    UI_vppCheckBox[chanIndex].Checked = true;
                }
                else
                {
                    CurrStatevppCheckBox[chanIndex] = false;

                    UI_vppCheckBox[chanIndex].Checked = false;
                }

            }

        }

        /// <summary>
        /// 参数平均值测量通道Tab选择处理,采用局部刷新方式，需先选择各个测量条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //idx为组件的内部索引，为组件的显示区域和属性区域通用，为通道的编号-1
            int currChanIndex = Measure_Channel_tabControl.SelectedIndex;

            // Tabs 0 to 3 use the refresh button and hide the FFT group. Tabs 4 and 5 disable the
            // button, show the FFT group and clear its two labels.
            switch (currChanIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    MeasRefreshButton.Enabled = true;
                    FFTGroupBox.Visible = false;
                    break;
                case 4:
                case 5:
                    MeasRefreshButton.Enabled = false;
                    FFTGroupBox.Visible = true;
                    FFT_MATH_Label.Text = "";
                    FFT_MATH_ParaLabel.Text = "";
                    break;
                default:
                    break;
            }

            // Tab 2 maps to "math", tab 3 to "ch1-ch2" and tab 4 to "fft", and tab 5 leaves
            // setMeasChan unchanged. After this, only tabs 0 and 1 start a measurement at once,
            // and only when that channel's switch is on.
            switch(currChanIndex)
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

            //切换到CH1或者CH2的时候检查是否可以立即刷新
            if (currChanIndex == 0 || currChanIndex == 1)
            {
                //如果开关状态为关闭，将不会触发测量。如果按钮开启，则发起测量
                if (UI_switchbutton[currChanIndex].Checked) RefreshMeasureResult(currChanIndex, setMeasChan);
            }
                
        }

        /// <summary>
        /// 改变消息栏信息
        /// </summary>
        /// <param name="doc"></param>
        private void RefreshStatusText(string doc)
        {
            // From a worker thread the label is set through Invoke, which waits for the UI thread
            // to run the update before returning.
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(()=> { toolStripStatusLabel1.Text = doc; }));
            }
            else
            {
                toolStripStatusLabel1.Text = doc;
            }
        }

        /// <summary>
        /// 改变消息栏信息,并且发布消息
        /// </summary>
        /// <param name="doc"></param>
        private void RefreshStatusTextAndPubMssage(string doc)
        {
            // On either thread path the message is published first and the label is set after it,
            // both on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => 
                {
                    DM.PubMessage(doc);
                    toolStripStatusLabel1.Text = doc; 
                
                }));
            }
            else
            {
                DM.PubMessage(doc);
                toolStripStatusLabel1.Text = doc;
            }
        }

        /// <summary>
        /// 根据字符串得到测量组件的控件索引，有别于通道和数学索引
        /// </summary>
        /// <param name="chanNum"></param>
        /// <returns></returns>
        private int getMeasControlChan(string chanNum)
        {
            // Maps measurement channel strings to control indexes: "1" gives 0, "2" gives 1,
            // "math" gives 2, "ch1-ch2" gives 3 and "fft" gives 4. Matching is case-sensitive, and
            // any other string gives 0.
            int  chanIndex = 0;
            switch (chanNum)
            {
                case "1":
                    // Only "1" reaches this parse, so the subtraction yields 0.
                    chanIndex = (int)(Convert.ToInt16(chanNum) - 1);
                    break;
                case "2":
                    chanIndex = (int)(Convert.ToInt16(chanNum) - 1);
                    break;
                case "math":
                    chanIndex = 2;
                    break;
                case "ch1-ch2":
                    chanIndex = 3;
                    break;
                case "fft":
                    chanIndex = 4;
                    break;
                default:
                    break;

            }

            // An unmatched string still returns 0, so the CH1 controls are used without any error.
            return chanIndex;
        }

        /// <summary>
        /// 根据字符串得到垂直组件的控件索引，有别于通道和数学索引
        /// </summary>
        /// <param name="chanNum"></param>
        /// <returns></returns>
        private int getVerControlChan(string chanNum)
        {
            // Same mapping as getMeasControlChan but limited to "1" and "2"; any other string,
            // including "math", gives 0.
            int chanIndex = 0;
            switch (chanNum)
            {
                case "1":
                    chanIndex = (int)(Convert.ToInt16(chanNum) - 1);
                    break;
                case "2":
                    chanIndex = (int)(Convert.ToInt16(chanNum) - 1);
                    break;
                default:
                    break;

            }

            // A valid index into the two-entry vertical control arrays is always returned.
            return chanIndex;
        }

       
        /// <summary>
        /// 测量值刷新按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            // Clears old results first, then starts a new measurement for the same index and
            // channel string.
            int chanIndex = getMeasControlChan(setMeasChan);

            // Clearing before the new measurement means a failed measurement leaves empty boxes,
            // not stale values.
            ClearAllMeasureShowResult(chanIndex);

            RefreshMeasureResult(chanIndex, setMeasChan);

            
        }

        /// <summary>
        /// 清除通道测量结果显示，支持类型前置扩展，将类型和数学运算测量类型的清除分开
        /// </summary>
        /// <param name="chxIndex"></param>
        private void ClearAllMeasureShowResult(int chxIndex)
        {
            // Indexes 0 to 2 clear the result text box of each unchecked item. Index 3 clears
            // nothing per channel, and index 4 falls to default.
            switch (chxIndex)
            {
                case 0:
                case 1:
                case 2:
                    
                    // Uses the cached flag set by MeasCheckStateChange, not the live checkbox.
                    if(!CurrStatefreqCheckBox[chxIndex])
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

                    if(!CurrStatenwidCheckBox[chxIndex])
                    {
                        UI_nwidTextBox[chxIndex].Clear();
                    }
                          
                    if(!CurrStateriseCheckBox[chxIndex])
                    {
                        UI_riseTextBox[chxIndex].Clear();
                    }

                    if(!CurrStatefallCheckBox[chxIndex])
                    {
                        UI_fallTextBox[chxIndex].Clear();
                    }

                    if(!CurrStatevavgCheckBox[chxIndex])
                    {
                        UI_vavgTextBox[chxIndex].Clear();
                    }

                    if(!CurrStatemaxCheckBox[chxIndex])
                    {
                        UI_maxTextBox[chxIndex].Clear();
                    }

                    if (!CurrStateminCheckBox[chxIndex])
                    {
                        UI_minTextBox[chxIndex].Clear();
                    }
                                                 
                    if(!CurrStatermsCheckBox[chxIndex])
                    {
                        UI_rmsTextBox[chxIndex].Clear();
                    }
                    if (!CurrStatevppCheckBox[chxIndex])
                    {
                        UI_vppTextBox[chxIndex].Clear();
                    }

                    break;
                case 3:
                    
                    break;
                default:
                    break;
            }

            // The delay and phase boxes are cleared for every index, and here the live Checked
            // property is read instead of a cached flag.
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
        /// 获取通道测量结果的相应索引，支持类型的扩展，返回到测量组件索引，独立于显示方式
        /// </summary>
        /// <param name="chan"></param>
        /// <returns></returns>
        private int GetMeasResultIndex(string chan)
        {
            // Maps a channel name to a result index, ignoring case. CH1 forms are tested first,
            // then CH2, then MATH. Examples: "chan2" gives 1, "MATH" gives 2, and any unmatched
            // name gives 0.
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

            // Text matching both a CH1 form and "MATH" returns 0, because the CH1 test comes
            // first.
            return index;
        }


        #endregion
    }
}

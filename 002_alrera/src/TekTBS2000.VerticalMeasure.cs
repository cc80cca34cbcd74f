/*
 * Event handlers for a two-channel oscilloscope control form: vertical settings, cursors and
 * measurement panels. Each vertical handler checks that the sender belongs to the channel chosen
 * by setVerChan, sends the new value with SetDSProperty, and writes a status line. Changes to
 * scale, offset, probe ratio and impedance then refresh the dependent scale lists, offset text and
 * trigger displays. The shared timestamp fields VerParaTimeStamp, ChxRefreshtimestamp and
 * ManualOperateTimeStamp throttle repeated events. The CurrState* flags set by the measurement
 * checkboxes decide which result boxes survive a refresh. The vertical and measurement tab
 * controls keep each other's channel selection in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eboxcore.util;
using LBSoft.IndustrialCtrls.Knobs;
using eboxsocket;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using eboxcore.model;
using System.Drawing.Drawing2D;


namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        /// <summary>
        /// Handles a selection change in any vertical combo box of the current channel. A change is
        /// acted on only when at least 1000 ms have passed since the last accepted one. The very
        /// first event only sets VerParaTimeStamp from 0 to 1 and applies nothing.
        /// </summary>
        private void VerChanCheckboxChange(object sender, System.EventArgs args)
        {
            if (VerParaTimeStamp == 0)
            {
                VerParaTimeStamp = 1;
            }
            else
            {
                if ((InstrumentCovert.GetTimestamp() - VerParaTimeStamp) < 1000) return;//判断时间戳防minitimer在一个周期发送约4次消息
                VerParaTimeStamp = InstrumentCovert.GetTimestamp();//设置为调用方法的时间戳数

                // The control index comes from setVerChan, not from the sender. Events from the
                // other channel's combo boxes match none of the branches below and are ignored.
                int indexChan = getVerControlChan(setVerChan);

                if (sender == UI_couplingComboBox[indexChan] && EventStatusEnable == 1)
                {
                    // Relies on the coupling combo items being in DC, AC, GND order. SelectedIndex
                    // picks the instrument word by position.
                    string[] Coupling = { "DC", "AC", "GND" };
                    int Index = UI_couplingComboBox[indexChan].SelectedIndex;
                    CurrCouplingComboBox[indexChan] = (string)UI_couplingComboBox[indexChan].SelectedItem;
                    SetDSProperty("DS_VER_COUP", "CH" + setVerChan, Coupling[Index]);
                    RefreshStatusText("设置【耦合】为" + UI_couplingComboBox[indexChan].Items[Index].ToString());
                }
                if (sender == UI_bwLimitComboBox[indexChan] && EventStatusEnable == 1)
                {
                    string[] BwLimit = { "满带宽", "20M" };
                    // The value sent is the bandwidth in Hz, indexed in parallel with the combo
                    // items: index 0 sends "100000000" (full bandwidth) and index 1 sends
                    // "20000000".
                    string[] BwLimitValue = { "100000000", "20000000" };
                    int Index = UI_bwLimitComboBox[indexChan].SelectedIndex;
                    CurrBWLimitComboBox[indexChan] = (string)UI_bwLimitComboBox[indexChan].SelectedItem;
                    SetDSProperty("DS_VER_BW", "CH" + setVerChan, BwLimitValue[Index]);
                    RefreshStatusText("设置【带宽限制】为" + UI_bwLimitComboBox[indexChan].Items[Index].ToString());
                }

                if (sender == UI_ratioComboBox[indexChan] && EventStatusEnable == 1)
                {
                    string Ratio = "";
                    int Index = UI_ratioComboBox[indexChan].SelectedIndex;
                    // Converts the selected probe-ratio index into the string sent to the
                    // instrument. The empty second argument and the 0 flag select the
                    // index-to-value direction used here.
                    GetRatioForControlOrUI(Index, "", out Ratio, 0);
                    CurrRatioComboBox[indexChan] = (string)UI_ratioComboBox[indexChan].SelectedItem;
                    SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, Ratio);
                    RefreshStatusText("设置【探头比】为" + UI_ratioComboBox[indexChan].Items[Index].ToString());

                    //再探头比被修改后，由后端UI改变探头比，不停刷新垂直档位
                    string[] VercalVolLEVELS;
                    string[] TempUIVolsForNumber;

                    // Rebuilds the list of scale entries for the new probe ratio, assuming 1M
                    // input impedance. Only the display list (TempUIVolsForNumber) is used, to
                    // refill the scale combo.
                    ImpChangeRefreshScale("1M", CurrRatioComboBox[indexChan], out VercalVolLEVELS, out TempUIVolsForNumber);
                    UI_verScaleComboBox[indexChan].Items.Clear();
                    UI_verScaleComboBox[indexChan].Items.AddRange(TempUIVolsForNumber);

                    // Run after the scale items have been replaced, so the refresh sees the new
                    // list for this ratio.
                    RatioChangeRefreshScaleUIControls(indexChan);
                }
                if (sender == UI_impInputComboBox[indexChan] && EventStatusEnable == 1)
                {
                    string ImpInput = "";
                    int Index = UI_impInputComboBox[indexChan].SelectedIndex;
                    GetImpInputForControlOrUI(Index, "", out ImpInput, 0);
                    CurrImpInputComboBox[indexChan] = (string)UI_impInputComboBox[indexChan].SelectedItem;
                    SetDSProperty("DS_VER_IMP", "CH" + setVerChan, ImpInput);
                    RefreshStatusText("设置【阻抗】为" + UI_impInputComboBox[indexChan].Items[Index].ToString());
                    // Lets the scale list and related controls follow the new impedance, as the
                    // ratio branch does for the probe ratio.
                    ImpChangeRefreshScaleUIControls(indexChan);
                }
                if (sender == UI_verInvertComboBox[indexChan] && EventStatusEnable == 1)
                {
                    string[] Invert = { "OFF", "ON" };
                    int Index = UI_verInvertComboBox[indexChan].SelectedIndex;
                    CurrImpInputComboBox[indexChan] = (string)UI_verInvertComboBox[indexChan].SelectedItem;
                    SetDSProperty("DS_VER_INVert", "CH" + setVerChan, Invert[Index]);
                    RefreshStatusText("设置【反相】为" + UI_verInvertComboBox[indexChan].Items[Index].ToString());
                }

                // The scale index is reused in three places: the instrument value list, the combo
                // items, and the refresh calls. All three must stay parallel for the value sent to
                // match the text shown.
                if (sender == UI_verScaleComboBox[indexChan] && EventStatusEnable == 1)
                {
                    //对于阻抗和探头比的改变必须，先刷新档位显示
                    string[] VercalVolLEVELS;
                    // Reads the current impedance and ratio from the combo text before the level
                    // table is built. This keeps VercalVolLEVELS in the same order as the scale
                    // items now shown.
                    CurrImpInputComboBox[indexChan] = UI_impInputComboBox[indexChan].Text;
                    CurrRatioComboBox[indexChan] = UI_ratioComboBox[indexChan].Text;
                    ImpChangeRefreshScale(out VercalVolLEVELS, CurrImpInputComboBox[indexChan], CurrRatioComboBox[indexChan], 0);
                    int Index = UI_verScaleComboBox[indexChan].SelectedIndex;
                    CurrverScaleComboBox[indexChan] = (string)UI_verScaleComboBox[indexChan].SelectedItem;
                    // Sends the instrument-side level at the same position as the chosen display
                    // item, not the display text itself.
                    SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, VercalVolLEVELS[Index]);
                    RefreshStatusText("设置【垂直挡位】为" + UI_verScaleComboBox[indexChan].Items[Index].ToString());

                    // Passes the displayed scale text, with its unit, on to VerScaleChanged.
                    VerScaleChanged(UI_verScaleComboBox[indexChan].Items[Index].ToString());

                    VerScaleChangeRefreshUIControls(indexChan, Index);
                    VerScaleChangeRefreshUIOffset(indexChan, Index); //改变垂直档位同时也改变垂直偏移值显示，同时给触发耦合值
                    // Runs after the offset refresh, so the trigger controls are recomputed with
                    // both the new scale and the updated offset.
                    VerScaleAndOffsetChangeRefreshTrigUIControls(indexChan, 0);//垂直档位改变触发档位也需要刷新
                }
            }
        }

        /// <summary>
        /// Moves the selected channel's vertical offset by one knob step per wheel event. Events
        /// are accepted at most once every 250 ms, and the first event only arms
        /// ChxRefreshtimestamp.
        /// </summary>
        private void VerChanbKnobMouseWheelChange(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            int indexChan = getVerControlChan(setVerChan);
            if (sender == UI_ChanVerlbKnob[indexChan] && EventStatusEnable == 1)
            {
                if (ChxRefreshtimestamp == 0)
                {
                    ChxRefreshtimestamp = 1;
                }
                else
                {
                    if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250) return;
                    ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_ChanVerlbKnob[indexChan].Tag = 1;//判断是否自动触发

                    // A positive wheel delta (wheel away from the user) lowers the offset by
                    // StepValue. A negative delta raises it.
                    if (args.Delta > 0)
                    {
                        CurrVerRollValue[indexChan] -= (float)UI_ChanVerlbKnob[indexChan].StepValue;
                    }
                    else
                    {
                        CurrVerRollValue[indexChan] += (float)UI_ChanVerlbKnob[indexChan].StepValue;
                    }
                    // Clamps to the knob's range. For example, if MaxValue is 5 and the offset is
                    // 4.9 with a step of 0.2, 5.1 is cut back to 5.
                    if (CurrVerRollValue[indexChan] >= UI_ChanVerlbKnob[indexChan].MaxValue)
                    {
                        CurrVerRollValue[indexChan] = UI_ChanVerlbKnob[indexChan].MaxValue;
                    }
                    if (CurrVerRollValue[indexChan] <= UI_ChanVerlbKnob[indexChan].MinValue)
                    {
                        CurrVerRollValue[indexChan] = UI_ChanVerlbKnob[indexChan].MinValue;
                    }
                    // Two formats of the same value: a unit-formatted string for the text box and
                    // status line, and a plain "G4" number for the instrument. With "G4", 0.123456
                    // is sent as "0.1235".
                    string offsetStr = InstrumentCovert.MeasDataToG3Unit(CurrVerRollValue[indexChan], "V");
                    string offsetstrTosend = CurrVerRollValue[indexChan].ToString("G4");
                    UI_verOffsetTextBox[indexChan].Text = offsetStr;

                    // Keeps the numeric offset next to the formatted text so the box carries both
                    // forms.
                    UI_verOffsetTextBox[indexChan].Tag = Convert.ToDouble(CurrVerRollValue[indexChan]);

                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, offsetstrTosend);
                    RefreshStatusText("设置【通道偏移】为" + offsetStr);

                    // Trigger controls depend on offset and scale, so they are refreshed after
                    // every accepted offset change.
                    VerScaleAndOffsetChangeRefreshTrigUIControls(indexChan, 0);

                    // Only trigger source combo 0 is checked. The trigger zero level is recomputed
                    // only when its text names the edited channel, and the limits always come from
                    // trigger knob 0.
                    if (UI_trigSourceComboBox[0].Text.Contains("CH1") && indexChan == 0)
                    {
                        CaleTrigZeroLevel(0, CurrVerRollValue[indexChan]);
                        // The trigger level display is refreshed with the value just sent, parsed
                        // back from its G4 string.
                        RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(offsetstrTosend), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                    else if (UI_trigSourceComboBox[0].Text.Contains("CH2") && indexChan == 1)
                    {
                        CaleTrigZeroLevel(1, CurrVerRollValue[indexChan]);
                        RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(offsetstrTosend), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the knob resets the selected channel's offset to zero. It uses the same 250 ms
        /// throttle and shares ChxRefreshtimestamp with the wheel handler.
        /// </summary>
        private void VerChanbKnobClickEvent(object sender, System.EventArgs args)
        {
            int indexChan = getVerControlChan(setVerChan);
            if (sender == UI_ChanVerlbKnob[indexChan] && EventStatusEnable == 1)
            {
                if (ChxRefreshtimestamp == 0)
                {
                    ChxRefreshtimestamp = 1;
                }
                else
                {
                    if ((InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp) < 250) return;
                    ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_ChanVerlbKnob[indexChan].Tag = 1;//判断是否自动触发
                    CurrVerRollValue[indexChan] = 0;
                    string offsetStr = InstrumentCovert.MeasDataToG3Unit(0, "V");
                    UI_verOffsetTextBox[indexChan].Text = offsetStr;

                    UI_verOffsetTextBox[indexChan].Tag = Convert.ToDouble(CurrVerRollValue[indexChan]);
                    // Sends the literal "0" rather than a formatted number, matching the offset
                    // already stored as 0.
                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");

                    VerScaleAndOffsetChangeRefreshTrigUIControls(indexChan, 0);

                    // Unlike the wheel handler, this does not check which channel was edited. The
                    // zero level is recomputed for whichever channel trigger source 0 names, using
                    // that channel's stored offset.
                    if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                    {
                        CaleTrigZeroLevel(0, CurrVerRollValue[0]);
                        RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(0), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                    else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                    {
                        CaleTrigZeroLevel(1, CurrVerRollValue[1]);
                        RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(0), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                    // The status line is written after the trigger refresh, unlike the wheel
                    // handler, which writes it before.
                    RefreshStatusText("设置【通道偏移】为" + offsetStr);
                }

            }

        }

        private void CH1VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }

        private void CH2VerlbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }


        /// <summary>
        /// Keeps the measurement tab on the same index as the vertical tab, then maps the tab index
        /// to setVerChan. Any index other than 0 or 1 leaves setVerChan unchanged.
        /// </summary>
        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indexChan = Vertical_Channel_tabControl.SelectedIndex;
            // Setting SelectedIndex can raise Measure_Channel_tabControl_SelectedIndexChanged,
            // which sets this tab's index back to the same value.
            Measure_Channel_tabControl.SelectedIndex = indexChan;
            switch (indexChan)
            {
                case 0:
                    setVerChan = "1";
                    break;
                case 1:
                    setVerChan = "2";
                    break;
            }

            // The channel state query runs on a worker thread so the form stays responsive. Any UI
            // updates it makes must be marshalled, as RefreshStatusText does.
            Task.Factory.StartNew(() =>
            {
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);
            });
        }


        /// <summary>
        /// Stores the Name of the radio button that raised the event. CursorMouseWheelChange
        /// switches on these exact names, so renaming a cursor radio button breaks the match.
        /// </summary>
        private void CursorCheckStateChange(object sender, System.EventArgs args)
        {
            string CursorSelectItem = ((RadioButton)sender).Name;
            UI_DSCursor.MCursorSelectItem = CursorSelectItem;
        }

        /// <summary>
        /// Moves the selected cursor, or both cursors of a pair, by the wheel delta. Nothing moves
        /// while events are disabled or before any cursor has been selected.
        /// </summary>
        private void CursorMouseWheelChange(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            if (EventStatusEnable == 1 && UI_DSCursor.MCursorSelectItem != "")
            {
                switch (UI_DSCursor.MCursorSelectItem)
                {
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
                }
                //刷新显示光标测量结果
                UpdateCursorMeasValue();
            }
        }

        /// <summary>
        /// Converts cursor positions into time and voltage readings. A position is taken as a 0..1
        /// fraction of the screen; 0.5 is the centre. The reading is (fraction - 0.5) * divisions *
        /// per-division value.
        /// </summary>
        private void UpdateCursorMeasValue()
        {
            string strHorTimeBaseComboBox = UI_horTimeBaseComboBox[0].Text;
            if (strHorTimeBaseComboBox == "") return;
            // Splits the timebase text into number and unit. For "500us", subs is "500" and unit
            // is "us".
            string subs = Regex.Replace(strHorTimeBaseComboBox, "[^0-9.]+", "");
            string unit = strHorTimeBaseComboBox.Replace(subs, "");
            // Example: with DisLineNumX of 10, MDisAX of 0.75 and a "500us" timebase, the reading
            // is (0.75 - 0.5) * 10 * 500 = 1250, shown as "1250us".
            AX_Label.Text = ((UI_DSCursor.MDisAX - 0.5) * TekTBS2Para.DisLineNumX * Convert.ToDouble(subs)).ToString("G4") + unit;
            BX_Label.Text = ((UI_DSCursor.MDisBX - 0.5) * TekTBS2Para.DisLineNumX * Convert.ToDouble(subs)).ToString("G4") + unit;
            // The A-B distance has a sign; it is negative when cursor B lies left of cursor A.
            double wd = (UI_DSCursor.MDisBX - UI_DSCursor.MDisAX) * TekTBS2Para.DisLineNumX * Convert.ToDouble(subs);
            AX_BX_Label.Text = wd.ToString("G4") + unit;
            // When the two cursors coincide, there is no frequency to compute and the label keeps
            // its old text.
            if (wd != 0)
            {
                // The reciprocal is expressed in the timebase unit and passed with that unit for
                // conversion against seconds. An empty result means the conversion failed and is
                // shown as asterisks.
                string t1 = InstrumentCovert.MeasDataToG4StandardUnit(1.0 / wd, unit, "s");
                if (t1 != "")
                {
                    Mult_AX_BX_Label.Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(t1), "Hz");
                }
                else
                {
                    Mult_AX_BX_Label.Text = "*****";
                }
            }
            // The voltage reading uses the scale of the cursor source channel. Any other source
            // text falls back to CH1.
            int indexChan = 0;
            if (CursorSourceComboBox.Text.ToUpper().Contains("CH1")) indexChan = 0;
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH2")) indexChan = 1;
            string verUnitResult = UI_verScaleComboBox[indexChan].Text;
            // The time labels above are already updated when this return is taken. Only the
            // voltage labels are skipped if the scale text is empty.
            if (verUnitResult == "") return;
            string subsVer = Regex.Replace(verUnitResult, "[^0-9.]+", "");
            string unitVer = verUnitResult.Replace(subsVer, "");
            // Same formula as the time cursors, using the vertical division count and the
            // volts-per-division value. With DisLineNumY of 8, MDisAY of 0.25 and "2V", this gives
            // (0.25 - 0.5) * 8 * 2 = -4, shown as "-4V".
            AY_Label.Text = ((UI_DSCursor.MDisAY - 0.5) * TekTBS2Para.DisLineNumY * Convert.ToDouble(subsVer)).ToString("G4") + unitVer;
            BY_Label.Text = ((UI_DSCursor.MDisBY - 0.5) * TekTBS2Para.DisLineNumY * Convert.ToDouble(subsVer)).ToString("G4") + unitVer;
            AY_BY_Label.Text = ((UI_DSCursor.MDisBY - UI_DSCursor.MDisAY) * TekTBS2Para.DisLineNumY * Convert.ToDouble(subsVer)).ToString("G4") + unitVer;
        }


        private void CursorSourceComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //和垂直通道选择tag控件同时更新
            Vertical_Channel_tabControl.SelectedIndex = CursorSourceComboBox.SelectedIndex;
        }

        /// <summary>
        /// Records whether each measurement checkbox of the selected measurement channel is ticked.
        /// ClearAllMeasureShowResult reads these CurrState* flags to decide which result boxes to
        /// keep.
        /// </summary>
        private void MeasCheckStateChange(object sender, System.EventArgs args)
        {
            // The index comes from setMeasChan. For "ch1-ch2" it is 3, so the per-channel checkbox
            // arrays must have an entry at that index for this handler to run.
            int indexChan = getMeasControlChan(setMeasChan);
            if (sender == UI_freqCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_freqCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatefreqCheckBox[indexChan] = true;
                    UI_freqCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatefreqCheckBox[indexChan] = false;
                    UI_freqCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_amplCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_amplCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStateamplCheckBox[indexChan] = true;
                    UI_amplCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStateamplCheckBox[indexChan] = false;
                    UI_amplCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_dutyCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_dutyCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatedutyCheckBox[indexChan] = true;
                    UI_dutyCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatedutyCheckBox[indexChan] = false;
                    UI_dutyCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_pwidCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_pwidCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatepwidCheckBox[indexChan] = true;
                    UI_pwidCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatepwidCheckBox[indexChan] = false;
                    UI_pwidCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_nwidCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_nwidCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatenwidCheckBox[indexChan] = true;
                    UI_nwidCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatenwidCheckBox[indexChan] = false;
                    UI_nwidCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_riseCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_riseCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStateriseCheckBox[indexChan] = true;
                    UI_riseCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStateriseCheckBox[indexChan] = false;
                    UI_riseCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_fallCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_fallCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatefallCheckBox[indexChan] = true;
                    UI_fallCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatefallCheckBox[indexChan] = false;
                    UI_fallCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_vavgCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_vavgCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatevavgCheckBox[indexChan] = true;
                    UI_vavgCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatevavgCheckBox[indexChan] = false;
                    UI_vavgCheckBox[indexChan].Checked = false;
                }
            }

            if (sender == UI_maxCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_maxCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatemaxCheckBox[indexChan] = true;
                    UI_maxCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatemaxCheckBox[indexChan] = false;
                    UI_maxCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_minCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_minCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStateminCheckBox[indexChan] = true;
                    UI_minCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStateminCheckBox[indexChan] = false;
                    UI_minCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_rmsCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_rmsCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatermsCheckBox[indexChan] = true;
                    UI_rmsCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatermsCheckBox[indexChan] = false;
                    UI_rmsCheckBox[indexChan].Checked = false;
                }
            }
            if (sender == UI_vppCheckBox[indexChan] && EventStatusEnable == 1)
            {
                if (UI_vppCheckBox[indexChan].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    CurrStatevppCheckBox[indexChan] = true;
                    UI_vppCheckBox[indexChan].Checked = true;
                }
                else
                {
                    CurrStatevppCheckBox[indexChan] = false;
                    UI_vppCheckBox[indexChan].Checked = false;
                }
            }
        }


        /// <summary>
        /// Maps the measurement tab to setMeasChan. Tabs 0 and 1 also move the vertical tab and
        /// enable the refresh button; tab 2 selects the channel-to-channel view.
        /// </summary>
        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indexChan = Measure_Channel_tabControl.SelectedIndex;
            if (indexChan == 0 || indexChan == 1)
            {
                // Moving the vertical tab starts its handler, which queries the channel state in
                // the background.
                Vertical_Channel_tabControl.SelectedIndex = indexChan;
                MeasRefreshButton.Enabled = true;

            }
            switch (indexChan)
            {
                case 0:
                    setMeasChan = "1";
                    break;
                case 1:
                    setMeasChan = "2";
                    break;
                case 2:
                    setMeasChan = "ch1-ch2";
                    break;
            }

            if (indexChan == 0 || indexChan == 1)
            {
                // Results are re-read right away only if that channel's switch button is on.
                if (UI_switchbutton[indexChan].Checked) RefreshMeasureResult(indexChan, setMeasChan);
            }
        }
        //用户界面显示文字
        private void RefreshStatusText(String doc)
        {
            // Status text can be set from worker threads, such as the channel-state task, so the
            // update is marshalled to the UI thread when needed.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate ()
                {
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                toolStripStatusLabel1.Text = doc;
            }
        }

        //在界面显示留下信息
        private void RefreshStatusTextAndPubMssage(String doc)
        {
            // Like RefreshStatusText, but also passes the text to DM.PubMessage with SUCCESS
            // state. Both calls run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate ()
                {
                    DM.PubMessage(doc, MessageState.SUCCESS);
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                DM.PubMessage(doc, MessageState.SUCCESS);
                toolStripStatusLabel1.Text = doc;
            }
        }
        //for新需求
        private int getMeasControlChan(string chanNum)
        {
            // Maps a measurement channel name to a control index: "1"→0, "2"→1, "math"→2,
            // "ch1-ch2"→3, "fft"→4. Any other string falls back to 0, so an unknown value acts on
            // CH1.
            int indexControl = 0;
            switch (chanNum)
            {

                case "1":
                    indexControl = (Convert.ToInt16(chanNum) - 1);
                    break;
                case "2":
                    indexControl = (Convert.ToInt16(chanNum) - 1);
                    break;
                case "math":
                    indexControl = 2;
                    break;
                case "ch1-ch2":
                    indexControl = 3;
                    break;
                case "fft":
                    indexControl = 4;
                    break;
            }

            return indexControl;
        }

        private int getVerControlChan(string chanNum)
        {
            // Only "1" and "2" are recognised, giving 0 and 1. Any other value gives 0.
            int indexControl = 0;
            switch (chanNum)
            {

                case "1":
                    indexControl = (Convert.ToInt16(chanNum) - 1);
                    break;
                case "2":
                    indexControl = (Convert.ToInt16(chanNum) - 1);
                    break;
            }

            return indexControl;
        }

        /// <summary>
        /// Clears the unticked result boxes and re-reads measurements for the current measurement
        /// channel. Clicks are accepted at most once a second, and the first click only arms
        /// ManualOperateTimeStamp.
        /// </summary>
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            if (ManualOperateTimeStamp == 0)
            {
                ManualOperateTimeStamp = 1;
            }
            else
            {
                //每隔1000ms才响应
                if (InstrumentCovert.GetTimestamp() - ManualOperateTimeStamp < 1000) return;
                ManualOperateTimeStamp = InstrumentCovert.GetTimestamp();
                int indexChan = getMeasControlChan(setMeasChan);

                // Clearing runs first, so boxes for measurements that are no longer ticked end up
                // empty while ticked ones are refilled.
                ClearAllMeasureShowResult(indexChan);
                RefreshMeasureResult(indexChan, setMeasChan);
            }
        }

        /// <summary>
        /// 清除所有测量结果
        /// </summary>
        /// <param name="chxIndex">指定清除的通道0:CH1 1:CH2</param>
        private void ClearAllMeasureShowResult(int chxIndex)
        {
            // Per-channel boxes are cleared only for indices 0 to 2. With index 3 ("ch1-ch2") only
            // the delay and phase boxes below are affected.
            if (chxIndex == 0 || chxIndex == 1 || chxIndex == 2)
            {
                if (!CurrStatefreqCheckBox[chxIndex]) { UI_freqTextBox[chxIndex].Clear(); }
                if (!CurrStateamplCheckBox[chxIndex]) { UI_amplTextBox[chxIndex].Clear(); }
                if (!CurrStatedutyCheckBox[chxIndex]) { UI_dutyTextBox[chxIndex].Clear(); }
                if (!CurrStatepwidCheckBox[chxIndex]) { UI_pwidTextBox[chxIndex].Clear(); }
                if (!CurrStatenwidCheckBox[chxIndex]) { UI_nwidTextBox[chxIndex].Clear(); }
                if (!CurrStateriseCheckBox[chxIndex]) { UI_riseTextBox[chxIndex].Clear(); }
                if (!CurrStatefallCheckBox[chxIndex]) { UI_fallTextBox[chxIndex].Clear(); }
                if (!CurrStatevavgCheckBox[chxIndex]) { UI_vavgTextBox[chxIndex].Clear(); }
                if (!CurrStatemaxCheckBox[chxIndex]) { UI_maxTextBox[chxIndex].Clear(); }
                if (!CurrStateminCheckBox[chxIndex]) { UI_minTextBox[chxIndex].Clear(); }
                if (!CurrStatermsCheckBox[chxIndex]) { UI_rmsTextBox[chxIndex].Clear(); }
                if (!CurrStatevppCheckBox[chxIndex]) { UI_vppTextBox[chxIndex].Clear(); }
            }
            // Delay and phase boxes are cleared on every call, whatever the index. They are
            // checked against the live checkbox state, not a stored flag.
            if (!UUDelayCheckBox.Checked) { UUDelayTextBox.Clear(); }
            if (!DDDelayCheckBox.Checked) { DDDelayTextBox.Clear(); }
            if (!UDDelayCheckBox.Checked) { UDDelayTextBox.Clear(); }
            if (!DUDelayCheckBox.Checked) { DUDelayTextBox.Clear(); }
            if (!UUPhaseCheckBox.Checked) { UUPhaseTextBox.Clear(); }
            if (!DDPhaseCheckBox.Checked) { DDPhaseTextBox.Clear(); }
            if (!UDPhaseCheckBox.Checked) { UDPhaseTextBox.Clear(); }
            if (!DUPhaseCheckBox.Checked) { DUPhaseTextBox.Clear(); }
        }

        //获取指定通道的序号
        private int GetMeasResultIndex(string chan)
        {
            int index = 0; //默认通道1
            // The match ignores case and checks the CH1 forms before CH2. A string holding both,
            // such as "CH1-CH2", gives 0. A string with none of the names also gives 0.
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

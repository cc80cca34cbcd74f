/*
 * Handles the oscilloscope form's vertical-channel, cursor and measurement-panel events, and maps
 * panel choices to instrument settings. Vertical handlers act only when EventStatusEnable is 1 and
 * only for the control belonging to the channel in setVerChan; getVerControlChan turns that
 * channel into an array index. They convert the chosen item into a value string, send it with
 * SetDSProperty under "CH" plus the channel number, mirror it into the per-channel Curr arrays and
 * show a status line. Offset-knob events share Chxrefreshtimestamp as a throttle. Cursor and
 * measurement handlers turn normalized cursor positions and checkbox states into labels and
 * cleared text boxes.
 */
using eboxcore.model;
using eboxcore.util;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {

        /// <summary>
        /// 刷新触发标签的位置显示
        /// </summary>
        /// <param name="trig_y"></param>
        private void RefreshHorTrigLevelDisplay(float trig_y)
        {
            // Widened to double only for the sign test below; the position arithmetic still uses
            // the float argument.
            double trigy = Convert.ToDouble(trig_y);

            // A zero HorTrigRefScale would make the divisor below zero, so in that case nothing is
            // computed or redrawn and the label keeps its last position.
            if (HorTrigRefScale != 0)
            {
                // Both branches measure from the display centre: a positive level moves the
                // position toward 0 and a negative one toward DisDataLen. For example, with
                // DisDataLen 600, HorTrigRefScale 1 and trig_y 3, the position is 300 - 3*600/12 =
                // 150; with trig_y -3 it is 450.
                if (trigy >= 0)
                {
                    HorTrigRefPosion = RigolDS1ZPara.DisDataLen / 2 - (float)((Math.Abs(trig_y) * RigolDS1ZPara.DisDataLen) / Math.Abs(HorTrigRefScale * 12));
                }
                else
                {
                    HorTrigRefPosion = RigolDS1ZPara.DisDataLen / 2 + (float)((Math.Abs(trig_y) * RigolDS1ZPara.DisDataLen) / Math.Abs(HorTrigRefScale * 12));
                }

                // The label position is shared with DSTouchScreen and changed through Invoke,
                // which runs the block synchronously on the form's UI thread even when the caller
                // is on a worker thread.
                this.Invoke(new Action(() =>
                {
                    // Converts the position into a fraction of the display length, e.g. 150 / 600
                    // = 0.25. The next two lines clamp it to the range 0..1, so a level beyond the
                    // screen pins the label to an edge.
                    float per = (float)(HorTrigRefPosion * 1.0) / RigolDS1ZPara.DisDataLen;
                    if (per <= 0) per = 0;
                    if (per >= 1.0f) per = 1.0f;
                    DSTouchScreen.m_SySHorTrigLablePosition = per;
                    // The new fraction is stored first, so f_Top_Refresh redraws with it.
                    DSTouchScreen.f_Top_Refresh();
                }));
            }
        }
        /// <summary>
        /// 垂直控件中通道状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanStatueChange(object sender, EventArgs args)
        {
            // "1".."4" give indexes 0..3; any other value of setVerChan falls back to index 0.
            int currindex = getVerControlChan(setVerChan);
            // One handler serves the switch buttons of all channels; a click on a button that
            // belongs to a channel other than the selected one is ignored.
            if (sender == UI_Switchbutton[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    bool contr_Press = UI_Switchbutton[currindex].Checked;
                    // The mirror array keeps the switch state so other code can read it without
                    // touching the control.
                    CurrSwitchButtonStatue[currindex] = UI_Switchbutton[currindex].Checked;
                    if (contr_Press)
                    {
                        // The instrument receives "1" to turn the channel on and "0" to turn it
                        // off.
                        SetDSProperty("DS_CHAN", "CH" + setVerChan, "1");
                    }
                    else
                    {
                        SetDSProperty("DS_CHAN", "CH" + setVerChan, "0");
                    }
                    RefreshStatusText("设置【通道状态】为" + UI_Switchbutton[currindex].Checked.ToString());
                    // The UI controls are refreshed first; the wave display parameters are set
                    // after them.
                    VerChangeToRefreshUIcontrol(currindex);
                    SetBeginDSWaveDisplayPara();//刷新仪器控件后设置波形显示参数
                }
            }
        }

        /// <summary>
        /// 垂直控件中的耦合方式，带宽，反向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanCheckboxChange(object sender, EventArgs args)
        {
            // Each block below checks the sender against one control type for the selected channel
            // only, so at most one setting is sent per event.
            int currindex = getVerControlChan(setVerChan);
            if (sender == UI_couplingComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    // The array order must match the combo item order, because the selected index
                    // picks the string that is sent; index 1, for example, sends "AC".
                    // SelectedIndex must be 0..2 here.
                    string[] cpList = { "DC", "AC", "GND" };
                    int currSelIndex = UI_couplingComboBox[currindex].SelectedIndex;
                    CurrCouplingComboBox[currindex] = (String)UI_couplingComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_COUP", "CH" + setVerChan, cpList[currSelIndex]);
                    RefreshStatusText("设置【耦合】为" + UI_couplingComboBox[currindex].Items[currSelIndex].ToString());
                }
            }
            if (sender == UI_bwLimitComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    // Same index-to-string scheme as coupling: index 2 sends "100M".
                    string[] bwList = { "OFF", "20M", "100M" };
                    int currSelIndex = UI_bwLimitComboBox[currindex].SelectedIndex;
                    CurrBWLimitComboBox[currindex] = (String)UI_bwLimitComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_BW", "CH" + setVerChan, bwList[currSelIndex]);
                    RefreshStatusText("设置【带宽限制】为" + UI_bwLimitComboBox[currindex].Items[currSelIndex].ToString());
                }
            }
            if (sender == UI_ratioComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    string ratio_curr = "";
                    int currSelIndex = UI_ratioComboBox[currindex].SelectedIndex;
                    // The value sent is the out string from GetRatioForControlOrUI for the
                    // selected index, not the item text shown in the combo.
                    GetRatioForControlOrUI(currSelIndex, "", out ratio_curr, 0);
                    CurrRatioComboBox[currindex] = (String)UI_ratioComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, ratio_curr);
                    RefreshStatusText("设置【探头比】为" + UI_ratioComboBox[currindex].Items[currSelIndex].ToString());
                    // Called after the ratio is sent and mirrored, so the scale controls are
                    // refreshed with the new ratio already stored.
                    RatioChangeRefreshScaleUIControls(currindex);
                }
            }
            if (sender == UI_impInputComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    string impinput_curr = "";
                    int currSelIndex = UI_impInputComboBox[currindex].SelectedIndex;
                    // As with the ratio, the sent impedance value is the out string
                    // GetImpInputForControlOrUI derives from the index.
                    GetImpInputForControlOrUI(currSelIndex, "", out impinput_curr, 0);
                    CurrImpInputComboBox[currindex] = (String)UI_impInputComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_IMP", "CH" + setVerChan, impinput_curr);
                    RefreshStatusText("设置【阻抗】为" + UI_impInputComboBox[currindex].Items[currSelIndex].ToString());
                }
            }
            if (sender == UI_verInvertComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    // Index 0 sends "OFF" and index 1 sends "ON".
                    string[] yesOrNo = { "OFF", "ON" };
                    int currSelIndex = UI_verInvertComboBox[currindex].SelectedIndex;
                    CurrImpInputComboBox[currindex] = (String)UI_verInvertComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_INVert", "CH" + setVerChan, yesOrNo[currSelIndex]);
                    RefreshStatusText("设置【反相】为" + UI_verInvertComboBox[currindex].Items[currSelIndex].ToString());
                }
            }
            if (sender == UI_verScaleComboBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    string[] verScaleTempList;

                    // The current impedance and ratio texts are copied into the mirror arrays so
                    // ImpChangeRefreshScale builds the scale list for exactly these settings.
                    CurrImpInputComboBox[currindex] = UI_impInputComboBox[currindex].Text;
                    CurrRatioComboBox[currindex] = UI_ratioComboBox[currindex].Text;
                    // verScaleTempList holds the instrument-side scale strings; it is indexed with
                    // the combo's SelectedIndex, so it must list the same scales in the same order
                    // as UI_verScaleComboBox.
                    ImpChangeRefreshScale(out verScaleTempList, CurrImpInputComboBox[currindex], CurrRatioComboBox[currindex], 0);
                    int currSelIndex = UI_verScaleComboBox[currindex].SelectedIndex;
                    CurrverScaleComboBox[currindex] = (String)UI_verScaleComboBox[currindex].SelectedItem;
                    SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, verScaleTempList[currSelIndex]);
                    RefreshStatusText("设置【垂直挡位】为" + UI_verScaleComboBox[currindex].Items[currSelIndex].ToString());
                    // VerScaleChanged gets the display text of the new scale, while the instrument
                    // got the matching entry from verScaleTempList.
                    VerScaleChanged(UI_verScaleComboBox[currindex].Items[currSelIndex].ToString());
                    // After the scale is sent, the scale controls, the offset controls and the
                    // trigger controls are refreshed in that order.
                    VerScaleChangeRefreshUIControls(currindex, currSelIndex);
                    VerScaleChangeRefreshUIOffset(currindex, currSelIndex);
                    VerScaleAndOffsetChangeRefreshTrigUIControls(currindex, 0);
                }
            }
        }
        /// <summary>
        /// 垂直控件中的偏移量的波轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Wheel events adjust the vertical offset of the selected channel only.
            int currindex = getVerControlChan(setVerChan);
            if (sender == UI_ChanVerlbKnob[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    // Zero means no event has been handled yet: the first event only sets the
                    // stamp to 1 and changes nothing, so the first wheel notch is absorbed.
                    if (Chxrefreshtimestamp == 0)
                    {
                        Chxrefreshtimestamp = 1;
                    }
                    else
                    {
                        // Any event less than 100 timestamp units after the last accepted one is
                        // dropped. The stamp is shared with the click handler, so wheel and click
                        // events also throttle each other.
                        if (InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp < 100)
                        {
                            return;
                        }
                        else
                        {
                            Chxrefreshtimestamp = InstrumentCovert.GetTimestamp();
                        }
                        // Marks the knob through its Tag before the value changes.
                        UI_ChanVerlbKnob[currindex].Tag = 1;


                        // Wheel up (positive Delta) lowers the offset by one step and wheel down
                        // raises it. For example, a step of 0.1 from 0.05 gives 0.15 on a downward
                        // notch.
                        if (args.Delta > 0)
                        {
                            CurrVerRollValue[currindex] -= UI_ChanVerlbKnob[currindex].StepValue;
                        }
                        else
                        {
                            CurrVerRollValue[currindex] += UI_ChanVerlbKnob[currindex].StepValue;
                        }

                        // Clamps the value to the knob's range, so further notches at a limit
                        // leave it unchanged.
                        if (CurrVerRollValue[currindex] >= UI_ChanVerlbKnob[currindex].MaxValue)
                        {
                            CurrVerRollValue[currindex] = UI_ChanVerlbKnob[currindex].MaxValue;
                        }
                        if (CurrVerRollValue[currindex] <= UI_ChanVerlbKnob[currindex].MinValue)
                        {
                            CurrVerRollValue[currindex] = UI_ChanVerlbKnob[currindex].MinValue;
                        }

                        // The text box gets the value with a unit suffix, while the instrument
                        // gets a plain number with four significant digits, e.g. 0.123456 is sent
                        // as "0.1235".
                        string offset_curr = InstrumentCovert.MeasDataToG3Unit(CurrVerRollValue[currindex], "V");
                        string getoffset = CurrVerRollValue[currindex].ToString("G4");
                        UI_verOffsetTextBox[currindex].Text = offset_curr;
                        SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, getoffset);
                        RefreshStatusText("设置【通道偏移】为" + offset_curr);
                        // The trigger controls depend on the offset, so they are refreshed first;
                        // then CaleTrigZeroLevel gets the new offset, and the trigger level label
                        // is redrawn from trigger knob 0's value and limits.
                        VerScaleAndOffsetChangeRefreshTrigUIControls(currindex, 0);
                        CaleTrigZeroLevel(CurrVerRollValue[currindex]);
                        RefreshTrigLevelDisplay(CurrTrigRollValue[0], UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                }
            }

        }
        /// <summary>
        /// 垂直控件中的偏移量的点击归零事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void VerChanbKnobClickEvent(object sender, EventArgs args)
        {
            // A click on the offset knob resets the selected channel's offset to 0. It uses the
            // same throttle and the same first-event absorption as the wheel handler.
            int currindex = getVerControlChan(setVerChan);
            if (sender == UI_ChanVerlbKnob[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (Chxrefreshtimestamp == 0)
                    {
                        Chxrefreshtimestamp = 1;
                    }
                    else
                    {
                        if (InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp < 100)
                        {
                            return;
                        }
                        else
                        {
                            Chxrefreshtimestamp = InstrumentCovert.GetTimestamp();
                        }
                        UI_ChanVerlbKnob[currindex].Tag = 1;

                        // The displayed text is formatted from 0 with the unit, and the instrument
                        // gets the literal "0".
                        string offset_curr = InstrumentCovert.MeasDataToG3Unit(0, "V");
                        UI_verOffsetTextBox[currindex].Text = offset_curr;
                        // The stored roll value is reset as well, so the next wheel notch steps
                        // from zero.
                        CurrVerRollValue[currindex] = 0;
                        SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");
                        RefreshStatusText("设置【通道偏移】为" + offset_curr);
                        VerScaleAndOffsetChangeRefreshTrigUIControls(currindex, 0);
                    }
                }
            }
        }
        /// <summary>
        /// 垂直通道切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 0..3 map to channels "1".."4"; any other index leaves setVerChan unchanged.
            switch (Vertical_Channel_tabControl.SelectedIndex)
            {
                case 0: setVerChan = "1"; break;
                case 1: setVerChan = "2"; break;
                case 2: setVerChan = "3"; break;
                case 3: setVerChan = "4"; break;
            }
            // The channel state is queried on a thread-pool task rather than the UI thread. The
            // lambda reads the setVerChan field when the task runs, not when it is queued.
            Task.Factory.StartNew(() =>
            {
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);
            });
        }
        /// <summary>
        /// 光标源状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CursorCheckStateChange(object sender, EventArgs args)
        {
            // The radio button's control Name becomes the cursor selection; CursorMouseWheelChange
            // switches on these same names.
            string name = ((RadioButton)sender).Name;
            UI_DSCursor.MCursorSelectItem = name;
        }

        /// <summary>
        /// 拖动光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CursorMouseWheelChange(object sender, MouseEventArgs args)
        {

            // With no cursor selected the wheel does nothing and the labels are not updated.
            if (EventStatusEnable == 1
                && UI_DSCursor.MCursorSelectItem != "")
            {
                // A selected name that matches no case moves no cursor, but the labels are still
                // recomputed.
                switch (UI_DSCursor.MCursorSelectItem)
                {
                    case "AXRadioButton": UI_DSCursor.MoveAX(args.Delta); break;
                    case "BXRadioButton": UI_DSCursor.MoveBX(args.Delta); break;
                    // The paired cases move both cursors by the same Delta, so the distance
                    // between them stays the same.
                    case "ABXRadioButton":
                        UI_DSCursor.MoveAX(args.Delta);
                        UI_DSCursor.MoveBX(args.Delta);
                        break;
                    case "AYRadioButton": UI_DSCursor.MoveAY(args.Delta); break;
                    case "BYRadioButton": UI_DSCursor.MoveBY(args.Delta); break;
                    case "ABYRadioButton":
                        UI_DSCursor.MoveAY(args.Delta);
                        UI_DSCursor.MoveBY(args.Delta);
                        break;
                }
                UpdateCursorMeasValue();
            }
        }
        /// <summary>
        /// 光标测量值更新
        /// </summary>
        private void UpdateCursorMeasValue()
        {
            // The time labels come from the first timebase combo's text; an empty text leaves
            // every cursor label unchanged.
            string timebase = UI_horTimeBaseComboBox[0].Text;
            if (timebase == "") return;
            // Splits the text into its digits and the rest, e.g. "500us" gives "500" and "us". The
            // pattern keeps only digits, unlike the vertical one below, which keeps '.' too.
            string strnum = Regex.Replace(timebase, @"[^0-9]+", "");
            string strch = timebase.Replace(strnum, "");

            // Cursor positions are fractions of the screen; subtracting 0.5 puts zero at the
            // centre. For example, if DisLineNumX were 12, MDisAX 0.75 with "500us" gives
            // 0.25*12*500 = "1500us".
            AX_Label.Text = ((UI_DSCursor.MDisAX - 0.5) * RigolDS1ZPara.DisLineNumX * Convert.ToDouble(strnum)).ToString("G4") + strch;
            BX_Label.Text = ((UI_DSCursor.MDisBX - 0.5) * RigolDS1ZPara.DisLineNumX * Convert.ToDouble(strnum)).ToString("G4") + strch;
            // Signed distance from A to B in timebase units; it is negative when B is left of A.
            double mutil = (UI_DSCursor.MDisBX - UI_DSCursor.MDisAX) * RigolDS1ZPara.DisLineNumX * Convert.ToDouble(strnum);
            AX_BX_Label.Text = mutil.ToString("G4") + strch;
            // When both cursors coincide the frequency label is not touched and keeps its previous
            // text.
            if (mutil != 0)
            {
                // The reciprocal of the A–B time is converted with the timebase unit and "s"
                // before it is shown in Hz. An empty result from the conversion shows "*****"
                // instead.
                string hz = InstrumentCovert.MeasDataToG4StandardUnit((1 / mutil), strch, "s");
                if (hz != "")
                {
                    Mult_AX_BX_Label.Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(hz), "Hz");
                }
                else
                {
                    Mult_AX_BX_Label.Text = "*****";
                }
            }

            // The source combo text selects whose vertical scale is used; text naming no channel
            // falls back to channel 1 (index 0), and the checks run from CH1 to CH4, so the first
            // match wins.
            int specifychx = 0;
            if (CursorSourceComboBox.Text.ToUpper().Contains("CH1")) { specifychx = 0; }
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH2")) { specifychx = 1; }
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH3")) { specifychx = 2; }
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH4")) { specifychx = 3; }

            string verscale = UI_verScaleComboBox[specifychx].Text;
            if (verscale == "") return;
            // Keeps digits and '.', so "0.5V" splits into "0.5" and "V".
            string strvernum = Regex.Replace(verscale, @"[^0-9.]+", "");
            string strverch = verscale.Replace(strvernum, "");

            // Same centring as the X cursors, scaled by DisLineNumY and the vertical scale of the
            // source channel.
            AY_Label.Text = ((UI_DSCursor.MDisAY - 0.5) * RigolDS1ZPara.DisLineNumY * Convert.ToDouble(strvernum)).ToString("G4") + strverch;
            BY_Label.Text = ((UI_DSCursor.MDisBY - 0.5) * RigolDS1ZPara.DisLineNumY * Convert.ToDouble(strvernum)).ToString("G4") + strverch;
            AY_BY_Label.Text = ((UI_DSCursor.MDisBY - UI_DSCursor.MDisAY) * RigolDS1ZPara.DisLineNumY * Convert.ToDouble(strvernum)).ToString("G4") + strverch;
        }
        /// <summary>
        /// 光标源切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CursorSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cursor source list and the vertical tabs must share their order: source index n
            // selects tab n, and assigning the index can raise the tab control's
            // SelectedIndexChanged.
            Vertical_Channel_tabControl.SelectedIndex = CursorSourceComboBox.SelectedIndex;
        }
        /// <summary>
        /// 波形测量控件中的通道状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void MeasCheckStateChange(object sender, EventArgs args)
        {
            // "math" maps to index 4, so every measurement control array must hold at least five
            // entries.
            int currindex = getMeasControlChan(setMeasChan);
            // Each block below copies one checkbox's CheckState into its CurrState array. Any
            // state other than Checked, including Indeterminate, counts as false; Checked is then
            // set to the same value, so only the check mark is written back.
            if (sender == UI_freqCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_freqCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatefreqCheckBox[currindex] = true;
                        UI_freqCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatefreqCheckBox[currindex] = false;
                        UI_freqCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_amplCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_amplCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStateamplCheckBox[currindex] = true;
                        UI_amplCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStateamplCheckBox[currindex] = false;
                        UI_amplCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_dutyCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_dutyCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatedutyCheckBox[currindex] = true;
                        UI_dutyCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatedutyCheckBox[currindex] = false;
                        UI_dutyCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_pwidCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_pwidCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatepwidCheckBox[currindex] = true;
                        UI_pwidCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatepwidCheckBox[currindex] = false;
                        UI_pwidCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_nwidCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_nwidCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatenwidCheckBox[currindex] = true;
                        UI_nwidCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatenwidCheckBox[currindex] = false;
                        UI_nwidCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_riseCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_riseCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStateriseCheckBox[currindex] = true;
                        UI_riseCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStateriseCheckBox[currindex] = false;
                        UI_riseCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_fallCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_fallCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatefallCheckBox[currindex] = true;
                        UI_fallCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatefallCheckBox[currindex] = false;
                        UI_fallCheckBox[currindex].Checked = false;
                    }
                }
            }

            if (sender == UI_vavgCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {

                    if (UI_vavgCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatevavgCheckBox[currindex] = true;
                        UI_vavgCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatevavgCheckBox[currindex] = false;
                        UI_vavgCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_maxCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_maxCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatemaxCheckBox[currindex] = true;
                        UI_maxCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatemaxCheckBox[currindex] = false;
                        UI_maxCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_minCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_minCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStateminCheckBox[currindex] = true;
                        UI_minCheckBox[currindex].Checked = true;

                    }
                    else
                    {
                        CurrStateminCheckBox[currindex] = false;
                        UI_minCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_rmsCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_rmsCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatermsCheckBox[currindex] = true;
                        UI_rmsCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatermsCheckBox[currindex] = false;
                        UI_rmsCheckBox[currindex].Checked = false;
                    }
                }
            }
            if (sender == UI_vppCheckBox[currindex])
            {
                if (EventStatusEnable == 1)
                {
                    if (UI_vppCheckBox[currindex].CheckState == CheckState.Checked)
                    {
                        CurrStatevppCheckBox[currindex] = true;
                        UI_vppCheckBox[currindex].Checked = true;
                    }
                    else
                    {
                        CurrStatevppCheckBox[currindex] = false;
                        UI_vppCheckBox[currindex].Checked = false;
                    }
                }
            }

        }
        /// <summary>
        /// 波形测量控件中的通道切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 0..4 map to "1".."4" and "math"; any other index leaves setMeasChan unchanged.
            int selIndex = Measure_Channel_tabControl.SelectedIndex;

            switch (selIndex)
            {
                case 0: setMeasChan = "1"; break;
                case 1: setMeasChan = "2"; break;
                case 2: setMeasChan = "3"; break;
                case 3: setMeasChan = "4"; break;
                case 4: setMeasChan = "math"; break;
            }
            //Send and Resive Measure Para
            switch (selIndex)
            {
                // Only channel tabs 0..3 fetch results, and only when that channel's switch button
                // is on; the math tab never fetches here.
                case 0:
                case 1:
                case 2:
                case 3:
                    if (UI_Switchbutton[selIndex].Checked)
                        RefreshMeasureResult(selIndex, setMeasChan); break;
            }
        }
        /// <summary>
        /// 状态栏显示文本
        /// </summary>
        /// <param name="doc"></param>
        private void RefreshStatusText(String doc)
        {
            // The label may be set from worker threads, so the update is marshalled to the UI
            // thread when needed.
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
        /// Does the same as RefreshStatusText and also publishes the text as an INFO message
        /// through DM; both happen together on the UI thread.
        /// </summary>
        private void RefreshStatusTextAndPubMssage(String doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    eboxcore.model.DM.PubMessage(doc, MessageState.INFO);
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                eboxcore.model.DM.PubMessage(doc, MessageState.INFO);
                toolStripStatusLabel1.Text = doc;
            }
        }
        /// <summary>
        /// 获取当前测量通道数的索引
        /// </summary>
        /// <param name="chanNum"></param>
        /// <returns></returns>
        private int getMeasControlChan(string chanNum)
        {
            // Maps "1".."4" to 0..3 and "math" to 4; any other string gives 0, the same as channel
            // 1.
            int chnum = 0;
            switch (chanNum)
            {
                case "1": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "2": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "3": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "4": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "math": chnum = 4; break;
            }
            return chnum;
        }
        /// <summary>
        /// Like getMeasControlChan but without "math", so the result always lies in 0..3.
        /// </summary>
        private int getVerControlChan(string chanNum)
        {
            int chnum = 0;
            switch (chanNum)
            {
                case "1": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "2": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "3": chnum = Convert.ToInt16(chanNum) - 1; break;
                case "4": chnum = Convert.ToInt16(chanNum) - 1; break;
            }
            return chnum;
        }
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            // Text boxes of unchecked items are cleared first; then RefreshMeasureResult runs for
            // the selected measurement channel.
            int chnum = getMeasControlChan(setMeasChan);
            ClearAllMeasureShowResult(chnum);
            RefreshMeasureResult(chnum, setMeasChan);

        }
        /// <summary>
        /// Only the text boxes whose CurrState flag is false are cleared, so the checked items keep
        /// their last values until new results overwrite them. chxIndex must be a valid index for
        /// all these arrays.
        /// </summary>
        private void ClearAllMeasureShowResult(int chxIndex)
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
        /// <summary>
        /// Matches the channel name case-insensitively by substring, e.g. "chan3" becomes "CHAN3"
        /// and gives 2. Channels are checked from 1 to 4 and then MATH, so the first match wins; a
        /// name that matches nothing gives 0, the same as channel 1.
        /// </summary>
        private int GetMeasResultIndex(String chan)
        {
            int index = 0;
            if (chan.ToUpper().Contains("CHANNEL1") || chan.ToUpper().Contains("CHAN1")
                || chan.ToUpper().Contains("CH1"))
            {
                index = 0;
            }
            else if (chan.ToUpper().Contains("CHANNEL2") || chan.ToUpper().Contains("CHAN2")
                || chan.ToUpper().Contains("CH2"))
            {
                index = 1;
            }
            else if (chan.ToUpper().Contains("CHANNEL3") || chan.ToUpper().Contains("CHAN3")
                || chan.ToUpper().Contains("CH3"))
            {
                index = 2;
            }
            else if (chan.ToUpper().Contains("CHANNEL4") || chan.ToUpper().Contains("CHAN4")
                || chan.ToUpper().Contains("CH4"))
            {
                index = 3;
            }
            else if (chan.ToUpper().Contains("MATH"))
            {
                index = 4;
            }
            return index;
        }
    }
}

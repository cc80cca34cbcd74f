/*
 * Handles the vertical-channel, cursor and measurement panels of the scope form. Most handlers
 * turn the selected channel string (setVerChan or setMeasChan) into an array index, check that the
 * sender is that channel's control and that EventStatusEnable is 1, and store the new choice in
 * the matching Curr* state array. Vertical handlers then send a property to the instrument through
 * SetDSProperty, update the status bar and refresh the dependent scale, offset and trigger
 * controls. Three timestamp fields throttle device commands, and the vertical and measurement tab
 * controls keep each other on the same channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;

using eboxinstrument;
using eboxcore.util;
using eboxcore.model;
using eboxdraw;
using eboxusb;
using eboxsocket;
using LBSoft.IndustrialCtrls.Knobs;
using capturecard;

namespace alrera
{
public partial class TekMSO2000 : Form
	{
        // 通道垂直控制
        private void VerChanCheckboxChange(object sender, EventArgs args)
        {
            // 控制命令间隔时间
            if (VerParaTimeStamp == 0) VerParaTimeStamp = 1;
            else
            {
                // Only events at least 1000 ms after the last accepted one get through; the stamp
                // moves only when an event passes, so a fast stream of changes is sampled about
                // once a second. The very first call only sets the stamp to 1 and returns, and
                // because 1 is far in the past the next call passes.
                if (InstrumentCovert.GetTimestamp() - VerParaTimeStamp < 1000) return;
                VerParaTimeStamp = InstrumentCovert.GetTimestamp();

                // "1" gives 0 and "2" gives 1, and any other value falls back to 0. All combo
                // boxes of a channel share this handler, and the sender checks below pick the
                // branch.
                int chaninx = getVerControlChan(setVerChan);

               // Only the controls of the selected channel are matched, so an event from another
               // channel's control does nothing here.
               if (sender == UI_couplingComboBox[chaninx] && EventStatusEnable == 1)
                {
                    // The command array is indexed by SelectedIndex, so its order must match the
                    // combo box items; with no selection the index is -1 and the lookup throws.
                    string[] CmdPara = new string[] {"DC","AC","GND"};
                    int SelectInex = UI_couplingComboBox[chaninx].SelectedIndex;
                    // 更新当前设备各通道耦合控制状态
                    CurrCouplingComboBox[chaninx] = (string)UI_couplingComboBox[chaninx].SelectedItem;
                    // The value goes to the device as property DS_VER_COUP for target "CH1" or
                    // "CH2"; for example, index 1 sends "AC" to "CH1".
                    SetDSProperty("DS_VER_COUP", "CH" + setVerChan, CmdPara[SelectInex]);
                    // 更新状态栏
                    RefreshStatusText("设置【耦合】为" + UI_couplingComboBox[chaninx].Items[SelectInex].ToString());
                }

               if (sender == UI_bwLimitComboBox[chaninx] && EventStatusEnable == 1)
                {
                    string[] StrPara = new string[] { "满带宽", "20M" };
                    // Parallel to the item order: index 0 sends "100000000" and index 1 sends
                    // "20000000", matching the "20M" label at the same position.
                    string[] CmdPara = new string[] { "100000000", "20000000" };
                    int SelectInex = UI_bwLimitComboBox[chaninx].SelectedIndex;
                    // 更新当前设备各通道控制状态
                    CurrBWLimitComboBox[chaninx] = (string)UI_bwLimitComboBox[chaninx].SelectedItem;
                    SetDSProperty("DS_VER_BW", "CH" + setVerChan, CmdPara[SelectInex]);
                    // 更新状态栏
                    RefreshStatusText("设置【带宽限制】为" + UI_bwLimitComboBox[chaninx].Items[SelectInex].ToString());
                }

               if (sender == UI_ratioComboBox[chaninx] && EventStatusEnable == 1)
               {
                   string TstrNum="";
                   int SelectInex = UI_ratioComboBox[chaninx].SelectedIndex;
                   // The selected probe ratio index is turned into the command value returned in
                   // TstrNum, and that value is then sent as DS_VER_PROBe.
                   GetRatioForControlOrUI(SelectInex,"", out TstrNum, 0);
                    // 更新当前设备各通道控制状态
                    CurrRatioComboBox[chaninx] = (string)UI_ratioComboBox[chaninx].SelectedItem;
                    SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, TstrNum);
                    // 更新状态栏
                    RefreshStatusText("设置【探头比】为" + UI_ratioComboBox[chaninx].Items[SelectInex].ToString());

                    // 修改阻抗影响刻度标尺
                    string[] Pooltemp = new string[] {};
                    string[] TstrTemp = new string[] { };
                    // The scale list is rebuilt for the new ratio using a fixed "1M" impedance,
                    // and only the display labels in TstrTemp are used here.
                    ImpChangeRefreshScale("1M", CurrRatioComboBox[chaninx], out Pooltemp, out TstrTemp);
                    // 重新给垂直刻度空间赋值
                    UI_verScaleComboBox[chaninx].Items.Clear();
                    // Clearing Items also drops the current selection, so the scale combo has no
                    // selected item until RatioChangeRefreshScaleUIControls runs on the new list.
                    UI_verScaleComboBox[chaninx].Items.AddRange(TstrTemp);

                    // 更新垂直控制单元
                    RatioChangeRefreshScaleUIControls(chaninx);
               }

               if (sender == UI_impInputComboBox[chaninx] && EventStatusEnable == 1)
               {
                   string TstrNum = "";
                   int SelectInex = UI_impInputComboBox[chaninx].SelectedIndex;
                   // Same pattern as the ratio branch: the index is turned into a command value in
                   // TstrNum, then sent as DS_VER_IMP, and the scale controls are refreshed for
                   // the new impedance.
                   GetImpInputForControlOrUI(SelectInex, "", out TstrNum, 0);
                   // 更新当前设备各通道控制状态
                   CurrImpInputComboBox[chaninx] = (string)UI_impInputComboBox[chaninx].SelectedItem;
                   SetDSProperty("DS_VER_IMP", "CH" + setVerChan, TstrNum);
                   // 更新状态栏
                   RefreshStatusText("设置【阻抗】为" + UI_impInputComboBox[chaninx].Items[SelectInex].ToString());

                   // 更新垂直控制单元;
                   ImpChangeRefreshScaleUIControls(chaninx);
               }

               if (sender == UI_verInvertComboBox[chaninx] && EventStatusEnable == 1)
               {
                   // Index 0 sends "OFF" and index 1 sends "ON", so the combo items must be in
                   // that order.
                   string[] CmdPara = new string[] { "OFF","ON" };
                   int SelectInex = UI_verInvertComboBox[chaninx].SelectedIndex;
                   // 更新当前设备各通道控制状态
                   CurrImpInputComboBox[chaninx] = (string)UI_verInvertComboBox[chaninx].SelectedItem;
                   SetDSProperty("DS_VER_INVert", "CH" + setVerChan, CmdPara[SelectInex]);
                   // 更新状态栏
                   RefreshStatusText("设置【反相】为" + UI_verInvertComboBox[chaninx].Items[SelectInex].ToString());
               }

               if (sender == UI_verScaleComboBox[chaninx] && EventStatusEnable==1)
               {
                   string[] TstrTemp = new string[] { };
                   // Impedance and ratio are read again from the combo texts so that the scale
                   // value list below matches the current probe settings.
                   CurrImpInputComboBox[chaninx] = UI_impInputComboBox[chaninx].Text;
                   CurrRatioComboBox[chaninx] = UI_ratioComboBox[chaninx].Text;
                   // 修改阻抗、探头比影响刻度值
                   ImpChangeRefreshScale(out TstrTemp, CurrImpInputComboBox[chaninx], CurrRatioComboBox[chaninx], 0);

                   int SelectInex = UI_verScaleComboBox[chaninx].SelectedIndex;
                   // 更新当前设备各通道控制状态
                   CurrverScaleComboBox[chaninx] = (string)UI_verScaleComboBox[chaninx].SelectedItem;
                   // The device is told first, and then the grid, the vertical controls, the
                   // offset and finally the trigger unit are refreshed; the trigger refresh comes
                   // last because it depends on the new scale and offset.
                   SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, TstrTemp[SelectInex]);
                   // 更新状态栏
                   RefreshStatusText("设置【垂直挡位】为" + UI_verScaleComboBox[chaninx].Items[SelectInex].ToString());

                   // 垂直挡位改变刷新垂直刻度界面
                   VerScaleChanged(UI_verScaleComboBox[chaninx].Items[SelectInex].ToString());
                   // 更新垂直控制单元
                   VerScaleChangeRefreshUIControls(chaninx, SelectInex);

                   // 垂直刻度改变修改通道偏移控件
                   VerScaleChangeRefreshUIOffset(chaninx, SelectInex);

                   // 通道偏移改变垂直刷新触发单元
                   VerScaleAndOffsetChangeRefreshTrigUIControls(chaninx, 0);
               }
            }
        }
        // 垂直轴的偏移调整
        private void VerChanbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // The channel is resolved before the sender check, so a wheel over the other channel's
            // knob is ignored.
            int chaninx = getVerControlChan(setVerChan);
           if (sender == UI_ChanVerlbKnob[chaninx] && EventStatusEnable == 1)
            {
                // 控制命令间隔时间
                if (ChxRefreshtimestamp == 0) ChxRefreshtimestamp = 1;
                else
                {
                    // Uses a 250 ms window on ChxRefreshtimestamp, a stamp shared with the knob
                    // click handler, so wheel steps and zero resets are throttled together.
                    if (InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp < 250) return;
                    ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();

                    // 修改偏移按下标志
                    UI_ChanVerlbKnob[chaninx].Tag = 1;
                    // 控制模拟值变动，根据值除以the minvalue得到步进值。。根据鼠标滚动方向增减模拟值
                    if(args.Delta > 0)
                    {
                        // Wheel up (positive Delta) lowers the offset and wheel down raises it, by
                        // one StepValue per accepted event whatever the size of Delta; for
                        // example, with StepValue 0.01 a value of 0.05 becomes 0.04.
                        CurrVerRollValue[chaninx] -= UI_ChanVerlbKnob[chaninx].StepValue;
                    }
                    else CurrVerRollValue[chaninx] += UI_ChanVerlbKnob[chaninx].StepValue;

                    // The value is clamped into the knob's [MinValue, MaxValue] range; for
                    // example, with MaxValue 5 a value of 5.01 is set back to 5.
                    if (CurrVerRollValue[chaninx] >= UI_ChanVerlbKnob[chaninx].MaxValue) CurrVerRollValue[chaninx] = UI_ChanVerlbKnob[chaninx].MaxValue;
                    if (CurrVerRollValue[chaninx] <= UI_ChanVerlbKnob[chaninx].MinValue) CurrVerRollValue[chaninx] = UI_ChanVerlbKnob[chaninx].MinValue;

                    // 此处根据不同的通道连接MSO探头状态。产生的计量单位是没有区分的。协议中需要明确产生的计量单位。根据模拟量判断发送匹配单位数值。
                    string tempxx = InstrumentCovert.MeasDataToG3Unit(CurrVerRollValue[chaninx], "V");
                    // The device receives a plain G4 number (0.123456 becomes "0.1235"), while
                    // tempxx is the unit-formatted text used for display.
                    string tempx = CurrVerRollValue[chaninx].ToString("G4");

                    // 同时改变对应的偏移文本框
                    UI_verOffsetTextBox[chaninx].Text = tempxx;
                    // The Tag keeps the unrounded offset as a double so other code can read it
                    // without parsing the text box.
                    UI_verOffsetTextBox[chaninx].Tag = Convert.ToDouble(CurrVerRollValue[chaninx]);
                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, tempx);
                    // 更新状态栏内容
                    RefreshStatusText("设置【通道偏移】为"+ tempxx);

                    // 通道偏移改变垂直刷新触发单元
                    VerScaleAndOffsetChangeRefreshTrigUIControls(chaninx, 0);
                    // 重新计算设置
                    if (UI_trigSourceComboBox[0].Text.Contains("CH1") && chaninx == 0)
                    {
                        // The trigger zero level is only recalculated when the edited channel is
                        // the trigger source; any other source leaves the trigger display untouched.
                        CaleTrigZeroLevel(0, CurrVerRollValue[chaninx]);
                        // The level display gets the offset parsed back from the G4 string, so it
                        // shows the rounded value that was sent, together with the first trigger
                        // knob's limits.
                        RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(tempx), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                    else if (UI_trigSourceComboBox[0].Text.Contains("CH2") && chaninx == 1)
                    {
                        CaleTrigZeroLevel(1, CurrVerRollValue[chaninx]);
                        RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(tempx), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                    }
                }
            }
        }
        // 垂直轴的偏移调整
        private void VerChanbKnobClickEvent(object sender, EventArgs args)
        {
            // A knob click resets the selected channel's offset to zero, with the same sender
            // check and 250 ms throttle as the wheel handler.
            int chaninx = getVerControlChan(setVerChan);
            if (sender == UI_ChanVerlbKnob[chaninx] && EventStatusEnable == 1)
            {
                // 控制命令间隔时间
                if (ChxRefreshtimestamp == 0) ChxRefreshtimestamp = 1;
                else
                {
                    if (InstrumentCovert.GetTimestamp() - ChxRefreshtimestamp < 250) return;
                    ChxRefreshtimestamp = InstrumentCovert.GetTimestamp();

                    // 修改偏移按下标志
                    UI_ChanVerlbKnob[chaninx].Tag = 1;
                    // The stored offset is set to 0 first, so the Tag and the trigger
                    // recalculation below both see zero.
                    CurrVerRollValue[chaninx] = 0;
                    // 此处根据不同的通道连接MSO探头状态。产生的计量单位是没有区分的。协议中需要明确产生的计量单位。根据模拟量判断发送匹配单位数值。
                    string tempxx = InstrumentCovert.MeasDataToG3Unit(0, "V");
                    // 同时改变对应的偏移文本框
                    UI_verOffsetTextBox[chaninx].Text = tempxx;
                    UI_verOffsetTextBox[chaninx].Tag = Convert.ToDouble(CurrVerRollValue[chaninx]);
                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");
                    // 通道偏移改变垂直刷新触发单元
                    VerScaleAndOffsetChangeRefreshTrigUIControls(chaninx, 0);
                    // The trigger zero level is recalculated for whichever channel is the trigger
                    // source, using that channel's stored offset.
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

                    RefreshStatusText("设置【通道偏移】为" + tempxx);
                }
            }
        }

        private void CH1VerlbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {
        }

        private void CH2VerlbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {

        }

        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the measurement tab on the same channel as the vertical tab; setting its index
            // runs Measure_Channel_tabControl_SelectedIndexChanged, which sets setMeasChan.
            int tabindex = Vertical_Channel_tabControl.SelectedIndex;
            Measure_Channel_tabControl.SelectedIndex = tabindex;
            // Any tab index other than 0 or 1 leaves setVerChan unchanged.
            switch (tabindex)
            {
                case 0:
                    setVerChan = "1"; break;
                case 1:
                    setVerChan = "2"; break;
            }
            // The channel-state query runs on a thread-pool task so the UI thread is not blocked;
            // the lambda reads the setVerChan field when the task runs, not when it is started.
            Task.Factory.StartNew(() =>
            {
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);
            });
        }

        // 光标操控
        private void CursorCheckStateChange(object sender, EventArgs args)
        {
            // The radio button's Name is stored as the selected cursor item, and the wheel handler
            // switches on these exact names, so renaming a button stops its cursor from moving.
            string ss = ((RadioButton)sender).Name;
            UI_DSCursor.MCursorSelectItem = ss;
        }

        // 光标微调
        private void CursorMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Nothing happens when no cursor is selected; an unknown name moves nothing, but the
            // readouts are still recomputed.
            if (EventStatusEnable == 1 && UI_DSCursor.MCursorSelectItem != "") {
                switch (UI_DSCursor.MCursorSelectItem) {
                case "AXRadioButton":	UI_DSCursor.MoveAX(args.Delta);break;
                case "BXRadioButton":	UI_DSCursor.MoveBX(args.Delta);break;
                // The AB choices move both cursors by the same wheel delta.
                case "ABXRadioButton":  UI_DSCursor.MoveAX(args.Delta); UI_DSCursor.MoveBX(args.Delta); break;
                case "AYRadioButton":	UI_DSCursor.MoveAY(args.Delta);break;
                case "BYRadioButton":	UI_DSCursor.MoveBY(args.Delta);break;
                case "ABYRadioButton": UI_DSCursor.MoveAY(args.Delta); UI_DSCursor.MoveBY(args.Delta); break;
                }

                // 数值变化
                UpdateCursorMeasValue();
            }
        }

        private void UpdateCursorMeasValue()
        {
            // The X readouts use the text of the first horizontal timebase combo, and an empty
            // timebase leaves all cursor labels unchanged.
            string strTimeBase = UI_horTimeBaseComboBox[0].Text;
            if (strTimeBase == "") return;
            // The timebase text is split into digits and the leftover unit, e.g. "500us" gives 500
            // and "us". Decimal points are kept, so "2.5ms" becomes 2.5.
            string strTimeNum = Regex.Replace(strTimeBase, "[^0-9.]+", "");
            // Removing the numeric part leaves the unit; for example, "500us" gives "us".
            string strTimeUnit = strTimeBase.Replace(strTimeNum, "");
            // 光标显示
            AX_Label.Text = ((UI_DSCursor.MDisAX - 0.5) * TekMSO2Para.DisLineNumX * Convert.ToDouble(strTimeNum)).ToString("G4") + strTimeUnit;
            BX_Label.Text = ((UI_DSCursor.MDisBX - 0.5) * TekMSO2Para.DisLineNumX * Convert.ToDouble(strTimeNum)).ToString("G4") + strTimeUnit;

            // The cursor spacing in timebase units, and it is negative when B is left of A.
            double tempAX_BX = (UI_DSCursor.MDisBX - UI_DSCursor.MDisAX) * TekMSO2Para.DisLineNumX * Convert.ToDouble(strTimeNum);
            AX_BX_Label.Text = tempAX_BX.ToString("G4") + strTimeUnit;
            // A zero spacing is skipped to avoid dividing by zero, and the frequency label then
            // keeps its previous text.
            if (tempAX_BX != 0)
            {
                // The reciprocal is converted from the timebase unit toward seconds; an empty
                // result is shown as "*****" instead of a frequency.
                string SUM_PArA = InstrumentCovert.MeasDataToG4StandardUnit(1/tempAX_BX, strTimeUnit, "s");
                if (SUM_PArA != "") Mult_AX_BX_Label.Text =InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(SUM_PArA),"Hz");
                else Mult_AX_BX_Label.Text = "*****";
            }

            // 取得设备通道号
            int chanindex = 0;
            // Matches "CH1" or "CH2" without regard to case; any other source text falls back to
            // channel index 0.
            if (CursorSourceComboBox.Text.ToUpper().Contains("CH1")) chanindex = 0;
            else if (CursorSourceComboBox.Text.ToUpper().Contains("CH2")) chanindex = 1;

            // The Y readouts use the source channel's vertical scale text, split into number and
            // unit as for the timebase; if the scale is empty the method returns after the X
            // labels have already been updated.
            string tempVerScale = UI_verScaleComboBox[chanindex].Text; 
            if (tempVerScale == "") return;
            string strSacleNum = Regex.Replace(tempVerScale, "[^0-9.]+", "");
            string strSacleUnit = tempVerScale.Replace(strSacleNum, "");

            // Same centred-fraction formula as the X axis, using DisLineNumY and the
            // volts-per-division number.
            AY_Label.Text = ((UI_DSCursor.MDisAY - 0.5) * TekMSO2Para.DisLineNumY * Convert.ToDouble(strSacleNum)).ToString("G4") + strSacleUnit;
            BY_Label.Text = ((UI_DSCursor.MDisBY - 0.5) * TekMSO2Para.DisLineNumY * Convert.ToDouble(strSacleNum)).ToString("G4") + strSacleUnit;
            AY_BY_Label.Text = ((UI_DSCursor.MDisBY - UI_DSCursor.MDisAY) * TekMSO2Para.DisLineNumY * Convert.ToDouble(strSacleNum)).ToString("G4") + strSacleUnit;
        }

        private void CursorSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cursor source index is copied straight to the vertical tab, so the source combo
            // items must be in the same order as the tabs.
            Vertical_Channel_tabControl.SelectedIndex = CursorSourceComboBox.SelectedIndex;
        }

        //显示测量值状态
        private void MeasCheckStateChange(object sender, EventArgs args)
        {
            // 取得设备通道号
            int chaninx = getMeasControlChan(setMeasChan);

            // Each branch copies one checkbox's state into the CurrState* array for the current
            // measurement channel; ClearAllMeasureShowResult later reads these arrays to decide
            // which result boxes to blank.
            if (sender == UI_freqCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_freqCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatefreqCheckBox[chaninx] = true; UI_freqCheckBox[chaninx].Checked = true; }
                else { CurrStatefreqCheckBox[chaninx] = false; UI_freqCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_amplCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_amplCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStateamplCheckBox[chaninx] = true; UI_amplCheckBox[chaninx].Checked = true; }
                else { CurrStateamplCheckBox[chaninx] = false; UI_amplCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_dutyCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_dutyCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatedutyCheckBox[chaninx] = true; UI_dutyCheckBox[chaninx].Checked = true; }
                else { CurrStatedutyCheckBox[chaninx] = false; UI_dutyCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_pwidCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_pwidCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatepwidCheckBox[chaninx] = true; UI_pwidCheckBox[chaninx].Checked = true; }
                else { CurrStatepwidCheckBox[chaninx] = false; UI_pwidCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_nwidCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_nwidCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatenwidCheckBox[chaninx] = true; UI_nwidCheckBox[chaninx].Checked = true; }
                else { CurrStatenwidCheckBox[chaninx] = false; UI_nwidCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_riseCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_riseCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStateriseCheckBox[chaninx] = true; UI_riseCheckBox[chaninx].Checked = true; }
                else { CurrStateriseCheckBox[chaninx] = false; UI_riseCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_fallCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_fallCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatefallCheckBox[chaninx] = true; UI_fallCheckBox[chaninx].Checked = true; }
                else { CurrStatefallCheckBox[chaninx] = false; UI_fallCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_vavgCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_vavgCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatevavgCheckBox[chaninx] = true; UI_vavgCheckBox[chaninx].Checked = true; }
                else { CurrStatevavgCheckBox[chaninx] = false; UI_vavgCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_maxCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_maxCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatemaxCheckBox[chaninx] = true; UI_maxCheckBox[chaninx].Checked = true; }
                else { CurrStatemaxCheckBox[chaninx] = false; UI_maxCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_minCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_minCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStateminCheckBox[chaninx] = true; UI_minCheckBox[chaninx].Checked = true; }
                else { CurrStateminCheckBox[chaninx] = false; UI_minCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_rmsCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_rmsCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatermsCheckBox[chaninx] = true; UI_rmsCheckBox[chaninx].Checked = true; }
                else { CurrStatermsCheckBox[chaninx] = false; UI_rmsCheckBox[chaninx].Checked = false; }
            }
            if (sender == UI_vppCheckBox[chaninx] && EventStatusEnable == 1)
            {
                if (UI_vppCheckBox[chaninx].CheckState == CheckState.Checked) { CurrStatevppCheckBox[chaninx] = true; UI_vppCheckBox[chaninx].Checked = true; }
                else { CurrStatevppCheckBox[chaninx] = false; UI_vppCheckBox[chaninx].Checked = false; }
            }
        }

        // 测量选择结果
        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 0 and 1 are channel tabs and move the vertical tab with them; tab 2 only
            // changes setMeasChan and leaves the vertical tab and refresh button as they are.
            int tabindex = Measure_Channel_tabControl.SelectedIndex;
            if (tabindex == 0 || tabindex == 1)
            {
                Vertical_Channel_tabControl.SelectedIndex = tabindex;
                // 如果控件刷新按钮可用
                MeasRefreshButton.Enabled = true;
            }

            switch (tabindex)
            {
                case 0:setMeasChan = "1" ; break;
                case 1:setMeasChan = "2"; break;
                // "ch1-ch2" maps to index 3 in getMeasControlChan, which has no per-channel result
                // arrays in ClearAllMeasureShowResult.
                case 2:setMeasChan = "ch1-ch2" ; break;
            }

            // 清除数据状态
            if (tabindex == 0 || tabindex == 1)
            {
                // 刷新测量显示并不依赖状态
                if (UI_switchbutton[tabindex].Checked) RefreshMeasureResult(tabindex, setMeasChan);
            }
        }

        // 刷新界面状态栏
        private void RefreshStatusText(string doc)
        {
            // Marshals the label update onto the UI thread when called from another thread; Invoke
            // blocks the caller until the UI thread has run the update.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else toolStripStatusLabel1.Text = doc;
        }
        /// <summary>
        /// Like RefreshStatusText, but it also publishes the text through DM at normal severity,
        /// and both steps run on the UI thread.
        /// </summary>
        private void RefreshStatusTextAndPubMssage(string doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    DM.PubMessage(doc, MessageState.MSG_NOR);
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                DM.PubMessage(doc, MessageState.MSG_NOR);
                toolStripStatusLabel1.Text = doc;
            }
        }

        // 测量下标转换
        private int getMeasControlChan(string chanNum)
        {
            // Maps "1" to 0, "2" to 1, "math" to 2, "ch1-ch2" to 3 and "fft" to 4; any other
            // string gives 0.
            int chaninx = 0; ;
            switch (chanNum)
            {
                case "1":
                    chaninx = Convert.ToInt16(chanNum) - 1; break;
                case "2":
                    chaninx = Convert.ToInt16(chanNum) - 1; break;
                case "math":
                    chaninx = 2; break;
                case "ch1-ch2":
                    chaninx = 3; break;
                case "fft":
                    chaninx = 4; break;
            }
            return chaninx;
        }
        private int getVerControlChan(string chanNum)
        {
            // Only "1" and "2" are recognised, so any other value selects the first channel's
            // controls.
            int chaninx = 0; ;
            switch (chanNum)
            {
                case "1":
                    chaninx = Convert.ToInt16(chanNum) - 1; break;
                case "2":
                    chaninx = Convert.ToInt16(chanNum) - 1; break;
            }
            return chaninx;
        }
        private void MeasRefreshButton_Click(object sender, EventArgs e)
        {
            // Manual refreshes use their own stamp and a 1000 ms window, independent of the
            // vertical command throttle.
            if (ManualOperateTimeStamp == 0) ManualOperateTimeStamp = 1;
            else
            {
                if (InstrumentCovert.GetTimestamp() - ManualOperateTimeStamp < 1000) return;
                ManualOperateTimeStamp = InstrumentCovert.GetTimestamp();

                // 取得设备通道号
                int chaninx = getMeasControlChan(setMeasChan);
                // 刷新测试结果
                ClearAllMeasureShowResult(chaninx);
                // 刷新测量显示
                RefreshMeasureResult(chaninx, setMeasChan);
            }
        }
        // 清除恢复操作后没必要显示的数据
        private void ClearAllMeasureShowResult(int chxIndex)
        {
            // Only indices 0 to 2 have per-channel result boxes; for 3 or 4 only the paired delay
            // and phase boxes are considered.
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
            // 成对测量
            if (!UUDelayCheckBox.Checked) { UUDelayTextBox.Clear(); }
            if (!DDDelayCheckBox.Checked) { DDDelayTextBox.Clear(); }
            if (!UDDelayCheckBox.Checked) { UDDelayTextBox.Clear(); }
            if (!DUDelayCheckBox.Checked) { DUDelayTextBox.Clear(); }
            if (!UUPhaseCheckBox.Checked) { UUPhaseTextBox.Clear(); }
            if (!DDPhaseCheckBox.Checked) { DDPhaseTextBox.Clear(); }
            if (!UDPhaseCheckBox.Checked) { UDPhaseTextBox.Clear(); }
            if (!DUPhaseCheckBox.Checked) { DUPhaseTextBox.Clear(); }
        }

        private int GetMeasResultIndex(string chan)
        {
            int ResultIndex = 0;
            // Matching ignores case and tests CH1 forms before CH2, so text containing both, such
            // as "CH1-CH2", gives 0; text matching none of the forms also gives 0.
            if (chan.ToUpper().Contains("CHANNEL1") || chan.ToUpper().Contains("CHAN1") || chan.ToUpper().Contains("CH1")) { ResultIndex = 0; }
            else if (chan.ToUpper().Contains("CHANNEL2") || chan.ToUpper().Contains("CHAN2") || chan.ToUpper().Contains("CH2")) { ResultIndex = 1; }
            else if (chan.ToUpper().Contains("MATH")) { ResultIndex = 2; }
            return ResultIndex;
        }
    }
}

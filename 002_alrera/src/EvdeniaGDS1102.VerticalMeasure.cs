/*
 * Turns user actions on the vertical-channel and measurement panels of the oscilloscope form into
 * calls to SetDSProperty, and keeps the form's Curr* arrays and the status bar in step. The two
 * tab controls set the shared strings setVerChan and setMeasChan. getVerControlChan and
 * getMeasControlChan map those strings to the index used for every per-channel control array, so a
 * handler only reacts to the control belonging to the selected channel. The control handlers also
 * do nothing unless EventStatusEnable is 1. The offset knob is rate-limited through
 * Chxrefreshtimestamp. The measurement check boxes decide which result boxes survive a refresh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading.Tasks;


using System.Collections.Concurrent;
using eboxusb;
using eboxinstrument;
using LBSoft.IndustrialCtrls;
using LBSoft.IndustrialCtrls.Knobs;


namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {

        /// <summary>
        /// Shared handler for the channel on/off switch buttons. It maps the selected channel to an
        /// index, checks that the sender is that channel's button, then passes "ON" or "OFF" for
        /// "CH1" or "CH2" to SetDSProperty.
        /// </summary>
        private void VerChanStatueChange(Object sender, EventArgs args)
        {
            // setVerChan "1" gives 0 and "2" gives 1; any other value falls through to 0, so such
            // a value acts on the first channel's controls.
            int idx = getVerControlChan(this.setVerChan);
            // A button that is not the selected channel's, or any change made while
            // EventStatusEnable is not 1, is ignored and nothing is sent.
            if ((sender == UI_switchbutton[idx]) && (this.EventStatusEnable == 1))
            {
                bool switchstatue = UI_switchbutton[idx].Checked;
                // The stored state lets other code know the switch position without reading the
                // control.
                CurrSwitchButtonStatue[idx] = UI_switchbutton[idx].Checked;
                if (switchstatue)
                {
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "ON");
                }
                else
                {
                    SetDSProperty("DS_CHAN", "CH" + setVerChan, "OFF");
                }
                RefreshStatusText("设置【通道状态】为" + UI_switchbutton[idx].Checked.ToString());
                // Runs after the new state has been passed to SetDSProperty, so the follow-up UI
                // refresh sees the updated CurrSwitchButtonStatue.
                VerChangeToRefreshUIcontrol(idx);
            }
        }




        /// <summary>
        /// One handler for the coupling, bandwidth, probe ratio, impedance, invert and vertical
        /// scale combo boxes of the selected channel. Each branch stores the selected text in its
        /// Curr* array, passes a value to SetDSProperty, reports it on the status bar, and in some
        /// cases refreshes dependent controls.
        /// </summary>
        private void VerChanCheckboxChange(Object sender, EventArgs args)
        {
            int idx = getVerControlChan(setVerChan);
            if ((sender == UI_couplingComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                // The array order must match the combo box item order, because the selected index
                // picks the value: index 0 sends "DC", 1 "AC" and 2 "GND".
                string[] couplingvalue = { "DC", "AC", "GND" };
                int indexval = UI_couplingComboBox[idx].SelectedIndex;
                CurrCouplingComboBox[idx] = (String)UI_couplingComboBox[idx].SelectedItem;
                SetDSProperty("DS_VER_COUP", "CH" + setVerChan, couplingvalue[indexval]);
                RefreshStatusText("设置【耦合】为" + UI_couplingComboBox[idx].Items[indexval].ToString());
                
            }
            if ((sender == UI_bwLimitComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                // Index 0 sends the full-bandwidth text and index 1 sends "20M". The combo's items
                // must stay in this order.
                string[] couplingvalue = { "满带宽", "20M" };
                int indexval = UI_bwLimitComboBox[idx].SelectedIndex;
                CurrBWLimitComboBox[idx] = (String)UI_bwLimitComboBox[idx].SelectedItem;
                SetDSProperty("DS_VER_BW", "CH" + setVerChan, couplingvalue[indexval]);
                RefreshStatusText("设置【带宽限制】为" + UI_bwLimitComboBox[idx].Items[indexval].ToString());
            }
            if ((sender == UI_ratioComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                string ratio = "";
                int indexval = UI_ratioComboBox[idx].SelectedIndex;
                // The selected index is converted by GetRatioForControlOrUI into the ratio text
                // that is sent.
                GetRatioForControlOrUI(indexval, "", out ratio, 0);

                CurrRatioComboBox[idx] = (String)UI_ratioComboBox[idx].SelectedItem;
                SetDSProperty("DS_VER_PROBe", "CH" + setVerChan, ratio);
                RefreshStatusText("设置【探头比】为" + UI_ratioComboBox[idx].Items[indexval].ToString());
                // A ratio change is followed by a refresh of the scale controls, because the scale
                // list is built from the impedance and ratio together.
                RatioChangeRefreshScaleUIControls(idx);
            }

            if ((sender == UI_impInputComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                // The value sent is fixed. indexval is read only for the status text path and does
                // not change what SetDSProperty receives.
                string impvalue = "1000000";
                int        indexval = UI_impInputComboBox[idx].SelectedIndex;
                CurrImpInputComboBox[idx] = (String)UI_impInputComboBox[idx].SelectedItem;
                SetDSProperty("DS_VER_IMP", "CH" + setVerChan, impvalue); //目前面板只有1MOM
                RefreshStatusText("设置【阻抗】为1MΩ");
                ImpChangeRefreshScaleUIControls(idx);    //阻抗改变后，需要刷新一次垂直挡位选项
            }

            if ((sender == UI_verInvertComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                string[] verInvertvalue = { "OFF", "ON" };
                int indexval = UI_verInvertComboBox[idx].SelectedIndex;
                CurrInvertComboBox[idx] = (String)UI_verInvertComboBox[idx].SelectedItem;
                SetDSProperty("DS_VER_INVert", "CH" + setVerChan, verInvertvalue[indexval]);
                RefreshStatusText("设置【反相】为" + UI_verInvertComboBox[idx].Items[indexval].ToString());
            }

            if ((sender == UI_verScaleComboBox[idx]) && (this.EventStatusEnable == 1))
            {
                string[] arrvolScaleValue; 
                //垂直需要这些参数的改变才能刷新挡位
                CurrImpInputComboBox[idx] = UI_impInputComboBox[idx].Text;
                CurrRatioComboBox[idx] = UI_ratioComboBox[idx].Text;
                // The scale list is rebuilt from the impedance and ratio text held by their combo
                // boxes right now. This way the selected index is looked up in the same list the
                // scale combo was filled from.
                ImpChangeRefreshScale(out arrvolScaleValue,CurrImpInputComboBox[idx], CurrRatioComboBox[idx],  0);

                int indexval = UI_verScaleComboBox[idx].SelectedIndex;
                CurrverScaleComboBox[idx] = (String)UI_verScaleComboBox[idx].SelectedItem;
                // The combo's SelectedIndex addresses arrvolScaleValue directly, so the two lists
                // must have the same length and order.
                SetDSProperty("DS_VER_SCALe", "CH" + setVerChan, arrvolScaleValue[indexval]);  
                RefreshStatusText("设置【垂直挡位】为" + UI_verScaleComboBox[idx].Items[indexval].ToString());
                // The order is fixed: scale bookkeeping first, then the scale controls, then the
                // offset display, and last the trigger controls. The trigger controls depend on
                // both scale and offset.
                VerScaleChanged(UI_verScaleComboBox[idx].Items[indexval].ToString());
                VerScaleChangeRefreshUIControls(idx, indexval);
                VerScaleChangeRefreshUIOffset(idx, indexval);
                VerScaleAndOffsetChangeRefreshTrigUIControls(idx, 0);               

            }

        }


        /// <summary>
        /// Mouse-wheel handler for the selected channel's offset knob. It moves CurrVerRollValue by
        /// one knob step, clamps it to the knob's range, then shows it, passes it to SetDSProperty
        /// and refreshes the trigger controls.
        /// </summary>
        private void VerChanbKnobMouseWheelChange(Object sender, MouseEventArgs args)
        {
            int idx = getVerControlChan(setVerChan);
            if ((sender == UI_ChanVerlbKnob[idx]) && (this.EventStatusEnable == 1))
            {
                //限制下发频率
                if (Chxrefreshtimestamp == 0)  
                {
                    // While the stamp is 0, an event only arms the throttle by setting it to 1.
                    // The offset is not changed on that event.
                    Chxrefreshtimestamp = 1;
                }
                else
                {
                     // Events arriving less than 100 timestamp units after the last accepted one
                     // are dropped, which limits how often offsets are passed to SetDSProperty.
                     if ((eboxcore.util.InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp) < 100)
                     {
                         return;
                     }
                     // The stamp is updated only for accepted events, so a steady stream of fast
                     // wheel events lets through roughly one change per 100 units.
                     Chxrefreshtimestamp = eboxcore.util.InstrumentCovert.GetTimestamp();

                    UI_ChanVerlbKnob[idx].Tag = 1;       //标识鼠标滚轮事件
                    // A positive Delta (wheel away from the user) lowers the offset, and a
                    // negative Delta raises it.
                    if (args.Delta > 0)
                    {
                        CurrVerRollValue[idx] -= UI_ChanVerlbKnob[idx].StepValue;
                    }
                    else
                    {
                        CurrVerRollValue[idx] += UI_ChanVerlbKnob[idx].StepValue;
                    }
                    // The value is clamped to the knob's range in both directions. For example,
                    // with MaxValue 5 and a value of 5.2 after the step, the value becomes 5.
                    if (CurrVerRollValue[idx] >= UI_ChanVerlbKnob[idx].MaxValue)
                    {
                        CurrVerRollValue[idx] = UI_ChanVerlbKnob[idx].MaxValue;
                    }
                    if (CurrVerRollValue[idx] <= UI_ChanVerlbKnob[idx].MinValue)
                    {
                        CurrVerRollValue[idx] = UI_ChanVerlbKnob[idx].MinValue;
                    }

                    // The text box gets a unit-formatted string, while the value sent uses plain
                    // "G4" formatting (four significant digits, so 0.123456 is sent as "0.1235").
                    string offsetvalue = eboxcore.util.InstrumentCovert.MeasDataToG3Unit((double)CurrVerRollValue[idx], "V");
                    string offsetSend = CurrVerRollValue[idx].ToString("G4");
                    UI_verOffsetTextBox[idx].Text = offsetvalue;
                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, offsetSend);
                    RefreshStatusText("设置【通道偏移】为" + offsetvalue);
                    // Trigger-related controls are refreshed after every accepted offset change,
                    // because they depend on the channel offset.
                    VerScaleAndOffsetChangeRefreshTrigUIControls(idx, 0);
                }

            }
        }

        /// <summary>
        /// Uses the same throttle as the wheel handler. An accepted click resets the channel offset
        /// to zero in the stored value, the text box and the value passed to SetDSProperty.
        /// </summary>
        private void VerChanbKnobClickEvent(Object sender, EventArgs args) //点击刷新偏移
        {
            int idx = getVerControlChan(setVerChan);
            if ((sender == UI_ChanVerlbKnob[idx])  && (this.EventStatusEnable == 1))
            {
                //限制下发频率
                if (Chxrefreshtimestamp == 0)
                {
                    // As in the wheel handler, the first event while the stamp is 0 only arms the
                    // throttle and does not reset the offset.
                    Chxrefreshtimestamp = 1;
                }
                else
                {
                    if ((eboxcore.util.InstrumentCovert.GetTimestamp() - Chxrefreshtimestamp) < 100)
                    {
                        return;
                    }
                    Chxrefreshtimestamp = eboxcore.util.InstrumentCovert.GetTimestamp();

                    UI_ChanVerlbKnob[idx].Tag = 1;       //标识鼠标单击事件
                    string offsetvalue = eboxcore.util.InstrumentCovert.MeasDataToG3Unit(0.0, "V");
                    UI_verOffsetTextBox[idx].Text = offsetvalue;
                    // The stored roll value is reset as well, so the next wheel step starts from
                    // zero rather than from the old offset.
                    CurrVerRollValue[idx] = 0;
                    SetDSProperty("DS_VER_OFFSET", "CH" + setVerChan, "0");
                    RefreshStatusText("设置【通道偏移】为" + offsetvalue);
                    VerScaleAndOffsetChangeRefreshTrigUIControls(idx, 0);
                }

            }
            


        }
        private void CH1VerlbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {
            
        }

        private void CH2VerlbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the measurement tab on the same channel as the vertical tab, sets setVerChan, then
        /// reads that channel's properties in the background.
        /// </summary>
        private void Vertical_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indexChan = Vertical_Channel_tabControl.SelectedIndex;
            // Changing the measurement tab index raises its SelectedIndexChanged handler, which
            // updates setMeasChan to match.
            Measure_Channel_tabControl.SelectedIndex = indexChan;
            switch (indexChan)
            {
                case 0:
                    // Only tabs 0 and 1 are mapped. Any other index leaves setVerChan at its
                    // previous channel.
                    setVerChan = "1";
                    break;
                case 1:
                    setVerChan = "2";
                    break;
            }
            // The lambda reads the setVerChan field when the task runs, not when it is created,
            // and it runs off the UI thread. Any status text it writes must go through
            // RefreshStatusText.
            Task UITask = Task.Factory.StartNew(() =>
            {
                GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH" + setVerChan);  //get
            });
        }
        /// <summary>
        /// Mirrors each measurement check box of the selected measurement channel into its
        /// CurrState* flag. ClearAllMeasureShowResult later reads these flags to decide which
        /// result boxes to keep.
        /// </summary>
        private void MeasCheckStateChange(Object sender, EventArgs args)
        {
            int idx = getMeasControlChan(setMeasChan);
            if ((sender == UI_freqCheckBox[idx]) &&(EventStatusEnable==1))
            {
               // Only the Checked state counts as true. Indeterminate falls into the else branch,
               // and setting Checked to false then moves the box to Unchecked.
               if( UI_freqCheckBox[idx].CheckState ==CheckState.Checked)
                {
                    CurrStatefreqCheckBox[idx] = true;
                    UI_freqCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatefreqCheckBox[idx] = false;
                    UI_freqCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_amplCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_amplCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStateamplCheckBox[idx] = true;
                    UI_amplCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStateamplCheckBox[idx] = false;
                    UI_amplCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_dutyCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_dutyCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatedutyCheckBox[idx] = true;
                    UI_dutyCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatedutyCheckBox[idx] = false;
                    UI_dutyCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_pwidCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_pwidCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatepwidCheckBox[idx] = true;
                    UI_pwidCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatepwidCheckBox[idx] = false;
                    UI_pwidCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_nwidCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_nwidCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatenwidCheckBox[idx] = true;
                    UI_nwidCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatenwidCheckBox[idx] = false;
                    UI_nwidCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_riseCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_riseCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStateriseCheckBox[idx] = true;
                    UI_riseCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStateriseCheckBox[idx] = false;
                    UI_riseCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_fallCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_fallCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatefallCheckBox[idx] = true;
                    UI_fallCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatefallCheckBox[idx] = false;
                    UI_fallCheckBox[idx].Checked = false;
                }

            }
            if ((sender == UI_vavgCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_vavgCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatevavgCheckBox[idx] = true;
                    UI_vavgCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatevavgCheckBox[idx] = false;
                    UI_vavgCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_maxCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_maxCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatemaxCheckBox[idx] = true;
                    UI_maxCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatemaxCheckBox[idx] = false;
                    UI_maxCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_minCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_minCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStateminCheckBox[idx] = true;
                    UI_minCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStateminCheckBox[idx] = false;
                    UI_minCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_rmsCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_rmsCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatermsCheckBox[idx] = true;
                    UI_rmsCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatermsCheckBox[idx] = false;
                    UI_rmsCheckBox[idx].Checked = false;
                }

            }

            if ((sender == UI_vppCheckBox[idx]) && (EventStatusEnable == 1))
            {
                if (UI_vppCheckBox[idx].CheckState == CheckState.Checked)
                {
                    CurrStatevppCheckBox[idx] = true;
                    UI_vppCheckBox[idx].Checked = true;
                }
                else
                {
                    CurrStatevppCheckBox[idx] = false;
                    UI_vppCheckBox[idx].Checked = false;
                }
            }
        }

        /// <summary>
        /// Picks the measurement target from the tab index, switches between the measurement and
        /// FFT layouts, and refreshes results right away for the two physical channels.
        /// </summary>
        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indexMeas = Measure_Channel_tabControl.SelectedIndex;
            // Tabs 0 to 3 use the manual refresh button. Tabs 4 and 5 hide it in favour of the FFT
            // group, and the FFT labels are blanked each time they are entered.
            if ((indexMeas==0)|| (indexMeas == 1)|| (indexMeas == 2)|| (indexMeas == 3))
            {
                MeasRefreshButton.Enabled = true;
                FFTGroupBox.Visible = false;
            }
            else if ((indexMeas == 4) || (indexMeas == 5))    //FFT
            {
                MeasRefreshButton.Enabled = false;
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "";
                FFT_MATH_ParaLabel.Text = "";
            }

            // The strings set here must match the cases in getMeasControlChan. Index 5 has no
            // case, so setMeasChan keeps its previous value there.
            switch (indexMeas)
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
            }

            // Results are fetched immediately only for channel tabs whose switch button is on.
            // UI_switchbutton is indexed the same way as the tab here, so 0 is CH1 and 1 is CH2.
            if ((indexMeas == 0) || (indexMeas == 1))
            {
                if (UI_switchbutton[indexMeas].Checked) RefreshMeasureResult(indexMeas, setMeasChan);
            }
        }

        /// <summary>
        /// Writes the status-bar text from any thread. A call off the UI thread is marshalled with
        /// Invoke and waits until the label is set.
        /// </summary>
        private void RefreshStatusText(string doc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => //主线程中运行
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
        /// Maps setMeasChan to an index into the measurement control arrays: "1" gives 0, "2" gives
        /// 1, "math" 2, "ch1-ch2" 3 and "fft" 4. Any unmatched string, including null, returns 0.
        /// </summary>
        private int getMeasControlChan(string chanNum)
        {
            int zxCHIndex = 0;
            switch (chanNum)
            {
                case "1":
                    zxCHIndex = Convert.ToInt16(chanNum) - 1;
                    break;
                case "2":
                    zxCHIndex = Convert.ToInt16(chanNum) - 1;
                    break;
                case "math":
                    zxCHIndex = 2;
                    break;
                case "ch1-ch2":
                    zxCHIndex = 3;
                    break;
                case "fft":
                    zxCHIndex = 4;
                    break;
                
            }
            return zxCHIndex;
        }

        /// <summary>
        /// Maps setVerChan to an index into the vertical control arrays: "1" gives 0 and "2" gives
        /// 1. Every other value returns 0.
        /// </summary>
        private int getVerControlChan(string chanNum)
        {
            int zxCHIndex = 0;
            switch (chanNum)
            {
                case "1":
                    zxCHIndex = Convert.ToInt16(chanNum) - 1;
                    break;
                case "2":
                    zxCHIndex = Convert.ToInt16(chanNum) - 1;
                    break;
            }
            return zxCHIndex;
        }

        private void MeasRefreshButton_Click(object sender, EventArgs e)      //点击刷新各个通道的测量结果
        {

            // The index comes from setMeasChan, which the measurement tab handler keeps in step
            // with the selected tab.
            int zxCHIndex = getMeasControlChan(setMeasChan);
            ClearAllMeasureShowResult(zxCHIndex);       //先清空界面的测量参数显示

            // Clearing happens first, so boxes whose check box is off appear empty until
            // RefreshMeasureResult writes new values.
            RefreshMeasureResult(zxCHIndex, setMeasChan);
        }


        private void ClearAllMeasureShowResult(int chxIndex)   //注意操作顺序，先Measure_Channel_tabControl.SelectedIndex，然后读取
        {
            // Per-channel result boxes exist only for indices 0 to 2. A ticked box keeps its old
            // value, and an unticked one is cleared.
            if (chxIndex == 0 || chxIndex == 1|| chxIndex == 2)
            {
                if (!this.CurrStatefreqCheckBox[chxIndex])
                { this.UI_freqTextBox[chxIndex].Clear(); }

                if (!this.CurrStateamplCheckBox[chxIndex])
                { this.UI_amplTextBox[chxIndex].Clear(); }

                if (!this.CurrStatedutyCheckBox[chxIndex])
                { this.UI_dutyTextBox[chxIndex].Clear(); }

                if (!this.CurrStatepwidCheckBox[chxIndex])
                { this.UI_pwidTextBox[chxIndex].Clear(); }

                if (!this.CurrStatenwidCheckBox[chxIndex])
                { this.UI_nwidTextBox[chxIndex].Clear(); }

                if (!this.CurrStateriseCheckBox[chxIndex])
                { this.UI_riseTextBox[chxIndex].Clear();  }

                if (!this.CurrStatefallCheckBox[chxIndex])
                { this.UI_fallTextBox[chxIndex].Clear(); }
                if (!this.CurrStatevavgCheckBox[chxIndex])
                { this.UI_vavgTextBox[chxIndex].Clear(); }
                if (!this.CurrStatemaxCheckBox[chxIndex])
                { this.UI_maxTextBox[chxIndex].Clear(); }
                if (!this.CurrStateminCheckBox[chxIndex])
                { this.UI_minTextBox[chxIndex].Clear(); }
                if (!this.CurrStatermsCheckBox[chxIndex])
                { this.UI_rmsTextBox[chxIndex].Clear(); }

                if (!this.CurrStatevppCheckBox[chxIndex])
                { this.UI_vppTextBox[chxIndex].Clear(); }
            }
                // The delay and phase boxes are cleared whatever index is passed, again sparing
                // those whose check box is ticked.
                if (!this.UUDelayCheckBox.Checked)
                { this.UUDelayTextBox.Clear(); }
                if (!this.DDDelayCheckBox.Checked)
                { this.DDDelayTextBox.Clear(); }
                if (!this.UDDelayCheckBox.Checked)
                { this.UDDelayTextBox.Clear(); }
                if (!this.DUDelayCheckBox.Checked)
                { this.DUDelayTextBox.Clear(); }

                if (!this.UUPhaseCheckBox.Checked)
                { this.UUPhaseTextBox.Clear(); }
                if (!this.DDPhaseCheckBox.Checked)
                { this.DDPhaseTextBox.Clear(); }
                if (!this.UDPhaseCheckBox.Checked)
                { this.UDPhaseTextBox.Clear(); }
                if (!this.DUPhaseCheckBox.Checked)
                { this.DUPhaseTextBox.Clear(); }


                

        }


        private int GetMeasResultIndex(string chan)   //供GetMeasResultArray使用,UP Or Down Option
        {
            int iOption = 0;
            // The match is case-insensitive and by substring. The first group wins, so a name
            // containing both "CH1" and "MATH" gives 0. For example, "chan2" becomes "CHAN2" and
            // returns 1.
            if (chan.ToUpper().Contains("CHANNEL1") || chan.ToUpper().Contains("CHAN1") ||
                chan.ToUpper().Contains("CH1") )
            {
                iOption = 0;
            }
            else if (chan.ToUpper().Contains("CHANNEL2") || chan.ToUpper().Contains("CHAN2") ||
                     chan.ToUpper().Contains("CH2"))
            {
                iOption = 1;
            }
            else if (chan.ToUpper().Contains("MATH"))
            {
                iOption = 2;
            }

            // A name matching none of the groups returns 0, the same as a first-channel match.
            return iOption;
        }
    }
}

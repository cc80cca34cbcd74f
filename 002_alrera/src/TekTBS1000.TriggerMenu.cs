/*
 * Drives the trigger-level knob, the trigger marker line, the left-hand accordion menus, the axis
 * scale labels and the measurement checkboxes of the oscilloscope form. The knob handlers throttle
 * input by timestamp and store the level in RPS.MCurrTrigRollValue[0]. They send it as
 * DS_TRIG_LEVEL, then call CaleTrigZeroLevel before RefreshTrigLevelDisplay because the latter
 * reads the TrigRefPosion it sets. Top-level buttons resolve a root menu id by name and call
 * ShowMenuItem, which builds a first-level accordion and a shared click handler. That handler
 * either opens a second-level accordion or runs a leaf item and hands it to MenuClickConfigChange,
 * which updates subtexts, rebuilds the menu and sends the item's command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alrera.instrument;
using eboxcore.util;
using eboxusb;
using System.Data.SqlTypes;

namespace alrera
{
    public partial class TekTBS1000 : Form
    {

        #region event click TriggPosion --- UI_TirgLevellbKnob

        /// <summary>
        /// Wheel handler for the trigger-level knob. While Trigrefreshtimestamp is 0, the first
        /// event only sets it to 1 and changes nothing. Later events closer than 100 GetTimestamp
        /// units to the last accepted one are dropped.
        /// </summary>
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {

            // Only knob index 0 is handled, and every array lookup below uses this same index.
            int i = 0;
            if (sender == UI_TirgLevellbKnob[i] && EventStatusEnable == 1)
            {
                
                if (Trigrefreshtimestamp == 0) { Trigrefreshtimestamp = 1; }
                else
                {
                    if ((InstrumentCovert.GetTimestamp() - Trigrefreshtimestamp) < 100) { return; }
                    Trigrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_TirgLevellbKnob[i].Tag = 1;
                    //滚动滚轮调整参数
                    if (args.Delta > 0)
                    {
                        // A positive Delta lowers the level by one StepValue. Any other Delta,
                        // including zero, raises it.
                        RPS.MCurrTrigRollValue[i] -= UI_TirgLevellbKnob[i].StepValue;
                    }
                    else
                    {
                        RPS.MCurrTrigRollValue[i] += UI_TirgLevellbKnob[i].StepValue;
                    }
                    // Clamps the level to [MinValue, MaxValue], e.g. max 4 and value 4.2 gives 4.
                    // Min is checked last, so it wins if the two bounds ever cross.
                    if (RPS.MCurrTrigRollValue[i] >= UI_TirgLevellbKnob[i].MaxValue)
                    {
                        RPS.MCurrTrigRollValue[i] = UI_TirgLevellbKnob[i].MaxValue;
                    }
                    if (RPS.MCurrTrigRollValue[i] <= UI_TirgLevellbKnob[i].MinValue)
                    {
                        RPS.MCurrTrigRollValue[i] = UI_TirgLevellbKnob[i].MinValue;
                    }


                    // g3 is the unit-formatted text for the label and status bar. d33 uses "G4"
                    // (at most four significant digits, e.g. 1.23456 becomes "1.235") and is the
                    // value sent to the device property.
                    string g3 = InstrumentCovert.MeasDataToG3Unit((double)RPS.MCurrTrigRollValue[i], "V");
                    string d33 = RPS.MCurrTrigRollValue[i].ToString("G4");
                    UI_TrigPosionTextLabel.Text = g3;
                    SetDSProperty("DS_TRIG_LEVEL", d33);

                    RefreshStatusText("设置【触发电平】为" + g3);

                    // Must run before RefreshTrigLevelDisplay, which adds 255 minus the
                    // TrigRefPosion computed here from channel 0's vertical offset.
                    CaleTrigZeroLevel(RPS.MCurrVerOffsetRollValue[i]);
                    RefreshTrigLevelDisplay(RPS.MCurrTrigRollValue[i], UI_TirgLevellbKnob[i].MaxValue, UI_TirgLevellbKnob[i].MinValue);
                }
            }
        }

        /// <summary>
        /// Click handler that resets the trigger level to zero. It uses the same timestamp arming
        /// as the wheel handler but with a 300-unit gap.
        /// </summary>
        private void TriggLevelbKnobClickEvent(object sender, EventArgs args)
        {
            int i = 0;
            if (sender == UI_TirgLevellbKnob[i] && EventStatusEnable == 1)
            {
                if (Trigrefreshtimestamp == 0) { Trigrefreshtimestamp = 1; }
                else
                {
                    if ((InstrumentCovert.GetTimestamp() - Trigrefreshtimestamp) < 300) { return; }
                    Trigrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_TirgLevellbKnob[i].Tag = 1;
                    //调整到0
                    RPS.MCurrTrigRollValue[i] = 0;

                    // The label, property and marker all use a literal zero, so the clamping in
                    // the wheel handler is not needed here.
                    string g3 = InstrumentCovert.MeasDataToG3Unit(0d, "V");

                    UI_TrigPosionTextLabel.Text = g3;
                    SetDSProperty("DS_TRIG_LEVEL", "0");

                    RefreshStatusText("设置【触发电平】为" + g3);

                    CaleTrigZeroLevel(RPS.MCurrVerOffsetRollValue[i]);

                    RefreshTrigLevelDisplay(0, UI_TirgLevellbKnob[i].MaxValue, UI_TirgLevellbKnob[i].MinValue);
                }
            }
        }

        #endregion

        #region TriggPosion改变时波形位置变化
        /// <summary>
        /// Maps a vertical offset onto a 0–255 scale centred on 128, in effect 128 - value*255/8.
        /// For example, 1 gives 96.125 and -1 gives 159.875. The result is not clamped.
        /// </summary>
        private void CaleTrigZeroLevel(float value)
        {
            double tmp = Convert.ToDouble(value);//实际垂直偏移值
            if (tmp >= 0)
            {
                TrigRefPosion = 128 - (float)(Math.Abs(((float)value) * 255) / Math.Abs(8));
            }
            else
            {
                TrigRefPosion = 128 + (float)(Math.Abs(((float)value) * 255) / Math.Abs(8));
            }

        }

        /// <summary>
        /// 刷新触发电平显示位置
        /// </summary>
        /// <param name="trig_y"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        private void RefreshTrigLevelDisplay(float trig_y, float max, float min)
        {
            // Scales the level by the knob range and then shifts it by the offset reference. For
            // example, trig_y 1, max 4 and min -4 give 31.875, and with TrigRefPosion 128 the
            // final level is 158.875.
            float level = trig_y * 255 / (max - min);

            Console.WriteLine("level:" + level);

            level += 255 - TrigRefPosion;

            // Invoke runs the list rebuild and redraw on the form's UI thread and waits for them
            // to finish.
            Invoke(new Action(() =>
            {
                UI_trig_x5.Clear();
                UI_trig_y5.Clear();
                // Rebuilds the marker as a flat line at the same y value, with DisDataLen-4 points
                // whose x runs from 0 upward.
                for (int x = 2; x < TekTBS1Para.DisDataLen - 2; x++)
                {
                    UI_trig_x5.Add(x - 2);
                    UI_trig_y5.Add(level);
                }
                // The label position is 1 minus the level's fraction of 255, clamped to [0,1]. For
                // example, 158.875 gives 0.623, so the position is about 0.377.
                float dispos = (level * 1f) / 255;

                if (dispos >= 1)
                    dispos = 1;
                if (dispos <= 0)
                    dispos = 0;
                DSTouchScreen.m_SySVerLableDispPosition = 1 - dispos;

                DSTouchScreen.f_Right_Refresh();
                DSTouchScreen.f_Graph_Refresh();
            }));
        }
        #endregion

        #region 一级菜单按键响应

        /// <summary>
        /// Each top-level button shows its own menu tree under the root whose name it passes.
        /// </summary>
        private void AcquireButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispAcquireMenuTreeList, "Acquire");
        }

        private void MeasureButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispMeasureMenuTreeList, "Measure");
        }

        private void UtilityButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispUtilityMenuTreeList, "Utility");
        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispSaveMenuTreeList, "Save");
        }

        private void TriggerButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispTriggerMenuTreeList, "Trigger");
        }

        private void FunctionButton_Click(object sender, EventArgs e)
        {
            ShowMenuItemByName(RPS.MDispFunctionMenuTreeList, "Function");
        }

        /// <summary>
        /// Sets all twelve measurement flags for the current measurement channel in RPS and copies
        /// each one onto its matching checkbox. The index comes from
        /// getMeasControlChan(setMeasChan).
        /// </summary>
        private void MeasSlectedAllButton_Click(object sender, EventArgs e)
        {
            int nChan = getMeasControlChan(setMeasChan);
            RPS.MCurrStatefreqCheckBox[nChan] = true;
            UI_FreqCheckBox[nChan].Checked = RPS.MCurrStatefreqCheckBox[nChan]; ;
            RPS.MCurrStateamplCheckBox[nChan] = true;
            UI_AmplCheckBox[nChan].Checked = RPS.MCurrStateamplCheckBox[nChan]; ;
            RPS.MCurrStatedutyCheckBox[nChan] = true;
            UI_DutyCheckBox[nChan].Checked = RPS.MCurrStatedutyCheckBox[nChan]; ;
            RPS.MCurrStatepwidCheckBox[nChan] = true;
            UI_PwidCheckBox[nChan].Checked = RPS.MCurrStatepwidCheckBox[nChan]; ;
            RPS.MCurrStatenwidCheckBox[nChan] = true;
            UI_NwidCheckBox[nChan].Checked = RPS.MCurrStatenwidCheckBox[nChan]; ;
            RPS.MCurrStateriseCheckBox[nChan] = true;
            UI_RiseCheckBox[nChan].Checked = RPS.MCurrStateriseCheckBox[nChan]; ;
            RPS.MCurrStatefallCheckBox[nChan] = true;
            UI_FallCheckBox[nChan].Checked = RPS.MCurrStatefallCheckBox[nChan]; ;
            RPS.MCurrStatevavgCheckBox[nChan] = true;
            UI_VavgCheckBox[nChan].Checked = RPS.MCurrStatevavgCheckBox[nChan]; ;
            RPS.MCurrStatemaxCheckBox[nChan] = true;
            UI_MaxCheckBox[nChan].Checked = RPS.MCurrStatemaxCheckBox[nChan]; ;
            RPS.MCurrStateminCheckBox[nChan] = true;
            UI_MinCheckBox[nChan].Checked = RPS.MCurrStateminCheckBox[nChan]; ;
            RPS.MCurrStatermsCheckBox[nChan] = true;
            UI_RmsCheckBox[nChan].Checked = RPS.MCurrStatermsCheckBox[nChan]; ;
            RPS.MCurrStatevppCheckBox[nChan] = true;
            UI_VppCheckBox[nChan].Checked = RPS.MCurrStatevppCheckBox[nChan];

        }

        /// <summary>
        /// Clears the same twelve flags and checkboxes for the current measurement channel.
        /// </summary>
        private void MeasUnSlectedAllButton_Click(object sender, EventArgs e)
        {
            int nChan = getMeasControlChan(setMeasChan);
            RPS.MCurrStatefreqCheckBox[nChan] = false;
            UI_FreqCheckBox[nChan].Checked = RPS.MCurrStatefreqCheckBox[nChan]; ;
            RPS.MCurrStateamplCheckBox[nChan] = false;
            UI_AmplCheckBox[nChan].Checked = RPS.MCurrStateamplCheckBox[nChan]; ;
            RPS.MCurrStatedutyCheckBox[nChan] = false;
            UI_DutyCheckBox[nChan].Checked = RPS.MCurrStatedutyCheckBox[nChan]; ;
            RPS.MCurrStatepwidCheckBox[nChan] = false;
            UI_PwidCheckBox[nChan].Checked = RPS.MCurrStatepwidCheckBox[nChan]; ;
            RPS.MCurrStatenwidCheckBox[nChan] = false;
            UI_NwidCheckBox[nChan].Checked = RPS.MCurrStatenwidCheckBox[nChan]; ;
            RPS.MCurrStateriseCheckBox[nChan] = false;
            UI_RiseCheckBox[nChan].Checked = RPS.MCurrStateriseCheckBox[nChan]; ;
            RPS.MCurrStatefallCheckBox[nChan] = false;
            UI_FallCheckBox[nChan].Checked = RPS.MCurrStatefallCheckBox[nChan]; ;
            RPS.MCurrStatevavgCheckBox[nChan] = false;
            UI_VavgCheckBox[nChan].Checked = RPS.MCurrStatevavgCheckBox[nChan]; ;
            RPS.MCurrStatemaxCheckBox[nChan] = false;
            UI_MaxCheckBox[nChan].Checked = RPS.MCurrStatemaxCheckBox[nChan]; ;
            RPS.MCurrStateminCheckBox[nChan] = false;
            UI_MinCheckBox[nChan].Checked = RPS.MCurrStateminCheckBox[nChan]; ;
            RPS.MCurrStatermsCheckBox[nChan] = false;
            UI_RmsCheckBox[nChan].Checked = RPS.MCurrStatermsCheckBox[nChan]; ;
            RPS.MCurrStatevppCheckBox[nChan] = false;
            UI_VppCheckBox[nChan].Checked = RPS.MCurrStatevppCheckBox[nChan]; ;
        }

        /// <summary>
        /// Rebuilds the horizontal axis labels. The per-division value and unit come from
        /// XcomboBoxText, while only the numeric part of XlableTextBox is used, as an offset
        /// assumed to be in that unit.
        /// </summary>
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            var unit_textbox = XcomboBoxText;
            var value_textbox = XlableTextBox;
            if (value_textbox == "" || unit_textbox == "") return;
            string value_para1 = InstrumentCovert.GetValueSplitTimeValueUnit(unit_textbox);
            string value_para2 = InstrumentCovert.GetValueSplitTimeValueUnit(value_textbox);
            string unit_para = InstrumentCovert.GetUnitSplitTimeValueUnit(unit_textbox);

            // Any part that fails to split leaves the labels untouched.
            if (value_para1 != "" && value_para2 != "" && unit_para != "")
            {
                double value1 = Convert.ToDouble(value_para1);
                double value2 = Convert.ToDouble(value_para2);
                string unit = unit_para;

                List<string> str6 = new List<string>();
                // Fifteen labels from (8 - i)*value1 - value2 for i from 0 to 14. With value1 1
                // and value2 0 they run 8, 7, … down to -6 before unit conversion.
                for (int i = 0; i <= 14; i++)
                {
                    double value8 = 0;
                    string strunit = "";
                    InstrumentCovert.HorVerUnitChange((8 - i) * value1 - value2, unit, out value8, out strunit);
                    str6.Add(value8.ToString("0.##") + strunit);

                }
                // The clear property is assigned first, then each label is handed over by
                // assigning m_SySscaleX in list order, so the order of str6 is the order
                // DSTouchScreen receives.
                DSTouchScreen.m_SySscaleX_Clear = "";
                for (int i = 0; i < str6.Count; i++)
                {
                    DSTouchScreen.m_SySscaleX = str6[i];
                }
                DSTouchScreen.f_Graph_Refresh();
            }

        }

        
        /// <summary>
        /// Rebuilds the vertical axis labels as eleven values, (5 - i)*value1 for i from 0 to 10,
        /// i.e. +5 to -5 divisions. No offset is subtracted here.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            var value_textbox = YlableTextBox;
            var unit_textbox = YcomboBoxText;
            if (value_textbox == "" || unit_textbox == "") return;
            string value_para1 = InstrumentCovert.GetValueSplitAmplValueUnit(unit_textbox);
            string value_para2 = InstrumentCovert.GetValueSplitAmplValueUnit(value_textbox);
            string unit_para1 = InstrumentCovert.GetUnitSplitAmplValueUnit(unit_textbox);
            string unit_para2 = InstrumentCovert.GetUnitSplitAmplValueUnit(value_textbox);

            if (value_para1 != "" && value_para2 != "" && unit_para1 != "" && unit_para2 != "")
            {
                double value1 = Convert.ToDouble(value_para1);
                double value2 = Convert.ToDouble(value_para2);
                string unit1 = unit_para1;
                string unit2 = unit_para2;

                List<string> str6 = new List<string>();
                for (int i = 0; i <= 10; i++)
                {
                    double value8 = 0;
                    string strunit = "";
                    InstrumentCovert.HorVerUnitChange((5 - i) * value1, unit1, out value8, out strunit);
                    // Converts each label into the same unit as the YlableTextBox value, so the
                    // whole axis shares its unit scale before "0.##" formatting.
                    InstrumentCovert.ChangeToSameUnit(value8, strunit, value2, unit2, out value8, out strunit);
                    str6.Add(value8.ToString("0.##") + strunit);

                }
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int i = 0; i < str6.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = str6[i];
                }
                DSTouchScreen.f_Graph_Refresh();

            }

        }


        /// <summary>
        /// Single-argument overload. It builds the same eleven values but formats them with plain
        /// ToString and no unit matching, so labels can carry more decimals.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText)
        {
            var unit_textbox = YcomboBoxText;
            if (unit_textbox == "") return;
            string value_para1 = InstrumentCovert.GetValueSplitAmplValueUnit(unit_textbox);
            string unit_para1 = InstrumentCovert.GetUnitSplitAmplValueUnit(unit_textbox);

            if (value_para1 != "" && unit_para1 != "")
            {
                double value1 = Convert.ToDouble(value_para1);
                string unit1 = unit_para1;

                List<string> str6 = new List<string>();
                for (int i = 0; i <= 10; i++)
                {
                    double value8 = 0;
                    string strunit = "";
                    InstrumentCovert.HorVerUnitChange((5 - i) * value1, unit1, out value8, out strunit);
                    str6.Add(value8.ToString() + strunit);
                }
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int i = 0; i < str6.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = str6[i];
                }
                DSTouchScreen.f_Graph_Refresh();

            }

        }


        /// <summary>
        /// Hiding clears both panels. Showing restores only the first-level panel and leaves the
        /// submenu hidden.
        /// </summary>
        private void MenuOff_Click(object sender, EventArgs e)
        {
            //取消菜单栏
            if (tablePanelLeft.Visible)
            {
                tablePanelLeft.Visible = false;
                tableSubPanelLeft.Visible = false;
            }
            else
            {
                tablePanelLeft.Visible = true;
            }
            
        }

        #endregion

        //一级菜单按键
        private void ShowMenuItem(List<MenuTreeItem> tmp, string p_id)
        {

            // Both panels are emptied and the submenu hidden on every call, so a second-level menu
            // only reappears after a parent item is clicked.
            tablePanelLeft.Visible = true;
            tableSubPanelLeft.Visible = false;

            tablePanelLeft.Controls.Clear();
            tableSubPanelLeft.Controls.Clear();

            // If the root id has no entries, the first-level panel stays visible but empty.
            var tabF = MenuTree.GetRootMenuListBySubMenuId(tmp, p_id);
            if (tabF.Count <= 0) return;

            acdMenu = new MenuAccordion();
            acdMenu.Dock = System.Windows.Forms.DockStyle.Fill;

            // The title comes from the first root entry's SubText, and its items are the children
            // of p_id in tmp.
            AcdItemTitle ai = new AcdItemTitle(tabF[0].SubText);
            acdMenu.AddTitle(ai);
            var tablist = MenuTree.GetSubMenuListByFatherId(tmp, p_id);
            for (int i = 0; i < tablist.Count; i++)
            {
                AcdItem ai1 = MenuTree.GetAcdItemFromMenuTreeItem(tablist[i]);
                ai.Items.Add(ai1);
            }

            tablePanelLeft.Controls.Add(acdMenu);

            //二级菜单
            acdItemClickHandler=(item, e) => {
                // One handler serves every level. An item with a SubAccourdion builds a
                // second-level accordion in the sub panel from tmp's children of item.id. Any
                // other item is treated as a leaf.
                if (item.SubAccourdion != null)
                {
                    tableSubPanelLeft.Visible = true;
                    acdSubMenu = new MenuAccordion();
                    acdSubMenu.Dock = System.Windows.Forms.DockStyle.Fill;

                    AcdItemTitle ait = new AcdItemTitle(item.Text);
                    acdSubMenu.AddTitle(ait);
                    tableSubPanelLeft.Controls.Clear();
                    var tablist1 = MenuTree.GetSubMenuListByFatherId(tmp, item.id);
                    for (int i = 0; i < tablist1.Count; i++)
                    {
                        AcdItem ai1 = MenuTree.GetAcdItemFromMenuTreeItem(tablist1[i]);
                        ait.Items.Add(ai1);
                    }

                    tableSubPanelLeft.Controls.Add(acdSubMenu);
                    // Attaching the same handler to the submenu routes its clicks through this
                    // logic too, so deeper levels reuse the sub panel.
                    acdSubMenu.AcdItemClick += acdItemClickHandler;
                }
                else
                {
                    // The callback passed to OnClick runs the item's ClickAction if one is set,
                    // then applies the configuration change. The sub panel is hidden right away.
                    item.OnClick((tarItem) =>
                    {
                        item.ClickAction?.Invoke(item);

                        MenuClickConfigChange(item);
                    });
                    tableSubPanelLeft.Visible = false;
                }
            };
           
            // acdItemClickHandler is reassigned on every call, so it captures the tmp list of the
            // menu that was built most recently.
            acdMenu.AcdItemClick += acdItemClickHandler;

        }

        //一级菜单按键
        private void ShowMenuItemByName(List<MenuTreeItem> tmp, string name)
        {
            // "-1" means no root of that name exists, and in that case nothing is rebuilt.
            var ms = RPS.GetRootMenuIdByRootMenuName(name);
            Console.WriteLine("菜单："+name+"_"+ms);
            if (ms != "-1")
                ShowMenuItem(tmp, ms);
        }
        private void RefreshMenuItem(AcdItem item)
        {
            // The key is used both to pick the running menu list and as the root id to show, so
            // the rebuilt menu reflects subtexts changed by the click.
            var key = RPS.GetKeyFromAcdItem(item);
            ShowMenuItem(RPS.MRunDispMenuTreeList[key], key);
        }
        /// <summary>
        /// 菜单操作后配置更改
        /// </summary>
        /// <param name="item"></param>
        private void MenuClickConfigChange(AcdItem item)
        {
            // After logging, the order is: update subtexts, rebuild the menu, then send clickCmd.
            // The rebuild has to follow the update, or it would show the old values.
            Console.WriteLine("item:" + item.Text + "__" + item.SubText + "\r\n");
            Console.WriteLine(item.clickId + "_" + item.clickCmd + "\r\n");

            //运行菜单子项目更新
            MenuAcdItemSubTextChangedRefershMenuTree(item);
            //菜单刷新
            RefreshMenuItem(item);
            //模型属性更改
            SetDSProperty(item.clickCmd);
        }

        /// <summary>
        /// 菜单项更新
        /// </summary>
        /// <param name="item"></param>
        private void MenuAcdItemSubTextChangedRefershMenuTree(AcdItem item)
        {
            // Subtext updates run for every item. RatioChangedAction runs only when the item text
            // contains an uppercase "X".
            RPS.UpdataPSubTextAction(item);
            if (item.Text.Contains("X"))
            {
                RPS.RatioChangedAction(item);
            }

           

        }

        private void MenuShowTimer_Tick(object sender, EventArgs e)
        {
        }

        #region 默认、测量通道改变
        /// <summary>
        /// The status text is set on the UI thread first, and DS_DEFAULT is sent afterwards.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                RefreshStatusText("默认设置");
            }));
            //设置默认状态
            SetDSProperty("DS_DEFAULT");
        }
        #endregion



        private void Measure_Channel_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 0, 1 and 2 map to channels "1", "2" and "math". Any other index leaves
            // setMeasChan unchanged.
            int ctrlChan = Measure_Channel_tabControl.SelectedIndex;
            switch (ctrlChan)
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
            }
            // Results are refreshed only for the two signal tabs, and only when that channel's
            // switch is on. Selecting the math tab just records the channel.
            if ((ctrlChan == 0) || (ctrlChan == 1))
            {
                if (UI_Switchbutton[ctrlChan].Checked) RefreshMeasureResult(ctrlChan, setMeasChan);
            }

        }

        /// <summary>
        /// Designer-managed components are released only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

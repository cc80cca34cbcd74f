using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using LBSoft.IndustrialCtrls.Knobs;
using eboxcore.util;
using System.Drawing;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {

        #region 刷新测量数据
        /// <summary>
        /// 刷新测量数据
        /// </summary>
        /// <param name="chx">当前数据分组</param>
        /// <param name="chanx">当前通道</param>
        private void RefreshMeasureResult(int chx, string chanx)
        {
            RefreshStatusText("更新" + chanx + "参数...");
            string tmpStrCmd = "";
            if ((chx >= 0 && chx <= 4) && (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("3") || chanx.Contains("4") || chanx.Contains("math")))
            {
                if (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("3") || chanx.Contains("4"))
                {
                    chanx = "CHAN" + chanx;
                }
                else
                {
                    chanx = "MATH";
                }

                //遍历勾选项，设定参数
                this.Invoke(new Action(() =>
                {
                    if (CurrStatefreqCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_FREQ," + chanx + ";";
                    if (CurrStateamplCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_VAMP," + chanx + ";";
                    if (CurrStatedutyCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_DUTY," + chanx + ";";
                    if (CurrStatepwidCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_PWIDTH," + chanx + ";";
                    if (CurrStatenwidCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_NWIDTH," + chanx + ";";
                    if (CurrStateriseCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_RTIME," + chanx + ";";
                    if (CurrStatefallCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_FTIME," + chanx + ";";
                    if (CurrStatevavgCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_VAVG," + chanx + ";";
                    if (CurrStatemaxCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_MAX," + chanx + ";";
                    if (CurrStateminCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_MIN," + chanx + ";";
                    if (CurrStatermsCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_VRMS," + chanx + ";";
                    if (CurrStatevppCheckBox[chx])
                        tmpStrCmd += "DS_MEAS_VPP," + chanx + ";";
                }));
            }

            string fullCmd = tmpStrCmd;

            //删除最后的；号
            if (fullCmd == "")
                return;
            fullCmd = fullCmd.Substring(0, fullCmd.Length - 1);

            //判断eBox是否可用，串口识别
            if (!eboxcore.util.InstrumentCovert.CheckEboxVaild())
            {
            }
            else
            {
                var req = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 512, GetCmdObject(fullCmd), true);
                req.Timeout = 10;
                req.Response += delegate(eboxsocket.tcp.TCPMessage resp)
                {
                    if (resp != null)
                    {
                        var result = eboxcore.util.MsgPackUtils.Deserialize<List<string>>(resp.Data);

                        this.Invoke(new Action(() =>
                        {
                            int size = result.Count();
                            int index;
                            double tmpValue;
                            for (int i = 0; i < size; ++i)
                            {
                                string[] tempArray = result[i].Split(';');
                                if (tempArray[0].Contains("0"))
                                {
                                    if (!(tempArray[3].ToUpper().Contains("ERROR")))
                                    {
                                        switch (tempArray[1])
                                        {
                                            case "DS_MEAS_FREQ":
                                                string freUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string freValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out freUnit);
                                                UI_freqTextBox[index].Tag = freUnit;
                                                if (freValue == "MeasError")
                                                    UI_freqTextBox[index].Text = UI_freqTextBox[index].Tag.ToString();
                                                else if (freValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_freqTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_freqTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "Hz");
                                                }
                                                break;
                                            case "DS_MEAS_VAMP":
                                                string amplUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string amplValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out amplUnit);
                                                UI_amplTextBox[index].Tag = amplUnit;
                                                if (amplValue == "MeasError")
                                                    UI_amplTextBox[index].Text = UI_amplTextBox[index].Tag.ToString();
                                                else if (amplValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_amplTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_amplTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                            case "DS_MEAS_DUTY":
                                                string dutyUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string dutyValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out dutyUnit);
                                                UI_dutyTextBox[index].Tag = dutyUnit;
                                                if (dutyValue == "MeasError")
                                                    UI_dutyTextBox[index].Text = UI_dutyTextBox[index].Tag.ToString();
                                                else if (dutyValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_dutyTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_dutyTextBox[index].Text = ((decimal)(tmpValue * 100)).ToString("G4") + "%";
                                                }
                                                break;
                                            case "DS_MEAS_PWIDTH":
                                                string pwidUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string pwidValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out pwidUnit);
                                                UI_pwidTextBox[index].Tag = pwidUnit;
                                                if (pwidValue == "MeasError")
                                                    UI_pwidTextBox[index].Text = UI_pwidTextBox[index].Tag.ToString();
                                                else if (pwidValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_pwidTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_pwidTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "s");
                                                }
                                                break;
                                            case "DS_MEAS_NWIDTH":
                                                string nwidUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string nwidValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out nwidUnit);
                                                UI_nwidTextBox[index].Tag = nwidUnit;
                                                if (nwidValue == "MeasError")
                                                    UI_nwidTextBox[index].Text = UI_nwidTextBox[index].Tag.ToString();
                                                else if (nwidValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_nwidTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_nwidTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "s");
                                                }
                                                break;
                                            case "DS_MEAS_RTIME":
                                                string riseUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string riseValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out riseUnit);
                                                UI_riseTextBox[index].Tag = riseUnit;
                                                if (riseValue == "MeasError")
                                                    UI_riseTextBox[index].Text = UI_riseTextBox[index].Tag.ToString();
                                                else if (riseValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_riseTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_riseTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "s");
                                                }
                                                break;
                                            case "DS_MEAS_FTIME":
                                                string fallUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string fallValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out fallUnit);
                                                UI_fallTextBox[index].Tag = fallUnit;
                                                if (fallValue == "MeasError")
                                                    UI_fallTextBox[index].Text = UI_fallTextBox[index].Tag.ToString();
                                                else if (fallValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_fallTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_fallTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "s");
                                                }
                                                break;
                                            case "DS_MEAS_VAVG":
                                                string avgUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string avgValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out avgUnit);
                                                UI_vavgTextBox[index].Tag = avgUnit;
                                                if (avgValue == "MeasError")
                                                    UI_vavgTextBox[index].Text = UI_vavgTextBox[index].Tag.ToString();
                                                else if (avgValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_vavgTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_vavgTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                            case "DS_MEAS_MAX":
                                                string maxUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string maxValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out maxUnit);
                                                UI_maxTextBox[index].Tag = maxUnit;
                                                if (maxValue == "MeasError")
                                                    UI_maxTextBox[index].Text = UI_maxTextBox[index].Tag.ToString();
                                                else if (maxValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_maxTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_maxTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                            case "DS_MEAS_MIN":
                                                string minUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string minValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out minUnit);
                                                UI_minTextBox[index].Tag = minUnit;
                                                if (minValue == "MeasError")
                                                    UI_minTextBox[index].Text = UI_minTextBox[index].Tag.ToString();
                                                else if (minValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_minTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_minTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                            case "DS_MEAS_VRMS":
                                                string rmsUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string rmsValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out rmsUnit);
                                                UI_rmsTextBox[index].Tag = rmsUnit;
                                                if (rmsValue == "MeasError")
                                                    UI_rmsTextBox[index].Text = UI_rmsTextBox[index].Tag.ToString();
                                                else if (rmsValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_rmsTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_rmsTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                            case "DS_MEAS_VPP":
                                                string vppUnit = "";
                                                index = GetMeasResultIndex(tempArray[2]);
                                                string vppValue = InstrumentCovert.MeasDataToDoubleRetString(tempArray[3], out vppUnit);
                                                UI_vppTextBox[index].Tag = vppUnit;
                                                if (vppValue == "MeasError")
                                                    UI_vppTextBox[index].Text = UI_vppTextBox[index].Tag.ToString();
                                                else if (vppValue == "ok")
                                                {
                                                    tmpValue = 0;
                                                    if (Double.TryParse(UI_vppTextBox[index].Tag.ToString(), out tmpValue))
                                                        UI_vppTextBox[index].Text = InstrumentCovert.MeasDataToG4Unit(tmpValue, "V");
                                                }
                                                break;
                                        }
                                    }
                                }

                            }
                        }));


                    }
                };

                alrera.protocol.MessageContext.Instance.Send(req);
            }
        }
        #endregion

        #region 触发条件参数配置操作方法类
        /// <summary>
        /// 触发条件下拉框重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TrigParaChange(Object sender, EventArgs args)
        {
            string[] trigType = { "EDGE", "PULS", "RUNT", "WIND", "VID", "PATT", "SHOL", "RS232", "IIC", "SPI" };
            string[] trigSource = { "CHANnel1", "CHANnel2", "CHANnel3", "CHANnel4", "EXT" };
            string[] trigSlope = { "POSitive", "NEGative", "RFALl" };
            string[] trigSweep = { "AUTO", "NORMal", "SINGle" };

            if (sender == UI_trigTypeComboBox[0] && EventStatusEnable == 1)
            {
                int index = UI_trigTypeComboBox[0].SelectedIndex;

                CurrTrigTypeComboBox[0] = (string)UI_trigTypeComboBox[0].SelectedItem;

                SetDSProperty("DS_TRIG_TYPE", trigType[index]);
                RefreshStatusText("设置【触发类型】为" + UI_trigTypeComboBox[0].Items[index].ToString());
            }

            if (sender == UI_trigSourceComboBox[0] && EventStatusEnable == 1)
            {
                int index = UI_trigSourceComboBox[0].SelectedIndex;

                CurrTrigSourceComboBox[0] = (string)UI_trigSourceComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SOURCE", trigSource[index]);
                RefreshStatusText("设置【触发信源】为" + UI_trigSourceComboBox[0].Items[index].ToString());
            }

            if (sender == UI_trigSlopeComboBox[0] && EventStatusEnable == 1)
            {
                int index = UI_trigSlopeComboBox[0].SelectedIndex;

                CurrTrigSlopeComboBox[0] = (string)UI_trigSlopeComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_EDGe", trigSlope[index]);
                RefreshStatusText("设置【触发沿】为" + UI_trigSlopeComboBox[0].Items[index].ToString());
            }

            if (sender == UI_trigSweepComboBox[0] && EventStatusEnable == 1)
            {
                int index = UI_trigSweepComboBox[0].SelectedIndex;

                CurrTrigSweepComboBox[0] = (string)UI_trigSweepComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SWEEP", trigSweep[index]);
                RefreshStatusText("设置【触发方式】为" + UI_trigSweepComboBox[0].Items[index].ToString());
            }

        }

        /// <summary>
        /// 触发条件TIRG通道中触发电平的方法操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TriggLevelbKnobMouseWheelChange(Object sender, MouseEventArgs args)
        {
            int index = 0;

            if (sender == UI_tirgLevellbKnob[index] && EventStatusEnable == 1)
            {
                if (Trigrefreshtimestamp == 0)
                {
                    Trigrefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - Trigrefreshtimestamp < 100) return;

                    Trigrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_tirgLevellbKnob[index].Tag = 1;

                    if (args.Delta > 0)
                    {
                        CurrTrigRollValue[index] -= UI_tirgLevellbKnob[index].StepValue;
                    }
                    else
                    {
                        CurrTrigRollValue[index] += UI_tirgLevellbKnob[index].StepValue;
                    }

                    if (CurrTrigRollValue[index] >= UI_tirgLevellbKnob[index].MaxValue)
                    {
                        CurrTrigRollValue[index] = UI_tirgLevellbKnob[index].MaxValue;
                    }
                    if (CurrTrigRollValue[index] <= UI_tirgLevellbKnob[index].MinValue)
                    {
                        CurrTrigRollValue[index] = UI_tirgLevellbKnob[index].MinValue;
                    }

                    var unitValue = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[index], "V");
                    var cmdValue = CurrTrigRollValue[index].ToString("G4");

                    UI_trigOffsetTextBox[index].Text = unitValue;


                    SetDSProperty("DS_TRIG_LEVEL", cmdValue);
                    
                    RefreshStatusText("设置【触发电平】为" + unitValue);

                    CaleTrigZeroLevel(CurrVerRollValue[index]);

                    RefreshTrigLevelDisplay(CurrTrigRollValue[index], UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
            }
        }

        /// <summary>
        /// 触发条件TIRG通道中触发电平零点复位的方法操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TriggLevelbKnobClickEvent(Object sender, EventArgs args)
        {
            int index = 0;

            if (sender == UI_tirgLevellbKnob[index] && EventStatusEnable == 1)
            {
                if (Trigrefreshtimestamp == 0)
                {
                    Trigrefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - Trigrefreshtimestamp < 100) return;

                    Trigrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_tirgLevellbKnob[index].Tag = 1;

                    CurrTrigRollValue[index] = 0;
                    var unitValue = InstrumentCovert.MeasDataToG3Unit(0.0, "V");
                    UI_trigOffsetTextBox[index].Text = unitValue;

                    SetDSProperty("DS_TRIG_LEVEL", "0");

                    RefreshStatusText("设置【触发电平】为" + unitValue);

                    CaleTrigZeroLevel(CurrVerRollValue[index]);

                    RefreshTrigLevelDisplay((float)0, UI_tirgLevellbKnob[index].MaxValue, UI_tirgLevellbKnob[index].MinValue);
                }
            }
        }

        private void Trig_lbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {

        }

        /// <summary>
        /// 触发电平的通道变化的动作：触发电平零点参考值
        /// </summary>
        /// <param name="value"></param>
        private void CaleTrigZeroLevel(float value)
        {
            double tempB = Convert.ToDouble(value);
            if (tempB >= 0)
            {
                TrigRefPosion = (128 - ((float)((Math.Abs(value) * 255) / Math.Abs(TrigRefScale * 10))));

            }

            else
            {
                TrigRefPosion = (128 + ((float)((Math.Abs(value) * 255) / Math.Abs(TrigRefScale * 10))));
            }
        }

        //重新刷新触发条件中位置参考值显示
        private void RefreshTrigLevelDisplay(float trig_y, float max, float min)
        {
            float level = trig_y * 255 / (max - min);
            level = level + (float)(255 - TrigRefPosion);
            this.Invoke(new Action(() =>
            {
                trig_x5.Clear();
                trig_y5.Clear();
                for (int i = 2; i < RigolDS1ZPara.DisDataLen - 2; i++)
                {
                    trig_x5.Add(i - 2);
                    trig_y5.Add(level);
                }

                float trigLevelValue = (float)(level * 1) / 255;//当前触发与实际屏的比例

                if (trigLevelValue >= 1)
                    trigLevelValue = 1;
                if (trigLevelValue <= 0)
                    trigLevelValue = 0;

                DSTouchScreen.m_SySVerLableDispPosition = 1 - trigLevelValue;   //更新数字存储示波器触摸屏上光标的位置                
                DSTouchScreen.f_Right_Refresh();
                DSTouchScreen.f_Graph_Refresh();
            }));
        }

        //重新刷新光标垂直参考值和位置参考值显示
        private void RefreshCursorAXDisplay(float ax, float max, float min)
        {
            this.Invoke(new Action(() =>
            {
                trig_x5.Clear();
                trig_y5.Clear();
                for (int i = 0; i < RigolDS1ZPara.DisDataLen; i++)
                {
                    trig_x5.Add(ax);
                    trig_y5.Add(600);
                }
                DSTouchScreen.f_Graph_Refresh();
            }));
        }

        #endregion

        #region 功能区按钮事件
        //水平调节
        private void MeasureButton_Click(object sender, EventArgs e)
        {

        }

        //垂直调节
        private void AcquireButton_Click(object sender, EventArgs e)
        {

        }

        //触发
        private void StorageButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_DEFAULT");//设为出厂模式
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(15000);
                this.Invoke(new Action(() =>
                {
                    AutoChangeVerChannel();//刷新垂直视图
                    AutoChangeHorTimeBase();//刷新时基视图
                    DisplayClearWaveDate();//电晕余辉
                }));
            });
        }

      

        private void CursorButton_Click(object sender, EventArgs e)
        {
            if (!UI_DSCursor.MIsCursorEnable)
            {
                OpenCursorFunction();
            }
            else
            {
                CloseCursorFunction();
            }
        }
        //打开光标操作
        private void OpenCursorFunction()
        {
            UI_DSCursor.DispCursers();
            UI_DSCursor.MIsCursorEnable = true;

            CursorDisCtrlGroupBox.Visible = true;
            CursorDisValueGroupBox.Visible = true;
            CursorDisCtrlGroupBox.BackColor = System.Drawing.Color.Transparent;
            CursorDisValueGroupBox.BackColor = System.Drawing.Color.Transparent;

            //更新相应的测量值
            UpdateCursorMeasValue();
        }

        //关闭光标操作
        private void CloseCursorFunction()
        {
            UI_DSCursor.UnDispCursers();
            UI_DSCursor.MIsCursorEnable = false;

            CursorDisCtrlGroupBox.Visible = false;
            CursorDisValueGroupBox.Visible = false;
            CursorDisCtrlGroupBox.BackColor = System.Drawing.Color.Transparent;
            CursorDisValueGroupBox.BackColor = System.Drawing.Color.Transparent;
        }


        private void DisplayButton_Click(object sender, EventArgs e)
        {

        }

        private void UtilityButton_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 更新水平和垂直的标尺
        /// <summary>
        /// 更新水平分辨率
        /// </summary>                
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            string horComboboxDisplay = XcomboBoxText;
            string horLabelBoxDisplay = XlableTextBox;

            if (horLabelBoxDisplay == "" || horComboboxDisplay == "")
                return;

            //取出时间和标签的值,还有单位
            string horComboboxValue = InstrumentCovert.GetValueSplitTimeValueUnit(horComboboxDisplay);
            string horLabelBoxValue = InstrumentCovert.GetValueSplitTimeValueUnit(horLabelBoxDisplay);
            string realUnitValue = InstrumentCovert.GetUnitSplitTimeValueUnit(horComboboxDisplay);

            if (horComboboxValue != "" && horLabelBoxValue != "" && realUnitValue != "")
            {

                double temp_horData = Convert.ToDouble(horComboboxValue);
                double temp_horMidData = Convert.ToDouble(horLabelBoxValue);
                string temp_realUnit = realUnitValue;

                List<string> HorUnitValue = new List<string>();

                for (int i = 0; i <= 14; i++)
                {
                    double show_num = 0;
                    string show_unit = "";

                    InstrumentCovert.HorVerUnitChange((8 - i) * temp_horData - temp_horMidData, temp_realUnit, out show_num, out show_unit);

                    HorUnitValue.Add(show_num.ToString("0.##") + show_unit);
                }

                //首先初始化水平轴单位
                DSTouchScreen.m_SySscaleX_Clear = "";//清空 

                for (int i = 0; i < HorUnitValue.Count; i++)
                {
                    DSTouchScreen.m_SySscaleX = HorUnitValue[i];//设置 
                }
                DSTouchScreen.f_Graph_Refresh();//刷新 
            }
        }

        /// <summary>
        /// 更新垂直分辨率
        /// </summary>                
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            string verLabelBoxDisplay = YlableTextBox;
            string verComboboxDisplay = YcomboBoxText;

            if (verLabelBoxDisplay == "" || verComboboxDisplay == "")
                return;

            //取出时间和标签的值，还有单位
            string verComboboxValue = InstrumentCovert.GetValueSplitAmplValueUnit(verComboboxDisplay);
            string verLabelBoxValue = InstrumentCovert.GetValueSplitAmplValueUnit(verLabelBoxDisplay);
            string realComboboxUnitValue = InstrumentCovert.GetUnitSplitAmplValueUnit(verComboboxDisplay);
            string realLabelUnitValue = InstrumentCovert.GetUnitSplitAmplValueUnit(verLabelBoxDisplay);

            if (verComboboxValue != "" && verLabelBoxValue != "" && realComboboxUnitValue != "" && realLabelUnitValue != "")
            {
                double temp_verData = Convert.ToDouble(verComboboxValue);
                double temp_verMidData = Convert.ToDouble(verLabelBoxValue);
                string temp_verComboUnit = realComboboxUnitValue;
                string temp_verLabelUnit = realLabelUnitValue;


                List<string> verUnitValue = new List<string>();


                for (int i = 0; i <= 10; i++)
                {
                    double show_num = 0;
                    string show_unit = "";

                    InstrumentCovert.HorVerUnitChange((5 - i) * temp_verData * 1, temp_verComboUnit, out show_num, out show_unit);
                    InstrumentCovert.ChangeToSameUnit(show_num, show_unit, temp_verMidData, temp_verLabelUnit, out show_num, out show_unit);
                    verUnitValue.Add(show_num.ToString("0.##") + show_unit);
                }

                //首先初始化垂直轴单位
                DSTouchScreen.m_SySscaleY_Clear = "";//清空 

                for (int i = 0; i < verUnitValue.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = verUnitValue[i];//设置 
                }
                DSTouchScreen.f_Graph_Refresh();//刷新
            }
        }

        private void VerScaleChanged(string YcomboBoxText)
        {
            string verComboboxDisplay = YcomboBoxText;

            if (verComboboxDisplay == "")
                return;

            //取出时间和标签的值
            string verComboboxValue = InstrumentCovert.GetValueSplitAmplValueUnit(verComboboxDisplay);
            string realComboboxUnitValue = InstrumentCovert.GetUnitSplitAmplValueUnit(verComboboxDisplay);

            if (verComboboxValue != "" && realComboboxUnitValue != "")
            {
                double temp_verData = Convert.ToDouble(verComboboxValue);
                string temp_verComboUnit = realComboboxUnitValue;

                List<string> verUnitValue = new List<string>();

                for (int i = 0; i <= 10; i++)
                {
                    double show_num = 0;
                    string show_unit = "";

                    InstrumentCovert.HorVerUnitChange((5 - i) * temp_verData * 1, temp_verComboUnit, out show_num, out show_unit);
                    verUnitValue.Add(show_num + show_unit);
                }

                //首先初始化垂直轴单位
                DSTouchScreen.m_SySscaleY_Clear = "";//清空 

                for (int i = 0; i < verUnitValue.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = verUnitValue[i];//设置 
                }
                DSTouchScreen.f_Graph_Refresh();//刷新
            }
        }
        #endregion


        private void DSScreen_Click(object sender, EventArgs e)
        {
            SaveFileDialog savedialog;

            if (DSScreenTimeStamp == 0)
            {
                DSScreenTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - DSScreenTimeStamp < 1000)
                    return;

                DSScreenTimeStamp = InstrumentCovert.GetTimestamp();

                //判断eBox是否可用，串口识别
                if (!eboxcore.util.InstrumentCovert.CheckEboxVaild())
                {
                    RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                }
                else
                {
                    DSScreen.Enabled = false;
                    DisEnableDSTouchScreen();

                    savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg";
                    savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true;
                    savedialog.CheckPathExists = true;
                    savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");

                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        System.Drawing.Image image = null;

                        string cmdToSend = "DS_SCREEN";

                        //判断eBox是否可用，串口识别
                        if (!eboxcore.util.InstrumentCovert.CheckEboxVaild())
                        {
                            this.Invoke(new Action(() =>
                            {
                                DSScreen.Enabled = true;
                                EnableDSTouchScreen();
                            }));
                        }
                        else
                        {
                            var req = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 513, GetCmdObject(cmdToSend), true);
                            req.Response += delegate(eboxsocket.tcp.TCPMessage resp)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    DSScreen.Enabled = true;
                                    EnableDSTouchScreen();
                                }));

                                if (resp != null)
                                {
                                    if (resp.Data.Length != 0)
                                    {
                                        byte[] datas = resp.Data;
                                        MemoryStream stream = new MemoryStream(datas);
                                        image = System.Drawing.Image.FromStream(stream);
                                        image = eboxcore.util.ImageUtil.AddWaterMark(image, eboxcore.model.DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                        image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                        RefreshStatusTextAndPubMssage("示波器截图，保存成功!");
                                    }
                                    else
                                    {
                                        RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                                    }
                                }
                            };

                            alrera.protocol.MessageContext.Instance.Send(req);
                        }
                    }
                    else
                    {
                        DSScreen.Enabled = true;
                        EnableDSTouchScreen();
                    }

                }


            }




        }


    }
}

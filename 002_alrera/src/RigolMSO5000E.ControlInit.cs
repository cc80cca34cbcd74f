/*
 * Wires the named oscilloscope panel controls into indexed arrays, gives them their start values,
 * and then attaches their event handlers. Per-channel arrays use index 0 for CH1 and index 1 for
 * CH2, and the measurement arrays add index 2 for Math1. Each setting is copied from its matching
 * Curr state string when that string is non-empty and otherwise gets a fixed default. The
 * measurement flags are then reset, and the view is put into YT mode. Handlers are subscribed only
 * at the end, after every control holds its start value, so filling the controls raises none of
 * them.
 */
namespace alrera
{
    using System;
    using System.Net.Sockets;
    using LBSoft.IndustrialCtrls.Knobs;
    using System.Windows.Forms;
    using System.Linq;
    using eboxsocket;
    public partial class RigolMSO5000E : Form
    {
        /// <summary>
        /// Writes into the UI_ arrays by fixed index and reads the Curr arrays by index, so all of
        /// them must already be allocated and long enough. Each run adds another subscription of
        /// every handler, so a second call on the same form would make each event run its handler
        /// twice.
        /// </summary>
        private void InitializeControls()
        {
            //商标，模拟波形界面，XY模式界面图形控件建立
            UI_commonlbKnob[0] = lCommonlbKnob;

            //前面板控件控件

            UI_switchbutton[0] = CH1SwitchButton;
            UI_switchbutton[1] = CH2SwitchButton;

            //耦合，带宽，比例，输入阻抗等所有为铰链式的控件
            UI_couplingComboBox[0] = CH1CouplingComboBox;
            UI_couplingComboBox[1] = CH2CouplingComboBox;
            UI_bwLimitComboBox[0] = CH1BWLimitComboBox;
            UI_bwLimitComboBox[1] = CH2BWLimitComboBox;
            UI_ratioComboBox[0] = CH1RatioComboBox;
            UI_ratioComboBox[1] = CH2RatioComboBox;
            UI_impInputComboBox[0] = CH1ImpInputComboBox;
            UI_impInputComboBox[1] = CH2ImpInputComboBox;
            UI_verInvertComboBox[0] = CH1InvertComboBox;
            UI_verInvertComboBox[1] = CH2InvertComboBox;
            UI_verScaleComboBox[0] = CH1VerScaleComboBox;
            UI_verScaleComboBox[1] = CH2VerScaleComboBox;
            UI_ChanVerlbKnob[0] = CH1VerlbKnob;
            UI_ChanVerlbKnob[1] = CH2VerlbKnob;
            UI_verOffsetTextBox[0] = CH1OffsetTextBox;
            UI_verOffsetTextBox[1] = CH2OffsetTextBox;

            //时基控件
            UI_horTimeBaseOffsetlbKnob[0] = Hor_IbKnob;
            UI_horTimeBaseComboBox[0] = HorTimeBaseComboBox;
            UI_horOffsetTextBox[0] = HorOffsetTextBoxNew;

            //触发控件
            UI_tirgLevellbKnob[0] = Trig_lbKnob;
            UI_trigTypeComboBox[0] = TrigTypeComboBox;
            UI_trigSourceComboBox[0] = TrigSourceComboBox;
            UI_trigSlopeComboBox[0] = TrigSlopeComboBox;
            UI_trigSweepComboBox[0] = TrigSweepComboBox;
            UI_trigOffsetTextBox[0] = TrigOffsetTextBox;



            //测量控件
            UI_freqCheckBox[0] = CH1FreqCheckBox;
            UI_freqCheckBox[1] = CH2FreqCheckBox;
            UI_freqCheckBox[2] = Math1FreqCheckBox;
            UI_freqTextBox[0] = CH1FreqTextBox;
            UI_freqTextBox[1] = CH2FreqTextBox;
            UI_freqTextBox[2] = Math1FreqTextBox;

            UI_amplCheckBox[0] = CH1AmplCheckBox;
            UI_amplCheckBox[1] = CH2AmplCheckBox;
            UI_amplCheckBox[2] = Math1AmplCheckBox;
            UI_amplTextBox[0] = CH1AmplTextBox;
            UI_amplTextBox[1] = CH2AmplTextBox;
            UI_amplTextBox[2] = Math1AmplTextBox;

            UI_dutyCheckBox[0] = CH1DutyCheckBox;
            UI_dutyCheckBox[1] = CH2DutyCheckBox;
            UI_dutyCheckBox[2] = Math1DutyCheckBox;
            UI_dutyTextBox[0] = CH1DutyTextBox;
            UI_dutyTextBox[1] = CH2DutyTextBox;
            UI_dutyTextBox[2] = Math1DutyTextBox;

            UI_pwidCheckBox[0] = CH1PwidCheckBox;
            UI_pwidCheckBox[1] = CH2PwidCheckBox;
            UI_pwidCheckBox[2] = Math1PwidCheckBox;
            UI_pwidTextBox[0] = CH1PwidTextBox;
            UI_pwidTextBox[1] = CH2PwidTextBox;
            UI_pwidTextBox[2] = Math1PwidTextBox;

            UI_nwidCheckBox[0] = CH1NwidCheckBox;
            UI_nwidCheckBox[1] = CH2NwidCheckBox;
            UI_nwidCheckBox[2] = Math1NwidCheckBox;
            UI_nwidTextBox[0] = CH1NwidTextBox;
            UI_nwidTextBox[1] = CH2NwidTextBox;
            UI_nwidTextBox[2] = Math1NwidTextBox;

            UI_riseCheckBox[0] = CH1RiseCheckBox;
            UI_riseCheckBox[1] = CH2RiseCheckBox;
            UI_riseCheckBox[2] = Math1RiseCheckBox;
            UI_riseTextBox[0] = CH1RiseTextBox;
            UI_riseTextBox[1] = CH2RiseTextBox;
            UI_riseTextBox[2] = Math1RiseTextBox;
            UI_fallCheckBox[0] = CH1FallCheckBox;
            UI_fallCheckBox[1] = CH2FallCheckBox;
            UI_fallCheckBox[2] = Math1FallCheckBox;
            UI_fallTextBox[0] = CH1FallTextBox;
            UI_fallTextBox[1] = CH2FallTextBox;
            UI_fallTextBox[2] = Math1FallTextBox;

            UI_vavgCheckBox[0] = CH1VavgCheckBox;
            UI_vavgCheckBox[1] = CH2VavgCheckBox;
            UI_vavgCheckBox[2] = Math1VavgCheckBox;
            UI_vavgTextBox[0] = CH1VavgTextBox;
            UI_vavgTextBox[1] = CH2VavgTextBox;
            UI_vavgTextBox[2] = Math1VavgTextBox;
            UI_maxCheckBox[0] = CH1MaxCheckBox;
            UI_maxCheckBox[1] = CH2MaxCheckBox;
            UI_maxCheckBox[2] = Math1MaxCheckBox;
            UI_maxTextBox[0] = CH1MaxTextBox;
            UI_maxTextBox[1] = CH2MaxTextBox;
            UI_maxTextBox[2] = Math1MaxTextBox;
            UI_minCheckBox[0] = CH1MinCheckBox;
            UI_minCheckBox[1] = CH2MinCheckBox;
            UI_minCheckBox[2] = Math1MinCheckBox;
            UI_minTextBox[0] = CH1MinTextBox;
            UI_minTextBox[1] = CH2MinTextBox;
            UI_minTextBox[2] = Math1MinTextBox;

            UI_rmsCheckBox[0] = CH1RmsCheckBox;
            UI_rmsCheckBox[1] = CH2RmsCheckBox;
            UI_rmsCheckBox[2] = Math1RmsCheckBox;
            UI_rmsTextBox[0] = CH1RmsTextBox;
            UI_rmsTextBox[1] = CH2RmsTextBox;
            UI_rmsTextBox[2] = Math1RmsTextBox;
            UI_vppCheckBox[0] = CH1VppCheckBox;
            UI_vppCheckBox[1] = CH2VppCheckBox;
            UI_vppCheckBox[2] = Math1VppCheckBox;
            UI_vppTextBox[0] = CH1VppTextBox;
            UI_vppTextBox[1] = CH2VppTextBox;
            UI_vppTextBox[2] = Math1VppTextBox;

            // The six radio buttons line up by index with the first six labels: AX, BX, AX-BX, AY,
            // BY, AY-BY. Label 6 has no matching radio button and gets no handler in this method.
            UI_CursorRadioButton[0] = AXRadioButton;
            UI_CursorRadioButton[1] = BXRadioButton;
            UI_CursorRadioButton[2] = ABXRadioButton;
            UI_CursorRadioButton[3] = AYRadioButton;
            UI_CursorRadioButton[4] = BYRadioButton;
            UI_CursorRadioButton[5] = ABYRadioButton;

            UI_CursorLabel[0] = AX_Label;
            UI_CursorLabel[1] = BX_Label;
            UI_CursorLabel[2] = AX_BX_Label;
            UI_CursorLabel[3] = AY_Label;
            UI_CursorLabel[4] = BY_Label;
            UI_CursorLabel[5] = AY_BY_Label;
            UI_CursorLabel[6] = Mult_AX_BX_Label;



            //前面板控件控件配置

            //--通道部分
            //显示按钮
            for (int i = 0; i < UI_switchbutton.Count(); i++)
            {
                // Both branches end with Checked equal to the saved flag. A true entry checks the
                // switch and a false one leaves it unchecked.
                if (CurrSwitchButtonStatue[i] == true)
                {
                    UI_switchbutton[i].Checked = true;
                }
                else
                {
                    UI_switchbutton[i].Checked = CurrSwitchButtonStatue[i];
                }

            }
            //垂直挡位
            for (int k = 0; k < UI_verScaleComboBox.Count(); k++)
            {
                // This pattern repeats in every loop that follows: a non-empty saved string is
                // copied unchanged, and an empty one falls back to a fixed default, here "1V". A
                // null entry would throw on .Length, so every Curr string must be non-null. The
                // loop bound comes from the UI array, so the Curr array must be at least as long.
                if (CurrverScaleComboBox[k].Length > 0)
                {
                    UI_verScaleComboBox[k].Text = CurrverScaleComboBox[k];
                }
                else
                {
                    UI_verScaleComboBox[k].Text = "1V";
                }

            }
            for (int k = 0; k < UI_verOffsetTextBox.Count(); k++)
            {
                // The offset box is filled from the saved offset string. It falls back to "0V"
                // only when that string is empty.
                if (CurrverOffsetComboBox[k].Length > 0)
                {
                    // A saved offset of "0V" and an empty saved offset give the same box text.
                    UI_verOffsetTextBox[k].Text = CurrverOffsetComboBox[k];
                }
                else
                {
                    UI_verOffsetTextBox[k].Text = "0V";
                }

            }
            //耦合方式
            for (int k = 0; k < UI_couplingComboBox.Count(); k++)
            {
                if (CurrCouplingComboBox[k].Length > 0)
                {
                    UI_couplingComboBox[k].Text = CurrCouplingComboBox[k];
                }
                else
                {
                    UI_couplingComboBox[k].Text = "DC";
                }
            }
            //带宽限制
            for (int k = 0; k < UI_bwLimitComboBox.Count(); k++)
            {
                if (CurrBWLimitComboBox[k].Length > 0)
                {
                    UI_bwLimitComboBox[k].Text = CurrBWLimitComboBox[k];
                }
                else
                {
                    UI_bwLimitComboBox[k].Text = "OFF";
                }
            }

            //探头衰减系数
            for (int k = 0; k < UI_ratioComboBox.Count(); k++)
            {
                if (CurrRatioComboBox[k].Length > 0)
                {
                    UI_ratioComboBox[k].Text = CurrRatioComboBox[k];
                }
                else
                {
                    UI_ratioComboBox[k].Text = "1X";
                }
            }

            //输入阻抗
            for (int k = 0; k < UI_impInputComboBox.Count(); k++)
            {
                if (CurrImpInputComboBox[k].Length > 0)
                {
                    UI_impInputComboBox[k].Text = CurrImpInputComboBox[k];
                }
                else
                {
                    UI_impInputComboBox[k].Text = "1MΩ";
                }
            }
            //反相
            for (int j = 0; j < UI_verInvertComboBox.Count(); j++)
            {
                if (CurrInvertComboBox[j].Length > 0)
                {
                    UI_verInvertComboBox[j].Text = CurrInvertComboBox[j];
                }
                else
                {
                    UI_verInvertComboBox[j].Text = "OFF";
                }
            }
            //控件tag
            for (int j = 0; j < UI_ChanVerlbKnob.Count(); j++)
            {
                // All vertical knob Tags are zeroed in one full pass before the refresh pass below
                // starts. By the time channel 0 refreshes, channel 1's Tag is therefore already 0.
                UI_ChanVerlbKnob[j].Tag = 0;
            }
            //控件立即变化
            for (int j = 0; j < UI_ChanVerlbKnob.Count(); j++)
            {
                // Runs after the scale and offset boxes of both channels were filled above. It
                // passes the channel index and 0 for each knob.
                VerScaleChangeRefreshUIControls(j, 0);
            }
            //--水平部分
            //水平时基
            for (int j = 0; j < UI_horTimeBaseComboBox.Count(); j++)
            {
                if (CurrHorTimeBaseComBox[j].Length > 0)
                {
                    UI_horTimeBaseComboBox[j].Text = CurrHorTimeBaseComBox[j];
                }
                else
                {
                    // The "500us" default applies only when the saved timebase string is empty.
                    // Otherwise the saved text is used as is.
                    UI_horTimeBaseComboBox[j].Text = "500us";

                }
            }

            //水平偏移
            for (int k = 0; k < UI_horOffsetTextBox.Count(); k++)
            {
                if (CurrHorTimeBaseOffset[k].Length > 0)
                {
                    UI_horOffsetTextBox[k].Text = CurrHorTimeBaseOffset[k];
                }
                else
                {
                    UI_horOffsetTextBox[k].Text = "0s";
                }
            }
            //控件tag
            for (int l = 0; l < UI_horTimeBaseOffsetlbKnob.Count(); l++)
            {
                UI_horTimeBaseOffsetlbKnob[l].Tag = 0;
            }
            //控件立即变化
            for (int l = 0; l < UI_horTimeBaseOffsetlbKnob.Count(); l++)
            {
                // Runs after the horizontal offset box and knob Tag were set above. It passes the
                // knob index and 8.
                HorScaleChangeRefreshHorOffsetUIControls(l, 8);
            }
            //控件立即变化
            for (int l = 0; l < UI_horTimeBaseOffsetlbKnob.Count(); l++)
            {
                HorScaleChangeRefreshHorOffsetUIControls(l, 8);
            }


            //--触发部分
            //触发类型
            for (int j = 0; j < UI_trigTypeComboBox.Count(); j++)
            {
                if (CurrTrigTypeComboBox[j].Length > 0)
                {
                    UI_trigTypeComboBox[j].Text = CurrTrigTypeComboBox[j];
                }
                else
                {
                    // This fallback, like the slope and sweep defaults below, is a Chinese display
                    // string and not a command keyword. It is used only when the saved type string
                    // is empty.
                    UI_trigTypeComboBox[j].Text = "边沿触发";

                }
            }
            //触发源
            for (int j = 0; j < UI_trigSourceComboBox.Count(); j++)
            {
                if (CurrTrigSourceComboBox[j].Length > 0)
                {
                    UI_trigSourceComboBox[j].Text = CurrTrigSourceComboBox[j];
                }
                else
                {
                    UI_trigSourceComboBox[j].Text = "CH1";

                }
            }
            //触发斜率
            for (int j = 0; j < UI_trigSlopeComboBox.Count(); j++)
            {
                if (CurrTrigSlopeComboBox[j].Length > 0)
                {
                    UI_trigSlopeComboBox[j].Text = CurrTrigSlopeComboBox[j];
                }
                else
                {
                    UI_trigSlopeComboBox[j].Text = "上升沿";

                }
            }
            //触发方式
            for (int j = 0; j < UI_trigSweepComboBox.Count(); j++)
            {
                if (CurrTrigSweepComboBox[j].Length > 0)
                {
                    UI_trigSweepComboBox[j].Text = CurrTrigSweepComboBox[j];
                }
                else
                {
                    UI_trigSweepComboBox[j].Text = "自动";

                }
            }
            //触发偏离值
            for (int k = 0; k < UI_trigOffsetTextBox.Count(); k++)
            {
                if (CurrTrigLevelOffset[k].Length > 0)
                {
                    UI_trigOffsetTextBox[k].Text = CurrTrigLevelOffset[k];
                }
                else
                {
                    UI_trigOffsetTextBox[k].Text = "0V";
                }
            }
            //控件tag
            for (int j = 0; j < UI_tirgLevellbKnob.Count(); j++)
            {
                // The trigger level knob has a single slot, index 0, and its Tag is zeroed before
                // the trigger refresh call.
                UI_tirgLevellbKnob[j].Tag = 0;
            }
            //控件立即变化
            VerScaleAndOffsetChangeRefreshTrigUIControls(0, 0);



            //测量参数配置
            //频率
            for (int i = 0; i < CurrStatefreqCheckBox.Count(); i++)
            {
                // Measurement selections are not restored. Each flag is forced to false and the
                // box is then copied from it, so every CH1, CH2 and Math1 measurement starts
                // unchecked whatever was saved. The loop bound is the CurrState array, so the
                // matching UI array must be at least as long.
                CurrStatefreqCheckBox[i] = false;
                UI_freqCheckBox[i].Checked = CurrStatefreqCheckBox[i];
            }
            //幅值
            for (int i = 0; i < CurrStateamplCheckBox.Count(); i++)
            {
                CurrStateamplCheckBox[i] = false;
                UI_amplCheckBox[i].Checked = CurrStateamplCheckBox[i];
            }
            //占空比
            for (int i = 0; i < CurrStatedutyCheckBox.Count(); i++)
            {
                CurrStatedutyCheckBox[i] = false;
                UI_dutyCheckBox[i].Checked = CurrStatedutyCheckBox[i];
            }
            //正宽度
            for (int i = 0; i < CurrStatepwidCheckBox.Count(); i++)
            {
                CurrStatepwidCheckBox[i] = false;
                UI_pwidCheckBox[i].Checked = CurrStatepwidCheckBox[i];
            }
            //负宽度
            for (int i = 0; i < CurrStatenwidCheckBox.Count(); i++)
            {
                CurrStatenwidCheckBox[i] = false;
                UI_nwidCheckBox[i].Checked = CurrStatenwidCheckBox[i];
            }
            //上升时间
            for (int i = 0; i < CurrStateriseCheckBox.Count(); i++)
            {
                CurrStateriseCheckBox[i] = false;
                UI_riseCheckBox[i].Checked = CurrStateriseCheckBox[i];
            }
            //下降时间
            for (int i = 0; i < CurrStatefallCheckBox.Count(); i++)
            {
                CurrStatefallCheckBox[i] = false;
                UI_fallCheckBox[i].Checked = CurrStatefallCheckBox[i];
            }
            //平均值
            for (int i = 0; i < CurrStatevavgCheckBox.Count(); i++)
            {
                CurrStatevavgCheckBox[i] = false;
                UI_vavgCheckBox[i].Checked = CurrStatevavgCheckBox[i];
            }
            //最大值
            for (int i = 0; i < CurrStatemaxCheckBox.Count(); i++)
            {
                CurrStatemaxCheckBox[i] = false;
                UI_maxCheckBox[i].Checked = CurrStatemaxCheckBox[i];
            }
            //最小值
            for (int i = 0; i < CurrStateminCheckBox.Count(); i++)
            {
                CurrStateminCheckBox[i] = false;
                UI_minCheckBox[i].Checked = CurrStateminCheckBox[i];
            }
            //RMS
            for (int i = 0; i < CurrStatermsCheckBox.Count(); i++)
            {
                CurrStatermsCheckBox[i] = false;
                UI_rmsCheckBox[i].Checked = CurrStatermsCheckBox[i];
            }
            //峰峰值
            for (int i = 0; i < CurrStatevppCheckBox.Count(); i++)
            {
                CurrStatevppCheckBox[i] = false;
                UI_vppCheckBox[i].Checked = CurrStatevppCheckBox[i];
            }

            //模式，常规设为YT模式
            DisplayXYMode = false;
            ModeNameButton.Enabled = true;
            DSTouchScreen.Visible = true;
            DSXYScreen.Visible = false;
            //默认显示
            FFTGroupBox.Visible = false;
            //XY参数默认配置
            XSourceComboBox.Text = "CH1";
            YSourceComboBox.Text = "CH2";
            CursorSourceComboBox.Text = "CH1";

            // Set after all control values are placed and before any handler is attached.
            EventStatusEnable = 0;


            //给商标，模拟波形界面，XY模式界面控件添加事件，使其在滚动上下滚动下执行增加或减小挡位功能
            for (int i = 0; i < UI_commonlbKnob.Count(); i++)
            {
                // Every subscription from here on happens after the controls already hold their
                // start values, so none of the assignments above reached a handler. Wheel turns
                // over the common knob go to CommonKnobMouseWheelChange.
                UI_commonlbKnob[i].MouseWheel += new MouseEventHandler(this.CommonKnobMouseWheelChange);
            }


            //前面板控件控件事件配置
            //--通道

            //显示按钮和耦合改变共用
            for (int i = 0; i < UI_switchbutton.Count(); i++)
            {
                // Subscribed after Checked was set from the saved state above, so the start state
                // raises no VerChanStatueChange call.
                UI_switchbutton[i].Click += new EventHandler(this.VerChanStatueChange);
            }

            //耦合，带宽，比例，输入阻抗，反向组合框改变，先选中，发送程序-获取组合框在执行
            for (int i = 0; i < UI_couplingComboBox.Count(); i++)
            {
                // The coupling, bandwidth, ratio, impedance, invert and vertical scale combo boxes
                // of both channels all share VerChanCheckboxChange. That handler has only its
                // sender argument to tell which setting and which channel changed.
                UI_couplingComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //带宽
            for (int i = 0; i < UI_bwLimitComboBox.Count(); i++)
            {
                UI_bwLimitComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //探头衰减系数
            for (int i = 0; i < UI_ratioComboBox.Count(); i++)
            {
                UI_ratioComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //输入阻抗
            for (int i = 0; i < UI_impInputComboBox.Count(); i++)
            {
                UI_impInputComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //反相
            for (int i = 0; i < UI_verInvertComboBox.Count(); i++)
            {
                UI_verInvertComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //垂直档位
            for (int i = 0; i < UI_verScaleComboBox.Count(); i++)
            {
                UI_verScaleComboBox[i].SelectedIndexChanged += new EventHandler(this.VerChanCheckboxChange);
            }

            //垂直知识控制
            for (int i = 0; i < UI_ChanVerlbKnob.Count(); i++)
            {
                // Each vertical knob gets both a wheel handler and a click handler. The horizontal
                // offset knob below gets only a wheel handler.
                UI_ChanVerlbKnob[i].MouseWheel += new MouseEventHandler(this.VerChanbKnobMouseWheelChange);
                UI_ChanVerlbKnob[i].Click += new EventHandler(this.VerChanbKnobClickEvent);
            }


            //--水平
            //水平时基
            for (int i = 0; i < UI_horTimeBaseComboBox.Count(); i++)
            {
                // The timebase combo box has its own handler, HorTimeBaseChange, separate from the
                // vertical and trigger handlers.
                UI_horTimeBaseComboBox[i].SelectedIndexChanged += new EventHandler(this.HorTimeBaseChange);
            }
            //水平时基偏离-滚动
            for (int i = 0; i < UI_horTimeBaseOffsetlbKnob.Count(); i++)
            {
                UI_horTimeBaseOffsetlbKnob[i].MouseWheel += new MouseEventHandler(this.HorTimeBaseKnobMouseWheelChange);
            }

            //--触发
            //触发类型
            for (int i = 0; i < UI_trigTypeComboBox.Count(); i++)
            {
                // All four trigger combo boxes share TrigParaChange, so the sender identifies
                // which trigger setting moved.
                UI_trigTypeComboBox[i].SelectedIndexChanged += new EventHandler(this.TrigParaChange);
            }

            //触发源
            for (int i = 0; i < UI_trigSourceComboBox.Count(); i++)
            {
                UI_trigSourceComboBox[i].SelectedIndexChanged += new EventHandler(this.TrigParaChange);
            }

            //触发斜率
            for (int i = 0; i < UI_trigSlopeComboBox.Count(); i++)
            {
                UI_trigSlopeComboBox[i].SelectedIndexChanged += new EventHandler(this.TrigParaChange);
            }

            //触发方式
            for (int i = 0; i < UI_trigSweepComboBox.Count(); i++)
            {
                UI_trigSweepComboBox[i].SelectedIndexChanged += new EventHandler(this.TrigParaChange);
            }

            //触发旋钮
            for (int i = 0; i < UI_tirgLevellbKnob.Count(); i++)
            {
                // Like the vertical knobs, the trigger level knob reacts to both the mouse wheel
                // and clicks.
                UI_tirgLevellbKnob[i].MouseWheel += new MouseEventHandler(this.TriggLevelbKnobMouseWheelChange);
                UI_tirgLevellbKnob[i].Click += new EventHandler(this.TriggLevelbKnobClickEvent);
            }


            //--测量参数
            //CheckBox
            for (int i = 0; i < UI_freqCheckBox.Count(); i++)
            {
                // All twelve measurement groups, each with CH1, CH2 and Math1 boxes, feed
                // MeasCheckStateChange through CheckedChanged. The boxes were already unchecked
                // before this point, so startup makes no call. From here on, any change to Checked
                // calls the handler, whether it comes from the user or from code.
                UI_freqCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_amplCheckBox.Count(); i++)
            {
                UI_amplCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_dutyCheckBox.Count(); i++)
            {
                UI_dutyCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_pwidCheckBox.Count(); i++)
            {
                UI_pwidCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_nwidCheckBox.Count(); i++)
            {
                UI_nwidCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_riseCheckBox.Count(); i++)
            {
                UI_riseCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_fallCheckBox.Count(); i++)
            {
                UI_fallCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_vavgCheckBox.Count(); i++)
            {
                UI_vavgCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_maxCheckBox.Count(); i++)
            {
                UI_maxCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_minCheckBox.Count(); i++)
            {
                UI_minCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_rmsCheckBox.Count(); i++)
            {
                UI_rmsCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }
            for (int i = 0; i < UI_vppCheckBox.Count(); i++)
            {
                UI_vppCheckBox[i].CheckedChanged += new EventHandler(this.MeasCheckStateChange);
            }

            //光标RadioButton
            for (int i = 0; i < UI_CursorRadioButton.Count(); i++)
            {
                // Each cursor radio button gets both a checked-change handler and a wheel handler.
                // When the buttons share a container, one selection unchecks another, so
                // CursorCheckStateChange runs for the button losing the check and again for the
                // one gaining it.
                UI_CursorRadioButton[i].CheckedChanged += new EventHandler(this.CursorCheckStateChange);
                UI_CursorRadioButton[i].MouseWheel += new MouseEventHandler(this.CursorMouseWheelChange);
            }
        }
    }
}

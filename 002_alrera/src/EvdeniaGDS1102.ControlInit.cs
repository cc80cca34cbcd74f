/*
 * Builds indexed tables of the form's channel, timebase, trigger, measurement and math controls,
 * then sets every one of those controls to a starting value, all inside the single method
 * InitializeControls. First it copies each designer control into a fixed slot of a UI_ array, so
 * loops and shared handlers can reach the CH1, CH2 and Math1 variants by index. Next it restores
 * channel, timebase and trigger texts from the saved Curr* strings, using a fixed default wherever
 * a saved string is empty. It also clears every measurement selection and gives the FFT,
 * arithmetic and XY panels fixed values. Only after all values are written does it attach the
 * event handlers, and it ends by calling the FFT and arithmetic state handlers directly so they
 * run once against that starting state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eboxsocket;
using eboxcore;
using LBSoft.IndustrialCtrls.Knobs;
using System.Data.OleDb;

namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// Must run after the designer has created the controls and after every UI_, Curr and
        /// CurrState array has been allocated at least as long as the slots used here; a shorter
        /// array throws IndexOutOfRangeException at its first missing slot. Each call attaches
        /// every handler with +=, so calling this twice on one form would make each event invoke
        /// its handler twice.
        /// </summary>
        private void InitializeControls()
        {
            //将所有公共按键旋转键类型转换为LBKnob类型并存在UI_LBKnob数组
            this.UI_commonlbKnob[0] = this.lCommonlbKnob;
            //将所有FFT和MATH选择框ComboBox类型转化为Combobox类型并存在UI_MathStateComboBox数组
            this.UI_MathStateComboBox[0] = this.FFTStateComboBox;
            // Slot 0 is the FFT state box and slots 1 to 4 are the ADD, SUB, MULT and DIV state
            // boxes. All five are later wired to the same MathStatueChange handler, which receives
            // the changed box as its sender.
            this.UI_MathStateComboBox[1] = this.MathADD_State_comboBox;
            this.UI_MathStateComboBox[2] = this.MathSUB_State_comboBox;
            this.UI_MathStateComboBox[3] = this.MathMULT_State_comboBox;
            this.UI_MathStateComboBox[4] = this.MathDIV_State_comboBox; 
            //将所有FFT属性下拉框类型转化为Combobox类型并存在UI_MathFFTComboBox数组
            this.UI_MathFFTComboBox[0] = this.FFTSourceComboBox;
            // Six FFT property boxes in the order source, window function, anti-alias, vertical
            // unit, display and scale, all later sharing MathFFTParaChange.
            this.UI_MathFFTComboBox[1] = this.FFTFormFuncComboBox;
            this.UI_MathFFTComboBox[2] = this.FFTAALiasComboBox;
            this.UI_MathFFTComboBox[3] = this.FFTVSCaleComboBox;
            this.UI_MathFFTComboBox[4] = this.FFTDisplayComboBox;
            this.UI_MathFFTComboBox[5] = this.FFTSCaleComboBox;
            //将所有FFT四则运算属性下拉框类型转化为Combobox类型并存在UI_MathCALComboBox数组
            this.UI_MathCALComboBox[0] = this.MathADD_Invert_comboBox;
            // The sixteen slots form four groups of four: invert (0–3), scale (4–7), source A
            // (8–11) and source B (12–15), each group ordered ADD, SUB, MULT, DIV. Slot i
            // therefore belongs to group i / 4 and operation i % 4; for example, slot 9 gives
            // group 2 (source A) and operation 1 (SUB).
            this.UI_MathCALComboBox[1] = this.MathSUB_Invert_comboBox;
            this.UI_MathCALComboBox[2] = this.MathMULT_Invert_comboBox;
            this.UI_MathCALComboBox[3] = this.MathDIV_Invert_comboBox;
            this.UI_MathCALComboBox[4] = this.MathADD_Scale_comboBox;
            this.UI_MathCALComboBox[5] = this.MathSUB_Scale_comboBox;
            this.UI_MathCALComboBox[6] = this.MathMULT_Scale_comboBox;
            this.UI_MathCALComboBox[7] = this.MathDIV_Scale_comboBox;
            this.UI_MathCALComboBox[8] = this.MathADD_SourceA_comboBox;
            this.UI_MathCALComboBox[9] = this.MathSUB_SourceA_comboBox;
            this.UI_MathCALComboBox[10] = this.MathMULT_SourceA_comboBox;
            this.UI_MathCALComboBox[11] = this.MathDIV_SourceA_comboBox;
            this.UI_MathCALComboBox[12] = this.MathADD_SourceB_comboBox;
            this.UI_MathCALComboBox[13] = this.MathSUB_SourceB_comboBox;
            this.UI_MathCALComboBox[14] = this.MathMULT_SourceB_comboBox;
            this.UI_MathCALComboBox[15] = this.MathDIV_SourceB_comboBox;
            //将所有FFT属性设置按钮类型转化为Button类型并存在UI_MathFFTCALButton数组
            this.UI_MathFFTCALButton[0] = this.FFTOffsetUpButton;
            // Slots 0 to 2 are the FFT offset up, down and zero buttons. After them, the
            // arithmetic buttons are grouped by direction rather than by operation: up in 3–6,
            // down in 7–10 and zero in 11–14, each ordered ADD, SUB, MULT, DIV. All fifteen later
            // share one Click handler.
            this.UI_MathFFTCALButton[1] = this.FFTOffsetDownButton;
            this.UI_MathFFTCALButton[2] = this.FFTOffsetZeroButton;
            this.UI_MathFFTCALButton[3] = this.MathADD_Offset_Up_Button;
            this.UI_MathFFTCALButton[4] = this.MathSUB_Offset_Up_Button;
            this.UI_MathFFTCALButton[5] = this.MathMULT_Offset_Up_Button;
            this.UI_MathFFTCALButton[6] = this.MathDIV_Offset_Up_Button;
            this.UI_MathFFTCALButton[7] = this.MathADD_Offset_Down_Button;
            this.UI_MathFFTCALButton[8] = this.MathSUB_Offset_Down_Button;
            this.UI_MathFFTCALButton[9] = this.MathMULT_Offset_Down_Button;
            this.UI_MathFFTCALButton[10] = this.MathDIV_Offset_Down_Button;
            this.UI_MathFFTCALButton[11] = this.MathADD_Offset_Zero_Button;
            this.UI_MathFFTCALButton[12] = this.MathSUB_Offset_Zero_Button;
            this.UI_MathFFTCALButton[13] = this.MathMULT_Offset_Zero_Button;
            this.UI_MathFFTCALButton[14] = this.MathDIV_Offset_Zero_Button;

            //将所有通道开启按钮类型转化为Button类型并存在UI_switchbutton数组
            this.UI_switchbutton[0] = this.CH1SwitchButton;
            // In this and every vertical-channel array below, index 0 is CH1 and index 1 is CH2.
            // The restore loops further down rely on that shared order when they index the
            // matching Curr arrays.
            this.UI_switchbutton[1] = this.CH2SwitchButton;
            //将所有通道菜单属性控件类型转化为控件类型并存在相关的控件数组
            this.UI_couplingComboBox[0] = this.CH1CouplingComboBox;
            this.UI_couplingComboBox[1] = this.CH2CouplingComboBox;
            this.UI_bwLimitComboBox[0] = this.CH1BWLimitComboBox;
            this.UI_bwLimitComboBox[1] = this.CH2BWLimitComboBox;
            this.UI_ratioComboBox[0] = this.CH1RatioComboBox;
            this.UI_ratioComboBox[1] = this.CH2RatioComboBox;
            this.UI_impInputComboBox[0] = this.CH1ImpInputComboBox;
            this.UI_impInputComboBox[1] = this.CH2ImpInputComboBox;
            this.UI_verInvertComboBox[0] = this.CH1InvertComboBox;
            this.UI_verInvertComboBox[1] = this.CH2InvertComboBox;
            this.UI_verScaleComboBox[0] = this.CH1VerScaleComboBox;
            this.UI_verScaleComboBox[1] = this.CH2VerScaleComboBox;
            this.UI_ChanVerlbKnob[0] = this.CH1VerlbKnob;
            this.UI_ChanVerlbKnob[1] = this.CH2VerlbKnob;
            this.UI_verOffsetTextBox[0] = this.CH1OffsetTextBox;
            this.UI_verOffsetTextBox[1] = this.CH2OffsetTextBox;
            //将所有水平时基和偏移文本框或控件存在相关的控件数组
            this.UI_horTimeBaseOffsetlbKnob[0] = this.Hor_IbKnob;
            // The horizontal and trigger arrays each hold a single slot, so every loop over them
            // below runs exactly once, with i = 0.
            this.UI_horTimeBaseComboBox[0] = this.HorTimeBaseComboBox;
            this.UI_horOffsetTextBox[0] = this.HorOffsetTextBoxNew;
            //将所有触发菜单属性控件类型转化为控件类型并存在相关的控件数组
            this.UI_tirgLevellbKnob[0] = this.Trig_lbKnob;
            this.UI_trigTypeComboBox[0] = this.TrigTypeComboBox;
            this.UI_trigSourceComboBox[0] = this.TrigSourceComboBox;
            this.UI_trigSlopeComboBox[0] = this.TrigSlopeComboBox;
            this.UI_trigSweepComboBox[0] = this.TrigSweepComboBox;
            this.UI_trigOffsetTextBox[0] = this.TrigOffsetTextBox;
            
            //自动参数测量复选框类型转化为控件类型并存在相关的控件数组
            this.UI_freqCheckBox[0] = this.CH1FreqCheckBox;
            // In the twelve measurement types below, index 0 is CH1, 1 is CH2 and 2 is Math1.
            this.UI_freqCheckBox[1] = this.CH2FreqCheckBox;
            this.UI_freqCheckBox[2] = this.Math1FreqCheckBox;
            // Each measurement checkbox array has a textbox array that shares its indexes. For
            // example, UI_freqCheckBox[2] and UI_freqTextBox[2] are both the Math1 frequency
            // controls.
            this.UI_freqTextBox[0] = CH1FreqTextBox;
            this.UI_freqTextBox[1] = CH2FreqTextBox;
            this.UI_freqTextBox[2] = Math1FreqTextBox;

            this.UI_amplCheckBox[0] = CH1AmplCheckBox;
            this.UI_amplCheckBox[1] = CH2AmplCheckBox;
            this.UI_amplCheckBox[2] = Math1AmplCheckBox;
            this.UI_amplTextBox[0] = CH1AmplTextBox;
            this.UI_amplTextBox[1] = CH2AmplTextBox;
            this.UI_amplTextBox[2] = Math1AmplTextBox;

            this.UI_dutyCheckBox[0] = CH1DutyCheckBox;
            this.UI_dutyCheckBox[1] = CH2DutyCheckBox;
            this.UI_dutyCheckBox[2] = Math1DutyCheckBox;
            this.UI_dutyTextBox[0] = CH1DutyTextBox;
            this.UI_dutyTextBox[1] = CH2DutyTextBox;
            this.UI_dutyTextBox[2] = Math1DutyTextBox;

            this.UI_pwidCheckBox[0] = CH1PwidCheckBox;
            this.UI_pwidCheckBox[1] = CH2PwidCheckBox;
            this.UI_pwidCheckBox[2] = Math1PwidCheckBox;
            this.UI_pwidTextBox[0] = CH1PwidTextBox;
            this.UI_pwidTextBox[1] = CH2PwidTextBox;
            this.UI_pwidTextBox[2] = Math1PwidTextBox;

            this.UI_nwidCheckBox[0] = CH1NwidCheckBox;
            this.UI_nwidCheckBox[1] = CH2NwidCheckBox;
            this.UI_nwidCheckBox[2] = Math1NwidCheckBox;
            this.UI_nwidTextBox[0] = CH1NwidTextBox;
            this.UI_nwidTextBox[1] = CH2NwidTextBox;
            this.UI_nwidTextBox[2] = Math1NwidTextBox;

            this.UI_riseCheckBox[0] = CH1RiseCheckBox;
            this.UI_riseCheckBox[1] = CH2RiseCheckBox;
            this.UI_riseCheckBox[2] = Math1RiseCheckBox;
            this.UI_riseTextBox[0] = CH1RiseTextBox;
            this.UI_riseTextBox[1] = CH2RiseTextBox;
            this.UI_riseTextBox[2] = Math1RiseTextBox;

            this.UI_fallCheckBox[0] = CH1FallCheckBox;
            this.UI_fallCheckBox[1] = CH2FallCheckBox;
            this.UI_fallCheckBox[2] = Math1FallCheckBox;
            this.UI_fallTextBox[0] = CH1FallTextBox;
            this.UI_fallTextBox[1] = CH2FallTextBox;
            this.UI_fallTextBox[2] = Math1FallTextBox;

            this.UI_vavgCheckBox[0] = CH1VavgCheckBox;
            this.UI_vavgCheckBox[1] = CH2VavgCheckBox;
            this.UI_vavgCheckBox[2] = Math1VavgCheckBox;
            this.UI_vavgTextBox[0] = CH1VavgTextBox;
            this.UI_vavgTextBox[1] = CH2VavgTextBox;
            this.UI_vavgTextBox[2] = Math1VavgTextBox;

            this.UI_maxCheckBox[0] = CH1MaxCheckBox;
            this.UI_maxCheckBox[1] = CH2MaxCheckBox;
            this.UI_maxCheckBox[2] = Math1MaxCheckBox;
            this.UI_maxTextBox[0] = CH1MaxTextBox;
            this.UI_maxTextBox[1] = CH2MaxTextBox;
            this.UI_maxTextBox[2] = Math1MaxTextBox;

            this.UI_minCheckBox[0] = CH1MinCheckBox;
            this.UI_minCheckBox[1] = CH2MinCheckBox;
            this.UI_minCheckBox[2] = Math1MinCheckBox;
            this.UI_minTextBox[0] = CH1MinTextBox;
            this.UI_minTextBox[1] = CH2MinTextBox;
            this.UI_minTextBox[2] = Math1MinTextBox;

            this.UI_rmsCheckBox[0] = CH1RmsCheckBox;
            this.UI_rmsCheckBox[1] = CH2RmsCheckBox;
            this.UI_rmsCheckBox[2] = Math1RmsCheckBox;
            this.UI_rmsTextBox[0] = CH1RmsTextBox;
            this.UI_rmsTextBox[1] = CH2RmsTextBox;
            this.UI_rmsTextBox[2] = Math1RmsTextBox;

            this.UI_vppCheckBox[0] = CH1VppCheckBox;
            this.UI_vppCheckBox[1] = CH2VppCheckBox;
            this.UI_vppCheckBox[2] = Math1VppCheckBox;
            this.UI_vppTextBox[0] = CH1VppTextBox;
            this.UI_vppTextBox[1] = CH2VppTextBox;
            this.UI_vppTextBox[2] = Math1VppTextBox;
            
            
            //通道开关按键初始化
            for (int i = 0; i < UI_switchbutton.Count(); i++)
            {
                // Both branches end with Checked equal to CurrSwitchButtonStatue[i]. The loop is
                // bounded by UI_switchbutton's two slots, so the saved status array needs at least
                // two entries.
                if(this.CurrSwitchButtonStatue[i])//从上次退出界面处读取状态
                    this.UI_switchbutton[i].Checked = true;
                else
                    this.UI_switchbutton[i].Checked = this.CurrSwitchButtonStatue[i];
            }
            //垂直通道量程选择框初始化，1V
            for (int i = 0; i < this.UI_verScaleComboBox.Count(); i++)
            {
                // This is the restore-or-default rule used by every text loop that follows: a
                // non-empty saved string is written back unchanged, and an empty one is replaced
                // by the fixed default. For example, "" becomes "1V", while "200mV" stays "200mV".
                // A null entry throws NullReferenceException when its Length is read.
                if(this.CurrverScaleComboBox[i].Length>0)
                    this.UI_verScaleComboBox[i].Text = this.CurrverScaleComboBox[i];
                else
                    this.UI_verScaleComboBox[i].Text = "1V";
            }

            //垂直通道偏移大小文本初始化
            for (int i = 0; i < this.UI_verOffsetTextBox.Count(); i++)
            {
                // Offsets go into text boxes rather than lists, so any saved string, numeric or
                // not, is written back as it stands.
                if (this.CurrverOffsetComboBox[i].Length > 0)
                    this.UI_verOffsetTextBox[i].Text = this.CurrverOffsetComboBox[i];
                else
                    this.UI_verOffsetTextBox[i].Text = "0V";
            }

            //垂直通道耦合方式初始化
            for (int i = 0; i < this.UI_couplingComboBox.Count(); i++)
            {
                // Each of the per-channel loops from here to the invert loop reads its Curr array
                // at the UI array's indexes, so each of those Curr arrays needs at least two
                // entries.
                if (this.CurrCouplingComboBox[i].Length > 0)
                    this.UI_couplingComboBox[i].Text = this.CurrCouplingComboBox[i];
                else
                    this.UI_couplingComboBox[i].Text = "DC";
            }

            //垂直通道带宽限制方式初始化
            for (int i = 0; i < this.UI_bwLimitComboBox.Count(); i++)
            {
                // The bandwidth default is the full-bandwidth entry.
                if (this.CurrBWLimitComboBox[i].Length > 0)
                    this.UI_bwLimitComboBox[i].Text = this.CurrBWLimitComboBox[i];
                else
                    this.UI_bwLimitComboBox[i].Text = "满带宽";
            }

            //垂直通道衰减系数初始化
            for (int i = 0; i < this.UI_ratioComboBox.Count(); i++)
            {
                // The probe ratio default is "1X".
                if (this.CurrRatioComboBox[i].Length > 0)
                    this.UI_ratioComboBox[i].Text = this.CurrRatioComboBox[i];
                else
                    this.UI_ratioComboBox[i].Text = "1X";
            }

            //垂直通道阻抗匹配方式初始化
            for (int i = 0; i < this.UI_impInputComboBox.Count(); i++)
            {
                // The input impedance default is "1MΩ".
                if (this.CurrImpInputComboBox[i].Length > 0)
                    this.UI_impInputComboBox[i].Text = this.CurrImpInputComboBox[i];
                else
                    this.UI_impInputComboBox[i].Text = "1MΩ";
            }

            //垂直通道反向显示初始化
            for (int i = 0; i < this.UI_verInvertComboBox.Count(); i++)
            {
                // The invert default is "OFF", unlike the math invert boxes further down, which
                // start at "关闭".
                if (this.CurrInvertComboBox[i].Length > 0)
                    this.UI_verInvertComboBox[i].Text = this.CurrInvertComboBox[i];
                else
                    this.UI_verInvertComboBox[i].Text = "OFF";
            }

            //缩放结构体为0
            for (int i = 0; i < this.UI_ChanVerlbKnob.Count(); i++)
            {
                // The Tag is reset to a boxed integer 0 for both channel knobs before the refresh
                // loop below, so that loop starts with every knob's Tag at 0.
                this.UI_ChanVerlbKnob[i].Tag = 0;
            }

            //垂直关闭的通道按键和耦合方式都关闭显示
            for (int i = 0; i < this.UI_ChanVerlbKnob.Count(); i++)
            {
                // Called once per channel index with a second argument of 0. It runs after the
                // scale, offset, coupling, bandwidth, ratio, impedance and invert texts have all
                // been restored and the knob Tags zeroed.
                VerScaleChangeRefreshUIControls(i, 0);
            }

            //水平时基初始化500us/div
            for (int i = 0; i < this.UI_horTimeBaseComboBox.Count(); i++)
            {
                // The timebase default is "500us" when nothing was saved.
                if (this.CurrHorTimeBaseComBox[i].Length > 0)
                    this.UI_horTimeBaseComboBox[i].Text = this.CurrHorTimeBaseComBox[i];
                else
                    this.UI_horTimeBaseComboBox[i].Text = "500us";
            }
            //水平偏移大小文本初始化
            for (int i = 0; i < this.UI_horOffsetTextBox.Count(); i++)
            {
                // The horizontal offset default is "0s".
                if (this.CurrHorTimeBaseOffset[i].Length > 0)
                    this.UI_horOffsetTextBox[i].Text = this.CurrHorTimeBaseOffset[i];
                else
                    this.UI_horOffsetTextBox[i].Text = "0s";
            }
            //水平偏移结构体为0
            for (int i = 0; i < this.UI_horTimeBaseOffsetlbKnob.Count(); i++)
            {
                // The Tag is zeroed before the horizontal refresh calls below, just as for the
                // channel knobs.
                this.UI_horTimeBaseOffsetlbKnob[i].Tag = 0;
            }
            //水平偏移大小刷新
            for (int i = 0; i < this.UI_horTimeBaseOffsetlbKnob.Count(); i++)
            {
                // Called for the single horizontal knob with the arguments (0, 8), after the
                // timebase and offset texts are restored.
                HorScaleChangeRefreshHorOffsetUIControls(i, 8);
            }
            //水平偏移大小刷新
            for (int i = 0; i < this.UI_horTimeBaseOffsetlbKnob.Count(); i++)
            {
                // Repeats the identical call for each knob, so the horizontal refresh runs twice
                // per index.
                HorScaleChangeRefreshHorOffsetUIControls(i, 8);
            }




            //触发类型初始化
            for (int i = 0; i < this.UI_trigTypeComboBox.Count(); i++)
            {
                // The trigger type, source, slope and sweep boxes follow the same
                // restore-or-default rule, with defaults of edge trigger, "CH1", rising edge and
                // auto.
                if (this.CurrTrigTypeComboBox[i].Length > 0)
                    this.UI_trigTypeComboBox[i].Text = this.CurrTrigTypeComboBox[i];
                else
                    this.UI_trigTypeComboBox[i].Text = "边沿触发";
            }
            //触发源初始化
            for (int i = 0; i < this.UI_trigSourceComboBox.Count(); i++)
            {
                if (this.CurrTrigSourceComboBox[i].Length > 0)
                    this.UI_trigSourceComboBox[i].Text = this.CurrTrigSourceComboBox[i];
                else
                    this.UI_trigSourceComboBox[i].Text = "CH1";
            }
            //触发斜率初始化
            for (int i = 0; i < this.UI_trigSlopeComboBox.Count(); i++)
            {
                if (this.CurrTrigSlopeComboBox[i].Length > 0)
                    this.UI_trigSlopeComboBox[i].Text = this.CurrTrigSlopeComboBox[i];
                else
                    this.UI_trigSlopeComboBox[i].Text = "上升沿";
            }
            //触发方式初始化
            for (int i = 0; i < this.UI_trigSweepComboBox.Count(); i++)
            {
                if (this.CurrTrigSweepComboBox[i].Length > 0)
                    this.UI_trigSweepComboBox[i].Text = this.CurrTrigSweepComboBox[i];
                else
                    this.UI_trigSweepComboBox[i].Text = "自动";
            }
            //触发水平偏移文本初始化
            for (int i = 0; i < this.UI_trigOffsetTextBox.Count(); i++)
            {
                // The trigger level offset text defaults to "0V".
                if (this.CurrTrigLevelOffset[i].Length > 0)
                    this.UI_trigOffsetTextBox[i].Text = this.CurrTrigLevelOffset[i];
                else
                    this.UI_trigOffsetTextBox[i].Text = "0V";
            }

            //触发水平偏移结构体为0
            for (int i = 0; i < this.UI_tirgLevellbKnob.Count(); i++)
            {
                // The Tag is zeroed before the single trigger refresh call that follows, which is
                // passed (0, 0).
                this.UI_tirgLevellbKnob[i].Tag = 0;
            }

            //触发水平偏移大小刷新
            VerScaleAndOffsetChangeRefreshTrigUIControls(0,0);

            //测量显示初始化
            for (int i = 0; i < this.CurrStatefreqCheckBox.Count(); i++)
            {
                // Measurement selections are not restored, unlike the channel settings above:
                // every flag is forced to false and then copied into its checkbox. Each loop is
                // bounded by its CurrState array, so the matching UI array needs at least as many
                // slots.
                this.CurrStatefreqCheckBox[i] = false;
                // MeasCheckStateChange has not been attached yet, so unchecking a box here does
                // not reach that handler.
                this.UI_freqCheckBox[i].Checked = this.CurrStatefreqCheckBox[i];
            }
            for (int i = 0; i < this.CurrStateamplCheckBox.Count(); i++)
            {
                this.CurrStateamplCheckBox[i] = false;
                this.UI_amplCheckBox[i].Checked = this.CurrStateamplCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatedutyCheckBox.Count(); i++)
            {
                this.CurrStatedutyCheckBox[i] = false;
                this.UI_dutyCheckBox[i].Checked = this.CurrStatedutyCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatepwidCheckBox.Count(); i++)
            {
                this.CurrStatepwidCheckBox[i] = false;
                this.UI_pwidCheckBox[i].Checked = this.CurrStatepwidCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatenwidCheckBox.Count(); i++)
            {
                this.CurrStatenwidCheckBox[i] = false;
                this.UI_nwidCheckBox[i].Checked = this.CurrStatenwidCheckBox[i];
            }
            for (int i = 0; i < this.CurrStateriseCheckBox.Count(); i++)
            {
                this.CurrStateriseCheckBox[i] = false;
                this.UI_riseCheckBox[i].Checked = this.CurrStateriseCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatefallCheckBox.Count(); i++)
            {
                this.CurrStatefallCheckBox[i] = false;
                this.UI_fallCheckBox[i].Checked = this.CurrStatefallCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatevavgCheckBox.Count(); i++)
            {
                this.CurrStatevavgCheckBox[i] = false;
                this.UI_vavgCheckBox[i].Checked = this.CurrStatevavgCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatemaxCheckBox.Count(); i++)
            {
                this.CurrStatemaxCheckBox[i] = false;
                this.UI_maxCheckBox[i].Checked = this.CurrStatemaxCheckBox[i];
            }
            for (int i = 0; i < this.CurrStateminCheckBox.Count(); i++)
            {
                this.CurrStateminCheckBox[i] = false;
                this.UI_minCheckBox[i].Checked = this.CurrStateminCheckBox[i];
            }
            for (int i = 0; i < this.CurrStatermsCheckBox.Count(); i++)
            {
                this.CurrStatermsCheckBox[i] = false;
                this.UI_rmsCheckBox[i].Checked = this.CurrStatermsCheckBox[i];
            }
            // This is the last of the twelve measurement types. After these loops all 36
            // measurement checkboxes and their state flags are false.
            for (int i = 0; i < this.CurrStatevppCheckBox.Count(); i++)
            {
                this.CurrStatevppCheckBox[i] = false;
                this.UI_vppCheckBox[i].Checked = this.CurrStatevppCheckBox[i];
            }
            //math的FFT界面的参数
            //FFT状态，开始时关闭
            this.FFTStateComboBox.Text = "关闭";
            //FFT信号源，刚开始时打开的是CH1;
            this.FFTSourceComboBox.Text = "CH1";
            //反混叠（FFT Antitreanc）默认关闭
            this.FFTAALiasComboBox.Text = "关闭";
            //FFT 函数窗模式（FFT Window）默认矩形窗
            this.FFTFormFuncComboBox.Text = "Rectangle";
            //FFT幅值垂直刻度单位默认是DB
            this.FFTVSCaleComboBox.Text = "dB";
            //FFT界面的默认显示窗口界面是全屏
            this.FFTDisplayComboBox.Text = "全屏";
            //FFT界面默认的显示窗口时20dB
            this.FFTSCaleComboBox.Text = "20dB";
            //FFT界面默认显示窗口的偏移量是60dB
            this.FFTOffsetLabel.Text = "60.0dB";
            //FFT界面结构体初始化
            this.MathFFTLa.MFFT_Scale = new RigolDSMathProperty(0, 0, 0, "dB", 20, "FFTScale", FFTSCaleComboBox);
            // Each property object is paired with the control that displays it. The scale object
            // holds 20 with unit "dB", matching the "20dB" text set just above, and the offset
            // object holds 60, matching the "60.0dB" label. The offset object's first three
            // arguments are -800, 800 and 0.1, where the scale object's are all 0.
            this.MathFFTLa.MFFT_Offset = new RigolDSMathProperty(-800, 800, 0.1, "dB", 60, "FFTOffset", FFTOffsetLabel);
            //XY模式相关的界面参数初始
            this.DisplayXYMode = false;
            // The panel starts outside XY mode: the normal screen is visible and the XY screen and
            // the FFT group are hidden, so the view matches DisplayXYMode being false.
            this.ModeNameButton.Enabled = true;
            this.DSTouchScreen.Visible = true;
            this.DSXYScreen.Visible = false;
            this.FFTGroupBox.Visible = false;
            //四则运算界面初始化
            //初始化加法界面
            this.MathADD_State_comboBox.Text = "关闭";
            // Each arithmetic panel starts in the same way: state and invert set to "关闭", offset
            // label "0", scale two units, and both sources on CH1.
            this.MathADD_Invert_comboBox.Text = "关闭";
            this.MathADD_Offset_Lable.Text = "0";
            this.MathADD_Scale_comboBox.Text = "2V";
            this.MathADD_SourceB_comboBox.Text = "CH1";
            this.MathADD_SourceA_comboBox.Text = "CH1";
            // The scale object's value 2 with unit "V" matches the "2V" text, and the offset
            // object's value 0 matches the "0" label. The offset object's first three arguments
            // are -80, 80 and 0.1, a tenth of the FFT offset's ±800.
            this.MathFFTLa.MADD_Scale = new RigolDSMathProperty(0, 0, 0, "V", 2, "AddScale", MathADD_Scale_comboBox);
            this.MathFFTLa.MADD_Offset = new RigolDSMathProperty(-80, 80, 0.1, "V", 0, "AddOffset", MathADD_Offset_Lable);
            //初始化减法界面
            this.MathSUB_State_comboBox.Text = "关闭";
            // The subtraction panel repeats the addition setup exactly, including the "V" unit.
            this.MathSUB_Invert_comboBox.Text = "关闭";
            this.MathSUB_Offset_Lable.Text = "0";
            this.MathSUB_Scale_comboBox.Text = "2V";
            this.MathSUB_SourceB_comboBox.Text = "CH1";
            this.MathSUB_SourceA_comboBox.Text = "CH1";
            this.MathFFTLa.MSUB_Scale = new RigolDSMathProperty(0, 0, 0, "V", 2, "SubScale", MathSUB_Scale_comboBox);
            this.MathFFTLa.MSUB_Offset = new RigolDSMathProperty(-80, 80, 0.1, "V", 0, "SubOffset", MathSUB_Offset_Lable);
            //初始化乘法界面
            this.MathMULT_State_comboBox.Text = "关闭";
            // Multiplication and division use unit "U" in both their texts and their property
            // objects, where addition and subtraction use "V".
            this.MathMULT_Invert_comboBox.Text = "关闭";
            this.MathMULT_Offset_Lable.Text = "0";
            this.MathMULT_Scale_comboBox.Text = "2U";
            this.MathMULT_SourceB_comboBox.Text = "CH1";
            this.MathMULT_SourceA_comboBox.Text = "CH1";
            // These follow the same constructor pattern as addition: 2 for the scale, and -80, 80,
            // 0.1 with value 0 for the offset.
            this.MathFFTLa.MMULT_Scale = new RigolDSMathProperty(0, 0, 0, "U", 2, "MultScale", MathMULT_Scale_comboBox);
            this.MathFFTLa.MMULT_Offset = new RigolDSMathProperty(-80, 80, 0.1, "U", 0, "MultOffset", MathMULT_Offset_Lable);
            //初始化除法界面
            this.MathDIV_State_comboBox.Text = "关闭";
            this.MathDIV_Invert_comboBox.Text = "关闭";
            this.MathDIV_Offset_Lable.Text = "0";
            this.MathDIV_Scale_comboBox.Text = "2U";
            this.MathDIV_SourceB_comboBox.Text = "CH1";
            this.MathDIV_SourceA_comboBox.Text = "CH1";
            // Division mirrors multiplication, with only the names and bound controls changed.
            this.MathFFTLa.MDIV_Scale = new RigolDSMathProperty(0, 0, 0, "U", 2, "DivScale", MathDIV_Scale_comboBox);
            this.MathFFTLa.MDIV_Offset = new RigolDSMathProperty(-80, 80, 0.1, "U", 0, "DivOffset", MathDIV_Offset_Lable);
            //XY模式下控制界面ComboBox的状态初始化
            this.XSourceComboBox.Text = "CH1";
            // XY mode defaults to CH1 on the X axis and CH2 on the Y axis.
            this.YSourceComboBox.Text = "CH2";
            //软件打开的时候设置了一个全局变量都用来标记软件的事件状态,界面属性改变事件变量初始化为0
            this.EventStatusEnable = 0;

            //以下是初始化控件的触发顺序，程序在初始化的时候，他不认为它会触发信号，所以必须初始化的时候让他触发一次，后边的随着点击按键改变自身的状态
            //用户在初始使用默认的适应程序

            //所有公共旋转按键
            for (int i = 0; i < this.UI_commonlbKnob.Count(); i++)
            {
                // From here on, handlers are attached only after every value above has been
                // written. None of the handlers attached below therefore sees the Text and Checked
                // assignments made during setup.
                this.UI_commonlbKnob[i].MouseWheel += CommonKnobMouseWheelChange;
            }


            //FFT和MATH的属性选择框
            for (int i = 0; i < this.UI_MathStateComboBox.Count(); i++)
            {
                // Five state boxes share one handler, and WinForms passes the box that changed as
                // the sender.
                this.UI_MathStateComboBox[i].SelectedIndexChanged += MathStatueChange;
            }
            //FFT参数属性
            for (int i = 0; i < this.UI_MathFFTComboBox.Count(); i++)
            {
                this.UI_MathFFTComboBox[i].SelectedIndexChanged += MathFFTParaChange;
            }
            //FFT和其他四则运算参数属性
            for (int i = 0; i < this.UI_MathCALComboBox.Count(); i++)
            {
                // All sixteen arithmetic property boxes share MathCalParaChange, in the slot order
                // described where the array is filled.
                this.UI_MathCALComboBox[i].SelectedIndexChanged += MathCalParaChange;
            }
            //FFT和四则运算的偏移按键状态
            for (int i = 0; i < this.UI_MathFFTCALButton.Count(); i++)
            {
                // All fifteen offset buttons share one Click handler.
                this.UI_MathFFTCALButton[i].Click += MathFFTCALButtonChange;
            }

            //通道开关按键状态
            for (int i = 0; i < this.UI_switchbutton.Count(); i++)
            {
                // Switch changes arrive through Click, not through a checked-changed event.
                this.UI_switchbutton[i].Click += VerChanStatueChange;
            }
            //通道菜单的6个右边控件改变状态
            for (int i = 0; i < this.UI_couplingComboBox.Count(); i++)
            {
                //垂直通道耦合方式控件
                this.UI_couplingComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }
            // Bandwidth, like coupling, ratio, impedance, invert and scale below, goes to
            // VerChanCheckboxChange. That gives twelve subscriptions across the two channels.
            for (int i = 0; i < this.UI_bwLimitComboBox.Count(); i++)
            {
                //垂直通道带宽限制控件
                this.UI_bwLimitComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }
            for (int i = 0; i < this.UI_ratioComboBox.Count(); i++)
            {
                //垂直通道衰减系数控件
                this.UI_ratioComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }
            for (int i = 0; i < this.UI_impInputComboBox.Count(); i++)
            {
                //垂直通道阻抗匹配方式控件
                this.UI_impInputComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }
            for (int i = 0; i < this.UI_verInvertComboBox.Count(); i++)
            {
                //垂直通道反向显示控件
                this.UI_verInvertComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }
            // The scale box joins the same handler. Its text was restored earlier, before this
            // subscription existed.
            for (int i = 0; i < this.UI_verScaleComboBox.Count(); i++)
            {
                //垂直通道量程选择框控件
                this.UI_verScaleComboBox[i].SelectedIndexChanged += VerChanCheckboxChange;
            }

            //通道偏移旋钮控件
            for (int i = 0; i < this.UI_ChanVerlbKnob.Count(); i++)
            {
                // Each channel knob handles both wheel and click. The horizontal and trigger knobs
                // below handle only the wheel.
                this.UI_ChanVerlbKnob[i].MouseWheel += VerChanbKnobMouseWheelChange;
                // The click handler is attached only to the per-channel knobs.
                this.UI_ChanVerlbKnob[i].Click += VerChanbKnobClickEvent;
            }
            //水平时基状态改变
            for (int i = 0; i < this.UI_horTimeBaseComboBox.Count(); i++)
            {
                // Timebase changes go to HorTimeBaseChange for the single timebase box.
                this.UI_horTimeBaseComboBox[i].SelectedIndexChanged += HorTimeBaseChange;
            }
            //水平偏移值改变
            for (int i = 0; i < this.UI_horTimeBaseOffsetlbKnob.Count(); i++)
            {
                // The horizontal offset knob reacts to the mouse wheel only.
                this.UI_horTimeBaseOffsetlbKnob[i].MouseWheel += HorTimeBaseKnobMouseWheelChange;
            }

            //触发菜单的4个右边控件改变状态
            for (int i = 0; i < this.UI_trigTypeComboBox.Count(); i++)
            {
                //触发类型控件
                this.UI_trigTypeComboBox[i].SelectedIndexChanged += TrigParaChange;
            }
            // Type, source, slope and sweep all share TrigParaChange.
            for (int i = 0; i < this.UI_trigSourceComboBox.Count(); i++)
            {
                //触发源控件
                this.UI_trigSourceComboBox[i].SelectedIndexChanged += TrigParaChange;
            }
            for (int i = 0; i < this.UI_trigSlopeComboBox.Count(); i++)
            {
                //触发斜率控件
                this.UI_trigSlopeComboBox[i].SelectedIndexChanged += TrigParaChange;
            }
            for (int i = 0; i < this.UI_trigSweepComboBox.Count(); i++)
            {
                //触发方式控件
                this.UI_trigSweepComboBox[i].SelectedIndexChanged += TrigParaChange;
            }
            //触发电平旋钮控件
            for (int i = 0; i < this.UI_tirgLevellbKnob.Count(); i++)
            {
                // The trigger level knob reacts to the mouse wheel only.
                this.UI_tirgLevellbKnob[i].MouseWheel += TriggLevelbKnobMouseWheelChange;
            }
            //垂直通道测量复选框控件
            for (int i = 0; i < this.UI_freqCheckBox.Count(); i++)
            {
                // The twelve measurement types times three sources give 36 CheckedChanged
                // subscriptions, all to MeasCheckStateChange.
                this.UI_freqCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_amplCheckBox.Count(); i++)
            {
                this.UI_amplCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_dutyCheckBox.Count(); i++)
            {
                this.UI_dutyCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_pwidCheckBox.Count(); i++)
            {
                this.UI_pwidCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_nwidCheckBox.Count(); i++)
            {
                this.UI_nwidCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_riseCheckBox.Count(); i++)
            {
                this.UI_riseCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_fallCheckBox.Count(); i++)
            {
                this.UI_fallCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_vavgCheckBox.Count(); i++)
            {
                this.UI_vavgCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_maxCheckBox.Count(); i++)
            {
                this.UI_maxCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_minCheckBox.Count(); i++)
            {
                this.UI_minCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_rmsCheckBox.Count(); i++)
            {
                this.UI_rmsCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }
            for (int i = 0; i < this.UI_vppCheckBox.Count(); i++)
            {
                // This is the last measurement subscription. Every measurement checkbox now
                // notifies MeasCheckStateChange when its checked state changes.
                this.UI_vppCheckBox[i].CheckedChanged += MeasCheckStateChange;
            }

            //同步初始化和点击事件
            FFTStateComboBox_SelectedIndexChanged(null, null);
            // These handlers are called directly with null for both sender and e, so any use of
            // either inside them would throw NullReferenceException. They run after all
            // subscriptions are in place and after every state box has been set to "关闭", and they
            // are called in the order FFT, ADD, SUB, DIV, MULT.
            MathADD_State_comboBox_SelectedIndexChanged(null, null);
            MathSUB_State_comboBox_SelectedIndexChanged(null, null);
            MathDIV_State_comboBox_SelectedIndexChanged(null, null);
            // Multiplication is called last, after division, which is not the order used when the
            // arrays were filled.
            MathMULT_State_comboBox_SelectedIndexChanged(null, null);
        }


    }
}

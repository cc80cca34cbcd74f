/*
 * Gathers the form's controls into index-addressed arrays, attaches event handlers to them, and
 * then loads their starting values. First, each designer control is stored in a shared array at
 * the slot given by an EBoxRigol value: the channel slots, MATH1 for measurements, and the cursor
 * kinds. Loops over those arrays then attach one shared handler per control group, so each handler
 * is reached by several controls and must tell them apart through its sender. Next, stored Curr*
 * strings are copied into the controls, with a fixed default wherever a stored string is empty.
 * Trigger fields are instead forced to fixed values, and every measurement checkbox is cleared.
 */
using System;
using System.Linq;
using LBSoft.IndustrialCtrls.Knobs;
using System.Windows.Forms;


namespace alrera
{
    // -------------------------------------------------------------------
    // This file is about设置UI控件的默认参数
    // Include :
    //          private void InitializeControls() 
    // -------------------------------------------------------------------

    public partial class RigolDS1000Z : Form
    {
        /// <summary>
        /// The steps must stay in this order: fill arrays, attach handlers, assign values, then
        /// call the refresh routines. The loops take their bounds from the arrays, so every slot
        /// must already be filled. Assigning Text or Checked after the handlers are attached can
        /// raise SelectedIndexChanged or CheckedChanged. WinForms raises these only when the index
        /// or checked state actually changes, so setting a value a control already holds raises
        /// nothing.
        /// </summary>
        private void InitializeControls()
        {
            /* UI控件 */
            //(1)通用旋钮
            UI_commonlbKnob[0] = lCommonlbKnob; //上下按钮  波形暂停

            //(2)--通道选择界面--开通道
            UI_Switchbutton[(int)EBoxRigol.CH1] = CH1SwitchButton;
            // Every slot in UI_Switchbutton must be filled here. The loops below run to Count()
            // and dereference each element, so an unfilled slot would throw a
            // NullReferenceException at the += subscription.
            UI_Switchbutton[(int)EBoxRigol.CH2] = CH2SwitchButton;
            UI_Switchbutton[(int)EBoxRigol.CH3] = CH3SwitchButton;
            UI_Switchbutton[(int)EBoxRigol.CH4] = CH4SwitchButton;

            // The coupling, bandwidth, ratio, impedance, invert and scale arrays share the CH1–CH4
            // indexing. Slot k in each of them, and slot k in the matching Curr* array, refer to
            // the same channel.
            UI_couplingComboBox[(int)EBoxRigol.CH1] = CH1CouplingComboBox;
            UI_couplingComboBox[(int)EBoxRigol.CH2] = CH2CouplingComboBox;
            UI_couplingComboBox[(int)EBoxRigol.CH3] = CH3CouplingComboBox;
            UI_couplingComboBox[(int)EBoxRigol.CH4] = CH4CouplingComboBox;

            UI_bwLimitComboBox[(int)EBoxRigol.CH1] = CH1BWLimitComboBox;
            UI_bwLimitComboBox[(int)EBoxRigol.CH2] = CH2BWLimitComboBox;
            UI_bwLimitComboBox[(int)EBoxRigol.CH3] = CH3BWLimitComboBox;
            UI_bwLimitComboBox[(int)EBoxRigol.CH4] = CH4BWLimitComboBox;

            UI_ratioComboBox[(int)EBoxRigol.CH1] = CH1RatioComboBox;
            UI_ratioComboBox[(int)EBoxRigol.CH2] = CH2RatioComboBox;
            UI_ratioComboBox[(int)EBoxRigol.CH3] = CH3RatioComboBox;
            UI_ratioComboBox[(int)EBoxRigol.CH4] = CH4RatioComboBox;

            UI_impInputComboBox[(int)EBoxRigol.CH1] = CH1ImpInputComboBox;
            UI_impInputComboBox[(int)EBoxRigol.CH2] = CH2ImpInputComboBox;
            UI_impInputComboBox[(int)EBoxRigol.CH3] = CH3ImpInputComboBox;
            UI_impInputComboBox[(int)EBoxRigol.CH4] = CH4ImpInputComboBox;

            UI_verInvertComboBox[(int)EBoxRigol.CH1] = CH1InvertComboBox;
            UI_verInvertComboBox[(int)EBoxRigol.CH2] = CH2InvertComboBox;
            UI_verInvertComboBox[(int)EBoxRigol.CH3] = CH3InvertComboBox;
            UI_verInvertComboBox[(int)EBoxRigol.CH4] = CH4InvertComboBox;

            UI_verScaleComboBox[(int)EBoxRigol.CH1] = CH1VerScaleComboBox;
            UI_verScaleComboBox[(int)EBoxRigol.CH2] = CH2VerScaleComboBox;
            UI_verScaleComboBox[(int)EBoxRigol.CH3] = CH3VerScaleComboBox;
            UI_verScaleComboBox[(int)EBoxRigol.CH4] = CH4VerScaleComboBox;


            // Each channel knob gets both a MouseWheel and a Click handler below. Its Tag is reset
            // to 0 before the first vertical refresh.
            UI_ChanVerlbKnob[(int)EBoxRigol.CH1] = CH1VerlbKnob;
            UI_ChanVerlbKnob[(int)EBoxRigol.CH2] = CH2VerlbKnob;
            UI_ChanVerlbKnob[(int)EBoxRigol.CH3] = CH3VerlbKnob;
            UI_ChanVerlbKnob[(int)EBoxRigol.CH4] = CH4VerlbKnob;

            // Offset text boxes get no event handler in this method. They are only given text from
            // CurrverOffsetComboBox further down.
            UI_verOffsetTextBox[(int)EBoxRigol.CH1] = CH1OffsetTextBox;
            UI_verOffsetTextBox[(int)EBoxRigol.CH2] = CH2OffsetTextBox;
            UI_verOffsetTextBox[(int)EBoxRigol.CH3] = CH3OffsetTextBox;
            UI_verOffsetTextBox[(int)EBoxRigol.CH4] = CH4OffsetTextBox;
            

            //(3)水平界面
            //--横坐标
            UI_horTimeBaseOffsetlbKnob[(int)EBoxRigol.CH1] = Hor_IbKnob;

            //(4)水平界面
            //--水平贴着界面
            UI_horTimeBaseComboBox[(int)EBoxRigol.CH1] = HorTimeBaseComboBox;
            
            //(5)横坐标位置
            UI_horOffsetTextBox[(int)EBoxRigol.CH1] = HorOffsetTextBoxNew;

            //(5)触发电平
            UI_tirgLevellbKnob[(int)EBoxRigol.CH1] = Trig_lbKnob;

            //(6)触发界面
            //--触发贴着界面
            UI_trigTypeComboBox[(int)EBoxRigol.CH1] = TrigTypeComboBox;
            // Only the CH1 slot of each trigger array is filled, so these arrays carry a single
            // trigger panel indexed through CH1.
            UI_trigSourceComboBox[(int)EBoxRigol.CH1] = TrigSourceComboBox;
            UI_trigSlopeComboBox[(int)EBoxRigol.CH1] = TrigSlopeComboBox;
            UI_trigSweepComboBox[(int)EBoxRigol.CH1] = TrigSweepComboBox;
            // The trigger offset box receives text only. No handler is attached to it here.
            UI_trigOffsetTextBox[(int)EBoxRigol.CH1] =TrigOffsetTextBox;

            //(7)测量界面
            UI_freqCheckBox[(int)EBoxRigol.CH1] = CH1FreqCheckBox;
            // The measurement arrays add a MATH1 slot after the four channels. Every measurement
            // checkbox and text box array is filled for the same five enum values.
            UI_freqCheckBox[(int)EBoxRigol.CH2] = CH2FreqCheckBox;
            UI_freqCheckBox[(int)EBoxRigol.CH3] = CH3FreqCheckBox;
            UI_freqCheckBox[(int)EBoxRigol.CH4] = CH4FreqCheckBox;
            UI_freqCheckBox[(int)EBoxRigol.MATH1] = Math1FreqCheckBox;

            // Text boxes pair with the checkbox array of the same name by index. Slot k of
            // UI_freqTextBox belongs to slot k of UI_freqCheckBox.
            UI_freqTextBox[(int)EBoxRigol.CH1] = CH1FreqTextBox;
            UI_freqTextBox[(int)EBoxRigol.CH2] = CH2FreqTextBox;
            UI_freqTextBox[(int)EBoxRigol.CH3] = CH3FreqTextBox;
            UI_freqTextBox[(int)EBoxRigol.CH4] = CH4FreqTextBox;
            UI_freqTextBox[(int)EBoxRigol.MATH1] = Math1FreqTextBox;

            // Twelve measurement kinds follow the same pattern. Each has a checkbox array and a
            // text box array, both filled for CH1–CH4 and MATH1.
            UI_amplCheckBox[(int)EBoxRigol.CH1] = CH1AmplCheckBox;
            UI_amplCheckBox[(int)EBoxRigol.CH2] = CH2AmplCheckBox;
            UI_amplCheckBox[(int)EBoxRigol.CH3] = CH3AmplCheckBox;
            UI_amplCheckBox[(int)EBoxRigol.CH4] = CH4AmplCheckBox;
            UI_amplCheckBox[(int)EBoxRigol.MATH1] = Math1AmplCheckBox;

            // Amplitude text boxes get no handler here. Only their checkboxes are subscribed
            // below.
            UI_amplTextBox[(int)EBoxRigol.CH1] = CH1AmplTextBox;
            UI_amplTextBox[(int)EBoxRigol.CH2] = CH2AmplTextBox;
            UI_amplTextBox[(int)EBoxRigol.CH3] = CH3AmplTextBox;
            UI_amplTextBox[(int)EBoxRigol.CH4] = CH4AmplTextBox;
            UI_amplTextBox[(int)EBoxRigol.MATH1] = Math1AmplTextBox;

            UI_dutyCheckBox[(int)EBoxRigol.CH1] = CH1DutyCheckBox;
            UI_dutyCheckBox[(int)EBoxRigol.CH2] = CH2DutyCheckBox;
            UI_dutyCheckBox[(int)EBoxRigol.CH3] = CH3DutyCheckBox;
            UI_dutyCheckBox[(int)EBoxRigol.CH4] = CH4DutyCheckBox;
            UI_dutyCheckBox[(int)EBoxRigol.MATH1] = Math1DutyCheckBox;

            UI_dutyTextBox[(int)EBoxRigol.CH1] = CH1DutyTextBox;
            UI_dutyTextBox[(int)EBoxRigol.CH2] = CH2DutyTextBox;
            UI_dutyTextBox[(int)EBoxRigol.CH3] = CH3DutyTextBox;
            UI_dutyTextBox[(int)EBoxRigol.CH4] = CH4DutyTextBox;
            UI_dutyTextBox[(int)EBoxRigol.MATH1] = Math1DutyTextBox;

            UI_pwidCheckBox[(int)EBoxRigol.CH1] = CH1PwidCheckBox;
            UI_pwidCheckBox[(int)EBoxRigol.CH2] = CH2PwidCheckBox;
            UI_pwidCheckBox[(int)EBoxRigol.CH3] = CH3PwidCheckBox;
            UI_pwidCheckBox[(int)EBoxRigol.CH4] = CH4PwidCheckBox;
            UI_pwidCheckBox[(int)EBoxRigol.MATH1] = Math1PwidCheckBox;

            UI_pwidTextBox[(int)EBoxRigol.CH1] = CH1PwidTextBox;
            UI_pwidTextBox[(int)EBoxRigol.CH2] = CH2PwidTextBox;
            UI_pwidTextBox[(int)EBoxRigol.CH3] = CH3PwidTextBox;
            UI_pwidTextBox[(int)EBoxRigol.CH4] = CH4PwidTextBox;
            UI_pwidTextBox[(int)EBoxRigol.MATH1] = Math1PwidTextBox;

            UI_nwidCheckBox[(int)EBoxRigol.CH1] = CH1NwidCheckBox;
            UI_nwidCheckBox[(int)EBoxRigol.CH2] = CH2NwidCheckBox;
            UI_nwidCheckBox[(int)EBoxRigol.CH3] = CH3NwidCheckBox;
            UI_nwidCheckBox[(int)EBoxRigol.CH4] = CH4NwidCheckBox;
            UI_nwidCheckBox[(int)EBoxRigol.MATH1] = Math1NwidCheckBox;

            // Negative-width controls use the same five-slot layout as every other measurement
            // array.
            UI_nwidTextBox[(int)EBoxRigol.CH1] = CH1NwidTextBox;
            UI_nwidTextBox[(int)EBoxRigol.CH2] = CH2NwidTextBox;
            UI_nwidTextBox[(int)EBoxRigol.CH3] = CH3NwidTextBox;
            UI_nwidTextBox[(int)EBoxRigol.CH4] = CH4NwidTextBox;
            UI_nwidTextBox[(int)EBoxRigol.MATH1] = Math1NwidTextBox;

            UI_riseCheckBox[(int)EBoxRigol.CH1] = CH1RiseCheckBox;
            UI_riseCheckBox[(int)EBoxRigol.CH2] = CH2RiseCheckBox;
            UI_riseCheckBox[(int)EBoxRigol.CH3] = CH3RiseCheckBox;
            UI_riseCheckBox[(int)EBoxRigol.CH4] = CH4RiseCheckBox;
            UI_riseCheckBox[(int)EBoxRigol.MATH1] = Math1RiseCheckBox;

            UI_riseTextBox[(int)EBoxRigol.CH1] = CH1RiseTextBox;
            UI_riseTextBox[(int)EBoxRigol.CH2] = CH2RiseTextBox;
            UI_riseTextBox[(int)EBoxRigol.CH3] = CH3RiseTextBox;
            UI_riseTextBox[(int)EBoxRigol.CH4] = CH4RiseTextBox;
            UI_riseTextBox[(int)EBoxRigol.MATH1] = Math1RiseTextBox;

            UI_fallCheckBox[(int)EBoxRigol.CH1] = CH1FallCheckBox;
            UI_fallCheckBox[(int)EBoxRigol.CH2] = CH2FallCheckBox;
            UI_fallCheckBox[(int)EBoxRigol.CH3] = CH3FallCheckBox;
            UI_fallCheckBox[(int)EBoxRigol.CH4] = CH4FallCheckBox;
            UI_fallCheckBox[(int)EBoxRigol.MATH1] = Math1FallCheckBox;

            UI_fallTextBox[(int)EBoxRigol.CH1] = CH1FallTextBox;
            UI_fallTextBox[(int)EBoxRigol.CH2] = CH2FallTextBox;
            UI_fallTextBox[(int)EBoxRigol.CH3] = CH3FallTextBox;
            UI_fallTextBox[(int)EBoxRigol.CH4] = CH4FallTextBox;
            UI_fallTextBox[(int)EBoxRigol.MATH1] = Math1FallTextBox;

            UI_vavgCheckBox[(int)EBoxRigol.CH1] = CH1VavgCheckBox;
            UI_vavgCheckBox[(int)EBoxRigol.CH2] = CH2VavgCheckBox;
            UI_vavgCheckBox[(int)EBoxRigol.CH3] = CH3VavgCheckBox;
            UI_vavgCheckBox[(int)EBoxRigol.CH4] = CH4VavgCheckBox;
            UI_vavgCheckBox[(int)EBoxRigol.MATH1] = Math1VavgCheckBox;

            // Average-value text boxes, indexed like their checkbox partners.
            UI_vavgTextBox[(int)EBoxRigol.CH1] = CH1VavgTextBox;
            UI_vavgTextBox[(int)EBoxRigol.CH2] = CH2VavgTextBox;
            UI_vavgTextBox[(int)EBoxRigol.CH3] = CH3VavgTextBox;
            UI_vavgTextBox[(int)EBoxRigol.CH4] = CH4VavgTextBox;
            UI_vavgTextBox[(int)EBoxRigol.MATH1] = Math1VavgTextBox;

            UI_maxCheckBox[(int)EBoxRigol.CH1] = CH1MaxCheckBox;
            UI_maxCheckBox[(int)EBoxRigol.CH2] = CH2MaxCheckBox;
            UI_maxCheckBox[(int)EBoxRigol.CH3] = CH3MaxCheckBox;
            UI_maxCheckBox[(int)EBoxRigol.CH4] = CH4MaxCheckBox;
            UI_maxCheckBox[(int)EBoxRigol.MATH1] = Math1MaxCheckBox;

            UI_maxTextBox[(int)EBoxRigol.CH1] = CH1MaxTextBox;
            UI_maxTextBox[(int)EBoxRigol.CH2] = CH2MaxTextBox;
            UI_maxTextBox[(int)EBoxRigol.CH3] = CH3MaxTextBox;
            UI_maxTextBox[(int)EBoxRigol.CH4] = CH4MaxTextBox;
            UI_maxTextBox[(int)EBoxRigol.MATH1] = Math1MaxTextBox;

            UI_minCheckBox[(int)EBoxRigol.CH1] = CH1MinCheckBox;
            UI_minCheckBox[(int)EBoxRigol.CH2] = CH2MinCheckBox;
            UI_minCheckBox[(int)EBoxRigol.CH3] = CH3MinCheckBox;
            UI_minCheckBox[(int)EBoxRigol.CH4] = CH4MinCheckBox;
            UI_minCheckBox[(int)EBoxRigol.MATH1] = Math1MinCheckBox;

            UI_minTextBox[(int)EBoxRigol.CH1] = CH1MinTextBox;
            UI_minTextBox[(int)EBoxRigol.CH2] = CH2MinTextBox;
            UI_minTextBox[(int)EBoxRigol.CH3] = CH3MinTextBox;
            UI_minTextBox[(int)EBoxRigol.CH4] = CH4MinTextBox;
            UI_minTextBox[(int)EBoxRigol.MATH1] = Math1MinTextBox;

            UI_rmsCheckBox[(int)EBoxRigol.CH1] = CH1RmsCheckBox;
            UI_rmsCheckBox[(int)EBoxRigol.CH2] = CH2RmsCheckBox;
            UI_rmsCheckBox[(int)EBoxRigol.CH3] = CH3RmsCheckBox;
            UI_rmsCheckBox[(int)EBoxRigol.CH4] = CH4RmsCheckBox;
            UI_rmsCheckBox[(int)EBoxRigol.MATH1] = Math1RmsCheckBox;

            // RMS text boxes use the same five-slot layout.
            UI_rmsTextBox[(int)EBoxRigol.CH1] = CH1RmsTextBox;
            UI_rmsTextBox[(int)EBoxRigol.CH2] = CH2RmsTextBox;
            UI_rmsTextBox[(int)EBoxRigol.CH3] = CH3RmsTextBox;
            UI_rmsTextBox[(int)EBoxRigol.CH4] = CH4RmsTextBox;
            UI_rmsTextBox[(int)EBoxRigol.MATH1] = Math1RmsTextBox;

            UI_vppCheckBox[(int)EBoxRigol.CH1] = CH1VppCheckBox;
            UI_vppCheckBox[(int)EBoxRigol.CH2] = CH2VppCheckBox;
            UI_vppCheckBox[(int)EBoxRigol.CH3] = CH3VppCheckBox;
            UI_vppCheckBox[(int)EBoxRigol.CH4] = CH4VppCheckBox;
            UI_vppCheckBox[(int)EBoxRigol.MATH1] = Math1VppCheckBox;

            // The last measurement pair. Its checkboxes are subscribed and cleared like the other
            // eleven.
            UI_vppTextBox[(int)EBoxRigol.CH1] = CH1VppTextBox;
            UI_vppTextBox[(int)EBoxRigol.CH2] = CH2VppTextBox;
            UI_vppTextBox[(int)EBoxRigol.CH3] = CH3VppTextBox;
            UI_vppTextBox[(int)EBoxRigol.CH4] = CH4VppTextBox;
            UI_vppTextBox[(int)EBoxRigol.MATH1] = Math1VppTextBox;

            //(8)光标界面
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_T_AX] = AXRadioButton;
            // The six radio buttons cover the time cursors AX, BX and AB-X, and the voltage
            // cursors AY, BY and AB-Y. Each is subscribed to two handlers below.
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_T_BX] = BXRadioButton;
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_T_ABX] = ABXRadioButton;
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_V_AY] = AYRadioButton;
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_V_BY] = BYRadioButton;
            UI_CursorRadioButton[(int)EBoxRigol.CURSOR_V_ABY] = ABYRadioButton;

            
            // Labels share the radio buttons' indexes, so label k shows the reading for radio
            // button k. No events are attached to any label in this method.
            UI_CursorLabel[(int)EBoxRigol.CURSOR_T_AX] = AX_Label;
            UI_CursorLabel[(int)EBoxRigol.CURSOR_T_BX] = BX_Label;
            UI_CursorLabel[(int)EBoxRigol.CURSOR_T_ABX] = AX_BX_Label;
            UI_CursorLabel[(int)EBoxRigol.CURSOR_V_AY] = AY_Label;
            UI_CursorLabel[(int)EBoxRigol.CURSOR_V_BY] = BY_Label;
            UI_CursorLabel[(int)EBoxRigol.CURSOR_V_ABY] = AY_BY_Label;
            // UI_CursorLabel has one more filled slot than UI_CursorRadioButton. The CURSOR_MULT
            // label has no matching radio button.
            UI_CursorLabel[(int)EBoxRigol.CURSOR_MULT] = Mult_AX_BX_Label;



            //安装数组指向控件
            EventStatusEnable = (int)RigolEvent.INVALID; //防止误触发
            //(1) 点击修改 显示旋钮时间间隔
            // 万能旋钮事件
            for (int j = 0; j < UI_commonlbKnob.Count(); j++)
                UI_commonlbKnob[j].MouseWheel += new MouseEventHandler(CommonKnobMouseWheelChange);
            
               
            //把通道贴着控件装载入数组
            for (int j = 0; j < UI_Switchbutton.Count(); j++)
            {
                // Every switch button routes its clicks to VerChanStatueChange. The handler is not
                // given an index, so the channel has to come from the sender.
                UI_Switchbutton[j].Click += new EventHandler(VerChanStatueChange);
            }

            // The coupling, bandwidth-limit, ratio, impedance, invert and scale combos all feed
            // the same VerChanCheckboxChange handler. Any selection change on any channel goes
            // through one method.
            for (int j = 0; j < UI_couplingComboBox.Count(); j++)
            {
               //(2)改变其中任意一个参数，重新刷新FPGA
               UI_couplingComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }

            // Same handler as coupling. A bandwidth-limit change is not distinguished here from
            // other vertical-parameter changes.
            for (int j = 0; j < UI_bwLimitComboBox.Count(); j++)
            {
                //(3)改变其中任意一个参数，重新刷新FPGA
                UI_bwLimitComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }

            // Probe-ratio combos join the same shared handler.
            for (int j = 0; j < UI_ratioComboBox.Count(); j++)
            {
                //(4)改变其中任意一个参数，重新刷新FPGA
                UI_ratioComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }
            // Input-impedance combos join the same shared handler.
            for (int j = 0; j < UI_impInputComboBox.Count(); j++)
            {
                //(5)改变其中任意一个参数，重新刷新FPGA
                UI_impInputComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }

            // Invert combos join the same shared handler.
            for (int j = 0; j < UI_verInvertComboBox.Count(); j++)
            {
               //(6)改变其中任意一个参数，重新刷新FPGA
               UI_verInvertComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }
            // Scale combos use VerChanCheckboxChange too. The refresh loop further down then
            // pushes the loaded scale text into each knob.
            for (int j = 0; j < UI_verScaleComboBox.Count(); j++)
            {
                //(7)改变其中任意一个参数，重新刷新FPGA
                UI_verScaleComboBox[j].SelectedIndexChanged += new EventHandler(VerChanCheckboxChange);
            }

            // Knobs use MouseWheel rather than a value-changed event. Scrolling over a knob calls
            // the wheel handler, and clicking it calls a separate click handler.
            for (int j = 0; j < UI_ChanVerlbKnob.Count(); j++)
            {
                //(8)刷新波形
                UI_ChanVerlbKnob[j].MouseWheel += new MouseEventHandler(VerChanbKnobMouseWheelChange);

                //(9)临时点击控制 贴着控件
                UI_ChanVerlbKnob[j].Click += new System.EventHandler(VerChanbKnobClickEvent);
            }

            /* 水平控制UI界面 */
            //---水平贴着控件变化
            for (int j = 0; j < UI_horTimeBaseComboBox.Count(); j++)
                UI_horTimeBaseComboBox[j].SelectedIndexChanged += new EventHandler(HorTimeBaseChange);

            //点击修改--波形水平偏移值
            for (int j = 0; j < UI_horTimeBaseOffsetlbKnob.Count(); j++)
            {
                // The horizontal offset knob is wired the same way as the channel knobs, with one
                // wheel handler and one click handler. Only its CH1 slot exists.
                UI_horTimeBaseOffsetlbKnob[j].MouseWheel += new MouseEventHandler(HorTimeBaseKnobMouseWheelChange);

                 //(9)临时点击控制 贴着控件
                UI_horTimeBaseOffsetlbKnob[j].Click += new System.EventHandler(HorTimeBasebKnobClickEvent);
            }
            
            //更新触发控制界面
             for (int j = 0; j < UI_trigTypeComboBox.Count(); j++) // 触发类型
                UI_trigTypeComboBox[j].SelectedIndexChanged += new EventHandler(TrigParaChange);

            // All four trigger combos feed TrigParaChange. Type, source, slope and sweep changes
            // reach one method.
            for (int j = 0; j < UI_trigSourceComboBox.Count(); j++)   //触发源
                UI_trigSourceComboBox[j].SelectedIndexChanged += new EventHandler(TrigParaChange);

            // Slope combo, routed to the shared trigger handler.
            for (int j = 0; j < UI_trigSlopeComboBox.Count(); j++) //触发方式
                UI_trigSlopeComboBox[j].SelectedIndexChanged += new EventHandler(TrigParaChange);

            // Sweep combo, routed to the shared trigger handler.
            for (int j = 0; j < UI_trigSweepComboBox.Count(); j++)//触发系统
                UI_trigSweepComboBox[j].SelectedIndexChanged += new EventHandler(TrigParaChange);
            
            //(9)触发位置偏移
            for (int j = 0; j < UI_tirgLevellbKnob.Count(); j++)
            {
                // The trigger-level knob is wired like the channel knobs. Its Tag is reset to 0
                // before the trigger refresh at the end of the method.
                UI_tirgLevellbKnob[j].MouseWheel += new MouseEventHandler(TriggLevelbKnobMouseWheelChange);
                // Click handler for the same knob, attached alongside its wheel handler.
                UI_tirgLevellbKnob[j].Click += new System.EventHandler(TriggLevelbKnobClickEvent);
            }

            //12个测量项选择贴着控件
            for (int j = 0; j < UI_freqCheckBox.Count(); j++)
                UI_freqCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Every measurement checkbox, for all twelve kinds and all five slots, raises
            // MeasCheckStateChange. The clearing loops at the end can therefore reach that handler
            // for any box that starts out checked.
            for (int j = 0; j < UI_amplCheckBox.Count(); j++)
                UI_amplCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Duty checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_dutyCheckBox.Count(); j++)
                UI_dutyCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Positive-width checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_pwidCheckBox.Count(); j++)
                UI_pwidCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Negative-width checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_nwidCheckBox.Count(); j++)
                UI_nwidCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Rise checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_riseCheckBox.Count(); j++)
                UI_riseCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Fall checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_fallCheckBox.Count(); j++)
                UI_fallCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Average checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_vavgCheckBox.Count(); j++)
                UI_vavgCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Max checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_maxCheckBox.Count(); j++)
                UI_maxCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Min checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_minCheckBox.Count(); j++)
                UI_minCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // RMS checkboxes, routed to the shared measurement handler.
            for (int j = 0; j < UI_rmsCheckBox.Count(); j++)
                UI_rmsCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);
            // Peak-to-peak checkboxes, the last of the twelve groups.
            for (int j = 0; j < UI_vppCheckBox.Count(); j++)
                UI_vppCheckBox[j].CheckedChanged += new EventHandler(MeasCheckStateChange);

            //(3)光标 RadioButton贴着控件
            for (int j = 0; j < UI_CursorRadioButton.Count(); j++)
            {
                // Radio buttons carry both the selection handler and a MouseWheel handler, so
                // scrolling over a selected cursor button goes to CursorMouseWheelChange.
                UI_CursorRadioButton[j].CheckedChanged += new EventHandler(CursorCheckStateChange);
                //旋钮控制
                UI_CursorRadioButton[j].MouseWheel += new MouseEventHandler(CursorMouseWheelChange);
            }

            /* UI控件状态赋值 */
            //UI控件状态赋值 STM32初始值配置器
            for (int k = 0; k < UI_Switchbutton.Count(); k++)
            {
                // Both branches give the same result, because Checked ends up equal to
                // CurrSwitchButtonStatue[k]. CurrSwitchButtonStatue must have at least as many
                // entries as UI_Switchbutton.
                if (CurrSwitchButtonStatue[k] == true)
                    UI_Switchbutton[k].Checked = true;
                else
                    UI_Switchbutton[k].Checked = CurrSwitchButtonStatue[k];
            }
            
            // An empty stored string falls back to a default. For example, "" becomes "1V", while
            // a stored "200mV" is kept. A null entry would throw on .Length, so every Curr* string
            // slot must hold a string.
            for (int k = 0; k < UI_verScaleComboBox.Count(); k++)
                UI_verScaleComboBox[k].Text = CurrverScaleComboBox[k].Length > 0 ? CurrverScaleComboBox[k] : "1V";

            // Same fallback rule for the offset boxes: an empty stored value shows "0V". The
            // source array is named for a combo, but it feeds TextBox controls.
            for (int k = 0; k < UI_verOffsetTextBox.Count(); k++)
                UI_verOffsetTextBox[k].Text = CurrverOffsetComboBox[k].Length > 0 ? CurrverOffsetComboBox[k] : "0V";

            // An empty stored coupling shows "DC".
            for (int k = 0; k < UI_couplingComboBox.Count(); k++)
                UI_couplingComboBox[k].Text = CurrCouplingComboBox[k].Length > 0 ? CurrCouplingComboBox[k] : "DC";

            // An empty stored bandwidth limit shows "OFF".
            for (int k = 0; k < UI_bwLimitComboBox.Count(); k++)
                UI_bwLimitComboBox[k].Text = CurrBWLimitComboBox[k].Length > 0 ? CurrBWLimitComboBox[k] : "OFF";

            // An empty stored ratio shows "1X".
            for (int k = 0; k < UI_ratioComboBox.Count(); k++)
                UI_ratioComboBox[k].Text = CurrRatioComboBox[k].Length > 0 ? CurrRatioComboBox[k] : "1X";

            // An empty stored impedance shows "1MΩ".
            for (int k = 0; k < UI_impInputComboBox.Count(); k++)
                UI_impInputComboBox[k].Text = CurrImpInputComboBox[k].Length > 0 ? CurrImpInputComboBox[k] : "1MΩ";

            // An empty stored invert setting shows "OFF".
            for (int k = 0; k < UI_verInvertComboBox.Count(); k++)
                UI_verInvertComboBox[k].Text = CurrInvertComboBox[k].Length > 0 ? CurrInvertComboBox[k] : "OFF";

            //通道垂直旋钮控制初始化
            for (int j = 0; j < UI_ChanVerlbKnob.Count(); j++)
                UI_ChanVerlbKnob[j].Tag = 0; //参考上一次通道界面

            // Runs only after every knob Tag has been set to 0 and after the scale and offset
            // texts are loaded. Anything the refresh reads from those controls is therefore
            // already in place. The index j and the argument 0 are passed for every channel.
            for (int j = 0; j < UI_ChanVerlbKnob.Count(); j++)
            {
                //垂直刷新
                VerScaleChangeRefreshUIControls(j, 0);
            }

            //(2)刷新水平界面控件 /* 水平主界面赋值 */
            for (int k = 0; k < UI_horTimeBaseComboBox.Count(); k++)
            {
                // An empty stored time base shows "500us". Unlike the trigger loops below, the
                // stored value itself is left unchanged.
                UI_horTimeBaseComboBox[k].Text = CurrHorTimeBaseComBox[k].Length > 0 ? CurrHorTimeBaseComBox[k] : "500us";
            }

            // An empty stored horizontal offset shows "0s".
            for (int k = 0; k < UI_horOffsetTextBox.Count(); k++)
                UI_horOffsetTextBox[k].Text = CurrHorTimeBaseOffset[k].Length > 0 ? CurrHorTimeBaseOffset[k] : "0s";
                
            // Tags are reset before either refresh pass, so both passes start from Tag 0.
            for (int j = 0; j < UI_horTimeBaseOffsetlbKnob.Count(); j++)
                UI_horTimeBaseOffsetlbKnob[j].Tag = 0;
            
            // Refreshes the horizontal offset display with argument 8, after the time base and
            // offset texts are loaded.
            for (int j = 0; j < UI_horTimeBaseOffsetlbKnob.Count(); j++)
            {
                //水平偏移刷新
                HorScaleChangeRefreshHorOffsetUIControls(j, 8);
            }

            //第二次刷新 :机芯一开始 0偏移数字显示错误
            for (int j = 0; j < UI_horTimeBaseOffsetlbKnob.Count(); j++)
            {
                // Makes the same call with the same index and argument as the pass above. Keep
                // both passes together if the refresh routine changes, because the note above ties
                // this second pass to the start-up display.
                HorScaleChangeRefreshHorOffsetUIControls(j, 8);
            }
            //(3)刷新触发界面控件
            for (int i = 0; i < UI_trigTypeComboBox.Count(); i++)
                UI_trigTypeComboBox[i].Text = CurrTrigTypeComboBox[i] = "边沿触发";

            // The chained assignment writes the fixed string into the Curr* array first, then into
            // Text. Any previously stored trigger setting is discarded, not reused the way the
            // vertical and horizontal loops reuse theirs.
            for (int i = 0; i < UI_trigSourceComboBox.Count(); i++)
                UI_trigSourceComboBox[i].Text = CurrTrigSourceComboBox[i] = "CH1";

            // The slope is forced to a fixed value in both the stored state and the control.
            for (int i = 0; i < UI_trigSlopeComboBox.Count(); i++)
                UI_trigSlopeComboBox[i].Text = CurrTrigSlopeComboBox[i] = "上升沿";

            // The sweep mode is forced to a fixed value in both the stored state and the control.
            for (int i = 0; i < UI_trigSweepComboBox.Count(); i++)
                UI_trigSweepComboBox[i].Text = CurrTrigSweepComboBox[i] = "自动";
            
            // The trigger level text and its stored value both become "0V". There is no
            // empty-string fallback here.
            for (int i = 0; i < UI_trigOffsetTextBox.Count(); i++)
                UI_trigOffsetTextBox[i].Text = CurrTrigLevelOffset[i] = "0V";

            //0偏移数字显示错误
            for (int j = 0; j < UI_tirgLevellbKnob.Count(); j++)
            {
                // Tag is cleared before the trigger refresh, matching the pattern used for the
                // channel and horizontal knobs.
                UI_tirgLevellbKnob[j].Tag = 0;
            }

            // Called once, not per slot, with both arguments 0. It runs after the trigger fields
            // and knob Tag are set, so it sees the reset values.
            VerScaleAndOffsetChangeRefreshTrigUIControls(0,0);

            /* 测量界面 数据初始化 */
            for (int i = 0; i < CurrStatefreqCheckBox.Count(); i++)
            {
                // The bound comes from the Curr* state array, not the UI array, so each UI
                // checkbox array must be at least as long. The state is cleared before the
                // checkbox is set, so the stored value and the control agree.
                CurrStatefreqCheckBox[i] = false;
                // Setting Checked to false raises CheckedChanged only for a box that was checked.
                // At that point MeasCheckStateChange can run, and the stored state has already
                // been cleared.
                UI_freqCheckBox[i].Checked = CurrStatefreqCheckBox[i];
            }
             for (int i = 0; i < CurrStateamplCheckBox.Count(); i++)
            {
                CurrStateamplCheckBox[i] = false;
                // Amplitude: the state is cleared, then the checkbox, in the same order as the
                // other groups.
                UI_amplCheckBox[i].Checked = CurrStateamplCheckBox[i];
            }
             for (int i = 0; i < CurrStatedutyCheckBox.Count(); i++)
            {
                CurrStatedutyCheckBox[i] = false;
                // Duty: the state is cleared, then the checkbox.
                UI_dutyCheckBox[i].Checked = CurrStatedutyCheckBox[i];
            }
             for (int i = 0; i < CurrStatepwidCheckBox.Count(); i++)
            {
                CurrStatepwidCheckBox[i] = false;
                // Positive width: the state is cleared, then the checkbox.
                UI_pwidCheckBox[i].Checked = CurrStatepwidCheckBox[i];
            }
             for (int i = 0; i < CurrStatenwidCheckBox.Count(); i++)
            {
                CurrStatenwidCheckBox[i] = false;
                // Negative width: the state is cleared, then the checkbox.
                UI_nwidCheckBox[i].Checked = CurrStatenwidCheckBox[i];
            }
             for (int i = 0; i < CurrStateriseCheckBox.Count(); i++)
            {
                CurrStateriseCheckBox[i] = false;
                // Rise: the state is cleared, then the checkbox.
                UI_riseCheckBox[i].Checked = CurrStateriseCheckBox[i];
            }
             for (int i = 0; i < CurrStatefallCheckBox.Count(); i++)
            {
                CurrStatefallCheckBox[i] = false;
                // Fall: the state is cleared, then the checkbox.
                UI_fallCheckBox[i].Checked = CurrStatefallCheckBox[i];
            }
             for (int i = 0; i < CurrStatevavgCheckBox.Count(); i++)
            {
                CurrStatevavgCheckBox[i] = false;
                // Average: the state is cleared, then the checkbox.
                UI_vavgCheckBox[i].Checked = CurrStatevavgCheckBox[i];
            }
             for (int i = 0; i < CurrStatemaxCheckBox.Count(); i++)
            {
                CurrStatemaxCheckBox[i] = false;
                // Max: the state is cleared, then the checkbox.
                UI_maxCheckBox[i].Checked = CurrStatemaxCheckBox[i];
            }
             for (int i = 0; i < CurrStateminCheckBox.Count(); i++)
            {
                CurrStateminCheckBox[i] = false;
                // Min: the state is cleared, then the checkbox.
                UI_minCheckBox[i].Checked = CurrStateminCheckBox[i];
            }
             for (int i = 0; i < CurrStatermsCheckBox.Count(); i++)
            {
                CurrStatermsCheckBox[i] = false;
                // RMS: the state is cleared, then the checkbox.
                UI_rmsCheckBox[i].Checked = CurrStatermsCheckBox[i];
            }
             for (int i = 0; i < CurrStatevppCheckBox.Count(); i++)
            {
                CurrStatevppCheckBox[i] = false;
                // Peak-to-peak is the last of the twelve groups. After this loop, every
                // measurement slot, stored and displayed, is off.
                UI_vppCheckBox[i].Checked = CurrStatevppCheckBox[i];
            }
        }
        }
}

/*
 * Gathers the form's designer controls into indexed arrays and puts them into a starting state
 * before the user can act on them. Each per-channel setting is taken from its matching Curr*
 * string or flag, and an empty string falls back to a fixed default. FFT and each math operation
 * get default texts plus RigolDSMathProperty objects stored on MathFFTLa. All values are written
 * before any event handler is subscribed, so none of them fires during setup. Handlers are
 * attached last, and the math state handlers are then run once by hand to match the defaults.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eboxcore;
using eboxinstrument;
using LBSoft.IndustrialCtrls.Knobs;
using System.Net.NetworkInformation;


namespace alrera
{
    public partial class RigolDS2000
        
    {
      
         /// <summary>
         /// Run this once per form instance, after the designer controls exist and after every UI_*
         /// and Curr* array has been allocated. Each `+=` below adds another subscription, so a
         /// second call would make every event run its handler twice. Every Curr* string entry read
         /// below must be non-null, because `.Length` is read on it; an empty string is the only
         /// value that selects the default.
         /// </summary>
         private void InitializeControls()
         {
             // Only index 0 of the common knob array is filled here, and the foreach that attaches
             // the mouse-wheel handler walks the whole array.
             UI_commonlbKnob[0] = lCommonlbKnob;
             
             // Index 0 is the FFT state box and indexes 1 to 5 follow the order ADD, SUB, MULT,
             // DIV, LOGIC. All six share MathStatueChange.
             UI_MathStateComboBox[0] = FFTStateComboBox;
             UI_MathStateComboBox[1] = MathADD_State_comboBox; 
             UI_MathStateComboBox[2] = MathSUB_State_comboBox; 
             UI_MathStateComboBox[3] = MathMULT_State_comboBox;
             UI_MathStateComboBox[4] = MathDIV_State_comboBox;
             UI_MathStateComboBox[5] = MathLOGIC_State_comboBox;
             
             // Holds the six FFT parameter boxes, which all share MathFFTParaChange. The same
             // controls also get literal defaults further down.
             UI_MathFFTComboBox[0] = FFTSourceComboBox;
             UI_MathFFTComboBox[1] = FFTFormFuncComboBox;
             UI_MathFFTComboBox[2] = FFTAALiasComboBox;
             UI_MathFFTComboBox[3] = FFTVSCaleComboBox;
             UI_MathFFTComboBox[4] = FFTDisplayComboBox;
             UI_MathFFTComboBox[5] = FFTSCaleComboBox;
             
            

             // Laid out in blocks of five in the order ADD, SUB, MULT, DIV, LOGIC: Invert at 0–4,
             // Scale at 5–9, SourceA at 10–14 and SourceB at 15–19. Index 20 holds the logic type
             // box. For example, MULT SourceA is 10 + 2 = 12.
             UI_MathCALComboBox[0] = MathADD_Invert_comboBox;
             UI_MathCALComboBox[1] = MathSUB_Invert_comboBox;
             UI_MathCALComboBox[2] = MathMULT_Invert_comboBox;
             UI_MathCALComboBox[3] = MathDIV_Invert_comboBox;
             UI_MathCALComboBox[4] = MathLOGIC_Invert_comboBox;
             UI_MathCALComboBox[5] = MathADD_Scale_comboBox;
             UI_MathCALComboBox[6] = MathSUB_Scale_comboBox;
             UI_MathCALComboBox[7] = MathMULT_Scale_comboBox;
             UI_MathCALComboBox[8] = MathDIV_Scale_comboBox;
             UI_MathCALComboBox[9] = MathLOGIC_Scale_comboBox;
             UI_MathCALComboBox[10] = MathADD_SourceA_comboBox;
             UI_MathCALComboBox[11] = MathSUB_SourceA_comboBox;
             UI_MathCALComboBox[12] = MathMULT_SourceA_comboBox;
             UI_MathCALComboBox[13] = MathDIV_SourceA_comboBox;
             UI_MathCALComboBox[14] = MathLOGIC_SourceA_comboBox;
             UI_MathCALComboBox[15] = MathADD_SourceB_comboBox;
             UI_MathCALComboBox[16] = MathSUB_SourceB_comboBox;
             UI_MathCALComboBox[17] = MathMULT_SourceB_comboBox;
             UI_MathCALComboBox[18] = MathDIV_SourceB_comboBox;
             UI_MathCALComboBox[19] = MathLOGIC_SourceB_comboBox;
             UI_MathCALComboBox[20] = MathLOGIC_Type_comboBox;
            

             // Indexes 0–2 hold the FFT offset up/down/zero buttons. Indexes 3–5 and 6–8 hold the
             // logic VPTB and VPTA up/down/zero buttons.
             UI_MathFFTCALButton[0] = FFTOffsetUpButton;
             UI_MathFFTCALButton[1] = FFTOffsetDownButton;
             UI_MathFFTCALButton[2] = FFTOffsetZeroButton;

             UI_MathFFTCALButton[3] = MathLOGIC_VPTB_Up_Button;
             UI_MathFFTCALButton[4] = MathLOGIC_VPTB_Down_Button;
             UI_MathFFTCALButton[5] = MathLOGIC_VPTB_Zero_Button;
             UI_MathFFTCALButton[6] = MathLOGIC_VPTA_Up_Button;
             UI_MathFFTCALButton[7] = MathLOGIC_VPTA_Down_Button;
             UI_MathFFTCALButton[8] = MathLOGIC_VPTA_Zero_Button;
             // The offset buttons again follow the order ADD, SUB, MULT, DIV, LOGIC: Up at 9–13,
             // Down at 14–18 and Zero at 19–23. For example, MULT Down is 14 + 2 = 16. All 24
             // buttons share one Click handler.
             UI_MathFFTCALButton[9] = MathADD_Offset_Up_Button;
             UI_MathFFTCALButton[10] = MathSUB_Offset_Up_Button;
             UI_MathFFTCALButton[11] = MathMULT_Offset_Up_Button;
             UI_MathFFTCALButton[12] = MathDIV_Offset_Up_Button;
             UI_MathFFTCALButton[13] = MathLOGIC_Offset_Up_Button;
             UI_MathFFTCALButton[14] = MathADD_Offset_Down_Button;
             UI_MathFFTCALButton[15] = MathSUB_Offset_Down_Button;
             UI_MathFFTCALButton[16] = MathMULT_Offset_Down_Button;
             UI_MathFFTCALButton[17] = MathDIV_Offset_Down_Button;
             UI_MathFFTCALButton[18] = MathLOGIC_Offset_Down_Button;
             UI_MathFFTCALButton[19] = MathADD_Offset_Zero_Button;
             UI_MathFFTCALButton[20] = MathSUB_Offset_Zero_Button;
             UI_MathFFTCALButton[21] = MathMULT_Offset_Zero_Button;
             UI_MathFFTCALButton[22] = MathDIV_Offset_Zero_Button;
             UI_MathFFTCALButton[23] = MathLOGIC_Offset_Zero_Button;

             // For every per-channel array from here to the offset text boxes, index 0 is CH1 and
             // index 1 is CH2. The loops below use the same index into the matching Curr* array.
             UI_switchbutton[0] = CH1SwitchButton;
             UI_switchbutton[1] = CH2SwitchButton;
            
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
             
             // Only index 0 is filled for the horizontal and trigger arrays. Their loops below
             // read Curr* entries at the same indexes.
             UI_horTimeBaseOffsetlbKnob[0] = Hor_IbKnob;
            
             UI_horTimeBaseComboBox[0] = HorTimeBaseComboBox;
            
             UI_horOffsetTextBox[0] = HorOffsetTextBoxNew;
            
             UI_tirgLevellbKnob[0] = Trig_lbKnob;
            
             UI_trigTypeComboBox[0] = TrigTypeComboBox;
            
             UI_trigSourceComboBox[0] = TrigSourceComboBox;
            
             UI_trigSlopeComboBox[0] = TrigSlopeComboBox;
            
             UI_trigSweepComboBox[0] = TrigSweepComboBox;
             
             UI_trigOffsetTextBox[0] = TrigOffsetTextBox;
            
             // Each measurement pair of check box and text box has three slots: 0 for CH1, 1 for
             // CH2 and 2 for Math1.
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

             // The six cursor radio buttons get both a CheckedChanged and a MouseWheel handler
             // further down.
             UI_CursorRadioButton[0] = AXRadioButton;
             UI_CursorRadioButton[1] = BXRadioButton;
             UI_CursorRadioButton[2] = ABXRadioButton;
             UI_CursorRadioButton[3] = AYRadioButton;
             UI_CursorRadioButton[4] = BYRadioButton;
             UI_CursorRadioButton[5] = ABYRadioButton;

             // This array has seven entries against six radio buttons. The extra index 6 is a
             // label with no radio button, and no handler is attached to any label here.
             UI_CursorLabel[0] = AX_Label;
             UI_CursorLabel[1] = BX_Label;
             UI_CursorLabel[2] = AX_BX_Label;
             UI_CursorLabel[3] = AY_Label;
             UI_CursorLabel[4] = BY_Label;
             UI_CursorLabel[5] = AY_BY_Label;
             UI_CursorLabel[6] = Mult_AX_BX_Label;
            
             // 初始化
             for (var i = 0; i < UI_switchbutton.Count(); i++)
             {
                 // Both branches end with Checked equal to the stored flag for that channel. The
                 // Click handler is not yet attached, so this does not run it.
                 if (CurrSwitchButtonStatue[i])
                 {
                     UI_switchbutton[i].Checked = true;
                 }
                 else
                 {
                     UI_switchbutton[i].Checked = CurrSwitchButtonStatue[i];
                 }

             }
             // This is the first of several restore-or-default loops. A non-empty stored string is
             // written back as-is, and an empty one gives the literal default (here "1V"). A null
             // entry would throw at `.Length`.
             for (var i = 0; i < UI_verScaleComboBox.Count(); i++)
             {
                 if (CurrverScaleComboBox[i].Length > 0)
                 {
                     UI_verScaleComboBox[i].Text = CurrverScaleComboBox[i];
                 }
                 else
                 {
                     UI_verScaleComboBox[i].Text = "1V";
                 }

             }
             // The vertical offset text is restored from CurrverOffsetComboBox. When that entry is
             // empty it defaults to "0V".
             for (var i = 0; i < UI_verOffsetTextBox.Count(); i++)
             {
                 if (CurrverOffsetComboBox[i].Length > 0)
                 {
                     UI_verOffsetTextBox[i].Text = CurrverOffsetComboBox[i];
                 }
                 else
                 {
                     UI_verOffsetTextBox[i].Text = "0V";
                 }

             }
             // When a channel has no stored value, coupling defaults to "DC", bandwidth limit to
             // "OFF", probe ratio to "1X", input impedance to "1MΩ" and invert to "OFF".
             for (var i = 0; i < UI_couplingComboBox.Count(); i++)
             {
                 if (CurrCouplingComboBox[i].Length > 0)
                 {
                     UI_couplingComboBox[i].Text = CurrCouplingComboBox[i];
                 }
                 else
                 {
                     UI_couplingComboBox[i].Text = "DC";
                 }

             }
             for (var i = 0; i < UI_bwLimitComboBox.Count(); i++)
             {
                 if (CurrBWLimitComboBox[i].Length > 0)
                 {
                     UI_bwLimitComboBox[i].Text = CurrBWLimitComboBox[i];
                 }
                 else
                 {
                     UI_bwLimitComboBox[i].Text = "OFF";
                 }

             }
             for (var i = 0; i < UI_ratioComboBox.Count(); i++)
             {
                 if (CurrRatioComboBox[i].Length > 0)
                 {
                     UI_ratioComboBox[i].Text = CurrRatioComboBox[i];
                 }
                 else
                 {
                     UI_ratioComboBox[i].Text = "1X";
                 }

             }
             for (var i = 0; i < UI_impInputComboBox.Count(); i++)
             {
                 if (CurrImpInputComboBox[i].Length > 0)
                 {
                     UI_impInputComboBox[i].Text = CurrImpInputComboBox[i];
                 }
                 else
                 {
                     UI_impInputComboBox[i].Text = "1MΩ";
                 }

             }
             for (var i = 0; i < UI_verInvertComboBox.Count(); i++)
             {
                 if (CurrInvertComboBox[i].Length > 0)
                 {
                     UI_verInvertComboBox[i].Text = CurrInvertComboBox[i];
                 }
                 else
                 {
                     UI_verInvertComboBox[i].Text = "OFF";
                 }

             }
             for (var i = 0; i < UI_ChanVerlbKnob.Count(); i++)
             {
                 // Each vertical knob's Tag is reset to 0 before the refresh call below, which
                 // takes the same channel index.
                 UI_ChanVerlbKnob[i].Tag = 0;
             }
             for (var i = 0; i < UI_ChanVerlbKnob.Count(); i++)
             {
                 // The refresh runs with second argument 0 for CH1 and then CH2, after the scale
                 // and offset texts above are in place.
                 VerScaleChangeRefreshUIControls(i, 0);
             }
             for (var i = 0; i < UI_horTimeBaseComboBox.Count(); i++)
             {
                 if (CurrHorTimeBaseComBox[i].Length > 0)
                 {
                     UI_horTimeBaseComboBox[i].Text = CurrHorTimeBaseComBox[i];
                 }
                 else
                 {
                     // The timebase defaults to "500us" when nothing is stored.
                     UI_horTimeBaseComboBox[i].Text = "500us";
                 }

             }
             for (var i = 0; i < UI_horOffsetTextBox.Count(); i++)
             {
                 if (CurrHorTimeBaseOffset[i].Length > 0)
                 {
                     UI_horOffsetTextBox[i].Text = CurrHorTimeBaseOffset[i];
                 }
                 else
                 {
                     // The horizontal offset defaults to "0s".
                     UI_horOffsetTextBox[i].Text = "0s";
                 }

             }
             for (var i = 0; i < UI_horTimeBaseOffsetlbKnob.Count(); i++)
             {
                 // The horizontal knob's Tag is reset to 0 before the refresh calls below.
                 UI_horTimeBaseOffsetlbKnob[i].Tag = 0;
             }
             for (var i = 0; i < UI_horTimeBaseOffsetlbKnob.Count(); i++)
             {
                 // The refresh is called for each horizontal knob with argument 8.
                 HorScaleChangeRefreshHorOffsetUIControls(i,8);
             }
             for (var i = 0; i < UI_horTimeBaseOffsetlbKnob.Count(); i++)
             {
                 // The identical loop runs the same refresh a second time with the same arguments.
                 HorScaleChangeRefreshHorOffsetUIControls(i,8);
             }
             for (var i = 0; i < UI_trigTypeComboBox.Count(); i++)
             {
                 if (CurrTrigTypeComboBox[i].Length > 0)
                 {
                     UI_trigTypeComboBox[i].Text = CurrTrigTypeComboBox[i];
                 }
                 else
                 {
                     // The default trigger type is the edge-trigger entry "边沿触发".
                     UI_trigTypeComboBox[i].Text = "边沿触发";
                 }

             }
             for (var i = 0; i < UI_trigSourceComboBox.Count(); i++)
             {
                 if (CurrTrigSourceComboBox[i].Length > 0)
                 {
                     UI_trigSourceComboBox[i].Text = CurrTrigSourceComboBox[i];
                 }
                 else
                 {
                     // The trigger source defaults to CH1.
                     UI_trigSourceComboBox[i].Text = "CH1";
                 }

             }
             for (var i = 0; i < UI_trigSlopeComboBox.Count(); i++)
             {
                 if (CurrTrigSlopeComboBox[i].Length > 0)
                 {
                     UI_trigSlopeComboBox[i].Text = CurrTrigSlopeComboBox[i];
                 }
                 else
                 {
                     // The slope defaults to "上升沿" (rising edge) and the sweep below to "自动"
                     // (auto).
                     UI_trigSlopeComboBox[i].Text = "上升沿";
                 }

             }
             for (var i = 0; i < UI_trigSweepComboBox.Count(); i++)
             {
                 if (CurrTrigSweepComboBox[i].Length > 0)
                 {
                     UI_trigSweepComboBox[i].Text = CurrTrigSweepComboBox[i];
                 }
                 else
                 {
                     UI_trigSweepComboBox[i].Text = "自动";
                 }

             }
             for (var i = 0; i < UI_trigOffsetTextBox.Count(); i++)
             {
                 if (CurrTrigLevelOffset[i].Length > 0)
                 {
                     UI_trigOffsetTextBox[i].Text = CurrTrigLevelOffset[i];
                 }
                 else
                 {
                     // The trigger offset defaults to "0V".
                     UI_trigOffsetTextBox[i].Text ="0V";
                 }

             }
             for (var i = 0; i < UI_tirgLevellbKnob.Count(); i++)
             {
                 // The trigger knob's Tag is reset to 0, as for the vertical and horizontal knobs.
                 UI_tirgLevellbKnob[i].Tag = 0;
             }
             // This is called once with (0, 0), after the vertical texts and the trigger offset
             // text have been set.
             VerScaleAndOffsetChangeRefreshTrigUIControls(0, 0);
             // These loops take their bound from the Curr* state array, so each UI measurement
             // array needs at least that many entries. Every measurement starts unchecked whatever
             // was stored. The CheckedChanged handler is attached later, so no measurement handler
             // runs here.
             for (var i = 0; i < CurrStatefreqCheckBox.Count(); i++)
             {
                 CurrStatefreqCheckBox[i] = false;
                 UI_freqCheckBox[i].Checked = CurrStatefreqCheckBox[i];
             }
             for (var i = 0; i < CurrStateamplCheckBox.Count(); i++)
             {
                 CurrStateamplCheckBox[i] = false;
                 UI_amplCheckBox[i].Checked = CurrStateamplCheckBox[i];
             }
             for (var i = 0; i < CurrStatedutyCheckBox.Count(); i++)
             {
                 CurrStatedutyCheckBox[i] = false;
                 UI_dutyCheckBox[i].Checked = CurrStatedutyCheckBox[i];
             }
             for (var i = 0; i < CurrStatepwidCheckBox.Count(); i++)
             {
                 CurrStatepwidCheckBox[i] = false;
                 UI_pwidCheckBox[i].Checked = CurrStatepwidCheckBox[i];
             }
             for (var i = 0; i < CurrStatenwidCheckBox.Count(); i++)
             {
                 CurrStatenwidCheckBox[i] = false;
                 UI_nwidCheckBox[i].Checked = CurrStatenwidCheckBox[i];
             }
             for (var i = 0; i < CurrStateriseCheckBox.Count(); i++)
             {
                 CurrStateriseCheckBox[i] = false;
                 UI_riseCheckBox[i].Checked = CurrStateriseCheckBox[i];
             }
             for (var i = 0; i < CurrStatefallCheckBox.Count(); i++)
             {
                 CurrStatefallCheckBox[i] = false;
                 UI_fallCheckBox[i].Checked = CurrStatefallCheckBox[i];
             }
             for (var i = 0; i < CurrStatevavgCheckBox.Count(); i++)
             {
                 CurrStatevavgCheckBox[i] = false;
                 UI_vavgCheckBox[i].Checked = CurrStatevavgCheckBox[i];
             }
             for (var i = 0; i < CurrStatemaxCheckBox.Count(); i++)
             {
                 CurrStatemaxCheckBox[i] = false;
                 UI_maxCheckBox[i].Checked = CurrStatemaxCheckBox[i];
             }
             for (var i = 0; i < CurrStateminCheckBox.Count(); i++)
             {
                 CurrStateminCheckBox[i] = false;
                 UI_minCheckBox[i].Checked = CurrStateminCheckBox[i];
             }
             for (var i = 0; i < CurrStatermsCheckBox.Count(); i++)
             {
                 CurrStatermsCheckBox[i] = false;
                 UI_rmsCheckBox[i].Checked = CurrStatermsCheckBox[i];
             }
             for (var i = 0; i < CurrStatevppCheckBox.Count(); i++)
             {
                 CurrStatevppCheckBox[i] = false;
                 UI_vppCheckBox[i].Checked = CurrStatevppCheckBox[i];
             }
             // The FFT starts with state "关闭" (off), source CH1, a Rectangle window, a dB vertical
             // scale, "全屏" (full screen) display and a 20dB scale.
             FFTStateComboBox.Text = "关闭";
             FFTSourceComboBox.Text = "CH1";
             FFTAALiasComboBox.Text = "关闭";
             FFTFormFuncComboBox.Text = "Rectangle";
             FFTVSCaleComboBox.Text = "dB";
             FFTDisplayComboBox.Text = "全屏";
             FFTSCaleComboBox.Text = "20dB";

             // 初始化FFT数学显示
             FFTOffsetLabel.Text ="60.0dB";
             // The fifth number, 20.0, matches the "20dB" text set above, and this object also
             // receives that same combo box. Changing one without the other leaves the two
             // disagreeing.
             MathFFTLa.MFFT_Scale = new RigolDSMathProperty(0, 0, 0,"dB", 20.0,"FFTScale", FFTSCaleComboBox);
             // The 60.0 passed here matches the "60.0dB" label text. The first two numbers form a
             // symmetric pair, -800 and 800.
             MathFFTLa.MFFT_Offset = new RigolDSMathProperty(-800, 800,0.1,"dB",60.0, "FFTOffset", FFTOffsetLabel);          

             // The form starts in normal display: the touch screen is shown and the XY screen and
             // FFT group box are hidden.
             DisplayXYMode = false;
             ModeNameButton.Enabled = true;
             DSTouchScreen.Visible = true;
             DSXYScreen.Visible = false;
             FFTGroupBox.Visible = false;

             // 数学加法初始显示
             MathADD_State_comboBox.Text = "关闭";
             // The math ADD panel starts with invert off, offset "0", scale "2V" and CH1 for both
             // sources.
             MathADD_Invert_comboBox.Text = "关闭";
             MathADD_Offset_Lable.Text = "0";
             MathADD_Scale_comboBox.Text = "2V";
             MathADD_SourceB_comboBox.Text = "CH1";
             MathADD_SourceA_comboBox.Text = "CH1";
             // The 2.0 and "V" here match the "2V" scale text. The offset object below uses the
             // pair -80 and 80 with 0.0, which matches the "0" label.
             MathFFTLa.MADD_Scale = new RigolDSMathProperty(	0, 0, 0,"V", 2.0, "AddScale",MathADD_Scale_comboBox);
             MathFFTLa.MADD_Offset = new RigolDSMathProperty(-80, 80, 0.1,"V", 0.0, "AddOffset",MathADD_Offset_Lable);
            
             // 数学减法初始显示
             MathSUB_State_comboBox.Text = "关闭";
             MathSUB_Invert_comboBox.Text = "关闭";
             MathSUB_Offset_Lable.Text = "0";
             MathSUB_Scale_comboBox.Text = "2V";
             MathSUB_SourceB_comboBox.Text = "CH1";
             MathSUB_SourceA_comboBox.Text = "CH1";
             // SUB uses the same scale and offset numbers as ADD.
             MathFFTLa.MSUB_Scale = new RigolDSMathProperty(	0, 0, 0,"V", 2.0, "SubScale",MathSUB_Scale_comboBox);
             MathFFTLa.MSUB_Offset = new RigolDSMathProperty(-80, 80,0.1,"V", 0.0, "SubOffset",MathSUB_Offset_Lable);
             
             // 数学乘法初始显示
             MathMULT_State_comboBox.Text = "关闭";
             MathMULT_Invert_comboBox.Text = "关闭";
             MathMULT_Offset_Lable.Text = "0";
             // MULT and DIV use the unit "U" instead of "V", again with a scale text of "2U" that
             // matches the 2.0 passed below.
             MathMULT_Scale_comboBox.Text = "2U";
             MathMULT_SourceB_comboBox.Text = "CH1";
             MathMULT_SourceA_comboBox.Text = "CH1";
             MathFFTLa.MMULT_Scale = new RigolDSMathProperty(0, 0, 0,"U", 2.0, "MultScale",MathMULT_Scale_comboBox);
             MathFFTLa.MMULT_Offset = new RigolDSMathProperty(-80, 80, 0.1,"U", 0.0, "MultOffset",MathMULT_Offset_Lable);
             
             // 数学除法初始显示
             MathDIV_State_comboBox.Text = "关闭";
             MathDIV_Invert_comboBox.Text = "关闭";
             MathDIV_Offset_Lable.Text = "0";
             MathDIV_Scale_comboBox.Text = "2U";
             MathDIV_SourceB_comboBox.Text = "CH1";
             MathDIV_SourceA_comboBox.Text = "CH1";
             // DIV passes the same numbers as MULT to both objects.
             MathFFTLa.MDIV_Scale = new RigolDSMathProperty(0, 0,0,"U", 2.0, "DivScale",MathDIV_Scale_comboBox);
             MathFFTLa.MDIV_Offset = new RigolDSMathProperty(-80, 80,0.1,"U", 0.0, "DivOffset",MathDIV_Offset_Lable);

             // 数学逻辑运算
             MathLOGIC_State_comboBox.Text = "关闭";
             MathLOGIC_Invert_comboBox.Text = "关闭";
             MathLOGIC_Offset_Lable.Text = "0";
             // LOGIC starts at "1U", matching the 1.0 below, with type AND. Both VPT labels start
             // at "0".
             MathLOGIC_Scale_comboBox.Text = "1U";
             MathLOGIC_SourceB_comboBox.Text = "CH1";
             MathLOGIC_SourceA_comboBox.Text = "CH1";
             MathLOGIC_Type_comboBox.Text = "AND";
             MathLOGIC_VPTA_Lable.Text = "0";
             MathLOGIC_VPTB_Lable.Text = "0";
             MathFFTLa.MLOGIC_Scale = new RigolDSMathProperty(0, 0, 0, "U", 1.0, "LogicScale",MathLOGIC_Scale_comboBox);
             // The logic offset uses the narrower pair -40 and 40.
             MathFFTLa.MLOGIC_Offset = new RigolDSMathProperty(-40, 40, 0.1, "U", 0.0, "LogicOffset", MathLOGIC_Offset_Lable);
             // VPTA and VPTB each use the pair -4 and 4 in unit "V", starting at 0.0 to match
             // their "0" labels.
             MathFFTLa.MLOGIC_VPTA = new RigolDSMathProperty(-4, 4, 0.1, "V", 0.0, "LogicVPTA", MathLOGIC_VPTA_Lable);
             MathFFTLa.MLOGIC_VPTB = new RigolDSMathProperty(-4, 4, 0.1, "V", 0.0, "LogicVPTB", MathLOGIC_VPTB_Lable);

             //模式初始显示
             XSourceComboBox.Text = "CH1";
             // In XY mode CH1 defaults to X and CH2 to Y, and the cursor source defaults to CH1.
             YSourceComboBox.Text = "CH2";
             CursorSourceComboBox.Text = "CH1";
             // EventStatusEnable is reset to 0 before any handler is attached below.
             EventStatusEnable = 0;
            
             
            
             // 添加监测事件处理函数
             foreach (var t in UI_commonlbKnob)
             {
                 // Handlers are attached only now, after every Text, Checked and Tag value above
                 // has been written, so none of those assignments runs them.
                 t.MouseWheel += CommonKnobMouseWheelChange;
             }
             foreach (var t in UI_MathStateComboBox)
             {
                 // Every math state box shares MathStatueChange, so the handler receives the
                 // sender to tell them apart.
                 t.SelectedIndexChanged += MathStatueChange;
             }
             foreach (var t in UI_MathFFTComboBox)
             {
                 t.SelectedIndexChanged += MathFFTParaChange;
             }
             foreach (var t in UI_MathCALComboBox)
             {
                 // All 21 math parameter boxes share MathCalParaChange.
                 t.SelectedIndexChanged += MathCalParaChange;
             }
             foreach (var t in UI_MathFFTCALButton)
             {
                 // The FFT offset, logic VPT and math offset buttons all share one Click handler.
                 t.Click += MathFFTCALButtonChange;
             }
             foreach (var t in UI_switchbutton)
             {
                 // The channel switch buttons react to Click rather than CheckedChanged.
                 t.Click += VerChanStatueChange;
             }
             foreach (var t in UI_couplingComboBox)
             {
                 // Coupling, bandwidth limit, ratio, impedance, invert and vertical scale boxes
                 // for both channels all share VerChanCheckboxChange.
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_bwLimitComboBox)
             {
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_ratioComboBox)
             {
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_impInputComboBox)
             {
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_verInvertComboBox)
             {
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_verScaleComboBox)
             {
                 t.SelectedIndexChanged += VerChanCheckboxChange;
             }
             foreach (var t in UI_ChanVerlbKnob)
             {
                 // Vertical and trigger knobs react to both the mouse wheel and a click. The
                 // horizontal and common knobs react only to the wheel.
                 t.MouseWheel += VerChanbKnobMouseWheelChange;
                 t.Click += VerChanbKnobClickEvent;
             }
             foreach (var t in UI_horTimeBaseComboBox)
             {
                 // A change of timebase selection goes to HorTimeBaseChange.
                 t.SelectedIndexChanged += HorTimeBaseChange;
             }
             foreach (var t in UI_horTimeBaseOffsetlbKnob)
             {
                 t.MouseWheel += HorTimeBaseKnobMouseWheelChange;
             }
             foreach (var t in UI_trigTypeComboBox)
             {
                 // Trigger type, source, slope and sweep all share TrigParaChange.
                 t.SelectedIndexChanged += TrigParaChange;
             }
             foreach (var t in UI_trigSourceComboBox)
             {
                 t.SelectedIndexChanged += TrigParaChange;
             }
             foreach (var t in UI_trigSlopeComboBox)
             {
                 t.SelectedIndexChanged += TrigParaChange;
             }
             foreach (var t in UI_trigSweepComboBox)
             {
                 t.SelectedIndexChanged += TrigParaChange;
             }
             foreach (var t in UI_tirgLevellbKnob)
             {
                 t.MouseWheel += TriggLevelbKnobMouseWheelChange;
                 t.Click += TriggLevelbKnobClickEvent;
             }
             foreach (var t in UI_freqCheckBox)
             {
                 // All 36 measurement check boxes, 12 kinds times three sources, share
                 // MeasCheckStateChange.
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_amplCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_dutyCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_pwidCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_nwidCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_riseCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_fallCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_vavgCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_maxCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_minCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_rmsCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_vppCheckBox)
             {
                 t.CheckedChanged += MeasCheckStateChange; 
             }
             foreach (var t in UI_CursorRadioButton)
             {
                 // Each cursor radio button gets both a check handler and a wheel handler.
                 t.CheckedChanged += CursorCheckStateChange;
                 t.MouseWheel += CursorMouseWheelChange;
             }
             // The math handlers are called directly, with a null sender and null event args, so
             // the panels match the "关闭" defaults. Each of these methods must therefore work
             // without reading its sender or event args.
             FFTStateComboBox_SelectedIndexChanged(null, null);
             MathADD_State_comboBox_SelectedIndexChanged(null, null);
             MathSUB_State_comboBox_SelectedIndexChanged(null, null);
             MathDIV_State_comboBox_SelectedIndexChanged(null, null);
             MathMULT_State_comboBox_SelectedIndexChanged(null, null);
             MathLOGIC_State_comboBox_SelectedIndexChanged(null, null);
             // The logic type handler is run as well, after the logic state, so that the "AND"
             // default is applied.
             MathLOGIC_Type_comboBox_SelectedIndexChanged(null, null);

         }         
    }
}

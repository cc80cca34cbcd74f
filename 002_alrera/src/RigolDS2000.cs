/*
 * Declares the private state of a Windows Forms window: a color table, two style values, two
 * strings, a cursor object, an XY-display flag, a wave-data object, and references to every
 * control on its panels. All members are private, so only code of this class reads or writes them.
 * No control is created here, so each control field stays null until code assigns it, and touching
 * one earlier throws NullReferenceException. The only initialized members are m_colors, m_istyle,
 * UI_DSCursor (explicitly null) and DisplayXYMode (explicitly false). The controls come in
 * repeated families that share name suffixes, such as the CH1, CH2 and Math1 measurement sets and
 * the ADD, SUB, MULT, DIV and LOGIC math panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace alrera
{
    public partial class RigolDS2000 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Color table read by index. The first six entries are named colors. The rest come from
        /// Color.FromArgb(r, g, b), which always sets alpha to 255, so every entry is opaque.
        /// Entries repeat: (255,127,50), (255,80,125) and (0,0,255) each appear several times. Two
        /// indices can therefore give the same color, and code that needs distinct colors cannot
        /// rely on distinct indices. A valid index runs from 0 to m_colors.Length - 1, and any
        /// other index throws IndexOutOfRangeException. A caller that cycles through the table can
        /// wrap with i % m_colors.Length.
        /// </summary>
        private Color[] m_colors = new Color[]	{
				Color.Black,
				Color.Blue,
				Color.Red,
				Color.Green,
				Color.Magenta,
				Color.Coral,
				Color.FromArgb(14,119,150),
				Color.FromArgb(255,127,50),
				Color.FromArgb(127,127,50),
				Color.FromArgb(127,50,127),
				Color.FromArgb(50,127,127),
				Color.FromArgb(50,127,50),
				Color.FromArgb(50,50,127),
				Color.FromArgb(255,127,50),
				Color.FromArgb(127,255,0),
				Color.FromArgb(127,0,255),
				Color.FromArgb(255,127,0),
				Color.FromArgb(0,127,255),
				Color.FromArgb(255,0,127),
				Color.FromArgb(0,150,255),
				Color.FromArgb(255,150,0),
				Color.FromArgb(150,255,0),
				Color.FromArgb(150,0,255),
				Color.FromArgb(255,127,50),
				Color.FromArgb(0,255,127),
				Color.FromArgb(255,0,127),
				Color.FromArgb(0,127,255),
				Color.FromArgb(0,0,255),
				Color.FromArgb(0,127,255),
				Color.FromArgb(127,0,255),
				Color.FromArgb(255,127,50),
				Color.FromArgb(255,0,0),
				Color.FromArgb(127,255,0),
				Color.FromArgb(0,0,255),
				Color.FromArgb(255,150,100),
				Color.FromArgb(100,255,0),
				Color.FromArgb(0,100,255),
				Color.FromArgb(255,50,0),
				Color.FromArgb(0,50,255),
				Color.FromArgb(255,80,30),
				Color.FromArgb(30,80,255),
				Color.FromArgb(255,50,25),
				Color.FromArgb(255,150,50),
				Color.FromArgb(150,255,50),
				Color.FromArgb(50,150,255),
				Color.FromArgb(50,50,255),
				Color.FromArgb(0,0,255),
				Color.FromArgb(255,25,25),
				Color.FromArgb(255,80,125),
				Color.FromArgb(125,255,80),
				Color.FromArgb(0,80,125),
				Color.FromArgb(255,80,125),
				Color.FromArgb(255,80,125),
				Color.FromArgb(0,255,175),
				Color.FromArgb(255,175,0),
				Color.FromArgb(80,255,125),
				Color.FromArgb(255,150,25),
				Color.FromArgb(150,255,25),
				Color.FromArgb(80,255,125),
				Color.FromArgb(50,255,50),
				Color.FromArgb(0,255,0),
				Color.FromArgb(0,127,255),
				Color.FromArgb(255,127,50),
				Color.FromArgb(0,255,0),
				Color.FromArgb(125,50,127),
				Color.FromArgb(50,125,127),
				Color.FromArgb(50,50,125),
				Color.FromArgb(255,127,50),
				Color.FromArgb(255,0,0),
				Color.FromArgb(127,255,0),
				Color.FromArgb(0,0,255),
				Color.FromArgb(255,150,100),
				Color.FromArgb(100,255,0),
				Color.FromArgb(0,100,255),
				Color.FromArgb(255,50,0),
				Color.FromArgb(0,50,255),
				Color.FromArgb(255,80,30),
				Color.FromArgb(30,80,255),
				Color.FromArgb(255,50,25),
				Color.FromArgb(255,150,50),
				Color.FromArgb(150,255,50),
				Color.FromArgb(50,150,255),
				Color.FromArgb(50,50,255),
				Color.FromArgb(0,0,255),
				Color.FromArgb(255,25,25),
				Color.FromArgb(255,80,125),
				Color.FromArgb(125,255,80),
				Color.FromArgb(0,80,125),
				Color.FromArgb(255,80,125),
				Color.FromArgb(255,80,125),
				Color.FromArgb(0,255,175),
				Color.FromArgb(255,175,0),
				Color.FromArgb(80,255,125),
				Color.FromArgb(255,150,25),
				Color.FromArgb(150,255,25),
				Color.FromArgb(80,255,125),
				Color.FromArgb(50,255,50),
				Color.FromArgb(0,255,0)
			};
        /// <summary>
        /// Has no initializer, so it starts at 0.0f. Float division by this zero yields Infinity or
        /// NaN instead of throwing, so an unassigned value can spread silently through later
        /// arithmetic.
        /// </summary>
        private float m_fstyle;
        /// <summary>
        /// Four int constants written in hexadecimal; valid indices are 0 to 3. As an instance
        /// field, each window gets its own array, so changing an entry affects only that window.
        /// </summary>
        private int[] m_istyle = { 0xD020D0, 0x00FF00, 0x00FFFF, 0xFFFF00 };
        /// <summary>
        /// session and describe start as null. String concatenation treats null as empty, but
        /// calling a method on either before assignment (for example .Length or .Trim()) throws
        /// NullReferenceException.
        /// </summary>
        private String session;
        private String describe;

        /// <summary>
        /// Explicitly null; any use must assign it first or test for null, or the member access
        /// throws.
        /// </summary>
        private DSCursor UI_DSCursor = null;

        /// <summary>
        /// Starts false, the same as the bool default. A reader sees false until some code sets it.
        /// </summary>
        private Boolean DisplayXYMode = false;

        /// <summary>
        /// Has no initializer, so it is null until assigned, and the same null rule as UI_DSCursor
        /// applies.
        /// </summary>
        private DSWaveByteDataObj DSWaveData;

        /// <summary>
        /// The strip and its label are separate fields. A ToolStripStatusLabel shows on screen only
        /// once it sits in a strip's Items collection, and nothing here adds it.
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusControlStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button MeasRefreshButton;
        /// <summary>
        /// A Windows Forms Timer raises Tick through the UI thread's message loop. Its handler can
        /// therefore set these controls directly without Invoke. It also cannot fire while that
        /// thread is busy, so a long handler delays the next tick rather than overlapping it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button AutoButton;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox HorTimeBaseComboBox;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Hor_IbKnob;
        /// <summary>
        /// Four group boxes for the trigger, horizontal, vertical and menu areas; which controls
        /// each one holds is decided where the controls are added, not by these declarations.
        /// </summary>
        private System.Windows.Forms.GroupBox Trig_GroupBox;
        private System.Windows.Forms.GroupBox Hor_GroupBox;
        private System.Windows.Forms.GroupBox Ver_GroupBox;
        private System.Windows.Forms.GroupBox Menu_GroupBox;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Plain Button controls. They differ from the LBButton fields below, so a handler or
        /// helper typed for one kind does not accept the other.
        /// </summary>
        private System.Windows.Forms.Button RunStopButton;
        private System.Windows.Forms.Button ClearButton;
        /// <summary>
        /// Six LBButton fields from the same LBSoft.IndustrialCtrls library as the knobs: Utility,
        /// Display, Cursor, Storage, Acquire and Measure.
        /// </summary>
        private LBSoft.IndustrialCtrls.Buttons.LBButton UtilityButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton DisplayButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CursorButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton StorageButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton AcquireButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton MeasureButton;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Tab control with one page field each for CH1 and CH2. The CH1 and CH2 control sets that
        /// follow mirror each other, so a change to one channel's set usually needs the same change
        /// to the other.
        /// </summary>
        private System.Windows.Forms.TabControl Vertical_Channel_tabControl;
        private System.Windows.Forms.TabPage CH1_tabPage;
        private System.Windows.Forms.TabPage CH2_tabPage;
        private System.Windows.Forms.GroupBox MeasDisplay_GroupBox;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Second tab control with two generic page fields; which page holds which controls is not
        /// fixed by these declarations.
        /// </summary>
        private System.Windows.Forms.TabControl Measure_Channel_tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox ShortCutGroupBox;
        /// <summary>
        /// CH1 vertical settings: a knob plus coupling, BW limit, input, ratio and scale combo
        /// boxes. CH1InvertComboBox and CH1OffsetTextBox, declared further down, complete the set.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH1VerlbKnob;

        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CH1CouplingComboBox;
        private System.Windows.Forms.ComboBox CH1BWLimitComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox CH1ImpInputComboBox;
        private System.Windows.Forms.ComboBox CH1RatioComboBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.ComboBox CH1VerScaleComboBox;
        /// <summary>
        /// CH2 vertical settings, one for one with CH1: knob, coupling, BW limit, input, ratio and
        /// scale combo boxes. CH2InvertComboBox and CH2OffsetTextBox are declared further down.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH2VerlbKnob;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox CH2CouplingComboBox;
        private System.Windows.Forms.ComboBox CH2BWLimitComboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox CH2ImpInputComboBox;
        private System.Windows.Forms.ComboBox CH2RatioComboBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.ComboBox CH2VerScaleComboBox;
        /// <summary>
        /// Trigger settings: sweep, slope, source and type combo boxes. Trig_lbKnob and
        /// TrigOffsetTextBox belong with them.
        /// </summary>
        private System.Windows.Forms.ComboBox TrigSweepComboBox;
        private System.Windows.Forms.ComboBox TrigSlopeComboBox;
        private System.Windows.Forms.ComboBox TrigSourceComboBox;
        private System.Windows.Forms.ComboBox TrigTypeComboBox;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label87;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Trig_lbKnob;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Both channel switches share the SwitchButton type.
        /// </summary>
        private SwitchButton CH1SwitchButton;
        private SwitchButton CH2SwitchButton;
        private System.Windows.Forms.Button SingleButton;
        /// <summary>
        /// The offsets are held as TextBox text, so numeric use needs parsing. double.Parse throws
        /// FormatException on text such as "abc" or an empty box, while double.TryParse returns
        /// false and leaves 0.
        /// </summary>
        private System.Windows.Forms.TextBox CH1OffsetTextBox;
        private System.Windows.Forms.TextBox CH2OffsetTextBox;
        private System.Windows.Forms.ComboBox CH1InvertComboBox;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox CH2InvertComboBox;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox TrigOffsetTextBox;
        /// <summary>
        /// First of twelve CH1 measurement pairs. Each suffix (Max, Duty, Ampl, Freq, Rise, Min,
        /// Pwid, Fall, Vavg, Nwid, Vpp, Rms) has one CheckBox and one TextBox with matching names.
        /// Code that loops over them can therefore pair controls by suffix. Declaration order is
        /// mixed, with three text boxes before the check boxes and nine after, and that order has
        /// no effect on behavior.
        /// </summary>
        private System.Windows.Forms.TextBox CH1MaxTextBox;
        private System.Windows.Forms.TextBox CH1DutyTextBox;
        private System.Windows.Forms.TextBox CH1AmplTextBox;
        private System.Windows.Forms.CheckBox CH1AmplCheckBox;
        private System.Windows.Forms.CheckBox CH1DutyCheckBox;
        private System.Windows.Forms.CheckBox CH1MaxCheckBox;
        private System.Windows.Forms.CheckBox CH1FreqCheckBox;
        private System.Windows.Forms.CheckBox CH1RiseCheckBox;
        private System.Windows.Forms.CheckBox CH1MinCheckBox;
        private System.Windows.Forms.CheckBox CH1PwidCheckBox;
        private System.Windows.Forms.CheckBox CH1FallCheckBox;
        private System.Windows.Forms.CheckBox CH1VavgCheckBox;
        private System.Windows.Forms.CheckBox CH1NwidCheckBox;
        private System.Windows.Forms.CheckBox CH1VppCheckBox;
        private System.Windows.Forms.CheckBox CH1RmsCheckBox;
        private System.Windows.Forms.TextBox CH1VavgTextBox;
        private System.Windows.Forms.TextBox CH1FallTextBox;
        private System.Windows.Forms.TextBox CH1PwidTextBox;
        private System.Windows.Forms.TextBox CH1RmsTextBox;
        private System.Windows.Forms.TextBox CH1VppTextBox;
        private System.Windows.Forms.TextBox CH1NwidTextBox;
        private System.Windows.Forms.TextBox CH1MinTextBox;
        private System.Windows.Forms.TextBox CH1RiseTextBox;
        private System.Windows.Forms.TextBox CH1FreqTextBox;
        /// <summary>
        /// Twelve labels, label36 to label47, one for each CH1 measurement suffix.
        /// </summary>
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// CH2 measurement set, using the same twelve suffixes as CH1, each with a CheckBox and a
        /// TextBox; its labels run from label48 to label59.
        /// </summary>
        private System.Windows.Forms.TextBox CH2MaxTextBox;
        private System.Windows.Forms.TextBox CH2DutyTextBox;
        private System.Windows.Forms.TextBox CH2AmplTextBox;
        private System.Windows.Forms.CheckBox CH2AmplCheckBox;
        private System.Windows.Forms.CheckBox CH2DutyCheckBox;
        private System.Windows.Forms.CheckBox CH2MaxCheckBox;
        private System.Windows.Forms.CheckBox CH2FreqCheckBox;
        private System.Windows.Forms.CheckBox CH2RiseCheckBox;
        private System.Windows.Forms.CheckBox CH2MinCheckBox;
        private System.Windows.Forms.CheckBox CH2PwidCheckBox;
        private System.Windows.Forms.CheckBox CH2FallCheckBox;
        private System.Windows.Forms.CheckBox CH2VavgCheckBox;
        private System.Windows.Forms.CheckBox CH2NwidCheckBox;
        private System.Windows.Forms.CheckBox CH2VppCheckBox;
        private System.Windows.Forms.CheckBox CH2RmsCheckBox;
        private System.Windows.Forms.TextBox CH2VavgTextBox;
        private System.Windows.Forms.TextBox CH2FallTextBox;
        private System.Windows.Forms.TextBox CH2PwidTextBox;
        private System.Windows.Forms.TextBox CH2RmsTextBox;
        private System.Windows.Forms.TextBox CH2VppTextBox;
        private System.Windows.Forms.TextBox CH2NwidTextBox;
        private System.Windows.Forms.TextBox CH2MinTextBox;
        private System.Windows.Forms.TextBox CH2RiseTextBox;
        private System.Windows.Forms.TextBox CH2FreqTextBox;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Math1 measurement set, using the same twelve suffixes again; its labels run from label92
        /// to label103. A new measurement added to one set needs matching controls in all three
        /// sets to keep the suffix pairing intact.
        /// </summary>
        private System.Windows.Forms.TextBox Math1MaxTextBox;
        private System.Windows.Forms.TextBox Math1DutyTextBox;
        private System.Windows.Forms.TextBox Math1AmplTextBox;
        private System.Windows.Forms.CheckBox Math1AmplCheckBox;
        private System.Windows.Forms.CheckBox Math1DutyCheckBox;
        private System.Windows.Forms.CheckBox Math1MaxCheckBox;
        private System.Windows.Forms.CheckBox Math1FreqCheckBox;
        private System.Windows.Forms.CheckBox Math1RiseCheckBox;
        private System.Windows.Forms.CheckBox Math1MinCheckBox;
        private System.Windows.Forms.CheckBox Math1PwidCheckBox;
        private System.Windows.Forms.CheckBox Math1FallCheckBox;
        private System.Windows.Forms.CheckBox Math1VavgCheckBox;
        private System.Windows.Forms.CheckBox Math1NwidCheckBox;
        private System.Windows.Forms.CheckBox Math1VppCheckBox;
        private System.Windows.Forms.CheckBox Math1RmsCheckBox;
        private System.Windows.Forms.TextBox Math1VavgTextBox;
        private System.Windows.Forms.TextBox Math1FallTextBox;
        private System.Windows.Forms.TextBox Math1PwidTextBox;
        private System.Windows.Forms.TextBox Math1RmsTextBox;
        private System.Windows.Forms.TextBox Math1VppTextBox;
        private System.Windows.Forms.TextBox Math1NwidTextBox;
        private System.Windows.Forms.TextBox Math1MinTextBox;
        private System.Windows.Forms.TextBox Math1RiseTextBox;
        private System.Windows.Forms.TextBox Math1FreqTextBox;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        /// <summary>
        /// This knob name starts with a lowercase l, unlike the other knob fields, which searches
        /// and refactors must take into account.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob lCommonlbKnob;
        /// <summary>
        /// The panel and DSTouchScreen are separate fields. DSTouchScreen and DSXYScreen share the
        /// UserForm type, so a helper written for one accepts the other.
        /// </summary>
        private System.Windows.Forms.Panel DSTouchScreen_Panel;
        private UserForm DSTouchScreen;
        /// <summary>
        /// Horizontal offset text; the parsing rule given for the channel offset boxes applies here
        /// too.
        /// </summary>
        private System.Windows.Forms.TextBox HorOffsetTextBoxNew;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Delay and phase set. The four prefixes UU, DD, UD and DU each have a Delay and a Phase
        /// variant, giving eight CheckBoxes, eight TextBoxes and eight Labels. The label fields end
        /// in "Lable", spelled that way, so searches for "Label" do not find them.
        /// </summary>
        private System.Windows.Forms.TextBox DDDelayTextBox;
        private System.Windows.Forms.TextBox UUDelayTextBox;
        private System.Windows.Forms.CheckBox UUDelayCheckBox;
        private System.Windows.Forms.CheckBox DDDelayCheckBox;
        private System.Windows.Forms.CheckBox UDDelayCheckBox;
        private System.Windows.Forms.CheckBox DUDelayCheckBox;
        private System.Windows.Forms.CheckBox UUPhaseCheckBox;
        private System.Windows.Forms.CheckBox DDPhaseCheckBox;
        private System.Windows.Forms.CheckBox UDPhaseCheckBox;
        private System.Windows.Forms.CheckBox DUPhaseCheckBox;
        private System.Windows.Forms.TextBox DDPhaseTextBox;
        private System.Windows.Forms.TextBox UUPhaseTextBox;
        private System.Windows.Forms.TextBox DUPhaseTextBox;
        private System.Windows.Forms.TextBox UDPhaseTextBox;
        private System.Windows.Forms.TextBox DUDelayTextBox;
        private System.Windows.Forms.TextBox UDDelayTextBox;
        private System.Windows.Forms.Label DUPhaseLable;
        private System.Windows.Forms.Label DDPhaseLable;
        private System.Windows.Forms.Label DUDelayLable;
        private System.Windows.Forms.Label UDPhaseLable;
        private System.Windows.Forms.Label DDDelayLable;
        private System.Windows.Forms.Label UUPhaseLable;
        private System.Windows.Forms.Label UDDelayLable;
        private System.Windows.Forms.Label UUDelayLable;
        /// <summary>
        /// Two plain buttons, one for the FFT and one for the Math controls that follow.
        /// </summary>
        private System.Windows.Forms.Button FFTButton;
        private System.Windows.Forms.Button MathButton;
        private System.Windows.Forms.GroupBox FFTGroupBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage6;
        /// <summary>
        /// FFT settings: state, AALias, FormFunc and source combo boxes. FFTVSCaleComboBox,
        /// FFTDisplayComboBox and FFTSCaleComboBox follow, and the offset uses FFTOffsetLabel with
        /// Up, Down and Zero buttons.
        /// </summary>
        private System.Windows.Forms.ComboBox FFTStateComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FFTAALiasComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox FFTFormFuncComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox FFTSourceComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label FFT_MATH_ParaLabel;
        private System.Windows.Forms.Label FFT_MATH_Label;
        private System.Windows.Forms.ComboBox FFTVSCaleComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox FFTDisplayComboBox;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Tab control whose page fields are tabPage7 to tabPage12; the page-to-panel assignment is
        /// not visible from these declarations.
        /// </summary>
        private System.Windows.Forms.TabControl OutPut_Para_Display_tabControl;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// MathADD panel: SourceA, SourceB, Invert, State and Scale combo boxes, plus an offset
        /// shown in a label with Up, Down and Zero buttons. SUB, MULT and DIV repeat this exact
        /// set, so an edit to one panel usually belongs in all four.
        /// </summary>
        private System.Windows.Forms.ComboBox MathADD_SourceB_comboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox MathADD_SourceA_comboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Button ModeNameButton;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox FFTSCaleComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label FFTOffsetLabel;
        private System.Windows.Forms.Button FFTOffsetDownButton;
        private System.Windows.Forms.Button FFTOffsetUpButton;
        private System.Windows.Forms.ComboBox MathADD_Invert_comboBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox MathADD_State_comboBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label MathADD_Offset_Lable;
        private System.Windows.Forms.Button MathADD_Offset_Down_Button;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button MathADD_Offset_Up_Button;
        private System.Windows.Forms.ComboBox MathADD_Scale_comboBox;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// MathSUB set, matching MathADD member for member; its Zero button is
        /// MathSUB_Offset_Zero_Button.
        /// </summary>
        private System.Windows.Forms.Label MathSUB_Offset_Lable;
        private System.Windows.Forms.Button MathSUB_Offset_Down_Button;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button MathSUB_Offset_Up_Button;
        private System.Windows.Forms.ComboBox MathSUB_Scale_comboBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox MathSUB_Invert_comboBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox MathSUB_State_comboBox;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox MathSUB_SourceB_comboBox;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ComboBox MathSUB_SourceA_comboBox;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// MathMULT set, matching MathADD member for member; its Zero button is
        /// MathMULT_Offset_Zero_Button.
        /// </summary>
        private System.Windows.Forms.Label MathMULT_Offset_Lable;
        private System.Windows.Forms.Button MathMULT_Offset_Down_Button;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button MathMULT_Offset_Up_Button;
        private System.Windows.Forms.ComboBox MathMULT_Scale_comboBox;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.ComboBox MathMULT_Invert_comboBox;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox MathMULT_State_comboBox;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox MathMULT_SourceB_comboBox;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.ComboBox MathMULT_SourceA_comboBox;
        private System.Windows.Forms.Label label68;
        /// <summary>
        /// MathDIV set, matching MathADD member for member; its Zero button is
        /// MathDIV_Offset_Zero_Button.
        /// </summary>
        private System.Windows.Forms.Label MathDIV_Offset_Lable;
        private System.Windows.Forms.Button MathDIV_Offset_Down_Button;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Button MathDIV_Offset_Up_Button;
        private System.Windows.Forms.ComboBox MathDIV_Scale_comboBox;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox MathDIV_Invert_comboBox;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox MathDIV_State_comboBox;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox MathDIV_SourceB_comboBox;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox MathDIV_SourceA_comboBox;
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// The LOGIC panel extends the common math set with VPTA and VPTB. Each has its own label
        /// and Up, Down and Zero buttons. It also adds a Type combo box that the arithmetic panels
        /// lack.
        /// </summary>
        private System.Windows.Forms.Label MathLOGIC_VPTA_Lable;
        private System.Windows.Forms.Button MathLOGIC_VPTA_Down_Button;
        private System.Windows.Forms.Button MathLOGIC_VPTA_Up_Button;
        private System.Windows.Forms.Label MathLOGIC_VPTB_Lable;
        private System.Windows.Forms.Button MathLOGIC_VPTB_Down_Button;
        private System.Windows.Forms.Button MathLOGIC_VPTB_Up_Button;
        private System.Windows.Forms.ComboBox MathLOGIC_SourceB_comboBox;
        private System.Windows.Forms.ComboBox MathLOGIC_SourceA_comboBox;
        private System.Windows.Forms.ComboBox MathLOGIC_Type_comboBox;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// LOGIC offset, built the same way as the arithmetic panels' offsets, with
        /// MathLOGIC_Offset_Zero_Button declared below.
        /// </summary>
        private System.Windows.Forms.Label MathLOGIC_Offset_Lable;
        private System.Windows.Forms.Button MathLOGIC_Offset_Down_Button;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button MathLOGIC_Offset_Up_Button;
        private System.Windows.Forms.ComboBox MathLOGIC_Scale_comboBox;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.ComboBox MathLOGIC_State_comboBox;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox MathLOGIC_Invert_comboBox;
        private System.Windows.Forms.Label label115;
        /// <summary>
        /// A second UserForm field, separate from DSTouchScreen; each holds its own instance once
        /// assigned.
        /// </summary>
        private UserForm DSXYScreen;
        /// <summary>
        /// Zero buttons for the FFT offset, the four arithmetic offsets, VPTA, VPTB and the LOGIC
        /// offset, each paired with an Up and Down button declared above.
        /// </summary>
        private System.Windows.Forms.Button FFTOffsetZeroButton;
        private System.Windows.Forms.Button MathADD_Offset_Zero_Button;
        private System.Windows.Forms.Button MathSUB_Offset_Zero_Button;
        private System.Windows.Forms.Button MathMULT_Offset_Zero_Button;
        private System.Windows.Forms.Button MathDIV_Offset_Zero_Button;
        private System.Windows.Forms.Button MathLOGIC_VPTB_Zero_Button;
        private System.Windows.Forms.Button MathLOGIC_VPTA_Zero_Button;
        private System.Windows.Forms.Button MathLOGIC_Offset_Zero_Button;
        /// <summary>
        /// Single export button; its file writing lives outside these declarations.
        /// </summary>
        private System.Windows.Forms.Button DataCSVExportButton;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// The X and Y source selectors are independent combo boxes. Nothing here stops both from
        /// naming the same source.
        /// </summary>
        private System.Windows.Forms.ComboBox YSourceComboBox;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.ComboBox XSourceComboBox;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// DSScreen is a Button, distinct from the DSTouchScreen UserForm field despite the similar
        /// name.
        /// </summary>
        private System.Windows.Forms.Button DSScreen;
        private System.Windows.Forms.Button DSMeas2Screen;
        private System.Windows.Forms.Button DSMeas1Screen;
        /// <summary>
        /// Cursor controls: a source combo box and six radio buttons for AX, BX, ABX, AY, BY and
        /// ABY.
        /// </summary>
        private System.Windows.Forms.GroupBox CursorDisCtrlGroupBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox CursorSourceComboBox;
        /// <summary>
        /// With the default AutoCheck, checking one RadioButton unchecks the others that share its
        /// container. Which of these six are grouped depends on where they are added.
        /// </summary>
        private System.Windows.Forms.RadioButton ABYRadioButton;
        private System.Windows.Forms.RadioButton BYRadioButton;
        private System.Windows.Forms.RadioButton AYRadioButton;
        private System.Windows.Forms.RadioButton ABXRadioButton;
        private System.Windows.Forms.RadioButton BXRadioButton;
        private System.Windows.Forms.RadioButton AXRadioButton;
        /// <summary>
        /// Cursor readouts: AX, BX, AY, BY, AX_BX, AY_BY and Mult_AX_BX labels. Labels hold text
        /// only, so reading a value back from one needs parsing.
        /// </summary>
        private System.Windows.Forms.GroupBox CursorDisValueGroupBox;
        private System.Windows.Forms.Label Mult_AX_BX_Label;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label AY_BY_Label;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label AX_BX_Label;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label AX_Label;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label BX_Label;
        private System.Windows.Forms.Label AY_Label;
        private System.Windows.Forms.Label BY_Label;
    }
}

namespace alrera
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LBSoft.IndustrialCtrls.Buttons;
    using LBSoft.IndustrialCtrls.Knobs;

    public partial class RigolDS2000 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Hor_GroupBox = new System.Windows.Forms.GroupBox();
            this.HorOffsetTextBoxNew = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Hor_IbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.HorTimeBaseComboBox = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.SingleButton = new System.Windows.Forms.Button();
            this.RunStopButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.AutoButton = new System.Windows.Forms.Button();
            this.Ver_GroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Vertical_Channel_tabControl = new System.Windows.Forms.TabControl();
            this.CH1_tabPage = new System.Windows.Forms.TabPage();
            this.CH1VerScaleComboBox = new System.Windows.Forms.ComboBox();
            this.CH1InvertComboBox = new System.Windows.Forms.ComboBox();
            this.CH1CouplingComboBox = new System.Windows.Forms.ComboBox();
            this.CH1BWLimitComboBox = new System.Windows.Forms.ComboBox();
            this.CH1ImpInputComboBox = new System.Windows.Forms.ComboBox();
            this.CH1RatioComboBox = new System.Windows.Forms.ComboBox();
            this.CH1SwitchButton = new alrera.SwitchButton();
            this.label104 = new System.Windows.Forms.Label();
            this.CH1OffsetTextBox = new System.Windows.Forms.TextBox();
            this.CH1VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.CH2_tabPage = new System.Windows.Forms.TabPage();
            this.CH2VerScaleComboBox = new System.Windows.Forms.ComboBox();
            this.CH2ImpInputComboBox = new System.Windows.Forms.ComboBox();
            this.CH2InvertComboBox = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.CH2OffsetTextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.CH2CouplingComboBox = new System.Windows.Forms.ComboBox();
            this.CH2BWLimitComboBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.CH2RatioComboBox = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.CH2VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.CH2SwitchButton = new alrera.SwitchButton();
            this.Menu_GroupBox = new System.Windows.Forms.GroupBox();
            this.UtilityButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.DisplayButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CursorButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.StorageButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.AcquireButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MeasureButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Trig_GroupBox = new System.Windows.Forms.GroupBox();
            this.TrigOffsetTextBox = new System.Windows.Forms.TextBox();
            this.TrigSweepComboBox = new System.Windows.Forms.ComboBox();
            this.TrigSlopeComboBox = new System.Windows.Forms.ComboBox();
            this.TrigSourceComboBox = new System.Windows.Forms.ComboBox();
            this.TrigTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.Trig_lbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.MeasRefreshButton = new System.Windows.Forms.Button();
            this.StatusControlStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.MeasDisplay_GroupBox = new System.Windows.Forms.GroupBox();
            this.ShortCutGroupBox = new System.Windows.Forms.GroupBox();
            this.DSMeas2Screen = new System.Windows.Forms.Button();
            this.DSMeas1Screen = new System.Windows.Forms.Button();
            this.DSScreen = new System.Windows.Forms.Button();
            this.DataCSVExportButton = new System.Windows.Forms.Button();
            this.ModeNameButton = new System.Windows.Forms.Button();
            this.FFTButton = new System.Windows.Forms.Button();
            this.MathButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Measure_Channel_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CH1MaxTextBox = new System.Windows.Forms.TextBox();
            this.CH1DutyTextBox = new System.Windows.Forms.TextBox();
            this.CH1AmplTextBox = new System.Windows.Forms.TextBox();
            this.CH1AmplCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1DutyCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1MaxCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1FreqCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1RiseCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1MinCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1PwidCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1FallCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1VavgCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1NwidCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1VppCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1RmsCheckBox = new System.Windows.Forms.CheckBox();
            this.CH1VavgTextBox = new System.Windows.Forms.TextBox();
            this.CH1FallTextBox = new System.Windows.Forms.TextBox();
            this.CH1PwidTextBox = new System.Windows.Forms.TextBox();
            this.CH1RmsTextBox = new System.Windows.Forms.TextBox();
            this.CH1VppTextBox = new System.Windows.Forms.TextBox();
            this.CH1NwidTextBox = new System.Windows.Forms.TextBox();
            this.CH1MinTextBox = new System.Windows.Forms.TextBox();
            this.CH1RiseTextBox = new System.Windows.Forms.TextBox();
            this.CH1FreqTextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.CH2MaxTextBox = new System.Windows.Forms.TextBox();
            this.CH2DutyTextBox = new System.Windows.Forms.TextBox();
            this.CH2AmplTextBox = new System.Windows.Forms.TextBox();
            this.CH2AmplCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2DutyCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2MaxCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2FreqCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2RiseCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2MinCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2PwidCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2FallCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2VavgCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2NwidCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2VppCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2RmsCheckBox = new System.Windows.Forms.CheckBox();
            this.CH2VavgTextBox = new System.Windows.Forms.TextBox();
            this.CH2FallTextBox = new System.Windows.Forms.TextBox();
            this.CH2PwidTextBox = new System.Windows.Forms.TextBox();
            this.CH2RmsTextBox = new System.Windows.Forms.TextBox();
            this.CH2VppTextBox = new System.Windows.Forms.TextBox();
            this.CH2NwidTextBox = new System.Windows.Forms.TextBox();
            this.CH2MinTextBox = new System.Windows.Forms.TextBox();
            this.CH2RiseTextBox = new System.Windows.Forms.TextBox();
            this.CH2FreqTextBox = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.Math1MaxTextBox = new System.Windows.Forms.TextBox();
            this.Math1DutyTextBox = new System.Windows.Forms.TextBox();
            this.Math1AmplTextBox = new System.Windows.Forms.TextBox();
            this.Math1AmplCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1DutyCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1MaxCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1FreqCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1RiseCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1MinCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1PwidCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1FallCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1VavgCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1NwidCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1VppCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1RmsCheckBox = new System.Windows.Forms.CheckBox();
            this.Math1VavgTextBox = new System.Windows.Forms.TextBox();
            this.Math1FallTextBox = new System.Windows.Forms.TextBox();
            this.Math1PwidTextBox = new System.Windows.Forms.TextBox();
            this.Math1RmsTextBox = new System.Windows.Forms.TextBox();
            this.Math1VppTextBox = new System.Windows.Forms.TextBox();
            this.Math1NwidTextBox = new System.Windows.Forms.TextBox();
            this.Math1MinTextBox = new System.Windows.Forms.TextBox();
            this.Math1RiseTextBox = new System.Windows.Forms.TextBox();
            this.Math1FreqTextBox = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.DDDelayTextBox = new System.Windows.Forms.TextBox();
            this.UUDelayTextBox = new System.Windows.Forms.TextBox();
            this.UUDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.DDDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.UDDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.DUDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.UUPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.DDPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.UDPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.DUPhaseCheckBox = new System.Windows.Forms.CheckBox();
            this.DDPhaseTextBox = new System.Windows.Forms.TextBox();
            this.UUPhaseTextBox = new System.Windows.Forms.TextBox();
            this.DUPhaseTextBox = new System.Windows.Forms.TextBox();
            this.UDPhaseTextBox = new System.Windows.Forms.TextBox();
            this.DUDelayTextBox = new System.Windows.Forms.TextBox();
            this.UDDelayTextBox = new System.Windows.Forms.TextBox();
            this.DUPhaseLable = new System.Windows.Forms.Label();
            this.DDPhaseLable = new System.Windows.Forms.Label();
            this.DUDelayLable = new System.Windows.Forms.Label();
            this.UDPhaseLable = new System.Windows.Forms.Label();
            this.DDDelayLable = new System.Windows.Forms.Label();
            this.UUPhaseLable = new System.Windows.Forms.Label();
            this.UDDelayLable = new System.Windows.Forms.Label();
            this.UUDelayLable = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FFTOffsetZeroButton = new System.Windows.Forms.Button();
            this.FFTOffsetLabel = new System.Windows.Forms.Label();
            this.FFTOffsetDownButton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.FFTOffsetUpButton = new System.Windows.Forms.Button();
            this.FFTSCaleComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.FFTDisplayComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.FFTVSCaleComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FFTAALiasComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.FFTFormFuncComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FFTSourceComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FFTStateComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.OutPut_Para_Display_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.MathADD_Offset_Zero_Button = new System.Windows.Forms.Button();
            this.MathADD_Offset_Lable = new System.Windows.Forms.Label();
            this.MathADD_Offset_Down_Button = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.MathADD_Offset_Up_Button = new System.Windows.Forms.Button();
            this.MathADD_Scale_comboBox = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.MathADD_Invert_comboBox = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.MathADD_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.MathADD_SourceB_comboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MathADD_SourceA_comboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.MathSUB_Offset_Zero_Button = new System.Windows.Forms.Button();
            this.MathSUB_Offset_Lable = new System.Windows.Forms.Label();
            this.MathSUB_Offset_Down_Button = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.MathSUB_Offset_Up_Button = new System.Windows.Forms.Button();
            this.MathSUB_Scale_comboBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.MathSUB_Invert_comboBox = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.MathSUB_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.MathSUB_SourceB_comboBox = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.MathSUB_SourceA_comboBox = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.MathMULT_Offset_Zero_Button = new System.Windows.Forms.Button();
            this.MathMULT_Offset_Lable = new System.Windows.Forms.Label();
            this.MathMULT_Offset_Down_Button = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.MathMULT_Offset_Up_Button = new System.Windows.Forms.Button();
            this.MathMULT_Scale_comboBox = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.MathMULT_Invert_comboBox = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.MathMULT_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.MathMULT_SourceB_comboBox = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.MathMULT_SourceA_comboBox = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.MathDIV_Offset_Zero_Button = new System.Windows.Forms.Button();
            this.MathDIV_Offset_Lable = new System.Windows.Forms.Label();
            this.MathDIV_Offset_Down_Button = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.MathDIV_Offset_Up_Button = new System.Windows.Forms.Button();
            this.MathDIV_Scale_comboBox = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.MathDIV_Invert_comboBox = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.MathDIV_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.MathDIV_SourceB_comboBox = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.MathDIV_SourceA_comboBox = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.MathLOGIC_VPTB_Zero_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_VPTA_Zero_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_Offset_Zero_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label109 = new System.Windows.Forms.Label();
            this.MathLOGIC_Invert_comboBox = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.MathLOGIC_VPTA_Lable = new System.Windows.Forms.Label();
            this.MathLOGIC_VPTA_Down_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_VPTA_Up_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_VPTB_Lable = new System.Windows.Forms.Label();
            this.MathLOGIC_VPTB_Down_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_VPTB_Up_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_SourceB_comboBox = new System.Windows.Forms.ComboBox();
            this.MathLOGIC_SourceA_comboBox = new System.Windows.Forms.ComboBox();
            this.MathLOGIC_Type_comboBox = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.MathLOGIC_Offset_Lable = new System.Windows.Forms.Label();
            this.MathLOGIC_Offset_Down_Button = new System.Windows.Forms.Button();
            this.label84 = new System.Windows.Forms.Label();
            this.MathLOGIC_Offset_Up_Button = new System.Windows.Forms.Button();
            this.MathLOGIC_Scale_comboBox = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.YSourceComboBox = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.XSourceComboBox = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.lCommonlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.FFTGroupBox = new System.Windows.Forms.GroupBox();
            this.FFT_MATH_ParaLabel = new System.Windows.Forms.Label();
            this.FFT_MATH_Label = new System.Windows.Forms.Label();
            this.DSTouchScreen_Panel = new System.Windows.Forms.Panel();
            this.CursorDisCtrlGroupBox = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.CursorSourceComboBox = new System.Windows.Forms.ComboBox();
            this.ABYRadioButton = new System.Windows.Forms.RadioButton();
            this.BYRadioButton = new System.Windows.Forms.RadioButton();
            this.AYRadioButton = new System.Windows.Forms.RadioButton();
            this.ABXRadioButton = new System.Windows.Forms.RadioButton();
            this.BXRadioButton = new System.Windows.Forms.RadioButton();
            this.AXRadioButton = new System.Windows.Forms.RadioButton();
            this.CursorDisValueGroupBox = new System.Windows.Forms.GroupBox();
            this.Mult_AX_BX_Label = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.AY_BY_Label = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.AX_BX_Label = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.AX_Label = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BX_Label = new System.Windows.Forms.Label();
            this.AY_Label = new System.Windows.Forms.Label();
            this.BY_Label = new System.Windows.Forms.Label();
            this.DSXYScreen = new alrera.UserForm();
            this.DSTouchScreen = new alrera.UserForm();
            this.Hor_GroupBox.SuspendLayout();
            this.Ver_GroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Vertical_Channel_tabControl.SuspendLayout();
            this.CH1_tabPage.SuspendLayout();
            this.CH2_tabPage.SuspendLayout();
            this.Menu_GroupBox.SuspendLayout();
            this.Trig_GroupBox.SuspendLayout();
            this.StatusControlStrip.SuspendLayout();
            this.MeasDisplay_GroupBox.SuspendLayout();
            this.ShortCutGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Measure_Channel_tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.OutPut_Para_Display_tabControl.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.FFTGroupBox.SuspendLayout();
            this.DSTouchScreen_Panel.SuspendLayout();
            this.CursorDisCtrlGroupBox.SuspendLayout();
            this.CursorDisValueGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Hor_GroupBox
            // 
            this.Hor_GroupBox.Controls.Add(this.HorOffsetTextBoxNew);
            this.Hor_GroupBox.Controls.Add(this.label14);
            this.Hor_GroupBox.Controls.Add(this.Hor_IbKnob);
            this.Hor_GroupBox.Controls.Add(this.HorTimeBaseComboBox);
            this.Hor_GroupBox.Controls.Add(this.label25);
            this.Hor_GroupBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Hor_GroupBox.Location = new System.Drawing.Point(738, 102);
            this.Hor_GroupBox.MaximumSize = new System.Drawing.Size(108, 85);
            this.Hor_GroupBox.Name = "Hor_GroupBox";
            this.Hor_GroupBox.Size = new System.Drawing.Size(108, 85);
            this.Hor_GroupBox.TabIndex = 3;
            this.Hor_GroupBox.TabStop = false;
            this.Hor_GroupBox.Text = "HORIZONTAL";
            // 
            // HorOffsetTextBoxNew
            // 
            this.HorOffsetTextBoxNew.BackColor = System.Drawing.SystemColors.Window;
            this.HorOffsetTextBoxNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HorOffsetTextBoxNew.Location = new System.Drawing.Point(34, 53);
            this.HorOffsetTextBoxNew.Name = "HorOffsetTextBoxNew";
            this.HorOffsetTextBoxNew.Size = new System.Drawing.Size(43, 23);
            this.HorOffsetTextBoxNew.TabIndex = 131;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(2, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 17);
            this.label14.TabIndex = 83;
            this.label14.Text = "偏移";
            // 
            // Hor_IbKnob
            // 
            this.Hor_IbKnob.BackColor = System.Drawing.Color.Transparent;
            this.Hor_IbKnob.DrawRatio = 0.15F;
            this.Hor_IbKnob.IndicatorColor = System.Drawing.Color.Red;
            this.Hor_IbKnob.IndicatorOffset = 10F;
            this.Hor_IbKnob.KnobColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Hor_IbKnob.Location = new System.Drawing.Point(78, 50);
            this.Hor_IbKnob.MaxValue = 5F;
            this.Hor_IbKnob.MinValue = 0F;
            this.Hor_IbKnob.Name = "Hor_IbKnob";
            this.Hor_IbKnob.Renderer = null;
            this.Hor_IbKnob.ScaleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Hor_IbKnob.Size = new System.Drawing.Size(30, 30);
            this.Hor_IbKnob.StepValue = 0.5F;
            this.Hor_IbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.Hor_IbKnob.TabIndex = 80;
            this.Hor_IbKnob.Value = 0F;
            this.Hor_IbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.Hor_IbKnob_KnobChangeValue);
            this.Hor_IbKnob.MouseEnter += new System.EventHandler(this.Hor_IbKnob_MouseEnter);
            this.Hor_IbKnob.MouseLeave += new System.EventHandler(this.Hor_IbKnob_MouseLeave);
            // 
            // HorTimeBaseComboBox
            // 
            this.HorTimeBaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HorTimeBaseComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HorTimeBaseComboBox.FormattingEnabled = true;
            this.HorTimeBaseComboBox.Items.AddRange(new object[] {
            "5ns",
            "10ns",
            "20ns",
            "50ns",
            "100ns",
            "200ns",
            "500ns",
            "1us",
            "2us",
            "5us",
            "10us",
            "20us",
            "50us",
            "100us",
            "200us",
            "500us",
            "1ms",
            "2ms",
            "5ms",
            "10ms",
            "20ms",
            "50ms",
            "100ms",
            "200ms",
            "500ms",
            "1s",
            "2s",
            "5s",
            "10s",
            "20s",
            "50s",
            "100s",
            "200s",
            "500s",
            "1ks"});
            this.HorTimeBaseComboBox.Location = new System.Drawing.Point(34, 21);
            this.HorTimeBaseComboBox.Name = "HorTimeBaseComboBox";
            this.HorTimeBaseComboBox.Size = new System.Drawing.Size(72, 25);
            this.HorTimeBaseComboBox.TabIndex = 82;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(3, 26);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 17);
            this.label25.TabIndex = 78;
            this.label25.Text = "时基";
            // 
            // SingleButton
            // 
            this.SingleButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.SingleButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SingleButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SingleButton.Location = new System.Drawing.Point(188, 14);
            this.SingleButton.Name = "SingleButton";
            this.SingleButton.Size = new System.Drawing.Size(55, 25);
            this.SingleButton.TabIndex = 80;
            this.SingleButton.Text = "Single";
            this.SingleButton.UseVisualStyleBackColor = false;
            this.SingleButton.Click += new System.EventHandler(this.SingleButton_Click);
            // 
            // RunStopButton
            // 
            this.RunStopButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.RunStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RunStopButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RunStopButton.Location = new System.Drawing.Point(110, 14);
            this.RunStopButton.Name = "RunStopButton";
            this.RunStopButton.Size = new System.Drawing.Size(75, 25);
            this.RunStopButton.TabIndex = 79;
            this.RunStopButton.Text = "Run/Stop";
            this.RunStopButton.UseVisualStyleBackColor = false;
            this.RunStopButton.Click += new System.EventHandler(this.RunStopButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearButton.Location = new System.Drawing.Point(2, 14);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(50, 25);
            this.ClearButton.TabIndex = 78;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // AutoButton
            // 
            this.AutoButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.AutoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AutoButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AutoButton.Location = new System.Drawing.Point(56, 14);
            this.AutoButton.Name = "AutoButton";
            this.AutoButton.Size = new System.Drawing.Size(50, 25);
            this.AutoButton.TabIndex = 77;
            this.AutoButton.Text = "Auto";
            this.AutoButton.UseVisualStyleBackColor = false;
            this.AutoButton.Click += new System.EventHandler(this.AutoButton_Click);
            // 
            // Ver_GroupBox
            // 
            this.Ver_GroupBox.Controls.Add(this.panel2);
            this.Ver_GroupBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Ver_GroupBox.Location = new System.Drawing.Point(601, 102);
            this.Ver_GroupBox.MaximumSize = new System.Drawing.Size(135, 255);
            this.Ver_GroupBox.Name = "Ver_GroupBox";
            this.Ver_GroupBox.Size = new System.Drawing.Size(135, 255);
            this.Ver_GroupBox.TabIndex = 2;
            this.Ver_GroupBox.TabStop = false;
            this.Ver_GroupBox.Text = "VERTICAL";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(244)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.Vertical_Channel_tabControl);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(1, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(134, 255);
            this.panel2.TabIndex = 3;
            // 
            // Vertical_Channel_tabControl
            // 
            this.Vertical_Channel_tabControl.Controls.Add(this.CH1_tabPage);
            this.Vertical_Channel_tabControl.Controls.Add(this.CH2_tabPage);
            this.Vertical_Channel_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Vertical_Channel_tabControl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Vertical_Channel_tabControl.ItemSize = new System.Drawing.Size(42, 22);
            this.Vertical_Channel_tabControl.Location = new System.Drawing.Point(0, 0);
            this.Vertical_Channel_tabControl.Name = "Vertical_Channel_tabControl";
            this.Vertical_Channel_tabControl.SelectedIndex = 0;
            this.Vertical_Channel_tabControl.Size = new System.Drawing.Size(132, 253);
            this.Vertical_Channel_tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Vertical_Channel_tabControl.TabIndex = 0;
            this.Vertical_Channel_tabControl.SelectedIndexChanged += new System.EventHandler(this.Vertical_Channel_tabControl_SelectedIndexChanged);
            // 
            // CH1_tabPage
            // 
            this.CH1_tabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CH1_tabPage.Controls.Add(this.CH1VerScaleComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1InvertComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1CouplingComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1BWLimitComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1ImpInputComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1RatioComboBox);
            this.CH1_tabPage.Controls.Add(this.CH1SwitchButton);
            this.CH1_tabPage.Controls.Add(this.label104);
            this.CH1_tabPage.Controls.Add(this.CH1OffsetTextBox);
            this.CH1_tabPage.Controls.Add(this.CH1VerlbKnob);
            this.CH1_tabPage.Controls.Add(this.label13);
            this.CH1_tabPage.Controls.Add(this.label15);
            this.CH1_tabPage.Controls.Add(this.label16);
            this.CH1_tabPage.Controls.Add(this.label17);
            this.CH1_tabPage.Controls.Add(this.label18);
            this.CH1_tabPage.Controls.Add(this.label86);
            this.CH1_tabPage.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CH1_tabPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1_tabPage.Location = new System.Drawing.Point(4, 26);
            this.CH1_tabPage.Name = "CH1_tabPage";
            this.CH1_tabPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CH1_tabPage.Size = new System.Drawing.Size(124, 223);
            this.CH1_tabPage.TabIndex = 0;
            this.CH1_tabPage.Text = "CH1";
            // 
            // CH1VerScaleComboBox
            // 
            this.CH1VerScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1VerScaleComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1VerScaleComboBox.FormattingEnabled = true;
            this.CH1VerScaleComboBox.Items.AddRange(new object[] {
            "1mV",
            "2mV",
            "5mV",
            "10mV",
            "20mV",
            "50mV",
            "100mV",
            "200mV",
            "500mV",
            "1V",
            "2V",
            "5V",
            "10V"});
            this.CH1VerScaleComboBox.Location = new System.Drawing.Point(56, 150);
            this.CH1VerScaleComboBox.Name = "CH1VerScaleComboBox";
            this.CH1VerScaleComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1VerScaleComboBox.TabIndex = 116;
            // 
            // CH1InvertComboBox
            // 
            this.CH1InvertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1InvertComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1InvertComboBox.FormattingEnabled = true;
            this.CH1InvertComboBox.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.CH1InvertComboBox.Location = new System.Drawing.Point(56, 127);
            this.CH1InvertComboBox.Name = "CH1InvertComboBox";
            this.CH1InvertComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1InvertComboBox.TabIndex = 131;
            // 
            // CH1CouplingComboBox
            // 
            this.CH1CouplingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1CouplingComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1CouplingComboBox.FormattingEnabled = true;
            this.CH1CouplingComboBox.Items.AddRange(new object[] {
            "DC",
            "AC",
            "GND"});
            this.CH1CouplingComboBox.Location = new System.Drawing.Point(56, 35);
            this.CH1CouplingComboBox.Name = "CH1CouplingComboBox";
            this.CH1CouplingComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1CouplingComboBox.TabIndex = 124;
            // 
            // CH1BWLimitComboBox
            // 
            this.CH1BWLimitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1BWLimitComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1BWLimitComboBox.FormattingEnabled = true;
            this.CH1BWLimitComboBox.Items.AddRange(new object[] {
            "OFF",
            "20M",
            "100M"});
            this.CH1BWLimitComboBox.Location = new System.Drawing.Point(56, 58);
            this.CH1BWLimitComboBox.Name = "CH1BWLimitComboBox";
            this.CH1BWLimitComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1BWLimitComboBox.TabIndex = 123;
            // 
            // CH1ImpInputComboBox
            // 
            this.CH1ImpInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1ImpInputComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1ImpInputComboBox.FormattingEnabled = true;
            this.CH1ImpInputComboBox.Items.AddRange(new object[] {
            "1MΩ",
            "50Ω"});
            this.CH1ImpInputComboBox.Location = new System.Drawing.Point(56, 104);
            this.CH1ImpInputComboBox.Name = "CH1ImpInputComboBox";
            this.CH1ImpInputComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1ImpInputComboBox.TabIndex = 119;
            // 
            // CH1RatioComboBox
            // 
            this.CH1RatioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH1RatioComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1RatioComboBox.FormattingEnabled = true;
            this.CH1RatioComboBox.Items.AddRange(new object[] {
            "0.01X",
            "0.02X",
            "0.05X",
            "0.1X",
            "0.2X",
            "0.5X",
            "1X",
            "2X",
            "5X",
            "10X",
            "20X",
            "50X",
            "100X",
            "200X",
            "500X",
            "1000X",
            "2000X",
            "5000X",
            "10000X",
            "20000X",
            "50000X"});
            this.CH1RatioComboBox.Location = new System.Drawing.Point(56, 81);
            this.CH1RatioComboBox.Name = "CH1RatioComboBox";
            this.CH1RatioComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH1RatioComboBox.TabIndex = 118;
            // 
            // CH1SwitchButton
            // 
            this.CH1SwitchButton.BackColor = System.Drawing.Color.Transparent;
            this.CH1SwitchButton.Checked = false;
            this.CH1SwitchButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CH1SwitchButton.Location = new System.Drawing.Point(3, 3);
            this.CH1SwitchButton.Margin = new System.Windows.Forms.Padding(5);
            this.CH1SwitchButton.MaximumSize = new System.Drawing.Size(120, 29);
            this.CH1SwitchButton.MinimumSize = new System.Drawing.Size(120, 29);
            this.CH1SwitchButton.Name = "CH1SwitchButton";
            this.CH1SwitchButton.Size = new System.Drawing.Size(120, 29);
            this.CH1SwitchButton.TabIndex = 128;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label104.Location = new System.Drawing.Point(3, 132);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(32, 17);
            this.label104.TabIndex = 130;
            this.label104.Text = "反相";
            // 
            // CH1OffsetTextBox
            // 
            this.CH1OffsetTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CH1OffsetTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1OffsetTextBox.Location = new System.Drawing.Point(37, 181);
            this.CH1OffsetTextBox.Name = "CH1OffsetTextBox";
            this.CH1OffsetTextBox.Size = new System.Drawing.Size(52, 23);
            this.CH1OffsetTextBox.TabIndex = 129;
            // 
            // CH1VerlbKnob
            // 
            this.CH1VerlbKnob.BackColor = System.Drawing.Color.Transparent;
            this.CH1VerlbKnob.DrawRatio = 0.15F;
            this.CH1VerlbKnob.IndicatorColor = System.Drawing.Color.Red;
            this.CH1VerlbKnob.IndicatorOffset = 10F;
            this.CH1VerlbKnob.KnobColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CH1VerlbKnob.Location = new System.Drawing.Point(90, 177);
            this.CH1VerlbKnob.MaxValue = 5F;
            this.CH1VerlbKnob.MinValue = 0F;
            this.CH1VerlbKnob.Name = "CH1VerlbKnob";
            this.CH1VerlbKnob.Renderer = null;
            this.CH1VerlbKnob.ScaleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CH1VerlbKnob.Size = new System.Drawing.Size(30, 30);
            this.CH1VerlbKnob.StepValue = 0.5F;
            this.CH1VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH1VerlbKnob.TabIndex = 127;
            this.CH1VerlbKnob.Value = 0F;
            this.CH1VerlbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.CH1VerlbKnob_KnobChangeValue);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(3, 184);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 17);
            this.label13.TabIndex = 125;
            this.label13.Text = "偏移";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(3, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 122;
            this.label15.Text = "带宽限制";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(3, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 121;
            this.label16.Text = "耦合方式";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(3, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 120;
            this.label17.Text = "输入阻抗";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(3, 83);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 17);
            this.label18.TabIndex = 117;
            this.label18.Text = "探头比";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label86.Location = new System.Drawing.Point(3, 154);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(56, 17);
            this.label86.TabIndex = 115;
            this.label86.Text = "垂直档位";
            // 
            // CH2_tabPage
            // 
            this.CH2_tabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CH2_tabPage.Controls.Add(this.CH2VerScaleComboBox);
            this.CH2_tabPage.Controls.Add(this.CH2ImpInputComboBox);
            this.CH2_tabPage.Controls.Add(this.CH2InvertComboBox);
            this.CH2_tabPage.Controls.Add(this.label105);
            this.CH2_tabPage.Controls.Add(this.CH2OffsetTextBox);
            this.CH2_tabPage.Controls.Add(this.label19);
            this.CH2_tabPage.Controls.Add(this.CH2CouplingComboBox);
            this.CH2_tabPage.Controls.Add(this.CH2BWLimitComboBox);
            this.CH2_tabPage.Controls.Add(this.label20);
            this.CH2_tabPage.Controls.Add(this.label21);
            this.CH2_tabPage.Controls.Add(this.label22);
            this.CH2_tabPage.Controls.Add(this.CH2RatioComboBox);
            this.CH2_tabPage.Controls.Add(this.label23);
            this.CH2_tabPage.Controls.Add(this.label85);
            this.CH2_tabPage.Controls.Add(this.CH2VerlbKnob);
            this.CH2_tabPage.Controls.Add(this.CH2SwitchButton);
            this.CH2_tabPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2_tabPage.Location = new System.Drawing.Point(4, 26);
            this.CH2_tabPage.Name = "CH2_tabPage";
            this.CH2_tabPage.Size = new System.Drawing.Size(124, 223);
            this.CH2_tabPage.TabIndex = 1;
            this.CH2_tabPage.Text = "CH2";
            // 
            // CH2VerScaleComboBox
            // 
            this.CH2VerScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2VerScaleComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2VerScaleComboBox.FormattingEnabled = true;
            this.CH2VerScaleComboBox.Items.AddRange(new object[] {
            "1mV",
            "2mV",
            "5mV",
            "10mV",
            "20mV",
            "50mV",
            "100mV",
            "200mV",
            "500mV",
            "1V",
            "2V",
            "5V",
            "10V"});
            this.CH2VerScaleComboBox.Location = new System.Drawing.Point(56, 150);
            this.CH2VerScaleComboBox.Name = "CH2VerScaleComboBox";
            this.CH2VerScaleComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2VerScaleComboBox.TabIndex = 116;
            // 
            // CH2ImpInputComboBox
            // 
            this.CH2ImpInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2ImpInputComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2ImpInputComboBox.FormattingEnabled = true;
            this.CH2ImpInputComboBox.Items.AddRange(new object[] {
            "1MΩ",
            "50Ω"});
            this.CH2ImpInputComboBox.Location = new System.Drawing.Point(56, 104);
            this.CH2ImpInputComboBox.Name = "CH2ImpInputComboBox";
            this.CH2ImpInputComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2ImpInputComboBox.TabIndex = 119;
            // 
            // CH2InvertComboBox
            // 
            this.CH2InvertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2InvertComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2InvertComboBox.FormattingEnabled = true;
            this.CH2InvertComboBox.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.CH2InvertComboBox.Location = new System.Drawing.Point(56, 127);
            this.CH2InvertComboBox.Name = "CH2InvertComboBox";
            this.CH2InvertComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2InvertComboBox.TabIndex = 133;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label105.Location = new System.Drawing.Point(3, 132);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(32, 17);
            this.label105.TabIndex = 132;
            this.label105.Text = "反相";
            // 
            // CH2OffsetTextBox
            // 
            this.CH2OffsetTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CH2OffsetTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2OffsetTextBox.Location = new System.Drawing.Point(37, 181);
            this.CH2OffsetTextBox.Name = "CH2OffsetTextBox";
            this.CH2OffsetTextBox.Size = new System.Drawing.Size(52, 23);
            this.CH2OffsetTextBox.TabIndex = 130;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(3, 184);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 17);
            this.label19.TabIndex = 125;
            this.label19.Text = "偏移";
            // 
            // CH2CouplingComboBox
            // 
            this.CH2CouplingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2CouplingComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2CouplingComboBox.FormattingEnabled = true;
            this.CH2CouplingComboBox.Items.AddRange(new object[] {
            "DC",
            "AC",
            "GND"});
            this.CH2CouplingComboBox.Location = new System.Drawing.Point(56, 35);
            this.CH2CouplingComboBox.Name = "CH2CouplingComboBox";
            this.CH2CouplingComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2CouplingComboBox.TabIndex = 124;
            // 
            // CH2BWLimitComboBox
            // 
            this.CH2BWLimitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2BWLimitComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2BWLimitComboBox.FormattingEnabled = true;
            this.CH2BWLimitComboBox.Items.AddRange(new object[] {
            "OFF",
            "20M",
            "100M"});
            this.CH2BWLimitComboBox.Location = new System.Drawing.Point(56, 58);
            this.CH2BWLimitComboBox.Name = "CH2BWLimitComboBox";
            this.CH2BWLimitComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2BWLimitComboBox.TabIndex = 123;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(3, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 17);
            this.label20.TabIndex = 122;
            this.label20.Text = "带宽限制";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(3, 38);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 17);
            this.label21.TabIndex = 121;
            this.label21.Text = "耦合方式";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(3, 107);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 17);
            this.label22.TabIndex = 120;
            this.label22.Text = "输入阻抗";
            // 
            // CH2RatioComboBox
            // 
            this.CH2RatioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CH2RatioComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2RatioComboBox.FormattingEnabled = true;
            this.CH2RatioComboBox.Items.AddRange(new object[] {
            "0.01X",
            "0.02X",
            "0.05X",
            "0.1X",
            "0.2X",
            "0.5X",
            "1X",
            "2X",
            "5X",
            "10X",
            "20X",
            "50X",
            "100X",
            "200X",
            "500X",
            "1000X",
            "2000X",
            "5000X",
            "10000X",
            "20000X",
            "50000X"});
            this.CH2RatioComboBox.Location = new System.Drawing.Point(56, 81);
            this.CH2RatioComboBox.Name = "CH2RatioComboBox";
            this.CH2RatioComboBox.Size = new System.Drawing.Size(64, 25);
            this.CH2RatioComboBox.TabIndex = 118;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(3, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 17);
            this.label23.TabIndex = 117;
            this.label23.Text = "探头比";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label85.Location = new System.Drawing.Point(3, 154);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(56, 17);
            this.label85.TabIndex = 115;
            this.label85.Text = "垂直档位";
            // 
            // CH2VerlbKnob
            // 
            this.CH2VerlbKnob.BackColor = System.Drawing.Color.Transparent;
            this.CH2VerlbKnob.DrawRatio = 0.15F;
            this.CH2VerlbKnob.IndicatorColor = System.Drawing.Color.Red;
            this.CH2VerlbKnob.IndicatorOffset = 10F;
            this.CH2VerlbKnob.KnobColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CH2VerlbKnob.Location = new System.Drawing.Point(90, 177);
            this.CH2VerlbKnob.MaxValue = 5F;
            this.CH2VerlbKnob.MinValue = 0F;
            this.CH2VerlbKnob.Name = "CH2VerlbKnob";
            this.CH2VerlbKnob.Renderer = null;
            this.CH2VerlbKnob.ScaleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CH2VerlbKnob.Size = new System.Drawing.Size(30, 30);
            this.CH2VerlbKnob.StepValue = 0.5F;
            this.CH2VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH2VerlbKnob.TabIndex = 127;
            this.CH2VerlbKnob.Value = 0F;
            this.CH2VerlbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.CH2VerlbKnob_KnobChangeValue);
            // 
            // CH2SwitchButton
            // 
            this.CH2SwitchButton.BackColor = System.Drawing.Color.Transparent;
            this.CH2SwitchButton.Checked = false;
            this.CH2SwitchButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CH2SwitchButton.Location = new System.Drawing.Point(3, 3);
            this.CH2SwitchButton.Margin = new System.Windows.Forms.Padding(5);
            this.CH2SwitchButton.MaximumSize = new System.Drawing.Size(120, 29);
            this.CH2SwitchButton.MinimumSize = new System.Drawing.Size(120, 29);
            this.CH2SwitchButton.Name = "CH2SwitchButton";
            this.CH2SwitchButton.Size = new System.Drawing.Size(120, 29);
            this.CH2SwitchButton.TabIndex = 128;
            // 
            // Menu_GroupBox
            // 
            this.Menu_GroupBox.Controls.Add(this.UtilityButton);
            this.Menu_GroupBox.Controls.Add(this.DisplayButton);
            this.Menu_GroupBox.Controls.Add(this.SingleButton);
            this.Menu_GroupBox.Controls.Add(this.CursorButton);
            this.Menu_GroupBox.Controls.Add(this.StorageButton);
            this.Menu_GroupBox.Controls.Add(this.AcquireButton);
            this.Menu_GroupBox.Controls.Add(this.RunStopButton);
            this.Menu_GroupBox.Controls.Add(this.MeasureButton);
            this.Menu_GroupBox.Controls.Add(this.ClearButton);
            this.Menu_GroupBox.Controls.Add(this.AutoButton);
            this.Menu_GroupBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Menu_GroupBox.Location = new System.Drawing.Point(602, 3);
            this.Menu_GroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.Menu_GroupBox.MaximumSize = new System.Drawing.Size(244, 100);
            this.Menu_GroupBox.Name = "Menu_GroupBox";
            this.Menu_GroupBox.Size = new System.Drawing.Size(244, 100);
            this.Menu_GroupBox.TabIndex = 1;
            this.Menu_GroupBox.TabStop = false;
            this.Menu_GroupBox.Text = "MENU";
            this.Menu_GroupBox.MouseHover += new System.EventHandler(this.Menu_GroupBox_MouseHover);
            // 
            // UtilityButton
            // 
            this.UtilityButton.BackColor = System.Drawing.Color.Transparent;
            this.UtilityButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.UtilityButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UtilityButton.Label = "Utility";
            this.UtilityButton.Location = new System.Drawing.Point(169, 72);
            this.UtilityButton.Margin = new System.Windows.Forms.Padding(0);
            this.UtilityButton.Name = "UtilityButton";
            this.UtilityButton.Renderer = null;
            this.UtilityButton.RepeatInterval = 100;
            this.UtilityButton.RepeatState = false;
            this.UtilityButton.Size = new System.Drawing.Size(55, 25);
            this.UtilityButton.StartRepeatInterval = 500;
            this.UtilityButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.UtilityButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.UtilityButton.TabIndex = 102;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}

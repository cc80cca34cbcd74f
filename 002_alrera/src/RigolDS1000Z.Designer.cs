namespace alrera
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class RigolDS1000Z : Form
    {
        
        // Methods
        private void InitializeComponent()
        {

            this.Hor_GroupBox = new GroupBox();
            this.HorOffsetTextBoxNew = new TextBox();
            this.label14 = new Label();
            this.Hor_IbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.HorTimeBaseComboBox = new ComboBox();
            this.label25 = new Label();
            this.SingleButton = new Button();
            this.RunStopButton = new Button();
            this.ClearButton = new Button();
            this.AutoButton = new Button();
            this.Ver_GroupBox = new GroupBox();
            this.panel2 = new Panel();
            this.Vertical_Channel_tabControl = new TabControl();
            this.CH1_tabPage = new TabPage();
            this.CH1VerScaleComboBox = new ComboBox();
            this.CH1InvertComboBox = new ComboBox();
            this.CH1CouplingComboBox = new ComboBox();
            this.CH1BWLimitComboBox = new ComboBox();
            this.CH1ImpInputComboBox = new ComboBox();
            this.CH1RatioComboBox = new ComboBox();
            this.CH1SwitchButton = new SwitchButton();
            this.label104 = new Label();
            this.CH1OffsetTextBox = new TextBox();
            this.CH1VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.label13 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label86 = new Label();
            this.CH2_tabPage = new TabPage();
            this.CH2VerScaleComboBox = new ComboBox();
            this.CH2ImpInputComboBox = new ComboBox();
            this.CH2InvertComboBox = new ComboBox();
            this.label105 = new Label();
            this.CH2OffsetTextBox = new TextBox();
            this.label19 = new Label();
            this.CH2CouplingComboBox = new ComboBox();
            this.CH2BWLimitComboBox = new ComboBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.CH2RatioComboBox = new ComboBox();
            this.label23 = new Label();
            this.label85 = new Label();
            this.CH2VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.CH2SwitchButton = new SwitchButton();
            this.CH3_tabPage = new TabPage();
            this.CH3VerScaleComboBox = new ComboBox();
            this.CH3InvertComboBox = new ComboBox();
            this.CH3CouplingComboBox = new ComboBox();
            this.CH3BWLimitComboBox = new ComboBox();
            this.CH3ImpInputComboBox = new ComboBox();
            this.CH3RatioComboBox = new ComboBox();
            this.label61 = new Label();
            this.CH3OffsetTextBox = new TextBox();
            this.label62 = new Label();
            this.label63 = new Label();
            this.label64 = new Label();
            this.label65 = new Label();
            this.label66 = new Label();
            this.label67 = new Label();
            this.CH3SwitchButton = new SwitchButton();
            this.CH3VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.CH4_tabPage = new TabPage();
            this.CH4VerScaleComboBox = new ComboBox();
            this.CH4InvertComboBox = new ComboBox();
            this.CH4CouplingComboBox = new ComboBox();
            this.CH4BWLimitComboBox = new ComboBox();
            this.CH4ImpInputComboBox = new ComboBox();
            this.CH4RatioComboBox = new ComboBox();
            this.label68 = new Label();
            this.CH4OffsetTextBox = new TextBox();
            this.label69 = new Label();
            this.label70 = new Label();
            this.label71 = new Label();
            this.label72 = new Label();
            this.label73 = new Label();
            this.label74 = new Label();
            this.CH4SwitchButton = new SwitchButton();
            this.CH4VerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.Menu_GroupBox = new GroupBox();
            this.UtilityButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.DisplayButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CursorButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.StorageButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.AcquireButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MeasureButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Trig_GroupBox = new GroupBox();
            this.TrigOffsetTextBox = new TextBox();
            this.TrigSweepComboBox = new ComboBox();
            this.TrigSlopeComboBox = new ComboBox();
            this.TrigSourceComboBox = new ComboBox();
            this.TrigTypeComboBox = new ComboBox();
            this.label91 = new Label();
            this.label90 = new Label();
            this.label89 = new Label();
            this.label88 = new Label();
            this.label87 = new Label();
            this.Trig_lbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.MeasRefreshButton = new Button();
            this.StatusControlStrip = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.MeasDisplay_GroupBox = new GroupBox();
            this.ShortCutGroupBox = new GroupBox();
            this.DSMeas2Screen = new Button();
            this.DSMeas1Screen = new Button();
            this.DSScreen = new Button();
            this.panel3 = new Panel();
            this.Measure_Channel_tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.CH1MaxTextBox = new TextBox();
            this.CH1DutyTextBox = new TextBox();
            this.CH1AmplTextBox = new TextBox();
            this.CH1AmplCheckBox = new CheckBox();
            this.CH1DutyCheckBox = new CheckBox();
            this.CH1MaxCheckBox = new CheckBox();
            this.CH1FreqCheckBox = new CheckBox();
            this.CH1RiseCheckBox = new CheckBox();
            this.CH1MinCheckBox = new CheckBox();
            this.CH1PwidCheckBox = new CheckBox();
            this.CH1FallCheckBox = new CheckBox();
            this.CH1VavgCheckBox = new CheckBox();
            this.CH1NwidCheckBox = new CheckBox();
            this.CH1VppCheckBox = new CheckBox();
            this.CH1RmsCheckBox = new CheckBox();
            this.CH1VavgTextBox = new TextBox();
            this.CH1FallTextBox = new TextBox();
            this.CH1PwidTextBox = new TextBox();
            this.CH1RmsTextBox = new TextBox();
            this.CH1VppTextBox = new TextBox();
            this.CH1NwidTextBox = new TextBox();
            this.CH1MinTextBox = new TextBox();
            this.CH1RiseTextBox = new TextBox();
            this.CH1FreqTextBox = new TextBox();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.tabPage2 = new TabPage();
            this.CH2MaxTextBox = new TextBox();
            this.CH2DutyTextBox = new TextBox();
            this.CH2AmplTextBox = new TextBox();
            this.CH2AmplCheckBox = new CheckBox();
            this.CH2DutyCheckBox = new CheckBox();
            this.CH2MaxCheckBox = new CheckBox();
            this.CH2FreqCheckBox = new CheckBox();
            this.CH2RiseCheckBox = new CheckBox();
            this.CH2MinCheckBox = new CheckBox();
            this.CH2PwidCheckBox = new CheckBox();
            this.CH2FallCheckBox = new CheckBox();
            this.CH2VavgCheckBox = new CheckBox();
            this.CH2NwidCheckBox = new CheckBox();
            this.CH2VppCheckBox = new CheckBox();
            this.CH2RmsCheckBox = new CheckBox();
            this.CH2VavgTextBox = new TextBox();
            this.CH2FallTextBox = new TextBox();
            this.CH2PwidTextBox = new TextBox();
            this.CH2RmsTextBox = new TextBox();
            this.CH2VppTextBox = new TextBox();
            this.CH2NwidTextBox = new TextBox();
            this.CH2MinTextBox = new TextBox();
            this.CH2RiseTextBox = new TextBox();
            this.CH2FreqTextBox = new TextBox();
            this.label48 = new Label();
            this.label49 = new Label();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label52 = new Label();
            this.label53 = new Label();
            this.label54 = new Label();
            this.label55 = new Label();
            this.label56 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.tabPage3 = new TabPage();
            this.CH3MaxTextBox = new TextBox();
            this.CH3DutyTextBox = new TextBox();
            this.CH3AmplTextBox = new TextBox();
            this.CH3AmplCheckBox = new CheckBox();
            this.CH3DutyCheckBox = new CheckBox();
            this.CH3MaxCheckBox = new CheckBox();
            this.CH3FreqCheckBox = new CheckBox();
            this.CH3RiseCheckBox = new CheckBox();
            this.CH3MinCheckBox = new CheckBox();
            this.CH3PwidCheckBox = new CheckBox();
            this.CH3FallCheckBox = new CheckBox();
            this.CH3VavgCheckBox = new CheckBox();
            this.CH3NwidCheckBox = new CheckBox();
            this.CH3VppCheckBox = new CheckBox();
            this.CH3RmsCheckBox = new CheckBox();
            this.CH3VavgTextBox = new TextBox();
            this.CH3FallTextBox = new TextBox();
            this.CH3PwidTextBox = new TextBox();
            this.CH3RmsTextBox = new TextBox();
            this.CH3VppTextBox = new TextBox();
            this.CH3NwidTextBox = new TextBox();
            this.CH3MinTextBox = new TextBox();
            this.CH3RiseTextBox = new TextBox();
            this.CH3FreqTextBox = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.tabPage4 = new TabPage();
            this.CH4MaxTextBox = new TextBox();
            this.CH4DutyTextBox = new TextBox();
            this.CH4AmplTextBox = new TextBox();
            this.CH4AmplCheckBox = new CheckBox();
            this.CH4DutyCheckBox = new CheckBox();
            this.CH4MaxCheckBox = new CheckBox();
            this.CH4FreqCheckBox = new CheckBox();
            this.CH4RiseCheckBox = new CheckBox();
            this.CH4MinCheckBox = new CheckBox();
            this.CH4PwidCheckBox = new CheckBox();
            this.CH4FallCheckBox = new CheckBox();
            this.CH4VavgCheckBox = new CheckBox();
            this.CH4NwidCheckBox = new CheckBox();
            this.CH4VppCheckBox = new CheckBox();
            this.CH4RmsCheckBox = new CheckBox();
            this.CH4VavgTextBox = new TextBox();
            this.CH4FallTextBox = new TextBox();
            this.CH4PwidTextBox = new TextBox();
            this.CH4RmsTextBox = new TextBox();
            this.CH4VppTextBox = new TextBox();
            this.CH4NwidTextBox = new TextBox();
            this.CH4MinTextBox = new TextBox();
            this.CH4RiseTextBox = new TextBox();
            this.CH4FreqTextBox = new TextBox();
            this.label24 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label60 = new Label();
            this.tabPage5 = new TabPage();
            this.Math1MaxTextBox = new TextBox();
            this.Math1DutyTextBox = new TextBox();
            this.Math1AmplTextBox = new TextBox();
            this.Math1AmplCheckBox = new CheckBox();
            this.Math1DutyCheckBox = new CheckBox();
            this.Math1MaxCheckBox = new CheckBox();
            this.Math1FreqCheckBox = new CheckBox();
            this.Math1RiseCheckBox = new CheckBox();
            this.Math1MinCheckBox = new CheckBox();
            this.Math1PwidCheckBox = new CheckBox();
            this.Math1FallCheckBox = new CheckBox();
            this.Math1VavgCheckBox = new CheckBox();
            this.Math1NwidCheckBox = new CheckBox();
            this.Math1VppCheckBox = new CheckBox();
            this.Math1RmsCheckBox = new CheckBox();
            this.Math1VavgTextBox = new TextBox();
            this.Math1FallTextBox = new TextBox();
            this.Math1PwidTextBox = new TextBox();
            this.Math1RmsTextBox = new TextBox();
            this.Math1VppTextBox = new TextBox();
            this.Math1NwidTextBox = new TextBox();
            this.Math1MinTextBox = new TextBox();
            this.Math1RiseTextBox = new TextBox();
            this.Math1FreqTextBox = new TextBox();
            this.label92 = new Label();
            this.label93 = new Label();
            this.label94 = new Label();
            this.label95 = new Label();
            this.label96 = new Label();
            this.label97 = new Label();
            this.label98 = new Label();
            this.label99 = new Label();
            this.label100 = new Label();
            this.label101 = new Label();
            this.label102 = new Label();
            this.label103 = new Label();
            this.lCommonlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.DSTouchScreen_Panel = new Panel();
            this.CursorDisCtrlGroupBox = new GroupBox();
            this.label82 = new Label();
            this.CursorSourceComboBox = new ComboBox();
            this.ABYRadioButton = new RadioButton();
            this.BYRadioButton = new RadioButton();
            this.AYRadioButton = new RadioButton();
            this.ABXRadioButton = new RadioButton();
            this.BXRadioButton = new RadioButton();
            this.AXRadioButton = new RadioButton();
            this.CursorDisValueGroupBox = new GroupBox();
            this.Mult_AX_BX_Label = new Label();
            this.label81 = new Label();
            this.AY_BY_Label = new Label();
            this.label78 = new Label();
            this.AX_BX_Label = new Label();
            this.label80 = new Label();
            this.label75 = new Label();
            this.AX_Label = new Label();
            this.label76 = new Label();
            this.label79 = new Label();
            this.label77 = new Label();
            this.BX_Label = new Label();
            this.AY_Label = new Label();
            this.BY_Label = new Label();
            this.DSTouchScreen = new UserForm();

            this.Hor_GroupBox.SuspendLayout();
            this.Ver_GroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Vertical_Channel_tabControl.SuspendLayout();
            this.CH1_tabPage.SuspendLayout();
            this.CH2_tabPage.SuspendLayout();
            this.CH3_tabPage.SuspendLayout();
            this.CH4_tabPage.SuspendLayout();
            this.Menu_GroupBox.SuspendLayout();
            this.Trig_GroupBox.SuspendLayout();
            this.StatusControlStrip.SuspendLayout();
            this.MeasDisplay_GroupBox.SuspendLayout();
            this.ShortCutGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Measure_Channel_tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.DSTouchScreen_Panel.SuspendLayout();
            this.CursorDisCtrlGroupBox.SuspendLayout();
            this.CursorDisValueGroupBox.SuspendLayout();
            this.SuspendLayout();

            // Hor_GroupBox
            this.Hor_GroupBox.Controls.Add(this.HorOffsetTextBoxNew);
            this.Hor_GroupBox.Controls.Add(this.label14);
            this.Hor_GroupBox.Controls.Add(this.Hor_IbKnob);
            this.Hor_GroupBox.Controls.Add(this.HorTimeBaseComboBox);
            this.Hor_GroupBox.Controls.Add(this.label25);
            this.Hor_GroupBox.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Hor_GroupBox.Location = new Point(0x2e2, 0x66);
            this.Hor_GroupBox.MaximumSize = new Size(0x6c, 0x55);
            this.Hor_GroupBox.Name = "Hor_GroupBox";
            this.Hor_GroupBox.Size = new Size(0x6c, 0x55);
            this.Hor_GroupBox.TabIndex = 3;
            this.Hor_GroupBox.TabStop = false;
            this.Hor_GroupBox.Text = "HORIZONTAL";

            this.HorOffsetTextBoxNew.BackColor = SystemColors.Window;
            this.HorOffsetTextBoxNew.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.HorOffsetTextBoxNew.Location = new Point(0x22, 0x35);
            this.HorOffsetTextBoxNew.Name = "HorOffsetTextBoxNew";
            this.HorOffsetTextBoxNew.Size = new Size(0x2b, 0x17);
            this.HorOffsetTextBoxNew.TabIndex = 0x83;

            this.label14.AutoSize = true;
            this.label14.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label14.Location = new Point(2, 0x38);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x20, 0x11);
            this.label14.TabIndex = 0x53;
            this.label14.Text = "偏移";

            // Hor_IbKnob
            this.Hor_IbKnob.BackColor = Color.Transparent;
            this.Hor_IbKnob.DrawRatio = 0.15f;
            this.Hor_IbKnob.IndicatorColor = Color.Red;
            this.Hor_IbKnob.IndicatorOffset = 10f;
            this.Hor_IbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.Hor_IbKnob.Location = new Point(0x4e, 0x32);
            this.Hor_IbKnob.MaxValue = 5f;
            this.Hor_IbKnob.MinValue = 0f;
            this.Hor_IbKnob.Name = "Hor_IbKnob";
            this.Hor_IbKnob.Renderer = null;
            this.Hor_IbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.Hor_IbKnob.Size = new Size(30, 30);
            this.Hor_IbKnob.StepValue = 0.5f;
            this.Hor_IbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.Hor_IbKnob.TabIndex = 80;
            this.Hor_IbKnob.Value = 0f;
            this.Hor_IbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.Hor_IbKnob_KnobChangeValue);
            this.Hor_IbKnob.MouseEnter += new EventHandler(this.Hor_IbKnob_MouseEnter);
            this.Hor_IbKnob.MouseLeave += new EventHandler(this.Hor_IbKnob_MouseLeave);

            // HorTimeBaseComboBox
            this.HorTimeBaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.HorTimeBaseComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.HorTimeBaseComboBox.FormattingEnabled = true;
            this.HorTimeBaseComboBox.Items.AddRange(new object[] { 
                "5ns", "10ns", "20ns", "50ns", "100ns", "200ns", "500ns", "1us", "2us", "5us", "10us", "20us", 
                "50us", "100us", "200us", "500us", "1ms", "2ms", "5ms", "10ms", "20ms", "50ms", "100ms", "200ms", 
                "500ms", "1s", "2s", "5s", "10s", "20s", "50s", "100s", "200s", "500s", "1ks"
             });
            this.HorTimeBaseComboBox.Location = new Point(0x22, 0x15);
            this.HorTimeBaseComboBox.Name = "HorTimeBaseComboBox";
            this.HorTimeBaseComboBox.Size = new Size(0x48, 0x19);
            this.HorTimeBaseComboBox.TabIndex = 0x52;

            // label25
            this.label25.AutoSize = true;
            this.label25.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label25.Location = new Point(3, 0x1a);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x20, 0x11);
            this.label25.TabIndex = 0x4e;
            this.label25.Text = "时基";

            // SingleButton
            this.SingleButton.BackColor = SystemColors.ControlDark;
            this.SingleButton.FlatStyle = FlatStyle.Popup;
            this.SingleButton.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.SingleButton.Location = new Point(0xec, 14);
            this.SingleButton.Name = "SingleButton";
            this.SingleButton.Size = new Size(0x37, 0x19);
            this.SingleButton.TabIndex = 80;
            this.SingleButton.Text = "Single";
            this.SingleButton.UseVisualStyleBackColor = false;
            this.SingleButton.Click += new EventHandler(this.SingleButton_Click);

            // RunStopButton
            this.RunStopButton.BackColor = SystemColors.ControlDark;
            this.RunStopButton.FlatStyle = FlatStyle.Popup;
            this.RunStopButton.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.RunStopButton.Location = new Point(0x8f, 14);
            this.RunStopButton.Name = "RunStopButton";
            this.RunStopButton.Size = new Size(0x4b, 0x19);
            this.RunStopButton.TabIndex = 0x4f;
            this.RunStopButton.Text = "Run/Stop";
            this.RunStopButton.UseVisualStyleBackColor = false;
            this.RunStopButton.Click += new EventHandler(this.RunStopButton_Click);

            // ClearButton
            this.ClearButton.BackColor = SystemColors.ControlDark;
            this.ClearButton.FlatStyle = FlatStyle.Popup;
            this.ClearButton.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.ClearButton.Location = new Point(2, 14);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new Size(50, 0x19);
            this.ClearButton.TabIndex = 0x4e;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new EventHandler(this.ClearButton_Click);

            // AutoButton
            this.AutoButton.BackColor = SystemColors.ControlDark;
            this.AutoButton.FlatStyle = FlatStyle.Popup;
            this.AutoButton.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.AutoButton.Location = new Point(0x47, 14);
            this.AutoButton.Name = "AutoButton";
            this.AutoButton.Size = new Size(50, 0x19);
            this.AutoButton.TabIndex = 0x4d;
            this.AutoButton.Text = "Auto";
            this.AutoButton.UseVisualStyleBackColor = false;
            this.AutoButton.Click += new EventHandler(this.AutoButton_Click);

            // Ver_GroupBox
            this.Ver_GroupBox.Controls.Add(this.panel2);
            this.Ver_GroupBox.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Ver_GroupBox.Location = new Point(0x221, 0x66);
            this.Ver_GroupBox.Name = "Ver_GroupBox";
            this.Ver_GroupBox.Size = new Size(0xbb, 0xff);
            this.Ver_GroupBox.TabIndex = 2;
            this.Ver_GroupBox.TabStop = false;
            this.Ver_GroupBox.Text = "VERTICAL";

            // panel2
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel2.BackColor = Color.FromArgb(220, 230, 0xf4);
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.Vertical_Channel_tabControl);
            this.panel2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panel2.Location = new Point(6, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0xaf, 0xee);
            this.panel2.TabIndex = 3;

            // Vertical_Channel_tabControl
            this.Vertical_Channel_tabControl.Controls.Add(this.CH1_tabPage);
            this.Vertical_Channel_tabControl.Controls.Add(this.CH2_tabPage);
            this.Vertical_Channel_tabControl.Controls.Add(this.CH3_tabPage);
            this.Vertical_Channel_tabControl.Controls.Add(this.CH4_tabPage);
            this.Vertical_Channel_tabControl.Dock = DockStyle.Fill;
            this.Vertical_Channel_tabControl.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Vertical_Channel_tabControl.ItemSize = new Size(0x2a, 0x16);
            this.Vertical_Channel_tabControl.Location = new Point(0, 0);
            this.Vertical_Channel_tabControl.Name = "Vertical_Channel_tabControl";
            this.Vertical_Channel_tabControl.SelectedIndex = 0;
            this.Vertical_Channel_tabControl.Size = new Size(0xad, 0xec);
            this.Vertical_Channel_tabControl.SizeMode = TabSizeMode.Fixed;
            this.Vertical_Channel_tabControl.TabIndex = 0;
            this.Vertical_Channel_tabControl.SelectedIndexChanged += new EventHandler(this.Vertical_Channel_tabControl_SelectedIndexChanged);

            // CH1_tabPage
            this.CH1_tabPage.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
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
            this.CH1_tabPage.Cursor = Cursors.Arrow;
            this.CH1_tabPage.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1_tabPage.Location = new Point(4, 0x1a);
            this.CH1_tabPage.Name = "CH1_tabPage";
            this.CH1_tabPage.RightToLeft = RightToLeft.No;
            this.CH1_tabPage.Size = new Size(0xa5, 0xce);
            this.CH1_tabPage.TabIndex = 0;
            this.CH1_tabPage.Text = "CH1";

            // CH1VerScaleComboBox
            this.CH1VerScaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1VerScaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1VerScaleComboBox.FormattingEnabled = true;
            this.CH1VerScaleComboBox.Items.AddRange(new object[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" });
            this.CH1VerScaleComboBox.Location = new Point(0x39, 0x95);
            this.CH1VerScaleComboBox.Name = "CH1VerScaleComboBox";
            this.CH1VerScaleComboBox.Size = new Size(0x60, 0x19);
            this.CH1VerScaleComboBox.TabIndex = 0x74;

            // CH1InvertComboBox
            this.CH1InvertComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1InvertComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1InvertComboBox.FormattingEnabled = true;
            this.CH1InvertComboBox.Items.AddRange(new object[] { "OFF", "ON" });
            this.CH1InvertComboBox.Location = new Point(0x39, 0x7e);
            this.CH1InvertComboBox.Name = "CH1InvertComboBox";
            this.CH1InvertComboBox.Size = new Size(0x60, 0x19);
            this.CH1InvertComboBox.TabIndex = 0x83;

            // CH1CouplingComboBox
            this.CH1CouplingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1CouplingComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1CouplingComboBox.FormattingEnabled = true;
            this.CH1CouplingComboBox.Items.AddRange(new object[] { "DC", "AC", "GND" });
            this.CH1CouplingComboBox.Location = new Point(0x39, 0x21);
            this.CH1CouplingComboBox.Name = "CH1CouplingComboBox";
            this.CH1CouplingComboBox.Size = new Size(0x60, 0x19);
            this.CH1CouplingComboBox.TabIndex = 0x7c;

            // CH1BWLimitComboBox
            this.CH1BWLimitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1BWLimitComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1BWLimitComboBox.FormattingEnabled = true;
            this.CH1BWLimitComboBox.Items.AddRange(new object[] { "OFF", "20M", "100M" });
            this.CH1BWLimitComboBox.Location = new Point(0x39, 0x39);
            this.CH1BWLimitComboBox.Name = "CH1BWLimitComboBox";
            this.CH1BWLimitComboBox.Size = new Size(0x60, 0x19);
            this.CH1BWLimitComboBox.TabIndex = 0x7b;

            // CH1ImpInputComboBox
            this.CH1ImpInputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1ImpInputComboBox.Enabled = false;
            this.CH1ImpInputComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1ImpInputComboBox.FormattingEnabled = true;
            this.CH1ImpInputComboBox.Items.AddRange(new object[] { "1MΩ", "50Ω" });
            this.CH1ImpInputComboBox.Location = new Point(0x39, 0x67);
            this.CH1ImpInputComboBox.Name = "CH1ImpInputComboBox";
            this.CH1ImpInputComboBox.Size = new Size(0x60, 0x19);
            this.CH1ImpInputComboBox.TabIndex = 0x77;

            // CH1RatioComboBox
            this.CH1RatioComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH1RatioComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1RatioComboBox.FormattingEnabled = true;
            this.CH1RatioComboBox.Items.AddRange(new object[] { 
                "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", 
                "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X"
             });
            this.CH1RatioComboBox.Location = new Point(0x39, 80);
            this.CH1RatioComboBox.Name = "CH1RatioComboBox";
            this.CH1RatioComboBox.Size = new Size(0x60, 0x19);
            this.CH1RatioComboBox.TabIndex = 0x76;

            // CH1SwitchButton
            this.CH1SwitchButton.BackColor = Color.Transparent;
            this.CH1SwitchButton.Checked = false;
            this.CH1SwitchButton.Cursor = Cursors.Hand;
            this.CH1SwitchButton.Location = new Point(3, 3);
            this.CH1SwitchButton.Margin = new System.Windows.Forms.Padding(5);
            this.CH1SwitchButton.Name = "CH1SwitchButton";
            this.CH1SwitchButton.Size = new Size(0x95, 0x1d);
            this.CH1SwitchButton.TabIndex = 0x80;

            // label104
            this.label104.AutoSize = true;
            this.label104.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label104.Location = new Point(3, 132);
            this.label104.Name = "label104";
            this.label104.Size = new Size(0x20, 0x11);
            this.label104.TabIndex = 130;
            this.label104.Text = "反相";

            // CH1OffsetTextBox
            this.CH1OffsetTextBox.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.CH1OffsetTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH1OffsetTextBox.Location = new Point(0x39, 0xb5);
            this.CH1OffsetTextBox.Name = "CH1OffsetTextBox";
            this.CH1OffsetTextBox.Size = new Size(0x45, 0x17);
            this.CH1OffsetTextBox.TabIndex = 0x81;

            // CH1VerlbKnob
            this.CH1VerlbKnob.BackColor = Color.Transparent;
            this.CH1VerlbKnob.DrawRatio = 0.15f;
            this.CH1VerlbKnob.IndicatorColor = Color.Red;
            this.CH1VerlbKnob.IndicatorOffset = 10f;
            this.CH1VerlbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH1VerlbKnob.Location = new Point(0x84, 0xb0);
            this.CH1VerlbKnob.MaxValue = 5f;
            this.CH1VerlbKnob.MinValue = 0f;
            this.CH1VerlbKnob.Name = "CH1VerlbKnob";
            this.CH1VerlbKnob.Renderer = null;
            this.CH1VerlbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH1VerlbKnob.Size = new Size(30, 30);
            this.CH1VerlbKnob.StepValue = 1f;
            this.CH1VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH1VerlbKnob.TabIndex = 0x7f;
            this.CH1VerlbKnob.Value = 0f;

            // label13
            this.label13.AutoSize = true;
            this.label13.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label13.Location = new Point(3, 0xb8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x20, 0x11);
            this.label13.TabIndex = 0x7d;
            this.label13.Text = "偏移";

            // label15
            this.label15.AutoSize = true;
            this.label15.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label15.Location = new Point(3, 60);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x38, 0x11);
            this.label15.TabIndex = 0x7a;
            this.label15.Text = "带宽限制";

            // label16
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label16.Location = new Point(3, 0x26);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x38, 0x11);
            this.label16.TabIndex = 0x79;
            this.label16.Text = "耦合方式";

            // label17
            this.label17.AutoSize = true;
            this.label17.Enabled = false;
            this.label17.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label17.Location = new Point(3, 0x6b);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x38, 0x11);
            this.label17.TabIndex = 120;
            this.label17.Text = "输入阻抗";

            // label18
            this.label18.AutoSize = true;
            this.label18.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label18.Location = new Point(3, 0x53);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x2c, 0x11);
            this.label18.TabIndex = 0x75;
            this.label18.Text = "探头比";

            // label86
            this.label86.AutoSize = true;
            this.label86.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label86.Location = new Point(3, 154);
            this.label86.Name = "label86";
            this.label86.Size = new Size(0x38, 0x11);
            this.label86.TabIndex = 0x73;
            this.label86.Text = "垂直档位";

            // CH2_tabPage
            this.CH2_tabPage.BackColor = Color.FromArgb(0xc0, 0xff, 0xff);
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
            this.CH2_tabPage.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2_tabPage.Location = new Point(4, 0x1a);
            this.CH2_tabPage.Name = "CH2_tabPage";
            this.CH2_tabPage.Size = new Size(0xa5, 0xce);
            this.CH2_tabPage.TabIndex = 1;
            this.CH2_tabPage.Text = "CH2";

            // CH2VerScaleComboBox
            this.CH2VerScaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2VerScaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2VerScaleComboBox.FormattingEnabled = true;
            this.CH2VerScaleComboBox.Items.AddRange(new object[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" });
            this.CH2VerScaleComboBox.Location = new Point(0x39, 0x95);
            this.CH2VerScaleComboBox.Name = "CH2VerScaleComboBox";
            this.CH2VerScaleComboBox.Size = new Size(0x60, 0x19);
            this.CH2VerScaleComboBox.TabIndex = 0x74;

            // CH2ImpInputComboBox
            this.CH2ImpInputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2ImpInputComboBox.Enabled = false;
            this.CH2ImpInputComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2ImpInputComboBox.FormattingEnabled = true;
            this.CH2ImpInputComboBox.Items.AddRange(new object[] { "1MΩ", "50Ω" });
            this.CH2ImpInputComboBox.Location = new Point(0x39, 0x67);
            this.CH2ImpInputComboBox.Name = "CH2ImpInputComboBox";
            this.CH2ImpInputComboBox.Size = new Size(0x60, 0x19);
            this.CH2ImpInputComboBox.TabIndex = 0x77;

            // CH2InvertComboBox
            this.CH2InvertComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2InvertComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2InvertComboBox.FormattingEnabled = true;
            this.CH2InvertComboBox.Items.AddRange(new object[] { "OFF", "ON" });
            this.CH2InvertComboBox.Location = new Point(0x39, 0x7e);
            this.CH2InvertComboBox.Name = "CH2InvertComboBox";
            this.CH2InvertComboBox.Size = new Size(0x60, 0x19);
            this.CH2InvertComboBox.TabIndex = 0x85;

            // label105
            this.label105.AutoSize = true;
            this.label105.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label105.Location = new Point(3, 132);
            this.label105.Name = "label105";
            this.label105.Size = new Size(0x20, 0x11);
            this.label105.TabIndex = 0x84;
            this.label105.Text = "反相";

            // CH2OffsetTextBox
            this.CH2OffsetTextBox.BackColor = Color.FromArgb(0xc0, 0xff, 0xff);
            this.CH2OffsetTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2OffsetTextBox.Location = new Point(0x39, 0xb5);
            this.CH2OffsetTextBox.Name = "CH2OffsetTextBox";
            this.CH2OffsetTextBox.Size = new Size(0x45, 0x17);
            this.CH2OffsetTextBox.TabIndex = 130;

            // label19
            this.label19.AutoSize = true;
            this.label19.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label19.Location = new Point(3, 0xb8);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x20, 0x11);
            this.label19.TabIndex = 0x7d;
            this.label19.Text = "偏移";

            // CH2CouplingComboBox
            this.CH2CouplingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2CouplingComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2CouplingComboBox.FormattingEnabled = true;
            this.CH2CouplingComboBox.Items.AddRange(new object[] { "DC", "AC", "GND" });
            this.CH2CouplingComboBox.Location = new Point(0x39, 0x21);
            this.CH2CouplingComboBox.Name = "CH2CouplingComboBox";
            this.CH2CouplingComboBox.Size = new Size(0x60, 0x19);
            this.CH2CouplingComboBox.TabIndex = 0x7c;

            // CH2BWLimitComboBox
            this.CH2BWLimitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2BWLimitComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2BWLimitComboBox.FormattingEnabled = true;
            this.CH2BWLimitComboBox.Items.AddRange(new object[] { "OFF", "20M", "100M" });
            this.CH2BWLimitComboBox.Location = new Point(0x39, 0x39);
            this.CH2BWLimitComboBox.Name = "CH2BWLimitComboBox";
            this.CH2BWLimitComboBox.Size = new Size(0x60, 0x19);
            this.CH2BWLimitComboBox.TabIndex = 0x7b;

            // label20
            this.label20.AutoSize = true;
            this.label20.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label20.Location = new Point(3, 60);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x38, 0x11);
            this.label20.TabIndex = 0x7a;
            this.label20.Text = "带宽限制";

            // label21
            this.label21.AutoSize = true;
            this.label21.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label21.Location = new Point(3, 0x26);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x38, 0x11);
            this.label21.TabIndex = 0x79;
            this.label21.Text = "耦合方式";

            // label22
            this.label22.AutoSize = true;
            this.label22.Enabled = false;
            this.label22.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label22.Location = new Point(3, 0x6b);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x38, 0x11);
            this.label22.TabIndex = 120;
            this.label22.Text = "输入阻抗";

            // CH2RatioComboBox
            this.CH2RatioComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH2RatioComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2RatioComboBox.FormattingEnabled = true;
            this.CH2RatioComboBox.Items.AddRange(new object[] { 
                "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", 
                "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X"
             });
            this.CH2RatioComboBox.Location = new Point(0x39, 80);
            this.CH2RatioComboBox.Name = "CH2RatioComboBox";
            this.CH2RatioComboBox.Size = new Size(0x60, 0x19);
            this.CH2RatioComboBox.TabIndex = 0x76;

            // label23
            this.label23.AutoSize = true;
            this.label23.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label23.Location = new Point(3, 0x53);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x2c, 0x11);
            this.label23.TabIndex = 0x75;
            this.label23.Text = "探头比";

            // label85
            this.label85.AutoSize = true;
            this.label85.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label85.Location = new Point(3, 154);
            this.label85.Name = "label85";
            this.label85.Size = new Size(0x38, 0x11);
            this.label85.TabIndex = 0x73;
            this.label85.Text = "垂直档位";

            // CH2VerlbKnob
            this.CH2VerlbKnob.BackColor = Color.Transparent;
            this.CH2VerlbKnob.DrawRatio = 0.15f;
            this.CH2VerlbKnob.IndicatorColor = Color.Red;
            this.CH2VerlbKnob.IndicatorOffset = 10f;
            this.CH2VerlbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH2VerlbKnob.Location = new Point(0x84, 0xb0);
            this.CH2VerlbKnob.MaxValue = 5f;
            this.CH2VerlbKnob.MinValue = 0f;
            this.CH2VerlbKnob.Name = "CH2VerlbKnob";
            this.CH2VerlbKnob.Renderer = null;
            this.CH2VerlbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH2VerlbKnob.Size = new Size(30, 30);
            this.CH2VerlbKnob.StepValue = 1f;
            this.CH2VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH2VerlbKnob.TabIndex = 0x7f;
            this.CH2VerlbKnob.Value = 0f;

            // CH2SwitchButton
            this.CH2SwitchButton.BackColor = Color.Transparent;
            this.CH2SwitchButton.Checked = false;
            this.CH2SwitchButton.Cursor = Cursors.Hand;
            this.CH2SwitchButton.Location = new Point(3, 3);
            this.CH2SwitchButton.Margin = new System.Windows.Forms.Padding(5);
            this.CH2SwitchButton.Name = "CH2SwitchButton";
            this.CH2SwitchButton.Size = new Size(0x95, 0x1d);
            this.CH2SwitchButton.TabIndex = 0x80;

            // CH3_tabPage
            this.CH3_tabPage.BackColor = Color.FromArgb(0xff, 0xc0, 0xff);
            this.CH3_tabPage.Controls.Add(this.CH3VerScaleComboBox);
            this.CH3_tabPage.Controls.Add(this.CH3InvertComboBox);
            this.CH3_tabPage.Controls.Add(this.CH3CouplingComboBox);
            this.CH3_tabPage.Controls.Add(this.CH3BWLimitComboBox);
            this.CH3_tabPage.Controls.Add(this.CH3ImpInputComboBox);
            this.CH3_tabPage.Controls.Add(this.CH3RatioComboBox);
            this.CH3_tabPage.Controls.Add(this.label61);
            this.CH3_tabPage.Controls.Add(this.CH3OffsetTextBox);
            this.CH3_tabPage.Controls.Add(this.label62);
            this.CH3_tabPage.Controls.Add(this.label63);
            this.CH3_tabPage.Controls.Add(this.label64);
            this.CH3_tabPage.Controls.Add(this.label65);
            this.CH3_tabPage.Controls.Add(this.label66);
            this.CH3_tabPage.Controls.Add(this.label67);
            this.CH3_tabPage.Controls.Add(this.CH3SwitchButton);
            this.CH3_tabPage.Controls.Add(this.CH3VerlbKnob);
            this.CH3_tabPage.Location = new Point(4, 0x1a);
            this.CH3_tabPage.Name = "CH3_tabPage";
            this.CH3_tabPage.Size = new Size(0xa5, 0xce);
            this.CH3_tabPage.TabIndex = 2;
            this.CH3_tabPage.Text = "CH3";

            // CH3VerScaleComboBox
            this.CH3VerScaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3VerScaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3VerScaleComboBox.FormattingEnabled = true;
            this.CH3VerScaleComboBox.Items.AddRange(new object[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" });
            this.CH3VerScaleComboBox.Location = new Point(0x39, 0x95);
            this.CH3VerScaleComboBox.Name = "CH3VerScaleComboBox";
            this.CH3VerScaleComboBox.Size = new Size(0x60, 0x19);
            this.CH3VerScaleComboBox.TabIndex = 0x85;

            // CH3InvertComboBox
            this.CH3InvertComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3InvertComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3InvertComboBox.FormattingEnabled = true;
            this.CH3InvertComboBox.Items.AddRange(new object[] { "OFF", "ON" });
            this.CH3InvertComboBox.Location = new Point(0x39, 0x7e);
            this.CH3InvertComboBox.Name = "CH3InvertComboBox";
            this.CH3InvertComboBox.Size = new Size(0x60, 0x19);
            this.CH3InvertComboBox.TabIndex = 0x93;

            // CH3CouplingComboBox
            this.CH3CouplingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3CouplingComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3CouplingComboBox.FormattingEnabled = true;
            this.CH3CouplingComboBox.Items.AddRange(new object[] { "DC", "AC", "GND" });
            this.CH3CouplingComboBox.Location = new Point(0x39, 0x21);
            this.CH3CouplingComboBox.Name = "CH3CouplingComboBox";
            this.CH3CouplingComboBox.Size = new Size(0x60, 0x19);
            this.CH3CouplingComboBox.TabIndex = 0x8d;

            // CH3BWLimitComboBox
            this.CH3BWLimitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3BWLimitComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3BWLimitComboBox.FormattingEnabled = true;
            this.CH3BWLimitComboBox.Items.AddRange(new object[] { "OFF", "20M", "100M" });
            this.CH3BWLimitComboBox.Location = new Point(0x39, 0x39);
            this.CH3BWLimitComboBox.Name = "CH3BWLimitComboBox";
            this.CH3BWLimitComboBox.Size = new Size(0x60, 0x19);
            this.CH3BWLimitComboBox.TabIndex = 140;

            // CH3ImpInputComboBox
            this.CH3ImpInputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3ImpInputComboBox.Enabled = false;
            this.CH3ImpInputComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3ImpInputComboBox.FormattingEnabled = true;
            this.CH3ImpInputComboBox.Items.AddRange(new object[] { "1MΩ", "50Ω" });
            this.CH3ImpInputComboBox.Location = new Point(0x39, 0x67);
            this.CH3ImpInputComboBox.Name = "CH3ImpInputComboBox";
            this.CH3ImpInputComboBox.Size = new Size(0x60, 0x19);
            this.CH3ImpInputComboBox.TabIndex = 0x88;

            // CH3RatioComboBox
            this.CH3RatioComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH3RatioComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3RatioComboBox.FormattingEnabled = true;
            this.CH3RatioComboBox.Items.AddRange(new object[] { 
                "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", 
                "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X"
             });
            this.CH3RatioComboBox.Location = new Point(0x39, 80);
            this.CH3RatioComboBox.Name = "CH3RatioComboBox";
            this.CH3RatioComboBox.Size = new Size(0x60, 0x19);
            this.CH3RatioComboBox.TabIndex = 0x87;

            // label61
            this.label61.AutoSize = true;
            this.label61.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label61.Location = new Point(3, 132);
            this.label61.Name = "label61";
            this.label61.Size = new Size(0x20, 0x11);
            this.label61.TabIndex = 0x92;
            this.label61.Text = "反相";

            // CH3OffsetTextBox
            this.CH3OffsetTextBox.BackColor = Color.FromArgb(0xff, 0xc0, 0xff);
            this.CH3OffsetTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3OffsetTextBox.Location = new Point(0x39, 0xb5);
            this.CH3OffsetTextBox.Name = "CH3OffsetTextBox";
            this.CH3OffsetTextBox.Size = new Size(0x45, 0x17);
            this.CH3OffsetTextBox.TabIndex = 0x91;

            // label62
            this.label62.AutoSize = true;
            this.label62.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label62.Location = new Point(3, 0xb8);
            this.label62.Name = "label62";
            this.label62.Size = new Size(0x20, 0x11);
            this.label62.TabIndex = 0x8e;
            this.label62.Text = "偏移";

            // label63
            this.label63.AutoSize = true;
            this.label63.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label63.Location = new Point(3, 60);
            this.label63.Name = "label63";
            this.label63.Size = new Size(0x38, 0x11);
            this.label63.TabIndex = 0x8b;
            this.label63.Text = "带宽限制";

            // label64
            this.label64.AutoSize = true;
            this.label64.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label64.Location = new Point(3, 0x26);
            this.label64.Name = "label64";
            this.label64.Size = new Size(0x38, 0x11);
            this.label64.TabIndex = 0x8a;
            this.label64.Text = "耦合方式";

            // label65
            this.label65.AutoSize = true;
            this.label65.Enabled = false;
            this.label65.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label65.Location = new Point(3, 0x6b);
            this.label65.Name = "label65";
            this.label65.Size = new Size(0x38, 0x11);
            this.label65.TabIndex = 0x89;
            this.label65.Text = "输入阻抗";

            // label66
            this.label66.AutoSize = true;
            this.label66.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label66.Location = new Point(3, 0x53);
            this.label66.Name = "label66";
            this.label66.Size = new Size(0x2c, 0x11);
            this.label66.TabIndex = 0x86;
            this.label66.Text = "探头比";

            // label67
            this.label67.AutoSize = true;
            this.label67.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label67.Location = new Point(3, 154);
            this.label67.Name = "label67";
            this.label67.Size = new Size(0x38, 0x11);
            this.label67.TabIndex = 0x84;
            this.label67.Text = "垂直档位";

            // CH3SwitchButton
            this.CH3SwitchButton.BackColor = Color.Transparent;
            this.CH3SwitchButton.Checked = false;
            this.CH3SwitchButton.Cursor = Cursors.Hand;
            this.CH3SwitchButton.Location = new Point(3, 3);
            this.CH3SwitchButton.Margin = new System.Windows.Forms.Padding(7);
            this.CH3SwitchButton.Name = "CH3SwitchButton";
            this.CH3SwitchButton.Size = new Size(0x95, 0x1d);
            this.CH3SwitchButton.TabIndex = 0x90;

            // CH3VerlbKnob
            this.CH3VerlbKnob.BackColor = Color.Transparent;
            this.CH3VerlbKnob.DrawRatio = 0.15f;
            this.CH3VerlbKnob.IndicatorColor = Color.Red;
            this.CH3VerlbKnob.IndicatorOffset = 10f;
            this.CH3VerlbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH3VerlbKnob.Location = new Point(0x84, 0xb0);
            this.CH3VerlbKnob.MaxValue = 5f;
            this.CH3VerlbKnob.MinValue = 0f;
            this.CH3VerlbKnob.Name = "CH3VerlbKnob";
            this.CH3VerlbKnob.Renderer = null;
            this.CH3VerlbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH3VerlbKnob.Size = new Size(30, 30);
            this.CH3VerlbKnob.StepValue = 1f;
            this.CH3VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH3VerlbKnob.TabIndex = 0x8f;
            this.CH3VerlbKnob.Value = 0f;

            // CH4_tabPage
            this.CH4_tabPage.BackColor = Color.DodgerBlue;
            this.CH4_tabPage.Controls.Add(this.CH4VerScaleComboBox);
            this.CH4_tabPage.Controls.Add(this.CH4InvertComboBox);
            this.CH4_tabPage.Controls.Add(this.CH4CouplingComboBox);
            this.CH4_tabPage.Controls.Add(this.CH4BWLimitComboBox);
            this.CH4_tabPage.Controls.Add(this.CH4ImpInputComboBox);
            this.CH4_tabPage.Controls.Add(this.CH4RatioComboBox);
            this.CH4_tabPage.Controls.Add(this.label68);
            this.CH4_tabPage.Controls.Add(this.CH4OffsetTextBox);
            this.CH4_tabPage.Controls.Add(this.label69);
            this.CH4_tabPage.Controls.Add(this.label70);
            this.CH4_tabPage.Controls.Add(this.label71);
            this.CH4_tabPage.Controls.Add(this.label72);
            this.CH4_tabPage.Controls.Add(this.label73);
            this.CH4_tabPage.Controls.Add(this.label74);
            this.CH4_tabPage.Controls.Add(this.CH4SwitchButton);
            this.CH4_tabPage.Controls.Add(this.CH4VerlbKnob);
            this.CH4_tabPage.Location = new Point(4, 0x1a);
            this.CH4_tabPage.Name = "CH4_tabPage";
            this.CH4_tabPage.Size = new Size(0xa5, 0xce);
            this.CH4_tabPage.TabIndex = 3;
            this.CH4_tabPage.Text = "CH4";

            // CH4VerScaleComboBox
            this.CH4VerScaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4VerScaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4VerScaleComboBox.FormattingEnabled = true;
            this.CH4VerScaleComboBox.Items.AddRange(new object[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" });
            this.CH4VerScaleComboBox.Location = new Point(0x39, 0x95);
            this.CH4VerScaleComboBox.Name = "CH4VerScaleComboBox";
            this.CH4VerScaleComboBox.Size = new Size(0x60, 0x19);
            this.CH4VerScaleComboBox.TabIndex = 0x85;

            // CH4InvertComboBox
            this.CH4InvertComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4InvertComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4InvertComboBox.FormattingEnabled = true;
            this.CH4InvertComboBox.Items.AddRange(new object[] { "OFF", "ON" });
            this.CH4InvertComboBox.Location = new Point(0x39, 0x7e);
            this.CH4InvertComboBox.Name = "CH4InvertComboBox";
            this.CH4InvertComboBox.Size = new Size(0x60, 0x19);
            this.CH4InvertComboBox.TabIndex = 0x93;

            // CH4CouplingComboBox
            this.CH4CouplingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4CouplingComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4CouplingComboBox.FormattingEnabled = true;
            this.CH4CouplingComboBox.Items.AddRange(new object[] { "DC", "AC", "GND" });
            this.CH4CouplingComboBox.Location = new Point(0x39, 0x21);
            this.CH4CouplingComboBox.Name = "CH4CouplingComboBox";
            this.CH4CouplingComboBox.Size = new Size(0x60, 0x19);
            this.CH4CouplingComboBox.TabIndex = 0x8d;

            // CH4BWLimitComboBox
            this.CH4BWLimitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4BWLimitComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4BWLimitComboBox.FormattingEnabled = true;
            this.CH4BWLimitComboBox.Items.AddRange(new object[] { "OFF", "20M", "100M" });
            this.CH4BWLimitComboBox.Location = new Point(0x39, 0x39);
            this.CH4BWLimitComboBox.Name = "CH4BWLimitComboBox";
            this.CH4BWLimitComboBox.Size = new Size(0x60, 0x19);
            this.CH4BWLimitComboBox.TabIndex = 140;

            // CH4ImpInputComboBox
            this.CH4ImpInputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4ImpInputComboBox.Enabled = false;
            this.CH4ImpInputComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4ImpInputComboBox.FormattingEnabled = true;
            this.CH4ImpInputComboBox.Items.AddRange(new object[] { "1MΩ", "50Ω" });
            this.CH4ImpInputComboBox.Location = new Point(0x39, 0x67);
            this.CH4ImpInputComboBox.Name = "CH4ImpInputComboBox";
            this.CH4ImpInputComboBox.Size = new Size(0x60, 0x19);
            this.CH4ImpInputComboBox.TabIndex = 0x88;

            // CH4RatioComboBox
            this.CH4RatioComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CH4RatioComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4RatioComboBox.FormattingEnabled = true;
            this.CH4RatioComboBox.Items.AddRange(new object[] { 
                "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", 
                "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X"
             });
            this.CH4RatioComboBox.Location = new Point(0x39, 80);
            this.CH4RatioComboBox.Name = "CH4RatioComboBox";
            this.CH4RatioComboBox.Size = new Size(0x60, 0x19);
            this.CH4RatioComboBox.TabIndex = 0x87;

            // label68
            this.label68.AutoSize = true;
            this.label68.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label68.Location = new Point(3, 132);
            this.label68.Name = "label68";
            this.label68.Size = new Size(0x20, 0x11);
            this.label68.TabIndex = 0x92;
            this.label68.Text = "反相";

            // CH4OffsetTextBox
            this.CH4OffsetTextBox.BackColor = Color.DodgerBlue;
            this.CH4OffsetTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4OffsetTextBox.Location = new Point(0x39, 0xb5);
            this.CH4OffsetTextBox.Name = "CH4OffsetTextBox";
            this.CH4OffsetTextBox.Size = new Size(0x45, 0x17);
            this.CH4OffsetTextBox.TabIndex = 0x91;

            // label69
            this.label69.AutoSize = true;
            this.label69.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label69.Location = new Point(3, 0xb8);
            this.label69.Name = "label69";
            this.label69.Size = new Size(0x20, 0x11);
            this.label69.TabIndex = 0x8e;
            this.label69.Text = "偏移";

            // label70
            this.label70.AutoSize = true;
            this.label70.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label70.Location = new Point(3, 60);
            this.label70.Name = "label70";
            this.label70.Size = new Size(0x38, 0x11);
            this.label70.TabIndex = 0x8b;
            this.label70.Text = "带宽限制";

            // label71
            this.label71.AutoSize = true;
            this.label71.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label71.Location = new Point(3, 0x26);
            this.label71.Name = "label71";
            this.label71.Size = new Size(0x38, 0x11);
            this.label71.TabIndex = 0x8a;
            this.label71.Text = "耦合方式";

            // label72
            this.label72.AutoSize = true;
            this.label72.Enabled = false;
            this.label72.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label72.Location = new Point(3, 0x6b);
            this.label72.Name = "label72";
            this.label72.Size = new Size(0x38, 0x11);
            this.label72.TabIndex = 0x89;
            this.label72.Text = "输入阻抗";

            // label73
            this.label73.AutoSize = true;
            this.label73.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label73.Location = new Point(3, 0x53);
            this.label73.Name = "label73";
            this.label73.Size = new Size(0x2c, 0x11);
            this.label73.TabIndex = 0x86;
            this.label73.Text = "探头比";

            // label74
            this.label74.AutoSize = true;
            this.label74.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label74.Location = new Point(3, 154);
            this.label74.Name = "label74";
            this.label74.Size = new Size(0x38, 0x11);
            this.label74.TabIndex = 0x84;
            this.label74.Text = "垂直档位";

            // CH4SwitchButton
            this.CH4SwitchButton.BackColor = Color.Transparent;
            this.CH4SwitchButton.Checked = false;
            this.CH4SwitchButton.Cursor = Cursors.Hand;
            this.CH4SwitchButton.Location = new Point(3, 3);
            this.CH4SwitchButton.Margin = new System.Windows.Forms.Padding(7);
            this.CH4SwitchButton.Name = "CH4SwitchButton";
            this.CH4SwitchButton.Size = new Size(0x95, 0x1d);
            this.CH4SwitchButton.TabIndex = 0x90;

            // CH4VerlbKnob
            this.CH4VerlbKnob.BackColor = Color.Transparent;
            this.CH4VerlbKnob.DrawRatio = 0.15f;
            this.CH4VerlbKnob.IndicatorColor = Color.Red;
            this.CH4VerlbKnob.IndicatorOffset = 10f;
            this.CH4VerlbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH4VerlbKnob.Location = new Point(0x84, 0xb0);
            this.CH4VerlbKnob.MaxValue = 5f;
            this.CH4VerlbKnob.MinValue = 0f;
            this.CH4VerlbKnob.Name = "CH4VerlbKnob";
            this.CH4VerlbKnob.Renderer = null;
            this.CH4VerlbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CH4VerlbKnob.Size = new Size(30, 30);
            this.CH4VerlbKnob.StepValue = 1f;
            this.CH4VerlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CH4VerlbKnob.TabIndex = 0x8f;
            this.CH4VerlbKnob.Value = 0f;

            // Menu_GroupBox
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
            this.Menu_GroupBox.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Menu_GroupBox.Location = new Point(0x221, 3);
            this.Menu_GroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.Menu_GroupBox.Name = "Menu_GroupBox";
            this.Menu_GroupBox.Size = new Size(0x12e, 100);
            this.Menu_GroupBox.TabIndex = 1;
            this.Menu_GroupBox.TabStop = false;
            this.Menu_GroupBox.Text = "MENU";

            // UtilityButton
            this.UtilityButton.BackColor = Color.Transparent;
            this.UtilityButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.UtilityButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.UtilityButton.Label = "Utility";
            this.UtilityButton.Location = new Point(0xdf, 0x48);
            this.UtilityButton.Margin = new System.Windows.Forms.Padding(0);
            this.UtilityButton.Name = "UtilityButton";
            this.UtilityButton.Renderer = null;
            this.UtilityButton.RepeatInterval = 100;
            this.UtilityButton.RepeatState = false;
            this.UtilityButton.Size = new Size(0x37, 0x19);
            this.UtilityButton.StartRepeatInterval = 500;
            this.UtilityButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.UtilityButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.UtilityButton.TabIndex = 0x66;
            this.UtilityButton.Click += new EventHandler(this.UtilityButton_Click);

            // DisplayButton
            this.DisplayButton.BackColor = Color.Transparent;
            this.DisplayButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.DisplayButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.DisplayButton.Label = "Display";
            this.DisplayButton.Location = new Point(0x74, 0x48);
            this.DisplayButton.Margin = new System.Windows.Forms.Padding(0);
            this.DisplayButton.Name = "DisplayButton";
            this.DisplayButton.Renderer = null;
            this.DisplayButton.RepeatInterval = 100;
            this.DisplayButton.RepeatState = false;
            this.DisplayButton.Size = new Size(0x37, 0x19);
            this.DisplayButton.StartRepeatInterval = 500;
            this.DisplayButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.DisplayButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.DisplayButton.TabIndex = 0x65;
            this.DisplayButton.Click += new EventHandler(this.DisplayButton_Click);

            // CursorButton
            this.CursorButton.BackColor = Color.Transparent;
            this.CursorButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.CursorButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.CursorButton.Label = "Cursor";
            this.CursorButton.Location = new Point(11, 0x48);
            this.CursorButton.Margin = new System.Windows.Forms.Padding(0);
            this.CursorButton.Name = "CursorButton";
            this.CursorButton.Renderer = null;
            this.CursorButton.RepeatInterval = 100;
            this.CursorButton.RepeatState = false;
            this.CursorButton.Size = new Size(0x37, 0x19);
            this.CursorButton.StartRepeatInterval = 500;
            this.CursorButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CursorButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.CursorButton.TabIndex = 100;
            this.CursorButton.Click += new EventHandler(this.CursorButton_Click);

            // StorageButton
            this.StorageButton.BackColor = Color.Transparent;
            this.StorageButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.StorageButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.StorageButton.Label = "Default";
            this.StorageButton.Location = new Point(0xdf, 0x2c);
            this.StorageButton.Margin = new System.Windows.Forms.Padding(0);
            this.StorageButton.Name = "StorageButton";
            this.StorageButton.Renderer = null;
            this.StorageButton.RepeatInterval = 100;
            this.StorageButton.RepeatState = false;
            this.StorageButton.Size = new Size(0x37, 0x19);
            this.StorageButton.StartRepeatInterval = 500;
            this.StorageButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.StorageButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.StorageButton.TabIndex = 0x63;
            this.StorageButton.Click += new EventHandler(this.StorageButton_Click);

            // AcquireButton
            this.AcquireButton.BackColor = Color.Transparent;
            this.AcquireButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.AcquireButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.AcquireButton.Label = "Acquire";
            this.AcquireButton.Location = new Point(0x74, 0x2c);
            this.AcquireButton.Margin = new System.Windows.Forms.Padding(0);
            this.AcquireButton.Name = "AcquireButton";
            this.AcquireButton.Renderer = null;
            this.AcquireButton.RepeatInterval = 100;
            this.AcquireButton.RepeatState = false;
            this.AcquireButton.Size = new Size(0x37, 0x19);
            this.AcquireButton.StartRepeatInterval = 500;
            this.AcquireButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.AcquireButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.AcquireButton.TabIndex = 0x62;
            this.AcquireButton.Click += new EventHandler(this.AcquireButton_Click);

            // MeasureButton
            this.MeasureButton.BackColor = Color.Transparent;
            this.MeasureButton.ButtonColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.MeasureButton.Font = new Font("微软雅黑", 72f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.MeasureButton.Label = "Measure";
            this.MeasureButton.Location = new Point(11, 0x2c);
            this.MeasureButton.Margin = new System.Windows.Forms.Padding(0);
            this.MeasureButton.Name = "MeasureButton";
            this.MeasureButton.Renderer = null;
            this.MeasureButton.RepeatInterval = 100;
            this.MeasureButton.RepeatState = false;
            this.MeasureButton.Size = new Size(0x37, 0x19);
            this.MeasureButton.StartRepeatInterval = 500;
            this.MeasureButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.MeasureButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.MeasureButton.TabIndex = 0x61;
            this.MeasureButton.Click += new EventHandler(this.MeasureButton_Click);

            // Trig_GroupBox
            this.Trig_GroupBox.Controls.Add(this.TrigOffsetTextBox);
            this.Trig_GroupBox.Controls.Add(this.TrigSweepComboBox);
            this.Trig_GroupBox.Controls.Add(this.TrigSlopeComboBox);
            this.Trig_GroupBox.Controls.Add(this.TrigSourceComboBox);
            this.Trig_GroupBox.Controls.Add(this.TrigTypeComboBox);
            this.Trig_GroupBox.Controls.Add(this.label91);
            this.Trig_GroupBox.Controls.Add(this.label90);
            this.Trig_GroupBox.Controls.Add(this.label89);
            this.Trig_GroupBox.Controls.Add(this.label88);
            this.Trig_GroupBox.Controls.Add(this.label87);
            this.Trig_GroupBox.Controls.Add(this.Trig_lbKnob);
            this.Trig_GroupBox.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Trig_GroupBox.Location = new Point(0x2e2, 0xc2);
            this.Trig_GroupBox.MaximumSize = new Size(0x6c, 0xa2);
            this.Trig_GroupBox.Name = "Trig_GroupBox";
            this.Trig_GroupBox.Size = new Size(0x6c, 0xa2);
            this.Trig_GroupBox.TabIndex = 4;
            this.Trig_GroupBox.TabStop = false;
            this.Trig_GroupBox.Text = "TRIGGER";

            // TrigOffsetTextBox
            this.TrigOffsetTextBox.BackColor = SystemColors.Window;
            this.TrigOffsetTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TrigOffsetTextBox.Location = new Point(0x22, 0x84);
            this.TrigOffsetTextBox.Name = "TrigOffsetTextBox";
            this.TrigOffsetTextBox.Size = new Size(0x2b, 0x17);
            this.TrigOffsetTextBox.TabIndex = 130;

            // TrigSweepComboBox
            this.TrigSweepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TrigSweepComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TrigSweepComboBox.FormattingEnabled = true;
            this.TrigSweepComboBox.Items.AddRange(new object[] { "自动", "普通", "单次" });
            this.TrigSweepComboBox.Location = new Point(0x22, 0x67);
            this.TrigSweepComboBox.Name = "TrigSweepComboBox";
            this.TrigSweepComboBox.Size = new Size(0x49, 0x19);
            this.TrigSweepComboBox.TabIndex = 0x5e;

            // TrigSlopeComboBox
            this.TrigSlopeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TrigSlopeComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TrigSlopeComboBox.FormattingEnabled = true;
            this.TrigSlopeComboBox.Items.AddRange(new object[] { "上升沿", "下降沿", "任意沿" });
            this.TrigSlopeComboBox.Location = new Point(0x22, 0x4b);
            this.TrigSlopeComboBox.Name = "TrigSlopeComboBox";
            this.TrigSlopeComboBox.Size = new Size(0x49, 0x19);
            this.TrigSlopeComboBox.TabIndex = 0x5d;

            // TrigSourceComboBox
            this.TrigSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TrigSourceComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TrigSourceComboBox.FormattingEnabled = true;
            this.TrigSourceComboBox.Items.AddRange(new object[] { "CH1", "CH2", "CH3", "CH4" });
            this.TrigSourceComboBox.Location = new Point(0x22, 0x30);
            this.TrigSourceComboBox.Name = "TrigSourceComboBox";
            this.TrigSourceComboBox.Size = new Size(0x48, 0x19);
            this.TrigSourceComboBox.TabIndex = 0x5c;

            // TrigTypeComboBox
            this.TrigTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TrigTypeComboBox.Enabled = false;
            this.TrigTypeComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TrigTypeComboBox.FormattingEnabled = true;
            this.TrigTypeComboBox.Items.AddRange(new object[] { 
                "边沿触发", "脉宽触发", "欠幅触发", "斜率触发", "视频触发", "码型触发", "建立/保持", "RS232", "I2C", "SPI"
             });
            this.TrigTypeComboBox.Location = new Point(0x22, 0x15);
            this.TrigTypeComboBox.Name = "TrigTypeComboBox";
            this.TrigTypeComboBox.Size = new Size(0x48, 0x19);
            this.TrigTypeComboBox.TabIndex = 0x5b;

            // label91
            this.label91.AutoSize = true;
            this.label91.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label91.Location = new Point(3, 0x69);
            this.label91.Name = "label91";
            this.label91.Size = new Size(0x20, 0x11);
            this.label91.TabIndex = 90;
            this.label91.Text = "方式";

            // label90
            this.label90.AutoSize = true;
            this.label90.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label90.Location = new Point(3, 0x4e);
            this.label90.Name = "label90";
            this.label90.Size = new Size(0x20, 0x11);
            this.label90.TabIndex = 0x59;
            this.label90.Text = "边沿";

            // label89
            this.label89.AutoSize = true;
            this.label89.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label89.Location = new Point(2, 0x33);
            this.label89.Name = "label89";
            this.label89.Size = new Size(0x20, 0x11);
            this.label89.TabIndex = 0x58;
            this.label89.Text = "信源";

            // label88
            this.label88.AutoSize = true;
            this.label88.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label88.Location = new Point(2, 0x19);
            this.label88.Name = "label88";
            this.label88.Size = new Size(0x20, 0x11);
            this.label88.TabIndex = 0x57;
            this.label88.Text = "类型";

            // label87
            this.label87.AutoSize = true;
            this.label87.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label87.Location = new Point(3, 0x86);
            this.label87.Name = "label87";
            this.label87.Size = new Size(0x20, 0x11);
            this.label87.TabIndex = 0x56;
            this.label87.Text = "电平";

            // Trig_lbKnob
            this.Trig_lbKnob.BackColor = Color.Transparent;
            this.Trig_lbKnob.DrawRatio = 0.15f;
            this.Trig_lbKnob.IndicatorColor = Color.Red;
            this.Trig_lbKnob.IndicatorOffset = 10f;
            this.Trig_lbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.Trig_lbKnob.Location = new Point(0x4f, 0x81);
            this.Trig_lbKnob.MaxValue = 5f;
            this.Trig_lbKnob.MinValue = 0f;
            this.Trig_lbKnob.Name = "Trig_lbKnob";
            this.Trig_lbKnob.Renderer = null;
            this.Trig_lbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.Trig_lbKnob.Size = new Size(30, 30);
            this.Trig_lbKnob.StepValue = 0.5f;
            this.Trig_lbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.Trig_lbKnob.TabIndex = 0x54;
            this.Trig_lbKnob.Value = 0f;
            this.Trig_lbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.Trig_lbKnob_KnobChangeValue);

            // MeasRefreshButton
            this.MeasRefreshButton.Font = new Font("楷体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.MeasRefreshButton.Location = new Point(0x207, 0x17);
            this.MeasRefreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.MeasRefreshButton.Name = "MeasRefreshButton";
            this.MeasRefreshButton.Size = new Size(0x94, 0x19);
            this.MeasRefreshButton.TabIndex = 0x25;
            this.MeasRefreshButton.Text = "获得测项量结果";
            this.MeasRefreshButton.UseVisualStyleBackColor = true;
            this.MeasRefreshButton.Click += new EventHandler(this.MeasRefreshButton_Click);

            // StatusControlStrip
            this.StatusControlStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            this.StatusControlStrip.Location = new Point(0, 0x1ff);
            this.StatusControlStrip.Name = "StatusControlStrip";
            this.StatusControlStrip.Size = new Size(0x352, 0x16);
            this.StatusControlStrip.TabIndex = 2;
            this.StatusControlStrip.Text = "打印控制状态";

            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 0x11);

            // MeasDisplay_GroupBox
            this.MeasDisplay_GroupBox.Controls.Add(this.ShortCutGroupBox);
            this.MeasDisplay_GroupBox.Controls.Add(this.MeasRefreshButton);
            this.MeasDisplay_GroupBox.Controls.Add(this.panel3);
            this.MeasDisplay_GroupBox.Controls.Add(this.lCommonlbKnob);
            this.MeasDisplay_GroupBox.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.MeasDisplay_GroupBox.Location = new Point(3, 0x16a);
            this.MeasDisplay_GroupBox.MaximumSize = new Size(0x34e, 0x94);
            this.MeasDisplay_GroupBox.Name = "MeasDisplay_GroupBox";
            this.MeasDisplay_GroupBox.Size = new Size(0x34e, 0x94);
            this.MeasDisplay_GroupBox.TabIndex = 3;
            this.MeasDisplay_GroupBox.TabStop = false;
            this.MeasDisplay_GroupBox.Text = "测试项及测试结果";

            // ShortCutGroupBox
            this.ShortCutGroupBox.Controls.Add(this.DSMeas2Screen);
            this.ShortCutGroupBox.Controls.Add(this.DSMeas1Screen);
            this.ShortCutGroupBox.Controls.Add(this.DSScreen);
            this.ShortCutGroupBox.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.ShortCutGroupBox.Location = new Point(0x2a3, 0x15);
            this.ShortCutGroupBox.Name = "ShortCutGroupBox";
            this.ShortCutGroupBox.Size = new Size(0xa8, 0x7c);
            this.ShortCutGroupBox.TabIndex = 1;
            this.ShortCutGroupBox.TabStop = false;
            this.ShortCutGroupBox.Text = "快捷键";

            // DSMeas2Screen
            this.DSMeas2Screen.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.DSMeas2Screen.ImageAlign = ContentAlignment.MiddleLeft;
            this.DSMeas2Screen.Location = new Point(0x41, 70);
            this.DSMeas2Screen.Name = "DSMeas2Screen";
            this.DSMeas2Screen.Size = new Size(100, 0x19);
            this.DSMeas2Screen.TabIndex = 0x54;
            this.DSMeas2Screen.Text = "CH2测量快照";
            this.DSMeas2Screen.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.DSMeas2Screen.UseVisualStyleBackColor = true;
            this.DSMeas2Screen.Click += new EventHandler(this.DSMeas2Screen_Click);

            // DSMeas1Screen
            this.DSMeas1Screen.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.DSMeas1Screen.ImageAlign = ContentAlignment.MiddleLeft;
            this.DSMeas1Screen.Location = new Point(0x41, 0x2d);
            this.DSMeas1Screen.Name = "DSMeas1Screen";
            this.DSMeas1Screen.Size = new Size(100, 0x19);
            this.DSMeas1Screen.TabIndex = 0x53;
            this.DSMeas1Screen.Text = "CH1测量快照";
            this.DSMeas1Screen.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.DSMeas1Screen.UseVisualStyleBackColor = true;
            this.DSMeas1Screen.Click += new EventHandler(this.DSMeas1Screen_Click);

            // DSScreen
            this.DSScreen.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.DSScreen.ImageAlign = ContentAlignment.MiddleLeft;
            this.DSScreen.Location = new Point(0x41, 20);
            this.DSScreen.Name = "DSScreen";
            this.DSScreen.Size = new Size(100, 0x19);
            this.DSScreen.TabIndex = 0x52;
            this.DSScreen.Text = "波形截图";
            this.DSScreen.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.DSScreen.UseVisualStyleBackColor = true;
            this.DSScreen.Click += new EventHandler(this.DSScreen_Click);

            // panel3
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel3.BackColor = Color.FromArgb(220, 230, 0xf4);
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.Measure_Channel_tabControl);
            this.panel3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panel3.Location = new Point(0, 0x16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(670, 0x7c);
            this.panel3.TabIndex = 4;

            // Measure_Channel_tabControl
            this.Measure_Channel_tabControl.Anchor = AnchorStyles.None;
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage1);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage2);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage3);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage4);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage5);
            this.Measure_Channel_tabControl.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.Measure_Channel_tabControl.ItemSize = new Size(60, 0x16);
            this.Measure_Channel_tabControl.Location = new Point(0, 0);
            this.Measure_Channel_tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.Measure_Channel_tabControl.Name = "Measure_Channel_tabControl";
            this.Measure_Channel_tabControl.SelectedIndex = 0;
            this.Measure_Channel_tabControl.Size = new Size(670, 0x7c);
            this.Measure_Channel_tabControl.TabIndex = 0;
            this.Measure_Channel_tabControl.SelectedIndexChanged += new EventHandler(this.Measure_Channel_tabControl_SelectedIndexChanged);

            // tabPage1
            this.tabPage1.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.tabPage1.Controls.Add(this.CH1MaxTextBox);
            this.tabPage1.Controls.Add(this.CH1DutyTextBox);
            this.tabPage1.Controls.Add(this.CH1AmplTextBox);
            this.tabPage1.Controls.Add(this.CH1AmplCheckBox);
            this.tabPage1.Controls.Add(this.CH1DutyCheckBox);
            this.tabPage1.Controls.Add(this.CH1MaxCheckBox);
            this.tabPage1.Controls.Add(this.CH1FreqCheckBox);
            this.tabPage1.Controls.Add(this.CH1RiseCheckBox);
            this.tabPage1.Controls.Add(this.CH1MinCheckBox);
            this.tabPage1.Controls.Add(this.CH1PwidCheckBox);
            this.tabPage1.Controls.Add(this.CH1FallCheckBox);
            this.tabPage1.Controls.Add(this.CH1VavgCheckBox);
            this.tabPage1.Controls.Add(this.CH1NwidCheckBox);
            this.tabPage1.Controls.Add(this.CH1VppCheckBox);
            this.tabPage1.Controls.Add(this.CH1RmsCheckBox);
            this.tabPage1.Controls.Add(this.CH1VavgTextBox);
            this.tabPage1.Controls.Add(this.CH1FallTextBox);
            this.tabPage1.Controls.Add(this.CH1PwidTextBox);
            this.tabPage1.Controls.Add(this.CH1RmsTextBox);
            this.tabPage1.Controls.Add(this.CH1VppTextBox);
            this.tabPage1.Controls.Add(this.CH1NwidTextBox);
            this.tabPage1.Controls.Add(this.CH1MinTextBox);
            this.tabPage1.Controls.Add(this.CH1RiseTextBox);
            this.tabPage1.Controls.Add(this.CH1FreqTextBox);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label47);
            this.tabPage1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tabPage1.Location = new Point(4, 0x1a);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(0x296, 94);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CH1";

            // CH1MaxTextBox
            this.CH1MaxTextBox.Location = new Point(0x4b, 0x40);
            this.CH1MaxTextBox.Name = "CH1MaxTextBox";
            this.CH1MaxTextBox.ReadOnly = true;
            this.CH1MaxTextBox.Size = new Size(0x4d, 0x17);
            this.CH1MaxTextBox.TabIndex = 0x93;

            // CH1DutyTextBox
            this.CH1DutyTextBox.Location = new Point(0x4b, 0x25);
            this.CH1DutyTextBox.Name = "CH1DutyTextBox";
            this.CH1DutyTextBox.ReadOnly = true;
            this.CH1DutyTextBox.Size = new Size(0x4d, 0x17);
            this.CH1DutyTextBox.TabIndex = 0x92;

            // CH1AmplTextBox
            this.CH1AmplTextBox.Location = new Point(0x4b, 10);
            this.CH1AmplTextBox.Name = "CH1AmplTextBox";
            this.CH1AmplTextBox.ReadOnly = true;
            this.CH1AmplTextBox.Size = new Size(0x4d, 0x17);
            this.CH1AmplTextBox.TabIndex = 0x91;

            // CH1AmplCheckBox
            this.CH1AmplCheckBox.AutoSize = true;
            this.CH1AmplCheckBox.Location = new Point(10, 0x10);
            this.CH1AmplCheckBox.Name = "CH1AmplCheckBox";
            this.CH1AmplCheckBox.Size = new Size(15, 14);
            this.CH1AmplCheckBox.TabIndex = 0x90;
            this.CH1AmplCheckBox.UseVisualStyleBackColor = true;

            // CH1DutyCheckBox
            this.CH1DutyCheckBox.AutoSize = true;
            this.CH1DutyCheckBox.Location = new Point(10, 0x2b);
            this.CH1DutyCheckBox.Name = "CH1DutyCheckBox";
            this.CH1DutyCheckBox.Size = new Size(15, 14);
            this.CH1DutyCheckBox.TabIndex = 0x8f;
            this.CH1DutyCheckBox.UseVisualStyleBackColor = true;

            // CH1MaxCheckBox
            this.CH1MaxCheckBox.AutoSize = true;
            this.CH1MaxCheckBox.Location = new Point(10, 0x47);
            this.CH1MaxCheckBox.Name = "CH1MaxCheckBox";
            this.CH1MaxCheckBox.Size = new Size(15, 14);
            this.CH1MaxCheckBox.TabIndex = 0x8e;
            this.CH1MaxCheckBox.UseVisualStyleBackColor = true;

            // CH1FreqCheckBox
            this.CH1FreqCheckBox.AutoSize = true;
            this.CH1FreqCheckBox.Location = new Point(0xad, 0x10);
            this.CH1FreqCheckBox.Name = "CH1FreqCheckBox";
            this.CH1FreqCheckBox.Size = new Size(15, 14);
            this.CH1FreqCheckBox.TabIndex = 0x8d;
            this.CH1FreqCheckBox.UseVisualStyleBackColor = true;

            // CH1RiseCheckBox
            this.CH1RiseCheckBox.AutoSize = true;
            this.CH1RiseCheckBox.Location = new Point(0xad, 0x2b);
            this.CH1RiseCheckBox.Name = "CH1RiseCheckBox";
            this.CH1RiseCheckBox.Size = new Size(15, 14);
            this.CH1RiseCheckBox.TabIndex = 140;
            this.CH1RiseCheckBox.UseVisualStyleBackColor = true;

            // CH1MinCheckBox
            this.CH1MinCheckBox.AutoSize = true;
            this.CH1MinCheckBox.Location = new Point(0xad, 0x47);
            this.CH1MinCheckBox.Name = "CH1MinCheckBox";
            this.CH1MinCheckBox.Size = new Size(15, 14);
            this.CH1MinCheckBox.TabIndex = 0x8b;
            this.CH1MinCheckBox.UseVisualStyleBackColor = true;

            // CH1PwidCheckBox
            this.CH1PwidCheckBox.AutoSize = true;
            this.CH1PwidCheckBox.Location = new Point(0x156, 0x10);
            this.CH1PwidCheckBox.Name = "CH1PwidCheckBox";
            this.CH1PwidCheckBox.Size = new Size(15, 14);
            this.CH1PwidCheckBox.TabIndex = 0x8a;
            this.CH1PwidCheckBox.UseVisualStyleBackColor = true;

            // CH1FallCheckBox
            this.CH1FallCheckBox.AutoSize = true;
            this.CH1FallCheckBox.Location = new Point(0x156, 0x2b);
            this.CH1FallCheckBox.Name = "CH1FallCheckBox";
            this.CH1FallCheckBox.Size = new Size(15, 14);
            this.CH1FallCheckBox.TabIndex = 0x89;
            this.CH1FallCheckBox.UseVisualStyleBackColor = true;

            // CH1VavgCheckBox
            this.CH1VavgCheckBox.AutoSize = true;
            this.CH1VavgCheckBox.Location = new Point(0x156, 0x47);
            this.CH1VavgCheckBox.Name = "CH1VavgCheckBox";
            this.CH1VavgCheckBox.Size = new Size(15, 14);
            this.CH1VavgCheckBox.TabIndex = 0x88;
            this.CH1VavgCheckBox.UseVisualStyleBackColor = true;

            // CH1NwidCheckBox
            this.CH1NwidCheckBox.AutoSize = true;
            this.CH1NwidCheckBox.Location = new Point(0x203, 0x10);
            this.CH1NwidCheckBox.Name = "CH1NwidCheckBox";
            this.CH1NwidCheckBox.Size = new Size(15, 14);
            this.CH1NwidCheckBox.TabIndex = 0x87;
            this.CH1NwidCheckBox.UseVisualStyleBackColor = true;

            // CH1VppCheckBox
            this.CH1VppCheckBox.AutoSize = true;
            this.CH1VppCheckBox.Location = new Point(0x203, 0x2b);
            this.CH1VppCheckBox.Name = "CH1VppCheckBox";
            this.CH1VppCheckBox.Size = new Size(15, 14);
            this.CH1VppCheckBox.TabIndex = 0x86;
            this.CH1VppCheckBox.UseVisualStyleBackColor = true;

            // CH1RmsCheckBox
            this.CH1RmsCheckBox.AutoSize = true;
            this.CH1RmsCheckBox.Location = new Point(0x203, 0x47);
            this.CH1RmsCheckBox.Name = "CH1RmsCheckBox";
            this.CH1RmsCheckBox.Size = new Size(15, 14);
            this.CH1RmsCheckBox.TabIndex = 0x85;
            this.CH1RmsCheckBox.UseVisualStyleBackColor = true;

            // CH1VavgTextBox
            this.CH1VavgTextBox.Location = new Point(0x1a1, 0x40);
            this.CH1VavgTextBox.Name = "CH1VavgTextBox";
            this.CH1VavgTextBox.ReadOnly = true;
            this.CH1VavgTextBox.Size = new Size(0x4d, 0x17);
            this.CH1VavgTextBox.TabIndex = 0x84;

            // CH1FallTextBox
            this.CH1FallTextBox.Location = new Point(0x1a1, 0x25);
            this.CH1FallTextBox.Name = "CH1FallTextBox";
            this.CH1FallTextBox.ReadOnly = true;
            this.CH1FallTextBox.Size = new Size(0x4d, 0x17);
            this.CH1FallTextBox.TabIndex = 0x83;

            // CH1PwidTextBox
            this.CH1PwidTextBox.Location = new Point(0x1a1, 10);
            this.CH1PwidTextBox.Name = "CH1PwidTextBox";
            this.CH1PwidTextBox.ReadOnly = true;
            this.CH1PwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH1PwidTextBox.TabIndex = 130;

            // CH1RmsTextBox
            this.CH1RmsTextBox.Location = new Point(0x240, 0x40);
            this.CH1RmsTextBox.Name = "CH1RmsTextBox";
            this.CH1RmsTextBox.ReadOnly = true;
            this.CH1RmsTextBox.Size = new Size(0x4d, 0x17);
            this.CH1RmsTextBox.TabIndex = 0x81;

            // CH1VppTextBox
            this.CH1VppTextBox.Location = new Point(0x240, 0x25);
            this.CH1VppTextBox.Name = "CH1VppTextBox";
            this.CH1VppTextBox.ReadOnly = true;
            this.CH1VppTextBox.Size = new Size(0x4d, 0x17);
            this.CH1VppTextBox.TabIndex = 0x80;

            // CH1NwidTextBox
            this.CH1NwidTextBox.Location = new Point(0x240, 10);
            this.CH1NwidTextBox.Name = "CH1NwidTextBox";
            this.CH1NwidTextBox.ReadOnly = true;
            this.CH1NwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH1NwidTextBox.TabIndex = 0x7f;

            // CH1MinTextBox
            this.CH1MinTextBox.Location = new Point(0xf9, 0x40);
            this.CH1MinTextBox.Name = "CH1MinTextBox";
            this.CH1MinTextBox.ReadOnly = true;
            this.CH1MinTextBox.Size = new Size(0x4d, 0x17);
            this.CH1MinTextBox.TabIndex = 0x7e;

            // CH1RiseTextBox
            this.CH1RiseTextBox.Location = new Point(0xf9, 0x25);
            this.CH1RiseTextBox.Name = "CH1RiseTextBox";
            this.CH1RiseTextBox.ReadOnly = true;
            this.CH1RiseTextBox.Size = new Size(0x4d, 0x17);
            this.CH1RiseTextBox.TabIndex = 0x7d;

            // CH1FreqTextBox
            this.CH1FreqTextBox.Location = new Point(0xf9, 10);
            this.CH1FreqTextBox.Name = "CH1FreqTextBox";
            this.CH1FreqTextBox.ReadOnly = true;
            this.CH1FreqTextBox.Size = new Size(0x4d, 0x17);
            this.CH1FreqTextBox.TabIndex = 0x7c;

            // label36
            this.label36.AutoSize = true;
            this.label36.Location = new Point(0x211, 70);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0x2c, 0x11);
            this.label36.TabIndex = 0x7b;
            this.label36.Text = "有效值";

            // label37
            this.label37.AutoSize = true;
            this.label37.Location = new Point(0x166, 70);
            this.label37.Name = "label37";
            this.label37.Size = new Size(0x2c, 0x11);
            this.label37.TabIndex = 0x7a;
            this.label37.Text = "平均值";

            // label38
            this.label38.AutoSize = true;
            this.label38.Location = new Point(190, 70);
            this.label38.Name = "label38";
            this.label38.Size = new Size(0x2c, 0x11);
            this.label38.TabIndex = 0x79;
            this.label38.Text = "最小值";

            // label39
            this.label39.AutoSize = true;
            this.label39.Location = new Point(0x1c, 70);
            this.label39.Name = "label39";
            this.label39.Size = new Size(0x2c, 0x11);
            this.label39.TabIndex = 120;
            this.label39.Text = "最大值";

            // label40
            this.label40.AutoSize = true;
            this.label40.Location = new Point(0x211, 0x2c);
            this.label40.Name = "label40";
            this.label40.Size = new Size(0x2c, 0x11);
            this.label40.TabIndex = 0x77;
            this.label40.Text = "峰峰值";

            // label41
            this.label41.AutoSize = true;
            this.label41.Location = new Point(0x166, 0x2c);
            this.label41.Name = "label41";
            this.label41.Size = new Size(0x38, 0x11);
            this.label41.TabIndex = 0x76;
            this.label41.Text = "下降时间";

            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new Point(190, 0x2c);
            this.label42.Name = "label42";
            this.label42.Size = new Size(0x38, 0x11);
            this.label42.TabIndex = 0x75;
            this.label42.Text = "上升时间";

            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new Point(0x211, 15);
            this.label43.Name = "label43";
            this.label43.Size = new Size(0x2c, 0x11);
            this.label43.TabIndex = 0x74;
            this.label43.Text = "负脉宽";

            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new Point(0x1c, 0x2c);
            this.label44.Name = "label44";
            this.label44.Size = new Size(0x2c, 0x11);
            this.label44.TabIndex = 0x73;
            this.label44.Text = "占空比";

            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new Point(0x166, 15);
            this.label45.Name = "label45";
            this.label45.Size = new Size(0x2c, 0x11);
            this.label45.TabIndex = 0x72;
            this.label45.Text = "正脉宽";

            // label46
            this.label46.AutoSize = true;
            this.label46.Location = new Point(190, 15);
            this.label46.Name = "label46";
            this.label46.Size = new Size(0x20, 0x11);
            this.label46.TabIndex = 0x71;
            this.label46.Text = "频率";

            // label47
            this.label47.AutoSize = true;
            this.label47.Location = new Point(0x1c, 15);
            this.label47.Name = "label47";
            this.label47.Size = new Size(0x20, 0x11);
            this.label47.TabIndex = 0x70;
            this.label47.Text = "幅度";

            // tabPage2
            this.tabPage2.BackColor = Color.FromArgb(0xc0, 0xff, 0xff);
            this.tabPage2.Controls.Add(this.CH2MaxTextBox);
            this.tabPage2.Controls.Add(this.CH2DutyTextBox);
            this.tabPage2.Controls.Add(this.CH2AmplTextBox);
            this.tabPage2.Controls.Add(this.CH2AmplCheckBox);
            this.tabPage2.Controls.Add(this.CH2DutyCheckBox);
            this.tabPage2.Controls.Add(this.CH2MaxCheckBox);
            this.tabPage2.Controls.Add(this.CH2FreqCheckBox);
            this.tabPage2.Controls.Add(this.CH2RiseCheckBox);
            this.tabPage2.Controls.Add(this.CH2MinCheckBox);
            this.tabPage2.Controls.Add(this.CH2PwidCheckBox);
            this.tabPage2.Controls.Add(this.CH2FallCheckBox);
            this.tabPage2.Controls.Add(this.CH2VavgCheckBox);
            this.tabPage2.Controls.Add(this.CH2NwidCheckBox);
            this.tabPage2.Controls.Add(this.CH2VppCheckBox);
            this.tabPage2.Controls.Add(this.CH2RmsCheckBox);
            this.tabPage2.Controls.Add(this.CH2VavgTextBox);
            this.tabPage2.Controls.Add(this.CH2FallTextBox);
            this.tabPage2.Controls.Add(this.CH2PwidTextBox);
            this.tabPage2.Controls.Add(this.CH2RmsTextBox);
            this.tabPage2.Controls.Add(this.CH2VppTextBox);
            this.tabPage2.Controls.Add(this.CH2NwidTextBox);
            this.tabPage2.Controls.Add(this.CH2MinTextBox);
            this.tabPage2.Controls.Add(this.CH2RiseTextBox);
            this.tabPage2.Controls.Add(this.CH2FreqTextBox);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.label50);
            this.tabPage2.Controls.Add(this.label51);
            this.tabPage2.Controls.Add(this.label52);
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Controls.Add(this.label54);
            this.tabPage2.Controls.Add(this.label55);
            this.tabPage2.Controls.Add(this.label56);
            this.tabPage2.Controls.Add(this.label57);
            this.tabPage2.Controls.Add(this.label58);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Location = new Point(4, 0x1a);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(0x296, 94);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CH2";

            // CH2MaxTextBox
            this.CH2MaxTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2MaxTextBox.Location = new Point(0x4b, 0x40);
            this.CH2MaxTextBox.Name = "CH2MaxTextBox";
            this.CH2MaxTextBox.ReadOnly = true;
            this.CH2MaxTextBox.Size = new Size(0x4d, 0x17);
            this.CH2MaxTextBox.TabIndex = 0x93;

            // CH2DutyTextBox
            this.CH2DutyTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2DutyTextBox.Location = new Point(0x4b, 0x25);
            this.CH2DutyTextBox.Name = "CH2DutyTextBox";
            this.CH2DutyTextBox.ReadOnly = true;
            this.CH2DutyTextBox.Size = new Size(0x4d, 0x17);
            this.CH2DutyTextBox.TabIndex = 0x92;

            // CH2AmplTextBox
            this.CH2AmplTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2AmplTextBox.Location = new Point(0x4b, 10);
            this.CH2AmplTextBox.Name = "CH2AmplTextBox";
            this.CH2AmplTextBox.ReadOnly = true;
            this.CH2AmplTextBox.Size = new Size(0x4d, 0x17);
            this.CH2AmplTextBox.TabIndex = 0x91;

            // CH2AmplCheckBox
            this.CH2AmplCheckBox.AutoSize = true;
            this.CH2AmplCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2AmplCheckBox.Location = new Point(10, 0x10);
            this.CH2AmplCheckBox.Name = "CH2AmplCheckBox";
            this.CH2AmplCheckBox.Size = new Size(15, 14);
            this.CH2AmplCheckBox.TabIndex = 0x90;
            this.CH2AmplCheckBox.UseVisualStyleBackColor = true;

            // CH2DutyCheckBox
            this.CH2DutyCheckBox.AutoSize = true;
            this.CH2DutyCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2DutyCheckBox.Location = new Point(10, 0x2b);
            this.CH2DutyCheckBox.Name = "CH2DutyCheckBox";
            this.CH2DutyCheckBox.Size = new Size(15, 14);
            this.CH2DutyCheckBox.TabIndex = 0x8f;
            this.CH2DutyCheckBox.UseVisualStyleBackColor = true;

            // CH2MaxCheckBox
            this.CH2MaxCheckBox.AutoSize = true;
            this.CH2MaxCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2MaxCheckBox.Location = new Point(10, 0x47);
            this.CH2MaxCheckBox.Name = "CH2MaxCheckBox";
            this.CH2MaxCheckBox.Size = new Size(15, 14);
            this.CH2MaxCheckBox.TabIndex = 0x8e;
            this.CH2MaxCheckBox.UseVisualStyleBackColor = true;

            // CH2FreqCheckBox
            this.CH2FreqCheckBox.AutoSize = true;
            this.CH2FreqCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2FreqCheckBox.Location = new Point(0xad, 0x10);
            this.CH2FreqCheckBox.Name = "CH2FreqCheckBox";
            this.CH2FreqCheckBox.Size = new Size(15, 14);
            this.CH2FreqCheckBox.TabIndex = 0x8d;
            this.CH2FreqCheckBox.UseVisualStyleBackColor = true;

            // CH2RiseCheckBox
            this.CH2RiseCheckBox.AutoSize = true;
            this.CH2RiseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2RiseCheckBox.Location = new Point(0xad, 0x2b);
            this.CH2RiseCheckBox.Name = "CH2RiseCheckBox";
            this.CH2RiseCheckBox.Size = new Size(15, 14);
            this.CH2RiseCheckBox.TabIndex = 140;
            this.CH2RiseCheckBox.UseVisualStyleBackColor = true;

            // CH2MinCheckBox
            this.CH2MinCheckBox.AutoSize = true;
            this.CH2MinCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2MinCheckBox.Location = new Point(0xad, 0x47);
            this.CH2MinCheckBox.Name = "CH2MinCheckBox";
            this.CH2MinCheckBox.Size = new Size(15, 14);
            this.CH2MinCheckBox.TabIndex = 0x8b;
            this.CH2MinCheckBox.UseVisualStyleBackColor = true;

            // CH2PwidCheckBox
            this.CH2PwidCheckBox.AutoSize = true;
            this.CH2PwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2PwidCheckBox.Location = new Point(0x156, 0x10);
            this.CH2PwidCheckBox.Name = "CH2PwidCheckBox";
            this.CH2PwidCheckBox.Size = new Size(15, 14);
            this.CH2PwidCheckBox.TabIndex = 0x8a;
            this.CH2PwidCheckBox.UseVisualStyleBackColor = true;

            // CH2FallCheckBox
            this.CH2FallCheckBox.AutoSize = true;
            this.CH2FallCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2FallCheckBox.Location = new Point(0x156, 0x2b);
            this.CH2FallCheckBox.Name = "CH2FallCheckBox";
            this.CH2FallCheckBox.Size = new Size(15, 14);
            this.CH2FallCheckBox.TabIndex = 0x89;
            this.CH2FallCheckBox.UseVisualStyleBackColor = true;

            // CH2VavgCheckBox
            this.CH2VavgCheckBox.AutoSize = true;
            this.CH2VavgCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2VavgCheckBox.Location = new Point(0x156, 0x47);
            this.CH2VavgCheckBox.Name = "CH2VavgCheckBox";
            this.CH2VavgCheckBox.Size = new Size(15, 14);
            this.CH2VavgCheckBox.TabIndex = 0x88;
            this.CH2VavgCheckBox.UseVisualStyleBackColor = true;

            // CH2NwidCheckBox
            this.CH2NwidCheckBox.AutoSize = true;
            this.CH2NwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2NwidCheckBox.Location = new Point(0x203, 0x10);
            this.CH2NwidCheckBox.Name = "CH2NwidCheckBox";
            this.CH2NwidCheckBox.Size = new Size(15, 14);
            this.CH2NwidCheckBox.TabIndex = 0x87;
            this.CH2NwidCheckBox.UseVisualStyleBackColor = true;

            // CH2VppCheckBox
            this.CH2VppCheckBox.AutoSize = true;
            this.CH2VppCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2VppCheckBox.Location = new Point(0x203, 0x2b);
            this.CH2VppCheckBox.Name = "CH2VppCheckBox";
            this.CH2VppCheckBox.Size = new Size(15, 14);
            this.CH2VppCheckBox.TabIndex = 0x86;
            this.CH2VppCheckBox.UseVisualStyleBackColor = true;

            // CH2RmsCheckBox
            this.CH2RmsCheckBox.AutoSize = true;
            this.CH2RmsCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2RmsCheckBox.Location = new Point(0x203, 0x47);
            this.CH2RmsCheckBox.Name = "CH2RmsCheckBox";
            this.CH2RmsCheckBox.Size = new Size(15, 14);
            this.CH2RmsCheckBox.TabIndex = 0x85;
            this.CH2RmsCheckBox.UseVisualStyleBackColor = true;

            // CH2VavgTextBox
            this.CH2VavgTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2VavgTextBox.Location = new Point(0x1a1, 0x40);
            this.CH2VavgTextBox.Name = "CH2VavgTextBox";
            this.CH2VavgTextBox.ReadOnly = true;
            this.CH2VavgTextBox.Size = new Size(0x4d, 0x17);
            this.CH2VavgTextBox.TabIndex = 0x84;

            // CH2FallTextBox
            this.CH2FallTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2FallTextBox.Location = new Point(0x1a1, 0x25);
            this.CH2FallTextBox.Name = "CH2FallTextBox";
            this.CH2FallTextBox.ReadOnly = true;
            this.CH2FallTextBox.Size = new Size(0x4d, 0x17);
            this.CH2FallTextBox.TabIndex = 0x83;

            // CH2PwidTextBox
            this.CH2PwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2PwidTextBox.Location = new Point(0x1a1, 10);
            this.CH2PwidTextBox.Name = "CH2PwidTextBox";
            this.CH2PwidTextBox.ReadOnly = true;
            this.CH2PwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH2PwidTextBox.TabIndex = 130;

            // CH2RmsTextBox
            this.CH2RmsTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2RmsTextBox.Location = new Point(0x240, 0x40);
            this.CH2RmsTextBox.Name = "CH2RmsTextBox";
            this.CH2RmsTextBox.ReadOnly = true;
            this.CH2RmsTextBox.Size = new Size(0x4d, 0x17);
            this.CH2RmsTextBox.TabIndex = 0x81;

            // CH2VppTextBox
            this.CH2VppTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2VppTextBox.Location = new Point(0x240, 0x25);
            this.CH2VppTextBox.Name = "CH2VppTextBox";
            this.CH2VppTextBox.ReadOnly = true;
            this.CH2VppTextBox.Size = new Size(0x4d, 0x17);
            this.CH2VppTextBox.TabIndex = 0x80;

            // CH2NwidTextBox
            this.CH2NwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2NwidTextBox.Location = new Point(0x240, 10);
            this.CH2NwidTextBox.Name = "CH2NwidTextBox";
            this.CH2NwidTextBox.ReadOnly = true;
            this.CH2NwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH2NwidTextBox.TabIndex = 0x7f;

            // CH2MinTextBox
            this.CH2MinTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2MinTextBox.Location = new Point(0xf9, 0x40);
            this.CH2MinTextBox.Name = "CH2MinTextBox";
            this.CH2MinTextBox.ReadOnly = true;
            this.CH2MinTextBox.Size = new Size(0x4d, 0x17);
            this.CH2MinTextBox.TabIndex = 0x7e;

            // CH2RiseTextBox
            this.CH2RiseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2RiseTextBox.Location = new Point(0xf9, 0x25);
            this.CH2RiseTextBox.Name = "CH2RiseTextBox";
            this.CH2RiseTextBox.ReadOnly = true;
            this.CH2RiseTextBox.Size = new Size(0x4d, 0x17);
            this.CH2RiseTextBox.TabIndex = 0x7d;

            // CH2FreqTextBox
            this.CH2FreqTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH2FreqTextBox.Location = new Point(0xf9, 10);
            this.CH2FreqTextBox.Name = "CH2FreqTextBox";
            this.CH2FreqTextBox.ReadOnly = true;
            this.CH2FreqTextBox.Size = new Size(0x4d, 0x17);
            this.CH2FreqTextBox.TabIndex = 0x7c;

            // label48
            this.label48.AutoSize = true;
            this.label48.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label48.Location = new Point(0x211, 70);
            this.label48.Name = "label48";
            this.label48.Size = new Size(0x2c, 0x11);
            this.label48.TabIndex = 0x7b;
            this.label48.Text = "有效值";

            // label49
            this.label49.AutoSize = true;
            this.label49.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label49.Location = new Point(0x166, 70);
            this.label49.Name = "label49";
            this.label49.Size = new Size(0x2c, 0x11);
            this.label49.TabIndex = 0x7a;
            this.label49.Text = "平均值";

            // label50
            this.label50.AutoSize = true;
            this.label50.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label50.Location = new Point(190, 70);
            this.label50.Name = "label50";
            this.label50.Size = new Size(0x2c, 0x11);
            this.label50.TabIndex = 0x79;
            this.label50.Text = "最小值";

            // label51
            this.label51.AutoSize = true;
            this.label51.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label51.Location = new Point(0x1c, 70);
            this.label51.Name = "label51";
            this.label51.Size = new Size(0x2c, 0x11);
            this.label51.TabIndex = 120;
            this.label51.Text = "最大值";

            // label52
            this.label52.AutoSize = true;
            this.label52.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label52.Location = new Point(0x211, 0x2c);
            this.label52.Name = "label52";
            this.label52.Size = new Size(0x2c, 0x11);
            this.label52.TabIndex = 0x77;
            this.label52.Text = "峰峰值";

            // label53
            this.label53.AutoSize = true;
            this.label53.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label53.Location = new Point(0x166, 0x2c);
            this.label53.Name = "label53";
            this.label53.Size = new Size(0x38, 0x11);
            this.label53.TabIndex = 0x76;
            this.label53.Text = "下降时间";

            // label54
            this.label54.AutoSize = true;
            this.label54.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label54.Location = new Point(190, 0x2c);
            this.label54.Name = "label54";
            this.label54.Size = new Size(0x38, 0x11);
            this.label54.TabIndex = 0x75;
            this.label54.Text = "上升时间";

            // label55
            this.label55.AutoSize = true;
            this.label55.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label55.Location = new Point(0x211, 15);
            this.label55.Name = "label55";
            this.label55.Size = new Size(0x2c, 0x11);
            this.label55.TabIndex = 0x74;
            this.label55.Text = "负脉宽";

            // label56
            this.label56.AutoSize = true;
            this.label56.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label56.Location = new Point(0x1c, 0x2c);
            this.label56.Name = "label56";
            this.label56.Size = new Size(0x2c, 0x11);
            this.label56.TabIndex = 0x73;
            this.label56.Text = "占空比";

            // label57
            this.label57.AutoSize = true;
            this.label57.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label57.Location = new Point(0x166, 15);
            this.label57.Name = "label57";
            this.label57.Size = new Size(0x2c, 0x11);
            this.label57.TabIndex = 0x72;
            this.label57.Text = "正脉宽";

            // label58
            this.label58.AutoSize = true;
            this.label58.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label58.Location = new Point(190, 15);
            this.label58.Name = "label58";
            this.label58.Size = new Size(0x20, 0x11);
            this.label58.TabIndex = 0x71;
            this.label58.Text = "频率";

            // label59
            this.label59.AutoSize = true;
            this.label59.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label59.Location = new Point(0x1c, 15);
            this.label59.Name = "label59";
            this.label59.Size = new Size(0x20, 0x11);
            this.label59.TabIndex = 0x70;
            this.label59.Text = "幅度";

            // tabPage3
            this.tabPage3.BackColor = Color.FromArgb(0xff, 0xc0, 0xff);
            this.tabPage3.Controls.Add(this.CH3MaxTextBox);
            this.tabPage3.Controls.Add(this.CH3DutyTextBox);
            this.tabPage3.Controls.Add(this.CH3AmplTextBox);
            this.tabPage3.Controls.Add(this.CH3AmplCheckBox);
            this.tabPage3.Controls.Add(this.CH3DutyCheckBox);
            this.tabPage3.Controls.Add(this.CH3MaxCheckBox);
            this.tabPage3.Controls.Add(this.CH3FreqCheckBox);
            this.tabPage3.Controls.Add(this.CH3RiseCheckBox);
            this.tabPage3.Controls.Add(this.CH3MinCheckBox);
            this.tabPage3.Controls.Add(this.CH3PwidCheckBox);
            this.tabPage3.Controls.Add(this.CH3FallCheckBox);
            this.tabPage3.Controls.Add(this.CH3VavgCheckBox);
            this.tabPage3.Controls.Add(this.CH3NwidCheckBox);
            this.tabPage3.Controls.Add(this.CH3VppCheckBox);
            this.tabPage3.Controls.Add(this.CH3RmsCheckBox);
            this.tabPage3.Controls.Add(this.CH3VavgTextBox);
            this.tabPage3.Controls.Add(this.CH3FallTextBox);
            this.tabPage3.Controls.Add(this.CH3PwidTextBox);
            this.tabPage3.Controls.Add(this.CH3RmsTextBox);
            this.tabPage3.Controls.Add(this.CH3VppTextBox);
            this.tabPage3.Controls.Add(this.CH3NwidTextBox);
            this.tabPage3.Controls.Add(this.CH3MinTextBox);
            this.tabPage3.Controls.Add(this.CH3RiseTextBox);
            this.tabPage3.Controls.Add(this.CH3FreqTextBox);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new Point(4, 0x1a);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new Size(0x296, 94);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "CH3";

            // CH3MaxTextBox
            this.CH3MaxTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3MaxTextBox.Location = new Point(0x4b, 0x40);
            this.CH3MaxTextBox.Name = "CH3MaxTextBox";
            this.CH3MaxTextBox.ReadOnly = true;
            this.CH3MaxTextBox.Size = new Size(0x4d, 0x17);
            this.CH3MaxTextBox.TabIndex = 0xb7;

            // CH3DutyTextBox
            this.CH3DutyTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3DutyTextBox.Location = new Point(0x4b, 0x25);
            this.CH3DutyTextBox.Name = "CH3DutyTextBox";
            this.CH3DutyTextBox.ReadOnly = true;
            this.CH3DutyTextBox.Size = new Size(0x4d, 0x17);
            this.CH3DutyTextBox.TabIndex = 0xb6;

            // CH3AmplTextBox
            this.CH3AmplTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3AmplTextBox.Location = new Point(0x4b, 10);
            this.CH3AmplTextBox.Name = "CH3AmplTextBox";
            this.CH3AmplTextBox.ReadOnly = true;
            this.CH3AmplTextBox.Size = new Size(0x4d, 0x17);
            this.CH3AmplTextBox.TabIndex = 0xb5;

            // CH3AmplCheckBox
            this.CH3AmplCheckBox.AutoSize = true;
            this.CH3AmplCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3AmplCheckBox.Location = new Point(10, 0x10);
            this.CH3AmplCheckBox.Name = "CH3AmplCheckBox";
            this.CH3AmplCheckBox.Size = new Size(15, 14);
            this.CH3AmplCheckBox.TabIndex = 180;
            this.CH3AmplCheckBox.UseVisualStyleBackColor = true;

            // CH3DutyCheckBox
            this.CH3DutyCheckBox.AutoSize = true;
            this.CH3DutyCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3DutyCheckBox.Location = new Point(10, 0x2b);
            this.CH3DutyCheckBox.Name = "CH3DutyCheckBox";
            this.CH3DutyCheckBox.Size = new Size(15, 14);
            this.CH3DutyCheckBox.TabIndex = 0xb3;
            this.CH3DutyCheckBox.UseVisualStyleBackColor = true;

            // CH3MaxCheckBox
            this.CH3MaxCheckBox.AutoSize = true;
            this.CH3MaxCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3MaxCheckBox.Location = new Point(10, 0x47);
            this.CH3MaxCheckBox.Name = "CH3MaxCheckBox";
            this.CH3MaxCheckBox.Size = new Size(15, 14);
            this.CH3MaxCheckBox.TabIndex = 0xb2;
            this.CH3MaxCheckBox.UseVisualStyleBackColor = true;

            // CH3FreqCheckBox
            this.CH3FreqCheckBox.AutoSize = true;
            this.CH3FreqCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3FreqCheckBox.Location = new Point(0xad, 0x10);
            this.CH3FreqCheckBox.Name = "CH3FreqCheckBox";
            this.CH3FreqCheckBox.Size = new Size(15, 14);
            this.CH3FreqCheckBox.TabIndex = 0xb1;
            this.CH3FreqCheckBox.UseVisualStyleBackColor = true;

            // CH3RiseCheckBox
            this.CH3RiseCheckBox.AutoSize = true;
            this.CH3RiseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3RiseCheckBox.Location = new Point(0xad, 0x2b);
            this.CH3RiseCheckBox.Name = "CH3RiseCheckBox";
            this.CH3RiseCheckBox.Size = new Size(15, 14);
            this.CH3RiseCheckBox.TabIndex = 0xb0;
            this.CH3RiseCheckBox.UseVisualStyleBackColor = true;

            // CH3MinCheckBox
            this.CH3MinCheckBox.AutoSize = true;
            this.CH3MinCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3MinCheckBox.Location = new Point(0xad, 0x47);
            this.CH3MinCheckBox.Name = "CH3MinCheckBox";
            this.CH3MinCheckBox.Size = new Size(15, 14);
            this.CH3MinCheckBox.TabIndex = 0xaf;
            this.CH3MinCheckBox.UseVisualStyleBackColor = true;

            // CH3PwidCheckBox
            this.CH3PwidCheckBox.AutoSize = true;
            this.CH3PwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3PwidCheckBox.Location = new Point(0x156, 0x10);
            this.CH3PwidCheckBox.Name = "CH3PwidCheckBox";
            this.CH3PwidCheckBox.Size = new Size(15, 14);
            this.CH3PwidCheckBox.TabIndex = 0xae;
            this.CH3PwidCheckBox.UseVisualStyleBackColor = true;

            // CH3FallCheckBox
            this.CH3FallCheckBox.AutoSize = true;
            this.CH3FallCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3FallCheckBox.Location = new Point(0x156, 0x2b);
            this.CH3FallCheckBox.Name = "CH3FallCheckBox";
            this.CH3FallCheckBox.Size = new Size(15, 14);
            this.CH3FallCheckBox.TabIndex = 0xad;
            this.CH3FallCheckBox.UseVisualStyleBackColor = true;

            // CH3VavgCheckBox
            this.CH3VavgCheckBox.AutoSize = true;
            this.CH3VavgCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3VavgCheckBox.Location = new Point(0x156, 0x47);
            this.CH3VavgCheckBox.Name = "CH3VavgCheckBox";
            this.CH3VavgCheckBox.Size = new Size(15, 14);
            this.CH3VavgCheckBox.TabIndex = 0xac;
            this.CH3VavgCheckBox.UseVisualStyleBackColor = true;

            // CH3NwidCheckBox
            this.CH3NwidCheckBox.AutoSize = true;
            this.CH3NwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3NwidCheckBox.Location = new Point(0x203, 0x10);
            this.CH3NwidCheckBox.Name = "CH3NwidCheckBox";
            this.CH3NwidCheckBox.Size = new Size(15, 14);
            this.CH3NwidCheckBox.TabIndex = 0xab;
            this.CH3NwidCheckBox.UseVisualStyleBackColor = true;

            // CH3VppCheckBox
            this.CH3VppCheckBox.AutoSize = true;
            this.CH3VppCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3VppCheckBox.Location = new Point(0x203, 0x2b);
            this.CH3VppCheckBox.Name = "CH3VppCheckBox";
            this.CH3VppCheckBox.Size = new Size(15, 14);
            this.CH3VppCheckBox.TabIndex = 170;
            this.CH3VppCheckBox.UseVisualStyleBackColor = true;

            // CH3RmsCheckBox
            this.CH3RmsCheckBox.AutoSize = true;
            this.CH3RmsCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3RmsCheckBox.Location = new Point(0x203, 0x47);
            this.CH3RmsCheckBox.Name = "CH3RmsCheckBox";
            this.CH3RmsCheckBox.Size = new Size(15, 14);
            this.CH3RmsCheckBox.TabIndex = 0xa9;
            this.CH3RmsCheckBox.UseVisualStyleBackColor = true;

            // CH3VavgTextBox
            this.CH3VavgTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3VavgTextBox.Location = new Point(0x1a1, 0x40);
            this.CH3VavgTextBox.Name = "CH3VavgTextBox";
            this.CH3VavgTextBox.ReadOnly = true;
            this.CH3VavgTextBox.Size = new Size(0x4d, 0x17);
            this.CH3VavgTextBox.TabIndex = 0xa8;

            // CH3FallTextBox
            this.CH3FallTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3FallTextBox.Location = new Point(0x1a1, 0x25);
            this.CH3FallTextBox.Name = "CH3FallTextBox";
            this.CH3FallTextBox.ReadOnly = true;
            this.CH3FallTextBox.Size = new Size(0x4d, 0x17);
            this.CH3FallTextBox.TabIndex = 0xa7;

            // CH3PwidTextBox
            this.CH3PwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3PwidTextBox.Location = new Point(0x1a1, 10);
            this.CH3PwidTextBox.Name = "CH3PwidTextBox";
            this.CH3PwidTextBox.ReadOnly = true;
            this.CH3PwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH3PwidTextBox.TabIndex = 0xa6;

            // CH3RmsTextBox
            this.CH3RmsTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3RmsTextBox.Location = new Point(0x240, 0x40);
            this.CH3RmsTextBox.Name = "CH3RmsTextBox";
            this.CH3RmsTextBox.ReadOnly = true;
            this.CH3RmsTextBox.Size = new Size(0x4d, 0x17);
            this.CH3RmsTextBox.TabIndex = 0xa5;

            // CH3VppTextBox
            this.CH3VppTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3VppTextBox.Location = new Point(0x240, 0x25);
            this.CH3VppTextBox.Name = "CH3VppTextBox";
            this.CH3VppTextBox.ReadOnly = true;
            this.CH3VppTextBox.Size = new Size(0x4d, 0x17);
            this.CH3VppTextBox.TabIndex = 0xa4;

            // CH3NwidTextBox
            this.CH3NwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3NwidTextBox.Location = new Point(0x240, 10);
            this.CH3NwidTextBox.Name = "CH3NwidTextBox";
            this.CH3NwidTextBox.ReadOnly = true;
            this.CH3NwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH3NwidTextBox.TabIndex = 0xa3;

            // CH3MinTextBox
            this.CH3MinTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3MinTextBox.Location = new Point(0xf9, 0x40);
            this.CH3MinTextBox.Name = "CH3MinTextBox";
            this.CH3MinTextBox.ReadOnly = true;
            this.CH3MinTextBox.Size = new Size(0x4d, 0x17);
            this.CH3MinTextBox.TabIndex = 0xa2;

            // CH3RiseTextBox
            this.CH3RiseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3RiseTextBox.Location = new Point(0xf9, 0x25);
            this.CH3RiseTextBox.Name = "CH3RiseTextBox";
            this.CH3RiseTextBox.ReadOnly = true;
            this.CH3RiseTextBox.Size = new Size(0x4d, 0x17);
            this.CH3RiseTextBox.TabIndex = 0xa1;

            // CH3FreqTextBox
            this.CH3FreqTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH3FreqTextBox.Location = new Point(0xf9, 10);
            this.CH3FreqTextBox.Name = "CH3FreqTextBox";
            this.CH3FreqTextBox.ReadOnly = true;
            this.CH3FreqTextBox.Size = new Size(0x4d, 0x17);
            this.CH3FreqTextBox.TabIndex = 160;

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(0x211, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2c, 0x11);
            this.label1.TabIndex = 0x9f;
            this.label1.Text = "有效值";

            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.Location = new Point(0x166, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2c, 0x11);
            this.label2.TabIndex = 0x9e;
            this.label2.Text = "平均值";

            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.Location = new Point(190, 70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2c, 0x11);
            this.label3.TabIndex = 0x9d;
            this.label3.Text = "最小值";

            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.Location = new Point(0x1c, 70);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2c, 0x11);
            this.label4.TabIndex = 0x9c;
            this.label4.Text = "最大值";

            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.Location = new Point(0x211, 0x2c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2c, 0x11);
            this.label5.TabIndex = 0x9b;
            this.label5.Text = "峰峰值";

            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.Location = new Point(0x166, 0x2c);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x38, 0x11);
            this.label6.TabIndex = 0x9a;
            this.label6.Text = "下降时间";

            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label7.Location = new Point(190, 0x2c);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x38, 0x11);
            this.label7.TabIndex = 0x99;
            this.label7.Text = "上升时间";

            // label8
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label8.Location = new Point(0x211, 15);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x2c, 0x11);
            this.label8.TabIndex = 0x98;
            this.label8.Text = "负脉宽";

            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label9.Location = new Point(0x1c, 0x2c);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x2c, 0x11);
            this.label9.TabIndex = 0x97;
            this.label9.Text = "占空比";

            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label10.Location = new Point(0x166, 15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x2c, 0x11);
            this.label10.TabIndex = 150;
            this.label10.Text = "正脉宽";

            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label11.Location = new Point(190, 15);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x20, 0x11);
            this.label11.TabIndex = 0x95;
            this.label11.Text = "频率";

            // label12
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label12.Location = new Point(0x1c, 15);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x20, 0x11);
            this.label12.TabIndex = 0x94;
            this.label12.Text = "幅度";

            // tabPage4
            this.tabPage4.BackColor = Color.DodgerBlue;
            this.tabPage4.Controls.Add(this.CH4MaxTextBox);
            this.tabPage4.Controls.Add(this.CH4DutyTextBox);
            this.tabPage4.Controls.Add(this.CH4AmplTextBox);
            this.tabPage4.Controls.Add(this.CH4AmplCheckBox);
            this.tabPage4.Controls.Add(this.CH4DutyCheckBox);
            this.tabPage4.Controls.Add(this.CH4MaxCheckBox);
            this.tabPage4.Controls.Add(this.CH4FreqCheckBox);
            this.tabPage4.Controls.Add(this.CH4RiseCheckBox);
            this.tabPage4.Controls.Add(this.CH4MinCheckBox);
            this.tabPage4.Controls.Add(this.CH4PwidCheckBox);
            this.tabPage4.Controls.Add(this.CH4FallCheckBox);
            this.tabPage4.Controls.Add(this.CH4VavgCheckBox);
            this.tabPage4.Controls.Add(this.CH4NwidCheckBox);
            this.tabPage4.Controls.Add(this.CH4VppCheckBox);
            this.tabPage4.Controls.Add(this.CH4RmsCheckBox);
            this.tabPage4.Controls.Add(this.CH4VavgTextBox);
            this.tabPage4.Controls.Add(this.CH4FallTextBox);
            this.tabPage4.Controls.Add(this.CH4PwidTextBox);
            this.tabPage4.Controls.Add(this.CH4RmsTextBox);
            this.tabPage4.Controls.Add(this.CH4VppTextBox);
            this.tabPage4.Controls.Add(this.CH4NwidTextBox);
            this.tabPage4.Controls.Add(this.CH4MinTextBox);
            this.tabPage4.Controls.Add(this.CH4RiseTextBox);
            this.tabPage4.Controls.Add(this.CH4FreqTextBox);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.label27);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.label32);
            this.tabPage4.Controls.Add(this.label33);
            this.tabPage4.Controls.Add(this.label34);
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.label60);
            this.tabPage4.Location = new Point(4, 0x1a);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new Size(0x296, 94);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "CH4";

            // CH4MaxTextBox
            this.CH4MaxTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4MaxTextBox.Location = new Point(0x4b, 0x40);
            this.CH4MaxTextBox.Name = "CH4MaxTextBox";
            this.CH4MaxTextBox.ReadOnly = true;
            this.CH4MaxTextBox.Size = new Size(0x4d, 0x17);
            this.CH4MaxTextBox.TabIndex = 0xb7;

            // CH4DutyTextBox
            this.CH4DutyTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4DutyTextBox.Location = new Point(0x4b, 0x25);
            this.CH4DutyTextBox.Name = "CH4DutyTextBox";
            this.CH4DutyTextBox.ReadOnly = true;
            this.CH4DutyTextBox.Size = new Size(0x4d, 0x17);
            this.CH4DutyTextBox.TabIndex = 0xb6;

            // CH4AmplTextBox
            this.CH4AmplTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4AmplTextBox.Location = new Point(0x4b, 10);
            this.CH4AmplTextBox.Name = "CH4AmplTextBox";
            this.CH4AmplTextBox.ReadOnly = true;
            this.CH4AmplTextBox.Size = new Size(0x4d, 0x17);
            this.CH4AmplTextBox.TabIndex = 0xb5;

            // CH4AmplCheckBox
            this.CH4AmplCheckBox.AutoSize = true;
            this.CH4AmplCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4AmplCheckBox.Location = new Point(10, 15);
            this.CH4AmplCheckBox.Name = "CH4AmplCheckBox";
            this.CH4AmplCheckBox.Size = new Size(15, 14);
            this.CH4AmplCheckBox.TabIndex = 180;
            this.CH4AmplCheckBox.UseVisualStyleBackColor = true;

            // CH4DutyCheckBox
            this.CH4DutyCheckBox.AutoSize = true;
            this.CH4DutyCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4DutyCheckBox.Location = new Point(10, 0x2a);
            this.CH4DutyCheckBox.Name = "CH4DutyCheckBox";
            this.CH4DutyCheckBox.Size = new Size(15, 14);
            this.CH4DutyCheckBox.TabIndex = 0xb3;
            this.CH4DutyCheckBox.UseVisualStyleBackColor = true;

            // CH4MaxCheckBox
            this.CH4MaxCheckBox.AutoSize = true;
            this.CH4MaxCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4MaxCheckBox.Location = new Point(10, 70);
            this.CH4MaxCheckBox.Name = "CH4MaxCheckBox";
            this.CH4MaxCheckBox.Size = new Size(15, 14);
            this.CH4MaxCheckBox.TabIndex = 0xb2;
            this.CH4MaxCheckBox.UseVisualStyleBackColor = true;

            // CH4FreqCheckBox
            this.CH4FreqCheckBox.AutoSize = true;
            this.CH4FreqCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4FreqCheckBox.Location = new Point(0xad, 0x10);
            this.CH4FreqCheckBox.Name = "CH4FreqCheckBox";
            this.CH4FreqCheckBox.Size = new Size(15, 14);
            this.CH4FreqCheckBox.TabIndex = 0xb1;
            this.CH4FreqCheckBox.UseVisualStyleBackColor = true;

            // CH4RiseCheckBox
            this.CH4RiseCheckBox.AutoSize = true;
            this.CH4RiseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4RiseCheckBox.Location = new Point(0xad, 0x2b);
            this.CH4RiseCheckBox.Name = "CH4RiseCheckBox";
            this.CH4RiseCheckBox.Size = new Size(15, 14);
            this.CH4RiseCheckBox.TabIndex = 0xb0;
            this.CH4RiseCheckBox.UseVisualStyleBackColor = true;

            // CH4MinCheckBox
            this.CH4MinCheckBox.AutoSize = true;
            this.CH4MinCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4MinCheckBox.Location = new Point(0xad, 0x47);
            this.CH4MinCheckBox.Name = "CH4MinCheckBox";
            this.CH4MinCheckBox.Size = new Size(15, 14);
            this.CH4MinCheckBox.TabIndex = 0xaf;
            this.CH4MinCheckBox.UseVisualStyleBackColor = true;

            // CH4PwidCheckBox
            this.CH4PwidCheckBox.AutoSize = true;
            this.CH4PwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4PwidCheckBox.Location = new Point(0x156, 0x10);
            this.CH4PwidCheckBox.Name = "CH4PwidCheckBox";
            this.CH4PwidCheckBox.Size = new Size(15, 14);
            this.CH4PwidCheckBox.TabIndex = 0xae;
            this.CH4PwidCheckBox.UseVisualStyleBackColor = true;

            // CH4FallCheckBox
            this.CH4FallCheckBox.AutoSize = true;
            this.CH4FallCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4FallCheckBox.Location = new Point(0x156, 0x2b);
            this.CH4FallCheckBox.Name = "CH4FallCheckBox";
            this.CH4FallCheckBox.Size = new Size(15, 14);
            this.CH4FallCheckBox.TabIndex = 0xad;
            this.CH4FallCheckBox.UseVisualStyleBackColor = true;

            // CH4VavgCheckBox
            this.CH4VavgCheckBox.AutoSize = true;
            this.CH4VavgCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4VavgCheckBox.Location = new Point(0x156, 0x47);
            this.CH4VavgCheckBox.Name = "CH4VavgCheckBox";
            this.CH4VavgCheckBox.Size = new Size(15, 14);
            this.CH4VavgCheckBox.TabIndex = 0xac;
            this.CH4VavgCheckBox.UseVisualStyleBackColor = true;

            // CH4NwidCheckBox
            this.CH4NwidCheckBox.AutoSize = true;
            this.CH4NwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4NwidCheckBox.Location = new Point(0x203, 0x10);
            this.CH4NwidCheckBox.Name = "CH4NwidCheckBox";
            this.CH4NwidCheckBox.Size = new Size(15, 14);
            this.CH4NwidCheckBox.TabIndex = 0xab;
            this.CH4NwidCheckBox.UseVisualStyleBackColor = true;

            // CH4VppCheckBox
            this.CH4VppCheckBox.AutoSize = true;
            this.CH4VppCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4VppCheckBox.Location = new Point(0x203, 0x2b);
            this.CH4VppCheckBox.Name = "CH4VppCheckBox";
            this.CH4VppCheckBox.Size = new Size(15, 14);
            this.CH4VppCheckBox.TabIndex = 170;
            this.CH4VppCheckBox.UseVisualStyleBackColor = true;

            // CH4RmsCheckBox
            this.CH4RmsCheckBox.AutoSize = true;
            this.CH4RmsCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4RmsCheckBox.Location = new Point(0x203, 0x47);
            this.CH4RmsCheckBox.Name = "CH4RmsCheckBox";
            this.CH4RmsCheckBox.Size = new Size(15, 14);
            this.CH4RmsCheckBox.TabIndex = 0xa9;
            this.CH4RmsCheckBox.UseVisualStyleBackColor = true;

            // CH4VavgTextBox
            this.CH4VavgTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4VavgTextBox.Location = new Point(0x1a1, 0x40);
            this.CH4VavgTextBox.Name = "CH4VavgTextBox";
            this.CH4VavgTextBox.ReadOnly = true;
            this.CH4VavgTextBox.Size = new Size(0x4d, 0x17);
            this.CH4VavgTextBox.TabIndex = 0xa8;

            // CH4FallTextBox
            this.CH4FallTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4FallTextBox.Location = new Point(0x1a1, 0x25);
            this.CH4FallTextBox.Name = "CH4FallTextBox";
            this.CH4FallTextBox.ReadOnly = true;
            this.CH4FallTextBox.Size = new Size(0x4d, 0x17);
            this.CH4FallTextBox.TabIndex = 0xa7;

            // CH4PwidTextBox
            this.CH4PwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4PwidTextBox.Location = new Point(0x1a1, 10);
            this.CH4PwidTextBox.Name = "CH4PwidTextBox";
            this.CH4PwidTextBox.ReadOnly = true;
            this.CH4PwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH4PwidTextBox.TabIndex = 0xa6;

            // CH4RmsTextBox
            this.CH4RmsTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4RmsTextBox.Location = new Point(0x240, 0x40);
            this.CH4RmsTextBox.Name = "CH4RmsTextBox";
            this.CH4RmsTextBox.ReadOnly = true;
            this.CH4RmsTextBox.Size = new Size(0x4d, 0x17);
            this.CH4RmsTextBox.TabIndex = 0xa5;

            // CH4VppTextBox
            this.CH4VppTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4VppTextBox.Location = new Point(0x240, 0x25);
            this.CH4VppTextBox.Name = "CH4VppTextBox";
            this.CH4VppTextBox.ReadOnly = true;
            this.CH4VppTextBox.Size = new Size(0x4d, 0x17);
            this.CH4VppTextBox.TabIndex = 0xa4;

            // CH4NwidTextBox
            this.CH4NwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4NwidTextBox.Location = new Point(0x240, 10);
            this.CH4NwidTextBox.Name = "CH4NwidTextBox";
            this.CH4NwidTextBox.ReadOnly = true;
            this.CH4NwidTextBox.Size = new Size(0x4d, 0x17);
            this.CH4NwidTextBox.TabIndex = 0xa3;

            // CH4MinTextBox
            this.CH4MinTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4MinTextBox.Location = new Point(0xf9, 0x40);
            this.CH4MinTextBox.Name = "CH4MinTextBox";
            this.CH4MinTextBox.ReadOnly = true;
            this.CH4MinTextBox.Size = new Size(0x4d, 0x17);
            this.CH4MinTextBox.TabIndex = 0xa2;

            // CH4RiseTextBox
            this.CH4RiseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4RiseTextBox.Location = new Point(0xf9, 0x25);
            this.CH4RiseTextBox.Name = "CH4RiseTextBox";
            this.CH4RiseTextBox.ReadOnly = true;
            this.CH4RiseTextBox.Size = new Size(0x4d, 0x17);
            this.CH4RiseTextBox.TabIndex = 0xa1;

            // CH4FreqTextBox
            this.CH4FreqTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CH4FreqTextBox.Location = new Point(0xf9, 10);
            this.CH4FreqTextBox.Name = "CH4FreqTextBox";
            this.CH4FreqTextBox.ReadOnly = true;
            this.CH4FreqTextBox.Size = new Size(0x4d, 0x17);
            this.CH4FreqTextBox.TabIndex = 160;

            // label24
            this.label24.AutoSize = true;
            this.label24.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label24.Location = new Point(0x211, 70);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x2c, 0x11);
            this.label24.TabIndex = 0x9f;
            this.label24.Text = "有效值";

            // label26
            this.label26.AutoSize = true;
            this.label26.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label26.Location = new Point(0x166, 70);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0x2c, 0x11);
            this.label26.TabIndex = 0x9e;
            this.label26.Text = "平均值";

            // label27
            this.label27.AutoSize = true;
            this.label27.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label27.Location = new Point(190, 70);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x2c, 0x11);
            this.label27.TabIndex = 0x9d;
            this.label27.Text = "最小值";

            // label28
            this.label28.AutoSize = true;
            this.label28.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label28.Location = new Point(0x1c, 70);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x2c, 0x11);
            this.label28.TabIndex = 0x9c;
            this.label28.Text = "最大值";

            // label29
            this.label29.AutoSize = true;
            this.label29.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label29.Location = new Point(0x211, 0x2c);
            this.label29.Name = "label29";
            this.label29.Size = new Size(0x2c, 0x11);
            this.label29.TabIndex = 0x9b;
            this.label29.Text = "峰峰值";

            // label30
            this.label30.AutoSize = true;
            this.label30.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label30.Location = new Point(0x166, 0x2c);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x38, 0x11);
            this.label30.TabIndex = 0x9a;
            this.label30.Text = "下降时间";

            // label31
            this.label31.AutoSize = true;
            this.label31.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label31.Location = new Point(190, 0x2c);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x38, 0x11);
            this.label31.TabIndex = 0x99;
            this.label31.Text = "上升时间";

            // label32
            this.label32.AutoSize = true;
            this.label32.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label32.Location = new Point(0x211, 15);
            this.label32.Name = "label32";
            this.label32.Size = new Size(0x2c, 0x11);
            this.label32.TabIndex = 0x98;
            this.label32.Text = "负脉宽";

            // label33
            this.label33.AutoSize = true;
            this.label33.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label33.Location = new Point(0x1c, 0x2c);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0x2c, 0x11);
            this.label33.TabIndex = 0x97;
            this.label33.Text = "占空比";

            // label34
            this.label34.AutoSize = true;
            this.label34.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label34.Location = new Point(0x166, 15);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x2c, 0x11);
            this.label34.TabIndex = 150;
            this.label34.Text = "正脉宽";

            // label35
            this.label35.AutoSize = true;
            this.label35.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label35.Location = new Point(190, 15);
            this.label35.Name = "label35";
            this.label35.Size = new Size(0x20, 0x11);
            this.label35.TabIndex = 0x95;
            this.label35.Text = "频率";

            // label60
            this.label60.AutoSize = true;
            this.label60.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label60.Location = new Point(0x1c, 15);
            this.label60.Name = "label60";
            this.label60.Size = new Size(0x20, 0x11);
            this.label60.TabIndex = 0x94;
            this.label60.Text = "幅度";

            // tabPage5
            this.tabPage5.BackColor = Color.MediumPurple;
            this.tabPage5.Controls.Add(this.Math1MaxTextBox);
            this.tabPage5.Controls.Add(this.Math1DutyTextBox);
            this.tabPage5.Controls.Add(this.Math1AmplTextBox);
            this.tabPage5.Controls.Add(this.Math1AmplCheckBox);
            this.tabPage5.Controls.Add(this.Math1DutyCheckBox);
            this.tabPage5.Controls.Add(this.Math1MaxCheckBox);
            this.tabPage5.Controls.Add(this.Math1FreqCheckBox);
            this.tabPage5.Controls.Add(this.Math1RiseCheckBox);
            this.tabPage5.Controls.Add(this.Math1MinCheckBox);
            this.tabPage5.Controls.Add(this.Math1PwidCheckBox);
            this.tabPage5.Controls.Add(this.Math1FallCheckBox);
            this.tabPage5.Controls.Add(this.Math1VavgCheckBox);
            this.tabPage5.Controls.Add(this.Math1NwidCheckBox);
            this.tabPage5.Controls.Add(this.Math1VppCheckBox);
            this.tabPage5.Controls.Add(this.Math1RmsCheckBox);
            this.tabPage5.Controls.Add(this.Math1VavgTextBox);
            this.tabPage5.Controls.Add(this.Math1FallTextBox);
            this.tabPage5.Controls.Add(this.Math1PwidTextBox);
            this.tabPage5.Controls.Add(this.Math1RmsTextBox);
            this.tabPage5.Controls.Add(this.Math1VppTextBox);
            this.tabPage5.Controls.Add(this.Math1NwidTextBox);
            this.tabPage5.Controls.Add(this.Math1MinTextBox);
            this.tabPage5.Controls.Add(this.Math1RiseTextBox);
            this.tabPage5.Controls.Add(this.Math1FreqTextBox);
            this.tabPage5.Controls.Add(this.label92);
            this.tabPage5.Controls.Add(this.label93);
            this.tabPage5.Controls.Add(this.label94);
            this.tabPage5.Controls.Add(this.label95);
            this.tabPage5.Controls.Add(this.label96);
            this.tabPage5.Controls.Add(this.label97);
            this.tabPage5.Controls.Add(this.label98);
            this.tabPage5.Controls.Add(this.label99);
            this.tabPage5.Controls.Add(this.label100);
            this.tabPage5.Controls.Add(this.label101);
            this.tabPage5.Controls.Add(this.label102);
            this.tabPage5.Controls.Add(this.label103);
            this.tabPage5.Location = new Point(4, 0x1a);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(0x296, 94);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Math";

            // Math1MaxTextBox
            this.Math1MaxTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1MaxTextBox.Location = new Point(0x4b, 0x40);
            this.Math1MaxTextBox.Name = "Math1MaxTextBox";
            this.Math1MaxTextBox.ReadOnly = true;
            this.Math1MaxTextBox.Size = new Size(0x4d, 0x17);
            this.Math1MaxTextBox.TabIndex = 0x93;

            // Math1DutyTextBox
            this.Math1DutyTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1DutyTextBox.Location = new Point(0x4b, 0x25);
            this.Math1DutyTextBox.Name = "Math1DutyTextBox";
            this.Math1DutyTextBox.ReadOnly = true;
            this.Math1DutyTextBox.Size = new Size(0x4d, 0x17);
            this.Math1DutyTextBox.TabIndex = 0x92;

            // Math1AmplTextBox
            this.Math1AmplTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1AmplTextBox.Location = new Point(0x4b, 10);
            this.Math1AmplTextBox.Name = "Math1AmplTextBox";
            this.Math1AmplTextBox.ReadOnly = true;
            this.Math1AmplTextBox.Size = new Size(0x4d, 0x17);
            this.Math1AmplTextBox.TabIndex = 0x91;

            // Math1AmplCheckBox
            this.Math1AmplCheckBox.AutoSize = true;
            this.Math1AmplCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1AmplCheckBox.Location = new Point(10, 0x10);
            this.Math1AmplCheckBox.Name = "Math1AmplCheckBox";
            this.Math1AmplCheckBox.Size = new Size(15, 14);
            this.Math1AmplCheckBox.TabIndex = 0x90;
            this.Math1AmplCheckBox.UseVisualStyleBackColor = true;

            // Math1DutyCheckBox
            this.Math1DutyCheckBox.AutoSize = true;
            this.Math1DutyCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1DutyCheckBox.Location = new Point(10, 0x2b);
            this.Math1DutyCheckBox.Name = "Math1DutyCheckBox";
            this.Math1DutyCheckBox.Size = new Size(15, 14);
            this.Math1DutyCheckBox.TabIndex = 0x8f;
            this.Math1DutyCheckBox.UseVisualStyleBackColor = true;

            // Math1MaxCheckBox
            this.Math1MaxCheckBox.AutoSize = true;
            this.Math1MaxCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1MaxCheckBox.Location = new Point(10, 0x47);
            this.Math1MaxCheckBox.Name = "Math1MaxCheckBox";
            this.Math1MaxCheckBox.Size = new Size(15, 14);
            this.Math1MaxCheckBox.TabIndex = 0x8e;
            this.Math1MaxCheckBox.UseVisualStyleBackColor = true;

            // Math1FreqCheckBox
            this.Math1FreqCheckBox.AutoSize = true;
            this.Math1FreqCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1FreqCheckBox.Location = new Point(0xad, 0x10);
            this.Math1FreqCheckBox.Name = "Math1FreqCheckBox";
            this.Math1FreqCheckBox.Size = new Size(15, 14);
            this.Math1FreqCheckBox.TabIndex = 0x8d;
            this.Math1FreqCheckBox.UseVisualStyleBackColor = true;

            // Math1RiseCheckBox
            this.Math1RiseCheckBox.AutoSize = true;
            this.Math1RiseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1RiseCheckBox.Location = new Point(0xad, 0x2b);
            this.Math1RiseCheckBox.Name = "Math1RiseCheckBox";
            this.Math1RiseCheckBox.Size = new Size(15, 14);
            this.Math1RiseCheckBox.TabIndex = 140;
            this.Math1RiseCheckBox.UseVisualStyleBackColor = true;

            // Math1MinCheckBox
            this.Math1MinCheckBox.AutoSize = true;
            this.Math1MinCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1MinCheckBox.Location = new Point(0xad, 0x47);
            this.Math1MinCheckBox.Name = "Math1MinCheckBox";
            this.Math1MinCheckBox.Size = new Size(15, 14);
            this.Math1MinCheckBox.TabIndex = 0x8b;
            this.Math1MinCheckBox.UseVisualStyleBackColor = true;

            // Math1PwidCheckBox
            this.Math1PwidCheckBox.AutoSize = true;
            this.Math1PwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1PwidCheckBox.Location = new Point(0x156, 0x10);
            this.Math1PwidCheckBox.Name = "Math1PwidCheckBox";
            this.Math1PwidCheckBox.Size = new Size(15, 14);
            this.Math1PwidCheckBox.TabIndex = 0x8a;
            this.Math1PwidCheckBox.UseVisualStyleBackColor = true;

            // Math1FallCheckBox
            this.Math1FallCheckBox.AutoSize = true;
            this.Math1FallCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1FallCheckBox.Location = new Point(0x156, 0x2b);
            this.Math1FallCheckBox.Name = "Math1FallCheckBox";
            this.Math1FallCheckBox.Size = new Size(15, 14);
            this.Math1FallCheckBox.TabIndex = 0x89;
            this.Math1FallCheckBox.UseVisualStyleBackColor = true;

            // Math1VavgCheckBox
            this.Math1VavgCheckBox.AutoSize = true;
            this.Math1VavgCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1VavgCheckBox.Location = new Point(0x156, 0x47);
            this.Math1VavgCheckBox.Name = "Math1VavgCheckBox";
            this.Math1VavgCheckBox.Size = new Size(15, 14);
            this.Math1VavgCheckBox.TabIndex = 0x88;
            this.Math1VavgCheckBox.UseVisualStyleBackColor = true;

            // Math1NwidCheckBox
            this.Math1NwidCheckBox.AutoSize = true;
            this.Math1NwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1NwidCheckBox.Location = new Point(0x203, 0x10);
            this.Math1NwidCheckBox.Name = "Math1NwidCheckBox";
            this.Math1NwidCheckBox.Size = new Size(15, 14);
            this.Math1NwidCheckBox.TabIndex = 0x87;
            this.Math1NwidCheckBox.UseVisualStyleBackColor = true;

            // Math1VppCheckBox
            this.Math1VppCheckBox.AutoSize = true;
            this.Math1VppCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1VppCheckBox.Location = new Point(0x203, 0x2b);
            this.Math1VppCheckBox.Name = "Math1VppCheckBox";
            this.Math1VppCheckBox.Size = new Size(15, 14);
            this.Math1VppCheckBox.TabIndex = 0x86;
            this.Math1VppCheckBox.UseVisualStyleBackColor = true;

            // Math1RmsCheckBox
            this.Math1RmsCheckBox.AutoSize = true;
            this.Math1RmsCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1RmsCheckBox.Location = new Point(0x203, 0x47);
            this.Math1RmsCheckBox.Name = "Math1RmsCheckBox";
            this.Math1RmsCheckBox.Size = new Size(15, 14);
            this.Math1RmsCheckBox.TabIndex = 0x85;
            this.Math1RmsCheckBox.UseVisualStyleBackColor = true;

            // Math1VavgTextBox
            this.Math1VavgTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1VavgTextBox.Location = new Point(0x1a1, 0x40);
            this.Math1VavgTextBox.Name = "Math1VavgTextBox";
            this.Math1VavgTextBox.ReadOnly = true;
            this.Math1VavgTextBox.Size = new Size(0x4d, 0x17);
            this.Math1VavgTextBox.TabIndex = 0x84;

            // Math1FallTextBox
            this.Math1FallTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1FallTextBox.Location = new Point(0x1a1, 0x25);
            this.Math1FallTextBox.Name = "Math1FallTextBox";
            this.Math1FallTextBox.ReadOnly = true;
            this.Math1FallTextBox.Size = new Size(0x4d, 0x17);
            this.Math1FallTextBox.TabIndex = 0x83;

            // Math1PwidTextBox
            this.Math1PwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1PwidTextBox.Location = new Point(0x1a1, 10);
            this.Math1PwidTextBox.Name = "Math1PwidTextBox";
            this.Math1PwidTextBox.ReadOnly = true;
            this.Math1PwidTextBox.Size = new Size(0x4d, 0x17);
            this.Math1PwidTextBox.TabIndex = 130;

            // Math1RmsTextBox
            this.Math1RmsTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1RmsTextBox.Location = new Point(0x240, 0x40);
            this.Math1RmsTextBox.Name = "Math1RmsTextBox";
            this.Math1RmsTextBox.ReadOnly = true;
            this.Math1RmsTextBox.Size = new Size(0x4d, 0x17);
            this.Math1RmsTextBox.TabIndex = 0x81;

            // Math1VppTextBox
            this.Math1VppTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1VppTextBox.Location = new Point(0x240, 0x25);
            this.Math1VppTextBox.Name = "Math1VppTextBox";
            this.Math1VppTextBox.ReadOnly = true;
            this.Math1VppTextBox.Size = new Size(0x4d, 0x17);
            this.Math1VppTextBox.TabIndex = 0x80;

            // Math1NwidTextBox
            this.Math1NwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1NwidTextBox.Location = new Point(0x240, 10);
            this.Math1NwidTextBox.Name = "Math1NwidTextBox";
            this.Math1NwidTextBox.ReadOnly = true;
            this.Math1NwidTextBox.Size = new Size(0x4d, 0x17);
            this.Math1NwidTextBox.TabIndex = 0x7f;

            // Math1MinTextBox
            this.Math1MinTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1MinTextBox.Location = new Point(0xf9, 0x40);
            this.Math1MinTextBox.Name = "Math1MinTextBox";
            this.Math1MinTextBox.ReadOnly = true;
            this.Math1MinTextBox.Size = new Size(0x4d, 0x17);
            this.Math1MinTextBox.TabIndex = 0x7e;

            // Math1RiseTextBox
            this.Math1RiseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1RiseTextBox.Location = new Point(0xf9, 0x25);
            this.Math1RiseTextBox.Name = "Math1RiseTextBox";
            this.Math1RiseTextBox.ReadOnly = true;
            this.Math1RiseTextBox.Size = new Size(0x4d, 0x17);
            this.Math1RiseTextBox.TabIndex = 0x7d;

            // Math1FreqTextBox
            this.Math1FreqTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Math1FreqTextBox.Location = new Point(0xf9, 10);
            this.Math1FreqTextBox.Name = "Math1FreqTextBox";
            this.Math1FreqTextBox.ReadOnly = true;
            this.Math1FreqTextBox.Size = new Size(0x4d, 0x17);
            this.Math1FreqTextBox.TabIndex = 0x7c;

            // label92
            this.label92.AutoSize = true;
            this.label92.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label92.Location = new Point(0x211, 70);
            this.label92.Name = "label92";
            this.label92.Size = new Size(0x2c, 0x11);
            this.label92.TabIndex = 0x7b;
            this.label92.Text = "有效值";

            // label93
            this.label93.AutoSize = true;
            this.label93.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label93.Location = new Point(0x166, 70);
            this.label93.Name = "label93";
            this.label93.Size = new Size(0x2c, 0x11);
            this.label93.TabIndex = 0x7a;
            this.label93.Text = "平均值";

            // label94
            this.label94.AutoSize = true;
            this.label94.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label94.Location = new Point(190, 70);
            this.label94.Name = "label94";
            this.label94.Size = new Size(0x2c, 0x11);
            this.label94.TabIndex = 0x79;
            this.label94.Text = "最小值";

            // label95
            this.label95.AutoSize = true;
            this.label95.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label95.Location = new Point(0x1c, 70);
            this.label95.Name = "label95";
            this.label95.Size = new Size(0x2c, 0x11);
            this.label95.TabIndex = 120;
            this.label95.Text = "最大值";

            // label96
            this.label96.AutoSize = true;
            this.label96.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label96.Location = new Point(0x211, 0x2c);
            this.label96.Name = "label96";
            this.label96.Size = new Size(0x2c, 0x11);
            this.label96.TabIndex = 0x77;
            this.label96.Text = "峰峰值";

            // label97
            this.label97.AutoSize = true;
            this.label97.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label97.Location = new Point(0x166, 0x2c);
            this.label97.Name = "label97";
            this.label97.Size = new Size(0x38, 0x11);
            this.label97.TabIndex = 0x76;
            this.label97.Text = "下降时间";

            // label98
            this.label98.AutoSize = true;
            this.label98.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label98.Location = new Point(190, 0x2c);
            this.label98.Name = "label98";
            this.label98.Size = new Size(0x38, 0x11);
            this.label98.TabIndex = 0x75;
            this.label98.Text = "上升时间";

            // label99
            this.label99.AutoSize = true;
            this.label99.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label99.Location = new Point(0x211, 15);
            this.label99.Name = "label99";
            this.label99.Size = new Size(0x2c, 0x11);
            this.label99.TabIndex = 0x74;
            this.label99.Text = "负脉宽";

            // label100
            this.label100.AutoSize = true;
            this.label100.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label100.Location = new Point(0x1c, 0x2c);
            this.label100.Name = "label100";
            this.label100.Size = new Size(0x2c, 0x11);
            this.label100.TabIndex = 0x73;
            this.label100.Text = "占空比";

            // label101
            this.label101.AutoSize = true;
            this.label101.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label101.Location = new Point(0x166, 15);
            this.label101.Name = "label101";
            this.label101.Size = new Size(0x2c, 0x11);
            this.label101.TabIndex = 0x72;
            this.label101.Text = "正脉宽";

            // label102
            this.label102.AutoSize = true;
            this.label102.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label102.Location = new Point(190, 15);
            this.label102.Name = "label102";
            this.label102.Size = new Size(0x20, 0x11);
            this.label102.TabIndex = 0x71;
            this.label102.Text = "频率";

            // label103
            this.label103.AutoSize = true;
            this.label103.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label103.Location = new Point(0x1c, 15);
            this.label103.Name = "label103";
            this.label103.Size = new Size(0x20, 0x11);
            this.label103.TabIndex = 0x70;
            this.label103.Text = "幅度";

            // lCommonlbKnob
            this.lCommonlbKnob.BackColor = Color.Transparent;
            this.lCommonlbKnob.DrawRatio = 0.15f;
            this.lCommonlbKnob.IndicatorColor = Color.Red;
            this.lCommonlbKnob.IndicatorOffset = 10f;
            this.lCommonlbKnob.KnobColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.lCommonlbKnob.Location = new Point(0x2c3, 0x26);
            this.lCommonlbKnob.MaxValue = 5f;
            this.lCommonlbKnob.MinValue = 0f;
            this.lCommonlbKnob.Name = "lCommonlbKnob";
            this.lCommonlbKnob.Renderer = null;
            this.lCommonlbKnob.ScaleColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.lCommonlbKnob.Size = new Size(30, 30);
            this.lCommonlbKnob.StepValue = 0.5f;
            this.lCommonlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.lCommonlbKnob.TabIndex = 0x84;
            this.lCommonlbKnob.Value = 0f;
            this.lCommonlbKnob.Visible = false;

            // DSTouchScreen_Panel
            this.DSTouchScreen_Panel.Controls.Add(this.CursorDisCtrlGroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.CursorDisValueGroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Trig_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Ver_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Hor_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.MeasDisplay_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Menu_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.DSTouchScreen);
            this.DSTouchScreen_Panel.Location = new Point(0, 0);
            this.DSTouchScreen_Panel.Margin = new System.Windows.Forms.Padding(0);
            this.DSTouchScreen_Panel.MaximumSize = new Size(0x352, 0x1fe);
            this.DSTouchScreen_Panel.MinimumSize = new Size(600, 360);
            this.DSTouchScreen_Panel.Name = "DSTouchScreen_Panel";
            this.DSTouchScreen_Panel.Size = new Size(0x352, 0x1fe);
            this.DSTouchScreen_Panel.TabIndex = 4;

            // CursorDisCtrlGroupBox
            this.CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            this.CursorDisCtrlGroupBox.Controls.Add(this.label82);
            this.CursorDisCtrlGroupBox.Controls.Add(this.CursorSourceComboBox);
            this.CursorDisCtrlGroupBox.Controls.Add(this.ABYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.BYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.AYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.ABXRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.BXRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.AXRadioButton);
            this.CursorDisCtrlGroupBox.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CursorDisCtrlGroupBox.Location = new Point(0x130, 0x133);
            this.CursorDisCtrlGroupBox.Name = "CursorDisCtrlGroupBox";
            this.CursorDisCtrlGroupBox.Size = new Size(0xe8, 50);
            this.CursorDisCtrlGroupBox.TabIndex = 0xa1;
            this.CursorDisCtrlGroupBox.TabStop = false;
            this.CursorDisCtrlGroupBox.Visible = false;

            // label82
            this.label82.AutoSize = true;
            this.label82.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label82.Location = new Point(8, 6);
            this.label82.Name = "label82";
            this.label82.Size = new Size(0x2c, 0x11);
            this.label82.TabIndex = 0x9a;
            this.label82.Text = "光标源";

            // CursorSourceComboBox
            this.CursorSourceComboBox.FormattingEnabled = true;
            this.CursorSourceComboBox.Items.AddRange(new object[] { "CH1", "CH2", "CH3", "CH4" });
            this.CursorSourceComboBox.Location = new Point(5, 0x19);
            this.CursorSourceComboBox.Name = "CursorSourceComboBox";
            this.CursorSourceComboBox.Size = new Size(0x35, 20);
            this.CursorSourceComboBox.TabIndex = 0x99;
            this.CursorSourceComboBox.Text = "CH1";
            this.CursorSourceComboBox.SelectedIndexChanged += new EventHandler(this.CursorSourceComboBox_SelectedIndexChanged);

            // ABYRadioButton
            this.ABYRadioButton.AutoSize = true;
            this.ABYRadioButton.Font = new Font("宋体", 14.25f);
            this.ABYRadioButton.Location = new Point(170, 0x19);
            this.ABYRadioButton.Name = "ABYRadioButton";
            this.ABYRadioButton.Size = new Size(0x39, 0x17);
            this.ABYRadioButton.TabIndex = 0x98;
            this.ABYRadioButton.TabStop = true;
            this.ABYRadioButton.Text = "ABY";
            this.ABYRadioButton.UseVisualStyleBackColor = true;

            // BYRadioButton
            this.BYRadioButton.AutoSize = true;
            this.BYRadioButton.Font = new Font("宋体", 14.25f);
            this.BYRadioButton.Location = new Point(0x75, 0x19);
            this.BYRadioButton.Name = "BYRadioButton";
            this.BYRadioButton.Size = new Size(0x2f, 0x17);
            this.BYRadioButton.TabIndex = 0x97;
            this.BYRadioButton.TabStop = true;
            this.BYRadioButton.Text = "BY";
            this.BYRadioButton.UseVisualStyleBackColor = true;

            // AYRadioButton
            this.AYRadioButton.AutoSize = true;
            this.AYRadioButton.Font = new Font("宋体", 14.25f);
            this.AYRadioButton.Location = new Point(0x40, 0x1a);
            this.AYRadioButton.Name = "AYRadioButton";
            this.AYRadioButton.Size = new Size(0x2f, 0x17);
            this.AYRadioButton.TabIndex = 150;
            this.AYRadioButton.TabStop = true;
            this.AYRadioButton.Text = "AY";
            this.AYRadioButton.UseVisualStyleBackColor = true;

            // ABXRadioButton
            this.ABXRadioButton.AutoSize = true;
            this.ABXRadioButton.Font = new Font("宋体", 14.25f);
            this.ABXRadioButton.Location = new Point(170, 2);
            this.ABXRadioButton.Name = "ABXRadioButton";
            this.ABXRadioButton.Size = new Size(0x39, 0x17);
            this.ABXRadioButton.TabIndex = 0x95;
            this.ABXRadioButton.TabStop = true;
            this.ABXRadioButton.Text = "ABX";
            this.ABXRadioButton.UseVisualStyleBackColor = true;

            // BXRadioButton
            this.BXRadioButton.AutoSize = true;
            this.BXRadioButton.Font = new Font("宋体", 14.25f);
            this.BXRadioButton.Location = new Point(0x75, 3);
            this.BXRadioButton.Name = "BXRadioButton";
            this.BXRadioButton.Size = new Size(0x2f, 0x17);
            this.BXRadioButton.TabIndex = 0x94;
            this.BXRadioButton.TabStop = true;
            this.BXRadioButton.Text = "BX";
            this.BXRadioButton.UseVisualStyleBackColor = true;

            // AXRadioButton
            this.AXRadioButton.AutoSize = true;
            this.AXRadioButton.Font = new Font("宋体", 14.25f);
            this.AXRadioButton.Location = new Point(0x40, 3);
            this.AXRadioButton.Name = "AXRadioButton";
            this.AXRadioButton.Size = new Size(0x2f, 0x17);
            this.AXRadioButton.TabIndex = 0x93;
            this.AXRadioButton.TabStop = true;
            this.AXRadioButton.Text = "AX";
            this.AXRadioButton.UseVisualStyleBackColor = true;

            // CursorDisValueGroupBox
            this.CursorDisValueGroupBox.BackColor = Color.Transparent;
            this.CursorDisValueGroupBox.Controls.Add(this.Mult_AX_BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label81);
            this.CursorDisValueGroupBox.Controls.Add(this.AY_BY_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label78);
            this.CursorDisValueGroupBox.Controls.Add(this.AX_BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label80);
            this.CursorDisValueGroupBox.Controls.Add(this.label75);
            this.CursorDisValueGroupBox.Controls.Add(this.AX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label76);
            this.CursorDisValueGroupBox.Controls.Add(this.label79);
            this.CursorDisValueGroupBox.Controls.Add(this.label77);
            this.CursorDisValueGroupBox.Controls.Add(this.BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.AY_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.BY_Label);
            this.CursorDisValueGroupBox.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CursorDisValueGroupBox.Location = new Point(3, 3);
            this.CursorDisValueGroupBox.Name = "CursorDisValueGroupBox";
            this.CursorDisValueGroupBox.Size = new Size(0x90, 0x9e);
            this.CursorDisValueGroupBox.TabIndex = 160;
            this.CursorDisValueGroupBox.TabStop = false;
            this.CursorDisValueGroupBox.Visible = false;

            // Mult_AX_BX_Label
            this.Mult_AX_BX_Label.AutoSize = true;
            this.Mult_AX_BX_Label.Font = new Font("宋体", 14.25f);
            this.Mult_AX_BX_Label.Location = new Point(0x33, 0x84);
            this.Mult_AX_BX_Label.Name = "Mult_AX_BX_Label";
            this.Mult_AX_BX_Label.Size = new Size(0, 0x13);
            this.Mult_AX_BX_Label.TabIndex = 0x94;

            // label81
            this.label81.AutoSize = true;
            this.label81.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label81.Location = new Point(0x19, 0x4a);
            this.label81.Name = "label81";
            this.label81.Size = new Size(0x1c, 14);
            this.label81.TabIndex = 0x9c;
            this.label81.Text = "BY:";

            // AY_BY_Label
            this.AY_BY_Label.AutoSize = true;
            this.AY_BY_Label.Font = new Font("宋体", 14.25f);
            this.AY_BY_Label.Location = new Point(0x33, 0x70);
            this.AY_BY_Label.Name = "AY_BY_Label";
            this.AY_BY_Label.Size = new Size(0, 0x13);
            this.AY_BY_Label.TabIndex = 0x93;

            // label78
            this.label78.AutoSize = true;
            this.label78.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label78.Location = new Point(0x19, 14);
            this.label78.Name = "label78";
            this.label78.Size = new Size(0x1c, 14);
            this.label78.TabIndex = 0x99;
            this.label78.Text = "AX:";

            // AX_BX_Label
            this.AX_BX_Label.AutoSize = true;
            this.AX_BX_Label.Font = new Font("宋体", 14.25f);
            this.AX_BX_Label.Location = new Point(0x33, 0x5c);
            this.AX_BX_Label.Name = "AX_BX_Label";
            this.AX_BX_Label.Size = new Size(0, 0x13);
            this.AX_BX_Label.TabIndex = 0x92;

            // label80
            this.label80.AutoSize = true;
            this.label80.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label80.Location = new Point(0x19, 0x37);
            this.label80.Name = "label80";
            this.label80.Size = new Size(0x1c, 14);
            this.label80.TabIndex = 0x9b;
            this.label80.Text = "AY:";

            // label75
            this.label75.AutoSize = true;
            this.label75.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label75.Location = new Point(5, 0x87);
            this.label75.Name = "label75";
            this.label75.Size = new Size(0x31, 14);
            this.label75.TabIndex = 0x91;
            this.label75.Text = "1/ΔX:";

            // AX_Label
            this.AX_Label.AutoSize = true;
            this.AX_Label.Font = new Font("宋体", 14.25f);
            this.AX_Label.Location = new Point(0x33, 12);
            this.AX_Label.Name = "AX_Label";
            this.AX_Label.Size = new Size(0, 0x13);
            this.AX_Label.TabIndex = 0x95;

            // label76
            this.label76.AutoSize = true;
            this.label76.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label76.Location = new Point(0x13, 0x73);
            this.label76.Name = "label76";
            this.label76.Size = new Size(0x23, 14);
            this.label76.TabIndex = 0x90;
            this.label76.Text = "ΔY:";

            // label79
            this.label79.AutoSize = true;
            this.label79.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label79.Location = new Point(0x19, 0x23);
            this.label79.Name = "label79";
            this.label79.Size = new Size(0x1c, 14);
            this.label79.TabIndex = 0x9a;
            this.label79.Text = "BX:";

            // label77
            this.label77.AutoSize = true;
            this.label77.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label77.Location = new Point(0x13, 0x5f);
            this.label77.Name = "label77";
            this.label77.Size = new Size(0x23, 14);
            this.label77.TabIndex = 0x8f;
            this.label77.Text = "ΔX:";

            // BX_Label
            this.BX_Label.AutoSize = true;
            this.BX_Label.Font = new Font("宋体", 14.25f);
            this.BX_Label.Location = new Point(0x33, 0x20);
            this.BX_Label.Name = "BX_Label";
            this.BX_Label.Size = new Size(0, 0x13);
            this.BX_Label.TabIndex = 150;

            // AY_Label
            this.AY_Label.AutoSize = true;
            this.AY_Label.Font = new Font("宋体", 14.25f);
            this.AY_Label.Location = new Point(0x33, 0x34);
            this.AY_Label.Name = "AY_Label";
            this.AY_Label.Size = new Size(0, 0x13);
            this.AY_Label.TabIndex = 0x97;

            // BY_Label
            this.BY_Label.AutoSize = true;
            this.BY_Label.Font = new Font("宋体", 14.25f);
            this.BY_Label.Location = new Point(0x33, 0x48);
            this.BY_Label.Name = "BY_Label";
            this.BY_Label.Size = new Size(0, 0x13);
            this.BY_Label.TabIndex = 0x98;

            // DSTouchScreen
            this.DSTouchScreen.BackColor = Color.White;
            this.DSTouchScreen.BorderStyle = BorderStyle.FixedSingle;
            this.DSTouchScreen.Location = new Point(1, 0);
            this.DSTouchScreen.m_backColorH = Color.FromArgb(200, 200, 200);
            this.DSTouchScreen.m_backColorL = Color.FromArgb(0xff, 0xff, 0xff);
            this.DSTouchScreen.m_BigXYBackColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.DSTouchScreen.m_BigXYButtonBackColor = Color.FromArgb(200, 0xff, 0xff, 0xff);
            this.DSTouchScreen.m_BigXYButtonForeColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_ControlButtonBackColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_ControlButtonForeColorH = Color.FromArgb(100, 100, 100);
            this.DSTouchScreen.m_ControlButtonForeColorL = Color.FromArgb(250, 250, 250);
            this.DSTouchScreen.m_ControlItemBackColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_coordinateLineColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_coordinateStringColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_DirectionBackColor = Color.FromArgb(0x20, 0x20, 0x20);
            this.DSTouchScreen.m_DirectionForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.DSTouchScreen.m_fXBeginSYS = 0f;
            this.DSTouchScreen.m_fXEndSYS = 60f;
            this.DSTouchScreen.m_fYBeginSYS = 0f;
            this.DSTouchScreen.m_fYEndSYS = 1f;
            this.DSTouchScreen.m_GraphBackColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_iLineShowColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.DSTouchScreen.m_iLineShowColorAlpha = 100;
            this.DSTouchScreen.m_SySCH1LableDispPosition = 0.2f;
            this.DSTouchScreen.m_SySCH2LableDispPosition = 0.4f;
            this.DSTouchScreen.m_SySCH3LableDispPosition = 0.6f;
            this.DSTouchScreen.m_SySCH4LableDispPosition = 0.8f;
            this.DSTouchScreen.m_SySCursorAXPosition = 0.3f;
            this.DSTouchScreen.m_SySCursorAYPosition = 0.3f;
            this.DSTouchScreen.m_SySCursorBXPosition = 0.7f;
            this.DSTouchScreen.m_SySCursorBYPosition = 0.7f;
            this.DSTouchScreen.m_SySFFTTLableDispPosition = 0.5f;
            this.DSTouchScreen.m_SySHorTrigLablePosition = 0.5f;
            this.DSTouchScreen.m_SySisCH1LableColor = Color.FromArgb(0xc0, 0xc0, 0);
            this.DSTouchScreen.m_SySisCH2LableColor = Color.DeepSkyBlue;
            this.DSTouchScreen.m_SySisCH3LableColor = Color.FromArgb(0xff, 0xc0, 0xff);
            this.DSTouchScreen.m_SySisCH4LableColor = Color.DodgerBlue;
            this.DSTouchScreen.m_SySisDispCH1Lable = true;
            this.DSTouchScreen.m_SySisDispCH2Lable = true;
            this.DSTouchScreen.m_SySisDispCH3Lable = true;
            this.DSTouchScreen.m_SySisDispCH4Lable = true;
            this.DSTouchScreen.m_SySisDispCursorAXLine = false;
            this.DSTouchScreen.m_SySisDispCursorAYLine = false;
            this.DSTouchScreen.m_SySisDispCursorBXLine = false;
            this.DSTouchScreen.m_SySisDispCursorBYLine = false;
            this.DSTouchScreen.m_SySisDispFFTLable = false;
            this.DSTouchScreen.m_SySisDispHorTrigLable = true;
            this.DSTouchScreen.m_SySisDispMathLable = false;
            this.DSTouchScreen.m_SySisDispVerTrigLable = true;
            this.DSTouchScreen.m_SySisDispVerTrigLine = false;
            this.DSTouchScreen.m_SySisFFTLableColor = Color.MediumPurple;
            this.DSTouchScreen.m_SySisHorTrigLableColor = Color.FromArgb(0xf8, 0x80, 0);
            this.DSTouchScreen.m_SySisMathLableColor = Color.MediumPurple;
            this.DSTouchScreen.m_SySisVerTrigLableColor = Color.FromArgb(0xf8, 0x80, 0);
            this.DSTouchScreen.m_SySlineNumX = 14f;
            this.DSTouchScreen.m_SySlineNumY = 10f;
            this.DSTouchScreen.m_SySMathLableDispPosition = 0.5f;
            this.DSTouchScreen.m_SySnameCH1Lable = "CH1";
            this.DSTouchScreen.m_SySnameCH2Lable = "CH2";
            this.DSTouchScreen.m_SySnameCH3Lable = "CH3";
            this.DSTouchScreen.m_SySnameCH4Lable = "CH4";
            this.DSTouchScreen.m_SySnameFFTLable = "FFT";
            this.DSTouchScreen.m_SySnameMathLable = "Math";
            this.DSTouchScreen.m_SySnameTrigLable = "T";
            this.DSTouchScreen.m_SySnameVerTrigLable = "T";
            this.DSTouchScreen.m_SySnameX = "X轴坐标";
            this.DSTouchScreen.m_SySnameY = "Y轴坐标";
            this.DSTouchScreen.m_SyStitle = "波形显示";
            this.DSTouchScreen.m_SySTrigLinePosition = 0.5f;
            this.DSTouchScreen.m_SySVerLableDispPosition = 0.5f;
            this.DSTouchScreen.m_titleBorderColor = Color.FromArgb(250, 250, 250);
            this.DSTouchScreen.m_titleColor = Color.FromArgb(0, 0, 0);
            this.DSTouchScreen.m_titlePosition = 0.4f;
            this.DSTouchScreen.m_titleSize = 14;
            this.DSTouchScreen.Margin = new System.Windows.Forms.Padding(0);
            this.DSTouchScreen.MinimumSize = new Size(390, 270);
            this.DSTouchScreen.Name = "DSTouchScreen";
            this.DSTouchScreen.Size = new Size(0x21a, 360);
            this.DSTouchScreen.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new Size(0x352, 0x215);
            this.Controls.Add(this.DSTouchScreen_Panel);
            this.Controls.Add(this.StatusControlStrip);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(0x362, 0x23c);
            this.MinimumSize = new Size(600, 360);
            this.Name = "RigolDS1000Z";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "示波器控制台";
            this.FormClosed += new FormClosedEventHandler(this.RigolDS1000Z_FormClosed);
            this.Load += new EventHandler(this.RigolDS1000Z_Load);
            this.Hor_GroupBox.ResumeLayout(false);
            this.Hor_GroupBox.PerformLayout();
            this.Ver_GroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Vertical_Channel_tabControl.ResumeLayout(false);
            this.CH1_tabPage.ResumeLayout(false);
            this.CH1_tabPage.PerformLayout();
            this.CH2_tabPage.ResumeLayout(false);
            this.CH2_tabPage.PerformLayout();
            this.CH3_tabPage.ResumeLayout(false);
            this.CH3_tabPage.PerformLayout();
            this.CH4_tabPage.ResumeLayout(false);
            this.CH4_tabPage.PerformLayout();
            this.Menu_GroupBox.ResumeLayout(false);
            this.Trig_GroupBox.ResumeLayout(false);
            this.Trig_GroupBox.PerformLayout();
            this.StatusControlStrip.ResumeLayout(false);
            this.StatusControlStrip.PerformLayout();
            this.MeasDisplay_GroupBox.ResumeLayout(false);
            this.ShortCutGroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.Measure_Channel_tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.DSTouchScreen_Panel.ResumeLayout(false);
            this.CursorDisCtrlGroupBox.ResumeLayout(false);
            this.CursorDisCtrlGroupBox.PerformLayout();
            this.CursorDisValueGroupBox.ResumeLayout(false);
            this.CursorDisValueGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

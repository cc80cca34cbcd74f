namespace alrera
{
    partial class RigolDG4000
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FormGroupBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.WaveFormGroupBox = new System.Windows.Forms.GroupBox();
            this.SineIbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.SquarelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.RamplbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.PulselbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.NoiselbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ArblbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.HarmoniolbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.UserlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ChxGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CH2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.OutPut1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.OutPut2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RefreshDGParaButton = new System.Windows.Forms.Button();
            this.OutPut_Para_Display_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TypeLabel0 = new System.Windows.Forms.Label();
            this.TypeTextBox0 = new System.Windows.Forms.TextBox();
            this.AmplRmsLabel0 = new System.Windows.Forms.Label();
            this.AmplRmsTextBox0 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.FreqLabel0 = new System.Windows.Forms.Label();
            this.FreqTextBox0 = new System.Windows.Forms.TextBox();
            this.FreqLabel00 = new System.Windows.Forms.Label();
            this.PhaseLabel0 = new System.Windows.Forms.Label();
            this.PhaseTextBox0 = new System.Windows.Forms.TextBox();
            this.PhaseLabel00 = new System.Windows.Forms.Label();
            this.AmplLabel0 = new System.Windows.Forms.Label();
            this.AmplTextBox0 = new System.Windows.Forms.TextBox();
            this.AmplLabel00 = new System.Windows.Forms.Label();
            this.OffsetLabel0 = new System.Windows.Forms.Label();
            this.OffsetTextBox0 = new System.Windows.Forms.TextBox();
            this.OffsetLabel00 = new System.Windows.Forms.Label();
            this.Dutylabel0 = new System.Windows.Forms.Label();
            this.DutytextBox0 = new System.Windows.Forms.TextBox();
            this.Dutylabel00 = new System.Windows.Forms.Label();
            this.SymmetryLabel0 = new System.Windows.Forms.Label();
            this.SymmetrytextBox0 = new System.Windows.Forms.TextBox();
            this.SymmetryLabel00 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TypeLabel1 = new System.Windows.Forms.Label();
            this.TypeTextBox1 = new System.Windows.Forms.TextBox();
            this.AmplRmsLabel1 = new System.Windows.Forms.Label();
            this.AmplRmsTextBox1 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.FreqLabel1 = new System.Windows.Forms.Label();
            this.FreqTextBox1 = new System.Windows.Forms.TextBox();
            this.FreqLabel11 = new System.Windows.Forms.Label();
            this.PhaseLabel1 = new System.Windows.Forms.Label();
            this.PhaseTextBox1 = new System.Windows.Forms.TextBox();
            this.PhaseLabel11 = new System.Windows.Forms.Label();
            this.AmplLabel1 = new System.Windows.Forms.Label();
            this.AmplTextBox1 = new System.Windows.Forms.TextBox();
            this.AmplLabel11 = new System.Windows.Forms.Label();
            this.OffsetLabel1 = new System.Windows.Forms.Label();
            this.OffsetTextBox1 = new System.Windows.Forms.TextBox();
            this.OffsetLabel11 = new System.Windows.Forms.Label();
            this.Dutylabel1 = new System.Windows.Forms.Label();
            this.DutytextBox1 = new System.Windows.Forms.TextBox();
            this.Dutylabel11 = new System.Windows.Forms.Label();
            this.SymmetryLabel1 = new System.Windows.Forms.Label();
            this.SymmetrytextBox1 = new System.Windows.Forms.TextBox();
            this.SymmetryLabel11 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.Sweep1_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Sweep1_Type_comboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Sweep1_TrigSource_comboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Sweep1_TrigOutput_comboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Sweep1_Mark_FreqTextBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Sweep1_Scan_TimeTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Sweep1_Return_TimeTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.Sweep1_Start_KeepTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Sweep1_Stop_KeepTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Sweep1_Start_FreqTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Sweep1_Stop_FreqTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Sweep1_StepNum_Label = new System.Windows.Forms.Label();
            this.Sweep1_StepNum_TextboBox = new System.Windows.Forms.TextBox();
            this.Sweep1_Mark_Freq_Label = new System.Windows.Forms.Label();
            this.Sweep1_Mark_Freq_TextboBox = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label38 = new System.Windows.Forms.Label();
            this.Sweep2_State_comboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Sweep2_Type_comboBox = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.Sweep2_TrigSource_comboBox = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.Sweep2_TrigOutput_comboBox = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.Sweep2_Mark_FreqTextBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.Sweep2_Scan_TimeTextBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.Sweep2_Return_TimeTextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.Sweep2_Start_KeepTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.Sweep2_Stop_KeepTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.Sweep2_Start_FreqTextBox = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.Sweep2_Stop_FreqTextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.Sweep2_StepNum_Label = new System.Windows.Forms.Label();
            this.Sweep2_StepNum_TextboBox = new System.Windows.Forms.TextBox();
            this.Sweep2_Mark_Freq_Label = new System.Windows.Forms.Label();
            this.Sweep2_Mark_Freq_TextboBox = new System.Windows.Forms.TextBox();
            this.ShortCutGroupBox = new System.Windows.Forms.GroupBox();
            this.Same1Phase = new System.Windows.Forms.Button();
            this.Same2Phase = new System.Windows.Forms.Button();
            this.Output1Imp = new System.Windows.Forms.Button();
            this.Output2Imp = new System.Windows.Forms.Button();
            this.ModeSweep1Button = new System.Windows.Forms.Button();
            this.ModeSweep2Button = new System.Windows.Forms.Button();
            this.DGScreen = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.WaveFormGroupBox.SuspendLayout();
            this.ChxGroupBox.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.OutPut_Para_Display_tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.ShortCutGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FormGroupBox
            // 
            this.FormGroupBox.Controls.Add(this.panel1);
            this.FormGroupBox.Controls.Add(this.ControlGroupBox);
            this.FormGroupBox.Controls.Add(this.groupBox5);
            this.FormGroupBox.Controls.Add(this.ShortCutGroupBox);
            this.FormGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormGroupBox.Location = new System.Drawing.Point(1, 2);
            this.FormGroupBox.Name = "FormGroupBox";
            this.FormGroupBox.Size = new System.Drawing.Size(770, 504);
            this.FormGroupBox.TabStop = false;
            this.FormGroupBox.Text = "显示区";
            this.FormGroupBox.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(7, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 283);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(459, 281);
            this.pictureBox1.TabStop = false;
            this.pictureBox1.TabIndex = 2;
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.Controls.Add(this.WaveFormGroupBox);
            this.ControlGroupBox.Controls.Add(this.ChxGroupBox);
            this.ControlGroupBox.Location = new System.Drawing.Point(474, 11);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(290, 292);
            this.ControlGroupBox.TabStop = false;
            this.ControlGroupBox.Text = "控制区";
            this.ControlGroupBox.TabIndex = 3;
            // 
            // WaveFormGroupBox
            // 
            this.WaveFormGroupBox.Controls.Add(this.SineIbButton);
            this.WaveFormGroupBox.Controls.Add(this.SquarelbButton);
            this.WaveFormGroupBox.Controls.Add(this.RamplbButton);
            this.WaveFormGroupBox.Controls.Add(this.PulselbButton);
            this.WaveFormGroupBox.Controls.Add(this.NoiselbButton);
            this.WaveFormGroupBox.Controls.Add(this.ArblbButton);
            this.WaveFormGroupBox.Controls.Add(this.HarmoniolbButton);
            this.WaveFormGroupBox.Controls.Add(this.UserlbButton);
            this.WaveFormGroupBox.Location = new System.Drawing.Point(6, 20);
            this.WaveFormGroupBox.Name = "WaveFormGroupBox";
            this.WaveFormGroupBox.Size = new System.Drawing.Size(278, 162);
            this.WaveFormGroupBox.TabStop = false;
            this.WaveFormGroupBox.Text = "波形";
            this.WaveFormGroupBox.TabIndex = 4;
            // 
            // SineIbButton
            // 
            this.SineIbButton.BackColor = System.Drawing.Color.Transparent;
            this.SineIbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.SineIbButton.Label = "Sine";
            this.SineIbButton.Location = new System.Drawing.Point(8, 22);
            this.SineIbButton.Name = "SineIbButton";
            this.SineIbButton.Renderer = null;
            this.SineIbButton.RepeatInterval = 100;
            this.SineIbButton.RepeatState = false;
            this.SineIbButton.Size = new System.Drawing.Size(128, 30);
            this.SineIbButton.StartRepeatInterval = 500;
            this.SineIbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.SineIbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.SineIbButton.TabIndex = 5;
            this.SineIbButton.Click += new System.EventHandler(this.SineIbButton_Click);
            // 
            // SquarelbButton
            // 
            this.SquarelbButton.BackColor = System.Drawing.Color.Transparent;
            this.SquarelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.SquarelbButton.Label = "Square";
            this.SquarelbButton.Location = new System.Drawing.Point(8, 56);
            this.SquarelbButton.Name = "SquarelbButton";
            this.SquarelbButton.Renderer = null;
            this.SquarelbButton.RepeatInterval = 100;
            this.SquarelbButton.RepeatState = false;
            this.SquarelbButton.Size = new System.Drawing.Size(128, 30);
            this.SquarelbButton.StartRepeatInterval = 500;
            this.SquarelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.SquarelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.SquarelbButton.TabIndex = 6;
            this.SquarelbButton.Click += new System.EventHandler(this.SquarelbButton_Click);
            // 
            // RamplbButton
            // 
            this.RamplbButton.BackColor = System.Drawing.Color.Transparent;
            this.RamplbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.RamplbButton.Label = "Ramp";
            this.RamplbButton.Location = new System.Drawing.Point(8, 90);
            this.RamplbButton.Name = "RamplbButton";
            this.RamplbButton.Renderer = null;
            this.RamplbButton.RepeatInterval = 100;
            this.RamplbButton.RepeatState = false;
            this.RamplbButton.Size = new System.Drawing.Size(128, 30);
            this.RamplbButton.StartRepeatInterval = 500;
            this.RamplbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.RamplbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.RamplbButton.TabIndex = 7;
            this.RamplbButton.Click += new System.EventHandler(this.RamplbButton_Click);
            // 
            // PulselbButton
            // 
            this.PulselbButton.BackColor = System.Drawing.Color.Transparent;
            this.PulselbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.PulselbButton.Label = "Pulse";
            this.PulselbButton.Location = new System.Drawing.Point(8, 124);
            this.PulselbButton.Name = "PulselbButton";
            this.PulselbButton.Renderer = null;
            this.PulselbButton.RepeatInterval = 100;
            this.PulselbButton.RepeatState = false;
            this.PulselbButton.Size = new System.Drawing.Size(128, 30);
            this.PulselbButton.StartRepeatInterval = 500;
            this.PulselbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.PulselbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.PulselbButton.TabIndex = 8;
            this.PulselbButton.Click += new System.EventHandler(this.PulselbButton_Click);
            // 
            // NoiselbButton
            // 
            this.NoiselbButton.BackColor = System.Drawing.Color.Transparent;
            this.NoiselbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.NoiselbButton.Label = "Noise";
            this.NoiselbButton.Location = new System.Drawing.Point(142, 22);
            this.NoiselbButton.Name = "NoiselbButton";
            this.NoiselbButton.Renderer = null;
            this.NoiselbButton.RepeatInterval = 100;
            this.NoiselbButton.RepeatState = false;
            this.NoiselbButton.Size = new System.Drawing.Size(128, 30);
            this.NoiselbButton.StartRepeatInterval = 500;
            this.NoiselbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.NoiselbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.NoiselbButton.TabIndex = 9;
            this.NoiselbButton.Click += new System.EventHandler(this.NoiselbButton_Click);
            // 
            // ArblbButton
            // 
            this.ArblbButton.BackColor = System.Drawing.Color.Transparent;
            this.ArblbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.ArblbButton.Label = "Arb";
            this.ArblbButton.Location = new System.Drawing.Point(142, 56);
            this.ArblbButton.Name = "ArblbButton";
            this.ArblbButton.Renderer = null;
            this.ArblbButton.RepeatInterval = 100;
            this.ArblbButton.RepeatState = false;
            this.ArblbButton.Size = new System.Drawing.Size(128, 30);
            this.ArblbButton.StartRepeatInterval = 500;
            this.ArblbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.ArblbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.ArblbButton.TabIndex = 10;
            this.ArblbButton.Click += new System.EventHandler(this.ArblbButton_Click);
            // 
            // HarmoniolbButton
            // 
            this.HarmoniolbButton.BackColor = System.Drawing.Color.Transparent;
            this.HarmoniolbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.HarmoniolbButton.Label = "Harmonic";
            this.HarmoniolbButton.Location = new System.Drawing.Point(142, 90);
            this.HarmoniolbButton.Name = "HarmoniolbButton";
            this.HarmoniolbButton.Renderer = null;
            this.HarmoniolbButton.RepeatInterval = 100;
            this.HarmoniolbButton.RepeatState = false;
            this.HarmoniolbButton.Size = new System.Drawing.Size(128, 30);
            this.HarmoniolbButton.StartRepeatInterval = 500;
            this.HarmoniolbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.HarmoniolbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.HarmoniolbButton.TabIndex = 11;
            this.HarmoniolbButton.Click += new System.EventHandler(this.HarmoniolbButton_Click);
            // 
            // UserlbButton
            // 
            this.UserlbButton.BackColor = System.Drawing.Color.Transparent;
            this.UserlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.UserlbButton.Label = "User";
            this.UserlbButton.Location = new System.Drawing.Point(142, 124);
            this.UserlbButton.Name = "UserlbButton";
            this.UserlbButton.Renderer = null;
            this.UserlbButton.RepeatInterval = 100;
            this.UserlbButton.RepeatState = false;
            this.UserlbButton.Size = new System.Drawing.Size(128, 30);
            this.UserlbButton.StartRepeatInterval = 500;
            this.UserlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.UserlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.UserlbButton.TabIndex = 12;
            this.UserlbButton.Click += new System.EventHandler(this.UserlbButton_Click);
            // 
            // ChxGroupBox
            // 
            this.ChxGroupBox.Controls.Add(this.CH1lbButton);
            this.ChxGroupBox.Controls.Add(this.CH2lbButton);
            this.ChxGroupBox.Controls.Add(this.OutPut1lbButton);
            this.ChxGroupBox.Controls.Add(this.OutPut2lbButton);
            this.ChxGroupBox.Location = new System.Drawing.Point(6, 186);
            this.ChxGroupBox.Name = "ChxGroupBox";
            this.ChxGroupBox.Size = new System.Drawing.Size(278, 100);
            this.ChxGroupBox.TabStop = false;
            this.ChxGroupBox.Text = "通道";
            this.ChxGroupBox.TabIndex = 13;
            // 
            // CH1lbButton
            // 
            this.CH1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH1lbButton.Label = "CH1";
            this.CH1lbButton.Location = new System.Drawing.Point(8, 22);
            this.CH1lbButton.Name = "CH1lbButton";
            this.CH1lbButton.Renderer = null;
            this.CH1lbButton.RepeatInterval = 100;
            this.CH1lbButton.RepeatState = false;
            this.CH1lbButton.Size = new System.Drawing.Size(128, 30);
            this.CH1lbButton.StartRepeatInterval = 500;
            this.CH1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH1lbButton.TabIndex = 14;
            this.CH1lbButton.Click += new System.EventHandler(this.CH1lbButton_Click);
            // 
            // CH2lbButton
            // 
            this.CH2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH2lbButton.Label = "CH2";
            this.CH2lbButton.Location = new System.Drawing.Point(142, 22);
            this.CH2lbButton.Name = "CH2lbButton";
            this.CH2lbButton.Renderer = null;
            this.CH2lbButton.RepeatInterval = 100;
            this.CH2lbButton.RepeatState = false;
            this.CH2lbButton.Size = new System.Drawing.Size(128, 30);
            this.CH2lbButton.StartRepeatInterval = 500;
            this.CH2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH2lbButton.TabIndex = 15;
            this.CH2lbButton.Click += new System.EventHandler(this.CH2lbButton_Click);
            // 
            // OutPut1lbButton
            // 
            this.OutPut1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.OutPut1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.OutPut1lbButton.Label = "OutPut1";
            this.OutPut1lbButton.Location = new System.Drawing.Point(8, 60);
            this.OutPut1lbButton.Name = "OutPut1lbButton";
            this.OutPut1lbButton.Renderer = null;
            this.OutPut1lbButton.RepeatInterval = 100;
            this.OutPut1lbButton.RepeatState = false;
            this.OutPut1lbButton.Size = new System.Drawing.Size(128, 30);
            this.OutPut1lbButton.StartRepeatInterval = 500;
            this.OutPut1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.OutPut1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.OutPut1lbButton.TabIndex = 16;
            this.OutPut1lbButton.Click += new System.EventHandler(this.OutPut1lbButton_Click);
            // 
            // OutPut2lbButton
            // 
            this.OutPut2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.OutPut2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.OutPut2lbButton.Label = "OutPut2";
            this.OutPut2lbButton.Location = new System.Drawing.Point(142, 60);
            this.OutPut2lbButton.Name = "OutPut2lbButton";
            this.OutPut2lbButton.Renderer = null;
            this.OutPut2lbButton.RepeatInterval = 100;
            this.OutPut2lbButton.RepeatState = false;
            this.OutPut2lbButton.Size = new System.Drawing.Size(128, 30);
            this.OutPut2lbButton.StartRepeatInterval = 500;
            this.OutPut2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.OutPut2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.OutPut2lbButton.TabIndex = 17;
            this.OutPut2lbButton.Click += new System.EventHandler(this.OutPut2lbButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.RefreshDGParaButton);
            this.groupBox5.Controls.Add(this.OutPut_Para_Display_tabControl);
            this.groupBox5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(6, 306);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(539, 194);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "信号参数";
            this.groupBox5.TabIndex = 18;
            // 
            // RefreshDGParaButton
            // 
            this.RefreshDGParaButton.Location = new System.Drawing.Point(469, 21);
            this.RefreshDGParaButton.Name = "RefreshDGParaButton";
            this.RefreshDGParaButton.Size = new System.Drawing.Size(64, 26);
            this.RefreshDGParaButton.Text = "下发";
            this.RefreshDGParaButton.UseVisualStyleBackColor = true;
            this.RefreshDGParaButton.TabIndex = 19;
            this.RefreshDGParaButton.Click += new System.EventHandler(this.RefreshDGParaButton_Click);
            // 
            // OutPut_Para_Display_tabControl
            // 
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage1);
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage2);
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage3);
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage4);
            this.OutPut_Para_Display_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutPut_Para_Display_tabControl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPut_Para_Display_tabControl.ItemSize = new System.Drawing.Size(60, 22);
            this.OutPut_Para_Display_tabControl.Location = new System.Drawing.Point(3, 22);
            this.OutPut_Para_Display_tabControl.Name = "OutPut_Para_Display_tabControl";
            this.OutPut_Para_Display_tabControl.SelectedIndex = 0;
            this.OutPut_Para_Display_tabControl.Size = new System.Drawing.Size(533, 169);
            this.OutPut_Para_Display_tabControl.TabIndex = 20;
            this.OutPut_Para_Display_tabControl.SelectedIndexChanged += new System.EventHandler(this.OutPut_Para_Display_tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TypeLabel0);
            this.tabPage1.Controls.Add(this.TypeTextBox0);
            this.tabPage1.Controls.Add(this.AmplRmsLabel0);
            this.tabPage1.Controls.Add(this.AmplRmsTextBox0);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.FreqLabel0);
            this.tabPage1.Controls.Add(this.FreqTextBox0);
            this.tabPage1.Controls.Add(this.FreqLabel00);
            this.tabPage1.Controls.Add(this.PhaseLabel0);
            this.tabPage1.Controls.Add(this.PhaseTextBox0);
            this.tabPage1.Controls.Add(this.PhaseLabel00);
            this.tabPage1.Controls.Add(this.AmplLabel0);
            this.tabPage1.Controls.Add(this.AmplTextBox0);
            this.tabPage1.Controls.Add(this.AmplLabel00);
            this.tabPage1.Controls.Add(this.OffsetLabel0);
            this.tabPage1.Controls.Add(this.OffsetTextBox0);
            this.tabPage1.Controls.Add(this.OffsetLabel00);
            this.tabPage1.Controls.Add(this.Dutylabel0);
            this.tabPage1.Controls.Add(this.DutytextBox0);
            this.tabPage1.Controls.Add(this.Dutylabel00);
            this.tabPage1.Controls.Add(this.SymmetryLabel0);
            this.tabPage1.Controls.Add(this.SymmetrytextBox0);
            this.tabPage1.Controls.Add(this.SymmetryLabel00);
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(525, 139);
            this.tabPage1.Text = "OutPut1";
            this.tabPage1.TabIndex = 21;
            // 
            // TypeLabel0
            // 
            this.TypeLabel0.AutoSize = true;
            this.TypeLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeLabel0.Location = new System.Drawing.Point(3, 14);
            this.TypeLabel0.Name = "TypeLabel0";
            this.TypeLabel0.Text = "类型：";
            this.TypeLabel0.TabIndex = 22;
            // 
            // TypeTextBox0
            // 
            this.TypeTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeTextBox0.Location = new System.Drawing.Point(46, 10);
            this.TypeTextBox0.Name = "TypeTextBox0";
            this.TypeTextBox0.ReadOnly = true;
            this.TypeTextBox0.Size = new System.Drawing.Size(90, 21);
            this.TypeTextBox0.TabIndex = 23;
            // 
            // AmplRmsLabel0
            // 
            this.AmplRmsLabel0.AutoSize = true;
            this.AmplRmsLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsLabel0.Location = new System.Drawing.Point(177, 15);
            this.AmplRmsLabel0.Name = "AmplRmsLabel0";
            this.AmplRmsLabel0.Text = "幅度(有效值)：";
            this.AmplRmsLabel0.TabIndex = 24;
            // 
            // AmplRmsTextBox0
            // 
            this.AmplRmsTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsTextBox0.Location = new System.Drawing.Point(258, 10);
            this.AmplRmsTextBox0.Name = "AmplRmsTextBox0";
            this.AmplRmsTextBox0.Size = new System.Drawing.Size(51, 21);
            this.AmplRmsTextBox0.TabIndex = 25;
            this.AmplRmsTextBox0.TextChanged += new System.EventHandler(this.AmplRmsTextBox0_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(313, 15);
            this.label17.Name = "label17";
            this.label17.Text = "V";
            this.label17.TabIndex = 26;
            // 
            // FreqLabel0
            // 
            this.FreqLabel0.AutoSize = true;
            this.FreqLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel0.Location = new System.Drawing.Point(3, 40);
            this.FreqLabel0.Name = "FreqLabel0";
            this.FreqLabel0.Text = "频率：";
            this.FreqLabel0.TabIndex = 27;
            // 
            // FreqTextBox0
            // 
            this.FreqTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqTextBox0.Location = new System.Drawing.Point(46, 35);
            this.FreqTextBox0.Name = "FreqTextBox0";
            this.FreqTextBox0.Size = new System.Drawing.Size(90, 21);
            this.FreqTextBox0.TabIndex = 28;
            // 
            // FreqLabel00
            // 
            this.FreqLabel00.AutoSize = true;
            this.FreqLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel00.Location = new System.Drawing.Point(140, 40);
            this.FreqLabel00.Name = "FreqLabel00";
            this.FreqLabel00.Text = "Hz";
            this.FreqLabel00.TabIndex = 29;
            // 
            // PhaseLabel0
            // 
            this.PhaseLabel0.AutoSize = true;
            this.PhaseLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel0.Location = new System.Drawing.Point(3, 68);
            this.PhaseLabel0.Name = "PhaseLabel0";
            this.PhaseLabel0.Text = "相位：";
            this.PhaseLabel0.TabIndex = 30;
            // 
            // PhaseTextBox0
            // 
            this.PhaseTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseTextBox0.Location = new System.Drawing.Point(46, 62);
            this.PhaseTextBox0.Name = "PhaseTextBox0";
            this.PhaseTextBox0.Size = new System.Drawing.Size(90, 21);
            this.PhaseTextBox0.TabIndex = 31;
            // 
            // PhaseLabel00
            // 
            this.PhaseLabel00.AutoSize = true;
            this.PhaseLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel00.Location = new System.Drawing.Point(140, 68);
            this.PhaseLabel00.Name = "PhaseLabel00";
            this.PhaseLabel00.Text = "°";
            this.PhaseLabel00.TabIndex = 32;
            // 
            // AmplLabel0
            // 
            this.AmplLabel0.AutoSize = true;
            this.AmplLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel0.Location = new System.Drawing.Point(177, 40);
            this.AmplLabel0.Name = "AmplLabel0";
            this.AmplLabel0.Text = "幅度：";
            this.AmplLabel0.TabIndex = 33;
            // 
            // AmplTextBox0
            // 
            this.AmplTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplTextBox0.Location = new System.Drawing.Point(219, 35);
            this.AmplTextBox0.Name = "AmplTextBox0";
            this.AmplTextBox0.Size = new System.Drawing.Size(90, 21);
            this.AmplTextBox0.TabIndex = 34;
            this.AmplTextBox0.TextChanged += new System.EventHandler(this.AmplTextBox0_TextChanged);
            // 
            // AmplLabel00
            // 
            this.AmplLabel00.AutoSize = true;
            this.AmplLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel00.Location = new System.Drawing.Point(313, 40);
            this.AmplLabel00.Name = "AmplLabel00";
            this.AmplLabel00.Text = "V";
            this.AmplLabel00.TabIndex = 35;
            // 
            // OffsetLabel0
            // 
            this.OffsetLabel0.AutoSize = true;
            this.OffsetLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel0.Location = new System.Drawing.Point(177, 68);
            this.OffsetLabel0.Name = "OffsetLabel0";
            this.OffsetLabel0.Text = "偏移：";
            this.OffsetLabel0.TabIndex = 36;
            // 
            // OffsetTextBox0
            // 
            this.OffsetTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetTextBox0.Location = new System.Drawing.Point(219, 62);
            this.OffsetTextBox0.Name = "OffsetTextBox0";
            this.OffsetTextBox0.Size = new System.Drawing.Size(90, 21);
            this.OffsetTextBox0.TabIndex = 37;
            // 
            // OffsetLabel00
            // 
            this.OffsetLabel00.AutoSize = true;
            this.OffsetLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel00.Location = new System.Drawing.Point(313, 68);
            this.OffsetLabel00.Name = "OffsetLabel00";
            this.OffsetLabel00.Text = "V";
            this.OffsetLabel00.TabIndex = 38;
            // 
            // Dutylabel0
            // 
            this.Dutylabel0.AutoSize = true;
            this.Dutylabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel0.Location = new System.Drawing.Point(337, 40);
            this.Dutylabel0.Name = "Dutylabel0";
            this.Dutylabel0.Text = "占空比：";
            this.Dutylabel0.TabIndex = 39;
            // 
            // DutytextBox0
            // 
            this.DutytextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DutytextBox0.Location = new System.Drawing.Point(395, 35);
            this.DutytextBox0.Name = "DutytextBox0";
            this.DutytextBox0.Size = new System.Drawing.Size(90, 21);
            this.DutytextBox0.TabIndex = 40;
            // 
            // Dutylabel00
            // 
            this.Dutylabel00.AutoSize = true;
            this.Dutylabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel00.Location = new System.Drawing.Point(489, 40);
            this.Dutylabel00.Name = "Dutylabel00";
            this.Dutylabel00.Text = "%";
            this.Dutylabel00.TabIndex = 41;
            // 
            // SymmetryLabel0
            // 
            this.SymmetryLabel0.AutoSize = true;
            this.SymmetryLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel0.Location = new System.Drawing.Point(337, 68);
            this.SymmetryLabel0.Name = "SymmetryLabel0";
            this.SymmetryLabel0.Text = "对称性：";
            this.SymmetryLabel0.TabIndex = 42;
            // 
            // SymmetrytextBox0
            // 
            this.SymmetrytextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetrytextBox0.Location = new System.Drawing.Point(395, 62);
            this.SymmetrytextBox0.Name = "SymmetrytextBox0";
            this.SymmetrytextBox0.Size = new System.Drawing.Size(90, 21);
            this.SymmetrytextBox0.TabIndex = 43;
            // 
            // SymmetryLabel00
            // 
            this.SymmetryLabel00.AutoSize = true;
            this.SymmetryLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel00.Location = new System.Drawing.Point(489, 68);
            this.SymmetryLabel00.Name = "SymmetryLabel00";
            this.SymmetryLabel00.Text = "%";
            this.SymmetryLabel00.TabIndex = 44;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TypeLabel1);
            this.tabPage2.Controls.Add(this.TypeTextBox1);
            this.tabPage2.Controls.Add(this.AmplRmsLabel1);
            this.tabPage2.Controls.Add(this.AmplRmsTextBox1);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.FreqLabel1);
            this.tabPage2.Controls.Add(this.FreqTextBox1);
            this.tabPage2.Controls.Add(this.FreqLabel11);
            this.tabPage2.Controls.Add(this.PhaseLabel1);
            this.tabPage2.Controls.Add(this.PhaseTextBox1);
            this.tabPage2.Controls.Add(this.PhaseLabel11);
            this.tabPage2.Controls.Add(this.AmplLabel1);
            this.tabPage2.Controls.Add(this.AmplTextBox1);
            this.tabPage2.Controls.Add(this.AmplLabel11);
            this.tabPage2.Controls.Add(this.OffsetLabel1);
            this.tabPage2.Controls.Add(this.OffsetTextBox1);
            this.tabPage2.Controls.Add(this.OffsetLabel11);
            this.tabPage2.Controls.Add(this.Dutylabel1);
            this.tabPage2.Controls.Add(this.DutytextBox1);
            this.tabPage2.Controls.Add(this.Dutylabel11);
            this.tabPage2.Controls.Add(this.SymmetryLabel1);
            this.tabPage2.Controls.Add(this.SymmetrytextBox1);
            this.tabPage2.Controls.Add(this.SymmetryLabel11);
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(525, 139);
            this.tabPage2.Text = "OutPut2";
            this.tabPage2.TabIndex = 45;
            // 
            // TypeLabel1
            // 
            this.TypeLabel1.AutoSize = true;
            this.TypeLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeLabel1.Location = new System.Drawing.Point(3, 14);
            this.TypeLabel1.Name = "TypeLabel1";
            this.TypeLabel1.Text = "类型：";
            this.TypeLabel1.TabIndex = 46;
            // 
            // TypeTextBox1
            // 
            this.TypeTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeTextBox1.Location = new System.Drawing.Point(46, 10);
            this.TypeTextBox1.Name = "TypeTextBox1";
            this.TypeTextBox1.ReadOnly = true;
            this.TypeTextBox1.Size = new System.Drawing.Size(90, 21);
            this.TypeTextBox1.TabIndex = 47;
            // 
            // AmplRmsLabel1
            // 
            this.AmplRmsLabel1.AutoSize = true;
            this.AmplRmsLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsLabel1.Location = new System.Drawing.Point(177, 15);
            this.AmplRmsLabel1.Name = "AmplRmsLabel1";
            this.AmplRmsLabel1.Text = "幅度(有效值)：";
            this.AmplRmsLabel1.TabIndex = 48;
            // 
            // AmplRmsTextBox1
            // 
            this.AmplRmsTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsTextBox1.Location = new System.Drawing.Point(258, 10);
            this.AmplRmsTextBox1.Name = "AmplRmsTextBox1";
            this.AmplRmsTextBox1.Size = new System.Drawing.Size(51, 21);
            this.AmplRmsTextBox1.TabIndex = 49;
            this.AmplRmsTextBox1.TextChanged += new System.EventHandler(this.AmplRmsTextBox1_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(313, 15);
            this.label26.Name = "label26";
            this.label26.Text = "V";
            this.label26.TabIndex = 50;
            // 
            // FreqLabel1
            // 
            this.FreqLabel1.AutoSize = true;
            this.FreqLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel1.Location = new System.Drawing.Point(3, 40);
            this.FreqLabel1.Name = "FreqLabel1";
            this.FreqLabel1.Text = "频率：";
            this.FreqLabel1.TabIndex = 51;
            // 
            // FreqTextBox1
            // 
            this.FreqTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqTextBox1.Location = new System.Drawing.Point(46, 35);
            this.FreqTextBox1.Name = "FreqTextBox1";
            this.FreqTextBox1.Size = new System.Drawing.Size(90, 21);
            this.FreqTextBox1.TabIndex = 52;
            // 
            // FreqLabel11
            // 
            this.FreqLabel11.AutoSize = true;
            this.FreqLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel11.Location = new System.Drawing.Point(140, 40);
            this.FreqLabel11.Name = "FreqLabel11";
            this.FreqLabel11.Text = "Hz";
            this.FreqLabel11.TabIndex = 53;
            // 
            // PhaseLabel1
            // 
            this.PhaseLabel1.AutoSize = true;
            this.PhaseLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel1.Location = new System.Drawing.Point(3, 68);
            this.PhaseLabel1.Name = "PhaseLabel1";
            this.PhaseLabel1.Text = "相位：";
            this.PhaseLabel1.TabIndex = 54;
            // 
            // PhaseTextBox1
            // 
            this.PhaseTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseTextBox1.Location = new System.Drawing.Point(46, 62);
            this.PhaseTextBox1.Name = "PhaseTextBox1";
            this.PhaseTextBox1.Size = new System.Drawing.Size(90, 21);
            this.PhaseTextBox1.TabIndex = 55;
            // 
            // PhaseLabel11
            // 
            this.PhaseLabel11.AutoSize = true;
            this.PhaseLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel11.Location = new System.Drawing.Point(140, 68);
            this.PhaseLabel11.Name = "PhaseLabel11";
            this.PhaseLabel11.Text = "°";
            this.PhaseLabel11.TabIndex = 56;
            // 
            // AmplLabel1
            // 
            this.AmplLabel1.AutoSize = true;
            this.AmplLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel1.Location = new System.Drawing.Point(177, 40);
            this.AmplLabel1.Name = "AmplLabel1";
            this.AmplLabel1.Text = "幅度：";
            this.AmplLabel1.TabIndex = 57;
            // 
            // AmplTextBox1
            // 
            this.AmplTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplTextBox1.Location = new System.Drawing.Point(219, 35);
            this.AmplTextBox1.Name = "AmplTextBox1";
            this.AmplTextBox1.Size = new System.Drawing.Size(90, 21);
            this.AmplTextBox1.TabIndex = 58;
            this.AmplTextBox1.TextChanged += new System.EventHandler(this.AmplTextBox1_TextChanged);
            // 
            // AmplLabel11
            // 
            this.AmplLabel11.AutoSize = true;
            this.AmplLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel11.Location = new System.Drawing.Point(313, 40);
            this.AmplLabel11.Name = "AmplLabel11";
            this.AmplLabel11.Text = "V";
            this.AmplLabel11.TabIndex = 59;
            // 
            // OffsetLabel1
            // 
            this.OffsetLabel1.AutoSize = true;
            this.OffsetLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel1.Location = new System.Drawing.Point(177, 68);
            this.OffsetLabel1.Name = "OffsetLabel1";
            this.OffsetLabel1.Text = "偏移：";
            this.OffsetLabel1.TabIndex = 60;
            // 
            // OffsetTextBox1
            // 
            this.OffsetTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetTextBox1.Location = new System.Drawing.Point(219, 62);
            this.OffsetTextBox1.Name = "OffsetTextBox1";
            this.OffsetTextBox1.Size = new System.Drawing.Size(90, 21);
            this.OffsetTextBox1.TabIndex = 61;
            // 
            // OffsetLabel11
            // 
            this.OffsetLabel11.AutoSize = true;
            this.OffsetLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel11.Location = new System.Drawing.Point(313, 68);
            this.OffsetLabel11.Name = "OffsetLabel11";
            this.OffsetLabel11.Text = "V";
            this.OffsetLabel11.TabIndex = 62;
            // 
            // Dutylabel1
            // 
            this.Dutylabel1.AutoSize = true;
            this.Dutylabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel1.Location = new System.Drawing.Point(337, 40);
            this.Dutylabel1.Name = "Dutylabel1";
            this.Dutylabel1.Text = "占空比：";
            this.Dutylabel1.TabIndex = 63;
            // 
            // DutytextBox1
            // 
            this.DutytextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DutytextBox1.Location = new System.Drawing.Point(395, 35);
            this.DutytextBox1.Name = "DutytextBox1";
            this.DutytextBox1.Size = new System.Drawing.Size(90, 21);
            this.DutytextBox1.TabIndex = 64;
            // 
            // Dutylabel11
            // 
            this.Dutylabel11.AutoSize = true;
            this.Dutylabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel11.Location = new System.Drawing.Point(489, 40);
            this.Dutylabel11.Name = "Dutylabel11";
            this.Dutylabel11.Text = "%";
            this.Dutylabel11.TabIndex = 65;
            // 
            // SymmetryLabel1
            // 
            this.SymmetryLabel1.AutoSize = true;
            this.SymmetryLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel1.Location = new System.Drawing.Point(337, 68);
            this.SymmetryLabel1.Name = "SymmetryLabel1";
            this.SymmetryLabel1.Text = "对称性：";
            this.SymmetryLabel1.TabIndex = 66;
            // 
            // SymmetrytextBox1
            // 
            this.SymmetrytextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetrytextBox1.Location = new System.Drawing.Point(395, 62);
            this.SymmetrytextBox1.Name = "SymmetrytextBox1";
            this.SymmetrytextBox1.Size = new System.Drawing.Size(90, 21);
            this.SymmetrytextBox1.TabIndex = 67;
            // 
            // SymmetryLabel11
            // 
            this.SymmetryLabel11.AutoSize = true;
            this.SymmetryLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel11.Location = new System.Drawing.Point(489, 68);
            this.SymmetryLabel11.Name = "SymmetryLabel11";
            this.SymmetryLabel11.Text = "%";
            this.SymmetryLabel11.TabIndex = 68;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.Sweep1_State_comboBox);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.Sweep1_Type_comboBox);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.Sweep1_TrigSource_comboBox);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.Sweep1_TrigOutput_comboBox);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.Sweep1_Mark_FreqTextBox);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.Sweep1_Scan_TimeTextBox);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.Sweep1_Return_TimeTextBox);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.Sweep1_Start_KeepTextBox);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.Sweep1_Stop_KeepTextBox);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.Sweep1_Start_FreqTextBox);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.Sweep1_Stop_FreqTextBox);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.Sweep1_StepNum_Label);
            this.tabPage3.Controls.Add(this.Sweep1_StepNum_TextboBox);
            this.tabPage3.Controls.Add(this.Sweep1_Mark_Freq_Label);
            this.tabPage3.Controls.Add(this.Sweep1_Mark_Freq_TextboBox);
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabPage3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(525, 139);
            this.tabPage3.Text = "Sweep1";
            this.tabPage3.TabIndex = 69;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(3, 10);
            this.label27.Name = "label27";
            this.label27.Text = "扫频波形：";
            this.label27.TabIndex = 70;
            // 
            // Sweep1_State_comboBox
            // 
            this.Sweep1_State_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_State_comboBox.FormattingEnabled = true;
            this.Sweep1_State_comboBox.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Arb"});
            this.Sweep1_State_comboBox.Location = new System.Drawing.Point(68, 6);
            this.Sweep1_State_comboBox.Name = "Sweep1_State_comboBox";
            this.Sweep1_State_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep1_State_comboBox.TabIndex = 71;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(3, 36);
            this.label16.Name = "label16";
            this.label16.Text = "扫频方式：";
            this.label16.TabIndex = 72;
            // 
            // Sweep1_Type_comboBox
            // 
            this.Sweep1_Type_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Type_comboBox.FormattingEnabled = true;
            this.Sweep1_Type_comboBox.Items.AddRange(new object[] {
            "线性",
            "对数",
            "步进"});
            this.Sweep1_Type_comboBox.Location = new System.Drawing.Point(68, 32);
            this.Sweep1_Type_comboBox.Name = "Sweep1_Type_comboBox";
            this.Sweep1_Type_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep1_Type_comboBox.TabIndex = 73;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 62);
            this.label7.Name = "label7";
            this.label7.Text = "触发源：";
            this.label7.TabIndex = 74;
            // 
            // Sweep1_TrigSource_comboBox
            // 
            this.Sweep1_TrigSource_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_TrigSource_comboBox.FormattingEnabled = true;
            this.Sweep1_TrigSource_comboBox.Items.AddRange(new object[] {
            "内部",
            "外部"});
            this.Sweep1_TrigSource_comboBox.Location = new System.Drawing.Point(68, 58);
            this.Sweep1_TrigSource_comboBox.Name = "Sweep1_TrigSource_comboBox";
            this.Sweep1_TrigSource_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep1_TrigSource_comboBox.TabIndex = 75;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(3, 88);
            this.label6.Name = "label6";
            this.label6.Text = "触发输出：";
            this.label6.TabIndex = 76;
            // 
            // Sweep1_TrigOutput_comboBox
            // 
            this.Sweep1_TrigOutput_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_TrigOutput_comboBox.FormattingEnabled = true;
            this.Sweep1_TrigOutput_comboBox.Items.AddRange(new object[] {
            "关闭",
            "上升沿",
            "下降沿"});
            this.Sweep1_TrigOutput_comboBox.Location = new System.Drawing.Point(68, 84);
            this.Sweep1_TrigOutput_comboBox.Name = "Sweep1_TrigOutput_comboBox";
            this.Sweep1_TrigOutput_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep1_TrigOutput_comboBox.TabIndex = 77;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(3, 114);
            this.label5.Name = "label5";
            this.label5.Text = "标记：";
            this.label5.TabIndex = 78;
            // 
            // Sweep1_Mark_FreqTextBox
            // 
            this.Sweep1_Mark_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Mark_FreqTextBox.FormattingEnabled = true;
            this.Sweep1_Mark_FreqTextBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.Sweep1_Mark_FreqTextBox.Location = new System.Drawing.Point(68, 110);
            this.Sweep1_Mark_FreqTextBox.Name = "Sweep1_Mark_FreqTextBox";
            this.Sweep1_Mark_FreqTextBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep1_Mark_FreqTextBox.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(160, 10);
            this.label1.Name = "label1";
            this.label1.Text = "扫频时间：";
            this.label1.TabIndex = 80;
            // 
            // Sweep1_Scan_TimeTextBox
            // 
            this.Sweep1_Scan_TimeTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Scan_TimeTextBox.Location = new System.Drawing.Point(225, 6);
            this.Sweep1_Scan_TimeTextBox.Name = "Sweep1_Scan_TimeTextBox";
            this.Sweep1_Scan_TimeTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep1_Scan_TimeTextBox.TabIndex = 81;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(289, 10);
            this.label3.Name = "label3";
            this.label3.Text = "s";
            this.label3.TabIndex = 82;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(160, 36);
            this.label2.Name = "label2";
            this.label2.Text = "返回时间：";
            this.label2.TabIndex = 83;
            // 
            // Sweep1_Return_TimeTextBox
            // 
            this.Sweep1_Return_TimeTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Return_TimeTextBox.Location = new System.Drawing.Point(225, 32);
            this.Sweep1_Return_TimeTextBox.Name = "Sweep1_Return_TimeTextBox";
            this.Sweep1_Return_TimeTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep1_Return_TimeTextBox.TabIndex = 84;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(289, 36);
            this.label4.Name = "label4";
            this.label4.Text = "s";
            this.label4.TabIndex = 85;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(160, 62);
            this.label12.Name = "label12";
            this.label12.Text = "起始保持：";
            this.label12.TabIndex = 86;
            // 
            // Sweep1_Start_KeepTextBox
            // 
            this.Sweep1_Start_KeepTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Start_KeepTextBox.Location = new System.Drawing.Point(225, 58);
            this.Sweep1_Start_KeepTextBox.Name = "Sweep1_Start_KeepTextBox";
            this.Sweep1_Start_KeepTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep1_Start_KeepTextBox.TabIndex = 87;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(289, 62);
            this.label14.Name = "label14";
            this.label14.Text = "s";
            this.label14.TabIndex = 88;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(160, 88);
            this.label13.Name = "label13";
            this.label13.Text = "终止保持：";
            this.label13.TabIndex = 89;
            // 
            // Sweep1_Stop_KeepTextBox
            // 
            this.Sweep1_Stop_KeepTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Stop_KeepTextBox.Location = new System.Drawing.Point(225, 84);
            this.Sweep1_Stop_KeepTextBox.Name = "Sweep1_Stop_KeepTextBox";
            this.Sweep1_Stop_KeepTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep1_Stop_KeepTextBox.TabIndex = 90;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(289, 88);
            this.label15.Name = "label15";
            this.label15.Text = "s";
            this.label15.TabIndex = 91;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(310, 10);
            this.label8.Name = "label8";
            this.label8.Text = "起始频率：";
            this.label8.TabIndex = 92;
            // 
            // Sweep1_Start_FreqTextBox
            // 
            this.Sweep1_Start_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Start_FreqTextBox.Location = new System.Drawing.Point(375, 6);
            this.Sweep1_Start_FreqTextBox.Name = "Sweep1_Start_FreqTextBox";
            this.Sweep1_Start_FreqTextBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep1_Start_FreqTextBox.TabIndex = 93;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(469, 10);
            this.label10.Name = "label10";
            this.label10.Text = "Hz";
            this.label10.TabIndex = 94;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(310, 36);
            this.label9.Name = "label9";
            this.label9.Text = "终止频率：";
            this.label9.TabIndex = 95;
            // 
            // Sweep1_Stop_FreqTextBox
            // 
            this.Sweep1_Stop_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Stop_FreqTextBox.Location = new System.Drawing.Point(375, 32);
            this.Sweep1_Stop_FreqTextBox.Name = "Sweep1_Stop_FreqTextBox";
            this.Sweep1_Stop_FreqTextBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep1_Stop_FreqTextBox.TabIndex = 96;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(469, 36);
            this.label11.Name = "label11";
            this.label11.Text = "Hz";
            this.label11.TabIndex = 97;
            // 
            // Sweep1_StepNum_Label
            // 
            this.Sweep1_StepNum_Label.AutoSize = true;
            this.Sweep1_StepNum_Label.Enabled = false;
            this.Sweep1_StepNum_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_StepNum_Label.Location = new System.Drawing.Point(310, 62);
            this.Sweep1_StepNum_Label.Name = "Sweep1_StepNum_Label";
            this.Sweep1_StepNum_Label.Text = "步进数：";
            this.Sweep1_StepNum_Label.TabIndex = 98;
            // 
            // Sweep1_StepNum_TextboBox
            // 
            this.Sweep1_StepNum_TextboBox.Enabled = false;
            this.Sweep1_StepNum_TextboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_StepNum_TextboBox.Location = new System.Drawing.Point(375, 58);
            this.Sweep1_StepNum_TextboBox.Name = "Sweep1_StepNum_TextboBox";
            this.Sweep1_StepNum_TextboBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep1_StepNum_TextboBox.TabIndex = 99;
            // 
            // Sweep1_Mark_Freq_Label
            // 
            this.Sweep1_Mark_Freq_Label.AutoSize = true;
            this.Sweep1_Mark_Freq_Label.Enabled = false;
            this.Sweep1_Mark_Freq_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Mark_Freq_Label.Location = new System.Drawing.Point(310, 114);
            this.Sweep1_Mark_Freq_Label.Name = "Sweep1_Mark_Freq_Label";
            this.Sweep1_Mark_Freq_Label.Text = "标记频率：";
            this.Sweep1_Mark_Freq_Label.TabIndex = 100;
            // 
            // Sweep1_Mark_Freq_TextboBox
            // 
            this.Sweep1_Mark_Freq_TextboBox.Enabled = false;
            this.Sweep1_Mark_Freq_TextboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep1_Mark_Freq_TextboBox.Location = new System.Drawing.Point(375, 110);
            this.Sweep1_Mark_Freq_TextboBox.Name = "Sweep1_Mark_Freq_TextboBox";
            this.Sweep1_Mark_Freq_TextboBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep1_Mark_Freq_TextboBox.TabIndex = 101;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label38);
            this.tabPage4.Controls.Add(this.Sweep2_State_comboBox);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.Sweep2_Type_comboBox);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.Sweep2_TrigSource_comboBox);
            this.tabPage4.Controls.Add(this.label32);
            this.tabPage4.Controls.Add(this.Sweep2_TrigOutput_comboBox);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.Sweep2_Mark_FreqTextBox);
            this.tabPage4.Controls.Add(this.label33);
            this.tabPage4.Controls.Add(this.Sweep2_Scan_TimeTextBox);
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.label34);
            this.tabPage4.Controls.Add(this.Sweep2_Return_TimeTextBox);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.Sweep2_Start_KeepTextBox);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.Sweep2_Stop_KeepTextBox);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.Sweep2_Start_FreqTextBox);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.Sweep2_Stop_FreqTextBox);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.Sweep2_StepNum_Label);
            this.tabPage4.Controls.Add(this.Sweep2_StepNum_TextboBox);
            this.tabPage4.Controls.Add(this.Sweep2_Mark_Freq_Label);
            this.tabPage4.Controls.Add(this.Sweep2_Mark_Freq_TextboBox);
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPage4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(525, 139);
            this.tabPage4.Text = "Sweep2";
            this.tabPage4.TabIndex = 102;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(3, 10);
            this.label38.Name = "label38";
            this.label38.Text = "扫频波形：";
            this.label38.TabIndex = 103;
            // 
            // Sweep2_State_comboBox
            // 
            this.Sweep2_State_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_State_comboBox.FormattingEnabled = true;
            this.Sweep2_State_comboBox.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Arb"});
            this.Sweep2_State_comboBox.Location = new System.Drawing.Point(68, 6);
            this.Sweep2_State_comboBox.Name = "Sweep2_State_comboBox";
            this.Sweep2_State_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep2_State_comboBox.TabIndex = 104;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(3, 36);
            this.label19.Name = "label19";
            this.label19.Text = "扫频方式：";
            this.label19.TabIndex = 105;
            // 
            // Sweep2_Type_comboBox
            // 
            this.Sweep2_Type_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Type_comboBox.FormattingEnabled = true;
            this.Sweep2_Type_comboBox.Items.AddRange(new object[] {
            "线性",
            "对数",
            "步进"});
            this.Sweep2_Type_comboBox.Location = new System.Drawing.Point(68, 32);
            this.Sweep2_Type_comboBox.Name = "Sweep2_Type_comboBox";
            this.Sweep2_Type_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep2_Type_comboBox.TabIndex = 106;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(3, 62);
            this.label31.Name = "label31";
            this.label31.Text = "触发源：";
            this.label31.TabIndex = 107;
            // 
            // Sweep2_TrigSource_comboBox
            // 
            this.Sweep2_TrigSource_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_TrigSource_comboBox.FormattingEnabled = true;
            this.Sweep2_TrigSource_comboBox.Items.AddRange(new object[] {
            "内部",
            "外部"});
            this.Sweep2_TrigSource_comboBox.Location = new System.Drawing.Point(68, 58);
            this.Sweep2_TrigSource_comboBox.Name = "Sweep2_TrigSource_comboBox";
            this.Sweep2_TrigSource_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep2_TrigSource_comboBox.TabIndex = 108;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(3, 88);
            this.label32.Name = "label32";
            this.label32.Text = "触发输出：";
            this.label32.TabIndex = 109;
            // 
            // Sweep2_TrigOutput_comboBox
            // 
            this.Sweep2_TrigOutput_comboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_TrigOutput_comboBox.FormattingEnabled = true;
            this.Sweep2_TrigOutput_comboBox.Items.AddRange(new object[] {
            "关闭",
            "上升沿",
            "下降沿"});
            this.Sweep2_TrigOutput_comboBox.Location = new System.Drawing.Point(68, 84);
            this.Sweep2_TrigOutput_comboBox.Name = "Sweep2_TrigOutput_comboBox";
            this.Sweep2_TrigOutput_comboBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep2_TrigOutput_comboBox.TabIndex = 110;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(3, 114);
            this.label24.Name = "label24";
            this.label24.Text = "标记：";
            this.label24.TabIndex = 111;
            // 
            // Sweep2_Mark_FreqTextBox
            // 
            this.Sweep2_Mark_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Mark_FreqTextBox.FormattingEnabled = true;
            this.Sweep2_Mark_FreqTextBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.Sweep2_Mark_FreqTextBox.Location = new System.Drawing.Point(68, 110);
            this.Sweep2_Mark_FreqTextBox.Name = "Sweep2_Mark_FreqTextBox";
            this.Sweep2_Mark_FreqTextBox.Size = new System.Drawing.Size(80, 20);
            this.Sweep2_Mark_FreqTextBox.TabIndex = 112;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(160, 10);
            this.label33.Name = "label33";
            this.label33.Text = "扫频时间：";
            this.label33.TabIndex = 113;
            // 
            // Sweep2_Scan_TimeTextBox
            // 
            this.Sweep2_Scan_TimeTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Scan_TimeTextBox.Location = new System.Drawing.Point(225, 6);
            this.Sweep2_Scan_TimeTextBox.Name = "Sweep2_Scan_TimeTextBox";
            this.Sweep2_Scan_TimeTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep2_Scan_TimeTextBox.TabIndex = 114;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(289, 10);
            this.label35.Name = "label35";
            this.label35.Text = "s";
            this.label35.TabIndex = 115;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(160, 36);
            this.label34.Name = "label34";
            this.label34.Text = "返回时间：";
            this.label34.TabIndex = 116;
            // 
            // Sweep2_Return_TimeTextBox
            // 
            this.Sweep2_Return_TimeTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Return_TimeTextBox.Location = new System.Drawing.Point(225, 32);
            this.Sweep2_Return_TimeTextBox.Name = "Sweep2_Return_TimeTextBox";
            this.Sweep2_Return_TimeTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep2_Return_TimeTextBox.TabIndex = 117;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new System.Drawing.Point(289, 36);
            this.label36.Name = "label36";
            this.label36.Text = "s";
            this.label36.TabIndex = 118;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(160, 62);
            this.label20.Name = "label20";
            this.label20.Text = "起始保持：";
            this.label20.TabIndex = 119;
            // 
            // Sweep2_Start_KeepTextBox
            // 
            this.Sweep2_Start_KeepTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Start_KeepTextBox.Location = new System.Drawing.Point(225, 58);
            this.Sweep2_Start_KeepTextBox.Name = "Sweep2_Start_KeepTextBox";
            this.Sweep2_Start_KeepTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep2_Start_KeepTextBox.TabIndex = 120;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(289, 62);
            this.label22.Name = "label22";
            this.label22.Text = "s";
            this.label22.TabIndex = 121;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(160, 88);
            this.label21.Name = "label21";
            this.label21.Text = "终止保持：";
            this.label21.TabIndex = 122;
            // 
            // Sweep2_Stop_KeepTextBox
            // 
            this.Sweep2_Stop_KeepTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Stop_KeepTextBox.Location = new System.Drawing.Point(225, 84);
            this.Sweep2_Stop_KeepTextBox.Name = "Sweep2_Stop_KeepTextBox";
            this.Sweep2_Stop_KeepTextBox.Size = new System.Drawing.Size(60, 21);
            this.Sweep2_Stop_KeepTextBox.TabIndex = 123;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(289, 88);
            this.label23.Name = "label23";
            this.label23.Text = "s";
            this.label23.TabIndex = 124;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(310, 10);
            this.label28.Name = "label28";
            this.label28.Text = "起始频率：";
            this.label28.TabIndex = 125;
            // 
            // Sweep2_Start_FreqTextBox
            // 
            this.Sweep2_Start_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Start_FreqTextBox.Location = new System.Drawing.Point(375, 6);
            this.Sweep2_Start_FreqTextBox.Name = "Sweep2_Start_FreqTextBox";
            this.Sweep2_Start_FreqTextBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep2_Start_FreqTextBox.TabIndex = 126;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(469, 10);
            this.label29.Name = "label29";
            this.label29.Text = "Hz";
            this.label29.TabIndex = 127;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(310, 36);
            this.label25.Name = "label25";
            this.label25.Text = "终止频率：";
            this.label25.TabIndex = 128;
            // 
            // Sweep2_Stop_FreqTextBox
            // 
            this.Sweep2_Stop_FreqTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Stop_FreqTextBox.Location = new System.Drawing.Point(375, 32);
            this.Sweep2_Stop_FreqTextBox.Name = "Sweep2_Stop_FreqTextBox";
            this.Sweep2_Stop_FreqTextBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep2_Stop_FreqTextBox.TabIndex = 129;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(469, 36);
            this.label30.Name = "label30";
            this.label30.Text = "Hz";
            this.label30.TabIndex = 130;
            // 
            // Sweep2_StepNum_Label
            // 
            this.Sweep2_StepNum_Label.AutoSize = true;
            this.Sweep2_StepNum_Label.Enabled = false;
            this.Sweep2_StepNum_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_StepNum_Label.Location = new System.Drawing.Point(310, 62);
            this.Sweep2_StepNum_Label.Name = "Sweep2_StepNum_Label";
            this.Sweep2_StepNum_Label.Text = "步进数：";
            this.Sweep2_StepNum_Label.TabIndex = 131;
            // 
            // Sweep2_StepNum_TextboBox
            // 
            this.Sweep2_StepNum_TextboBox.Enabled = false;
            this.Sweep2_StepNum_TextboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_StepNum_TextboBox.Location = new System.Drawing.Point(375, 58);
            this.Sweep2_StepNum_TextboBox.Name = "Sweep2_StepNum_TextboBox";
            this.Sweep2_StepNum_TextboBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep2_StepNum_TextboBox.TabIndex = 132;
            // 
            // Sweep2_Mark_Freq_Label
            // 
            this.Sweep2_Mark_Freq_Label.AutoSize = true;
            this.Sweep2_Mark_Freq_Label.Enabled = false;
            this.Sweep2_Mark_Freq_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Mark_Freq_Label.Location = new System.Drawing.Point(310, 114);
            this.Sweep2_Mark_Freq_Label.Name = "Sweep2_Mark_Freq_Label";
            this.Sweep2_Mark_Freq_Label.Text = "标记频率：";
            this.Sweep2_Mark_Freq_Label.TabIndex = 133;
            // 
            // Sweep2_Mark_Freq_TextboBox
            // 
            this.Sweep2_Mark_Freq_TextboBox.Enabled = false;
            this.Sweep2_Mark_Freq_TextboBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sweep2_Mark_Freq_TextboBox.Location = new System.Drawing.Point(375, 110);
            this.Sweep2_Mark_Freq_TextboBox.Name = "Sweep2_Mark_Freq_TextboBox";
            this.Sweep2_Mark_Freq_TextboBox.Size = new System.Drawing.Size(90, 21);
            this.Sweep2_Mark_Freq_TextboBox.TabIndex = 134;
            // 
            // ShortCutGroupBox
            // 
            this.ShortCutGroupBox.Controls.Add(this.Same1Phase);
            this.ShortCutGroupBox.Controls.Add(this.Same2Phase);
            this.ShortCutGroupBox.Controls.Add(this.Output1Imp);
            this.ShortCutGroupBox.Controls.Add(this.Output2Imp);
            this.ShortCutGroupBox.Controls.Add(this.ModeSweep1Button);
            this.ShortCutGroupBox.Controls.Add(this.ModeSweep2Button);
            this.ShortCutGroupBox.Controls.Add(this.DGScreen);
            this.ShortCutGroupBox.Location = new System.Drawing.Point(551, 306);
            this.ShortCutGroupBox.Name = "ShortCutGroupBox";
            this.ShortCutGroupBox.Size = new System.Drawing.Size(213, 194);
            this.ShortCutGroupBox.TabStop = false;
            this.ShortCutGroupBox.Text = "快捷键";
            this.ShortCutGroupBox.TabIndex = 135;
            // 
            // Same1Phase
            // 
            this.Same1Phase.Location = new System.Drawing.Point(6, 24);
            this.Same1Phase.Name = "Same1Phase";
            this.Same1Phase.Size = new System.Drawing.Size(96, 30);
            this.Same1Phase.Text = "CH1同相位";
            this.Same1Phase.UseVisualStyleBackColor = true;
            this.Same1Phase.TabIndex = 136;
            this.Same1Phase.Click += new System.EventHandler(this.Same1Phase_Click);
            // 
            // Same2Phase
            // 
            this.Same2Phase.Location = new System.Drawing.Point(108, 24);
            this.Same2Phase.Name = "Same2Phase";
            this.Same2Phase.Size = new System.Drawing.Size(96, 30);
            this.Same2Phase.Text = "CH2同相位";
            this.Same2Phase.UseVisualStyleBackColor = true;
            this.Same2Phase.TabIndex = 137;
            this.Same2Phase.Click += new System.EventHandler(this.Same2Phase_Click);
            // 
            // Output1Imp
            // 
            this.Output1Imp.Location = new System.Drawing.Point(6, 64);
            this.Output1Imp.Name = "Output1Imp";
            this.Output1Imp.Size = new System.Drawing.Size(96, 30);
            this.Output1Imp.Text = "高阻";
            this.Output1Imp.UseVisualStyleBackColor = true;
            this.Output1Imp.TabIndex = 138;
            this.Output1Imp.Click += new System.EventHandler(this.Output1Imp_Click);
            // 
            // Output2Imp
            // 
            this.Output2Imp.Location = new System.Drawing.Point(108, 64);
            this.Output2Imp.Name = "Output2Imp";
            this.Output2Imp.Size = new System.Drawing.Size(96, 30);
            this.Output2Imp.Text = "高阻";
            this.Output2Imp.UseVisualStyleBackColor = true;
            this.Output2Imp.TabIndex = 139;
            this.Output2Imp.Click += new System.EventHandler(this.Output2Imp_Click);
            // 
            // ModeSweep1Button
            // 
            this.ModeSweep1Button.Location = new System.Drawing.Point(6, 104);
            this.ModeSweep1Button.Name = "ModeSweep1Button";
            this.ModeSweep1Button.Size = new System.Drawing.Size(96, 30);
            this.ModeSweep1Button.Text = "CH1扫频";
            this.ModeSweep1Button.UseVisualStyleBackColor = true;
            this.ModeSweep1Button.TabIndex = 140;
            this.ModeSweep1Button.Click += new System.EventHandler(this.ModeSweep1Button_Click);
            // 
            // ModeSweep2Button
            // 
            this.ModeSweep2Button.Location = new System.Drawing.Point(108, 104);
            this.ModeSweep2Button.Name = "ModeSweep2Button";
            this.ModeSweep2Button.Size = new System.Drawing.Size(96, 30);
            this.ModeSweep2Button.Text = "CH2扫频";
            this.ModeSweep2Button.UseVisualStyleBackColor = true;
            this.ModeSweep2Button.TabIndex = 141;
            this.ModeSweep2Button.Click += new System.EventHandler(this.ModeSweep2Button_Click);
            // 
            // DGScreen
            // 
            this.DGScreen.Location = new System.Drawing.Point(6, 148);
            this.DGScreen.Name = "DGScreen";
            this.DGScreen.Size = new System.Drawing.Size(73, 30);
            this.DGScreen.Text = "截图";
            this.DGScreen.UseVisualStyleBackColor = true;
            this.DGScreen.TabIndex = 142;
            this.DGScreen.Click += new System.EventHandler(this.DGScreen_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(774, 22);
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.TabIndex = 143;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // RigolDG4000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 532);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FormGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RigolDG4000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信号源控制台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RigolDG4000_FormClosed);
            this.Load += new System.EventHandler(this.RigolDG4000_Load);
            this.FormGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ControlGroupBox.ResumeLayout(false);
            this.WaveFormGroupBox.ResumeLayout(false);
            this.ChxGroupBox.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.OutPut_Para_Display_tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ShortCutGroupBox.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

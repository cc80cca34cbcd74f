namespace alrera
{
    partial class SiglentDG2042X
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FormGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RefreshDGParaButton = new System.Windows.Forms.Button();
            this.OutPut_Para_Display_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TypeComboBox0 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.AmplRmsTextBox0 = new System.Windows.Forms.TextBox();
            this.AmplRmsLabel0 = new System.Windows.Forms.Label();
            this.SymmetryLabel00 = new System.Windows.Forms.Label();
            this.Dutylabel00 = new System.Windows.Forms.Label();
            this.OffsetLabel00 = new System.Windows.Forms.Label();
            this.AmplLabel00 = new System.Windows.Forms.Label();
            this.PhaseLabel00 = new System.Windows.Forms.Label();
            this.FreqLabel00 = new System.Windows.Forms.Label();
            this.DutytextBox0 = new System.Windows.Forms.TextBox();
            this.SymmetrytextBox0 = new System.Windows.Forms.TextBox();
            this.OffsetTextBox0 = new System.Windows.Forms.TextBox();
            this.AmplTextBox0 = new System.Windows.Forms.TextBox();
            this.FreqTextBox0 = new System.Windows.Forms.TextBox();
            this.PhaseTextBox0 = new System.Windows.Forms.TextBox();
            this.PhaseLabel0 = new System.Windows.Forms.Label();
            this.OffsetLabel0 = new System.Windows.Forms.Label();
            this.AmplLabel0 = new System.Windows.Forms.Label();
            this.Dutylabel0 = new System.Windows.Forms.Label();
            this.SymmetryLabel0 = new System.Windows.Forms.Label();
            this.FreqLabel0 = new System.Windows.Forms.Label();
            this.TypeLabel0 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TypeComboBox1 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.AmplRmsTextBox1 = new System.Windows.Forms.TextBox();
            this.AmplRmsLabel1 = new System.Windows.Forms.Label();
            this.SymmetryLabel11 = new System.Windows.Forms.Label();
            this.Dutylabel11 = new System.Windows.Forms.Label();
            this.OffsetLabel11 = new System.Windows.Forms.Label();
            this.AmplLabel11 = new System.Windows.Forms.Label();
            this.PhaseLabel11 = new System.Windows.Forms.Label();
            this.FreqLabel11 = new System.Windows.Forms.Label();
            this.DutytextBox1 = new System.Windows.Forms.TextBox();
            this.SymmetrytextBox1 = new System.Windows.Forms.TextBox();
            this.OffsetTextBox1 = new System.Windows.Forms.TextBox();
            this.AmplTextBox1 = new System.Windows.Forms.TextBox();
            this.FreqTextBox1 = new System.Windows.Forms.TextBox();
            this.PhaseTextBox1 = new System.Windows.Forms.TextBox();
            this.PhaseLabel1 = new System.Windows.Forms.Label();
            this.OffsetLabel1 = new System.Windows.Forms.Label();
            this.AmplLabel1 = new System.Windows.Forms.Label();
            this.Dutylabel1 = new System.Windows.Forms.Label();
            this.SymmetryLabel1 = new System.Windows.Forms.Label();
            this.FreqLabel1 = new System.Windows.Forms.Label();
            this.TypeLabel1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.F1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F6lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F3lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F5lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F4lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CommonlbKnob1 = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.RightlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.LeftlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.NegativelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num0lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.PointlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num3lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num6lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num5lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num4lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num9lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num8lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.Num7lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OutPut2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.OutPut1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MenuGroupBox = new System.Windows.Forms.GroupBox();
            this.BurstlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.StorelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CH1CH2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ModlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.SweeplbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.WavelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.UtilitylbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ParalbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ShortCutGroupBox = new System.Windows.Forms.GroupBox();
            this.DGScreen = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormGroupBox.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.OutPut_Para_Display_tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.MenuGroupBox.SuspendLayout();
            this.ShortCutGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormGroupBox
            // 
            this.FormGroupBox.Controls.Add(this.groupBox5);
            this.FormGroupBox.Controls.Add(this.panel4);
            this.FormGroupBox.Controls.Add(this.ControlGroupBox);
            this.FormGroupBox.Controls.Add(this.ShortCutGroupBox);
            this.FormGroupBox.Controls.Add(this.panel1);
            this.FormGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormGroupBox.Location = new System.Drawing.Point(1, 2);
            this.FormGroupBox.Name = "FormGroupBox";
            this.FormGroupBox.Size = new System.Drawing.Size(770, 497);
            this.FormGroupBox.TabIndex = 0;
            this.FormGroupBox.TabStop = false;
            this.FormGroupBox.Text = "显示区";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.RefreshDGParaButton);
            this.groupBox5.Controls.Add(this.OutPut_Para_Display_tabControl);
            this.groupBox5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(6, 344);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(539, 150);
            this.groupBox5.TabIndex = 141;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "信号参数";
            // 
            // RefreshDGParaButton
            // 
            this.RefreshDGParaButton.Location = new System.Drawing.Point(469, 21);
            this.RefreshDGParaButton.Name = "RefreshDGParaButton";
            this.RefreshDGParaButton.Size = new System.Drawing.Size(64, 26);
            this.RefreshDGParaButton.TabIndex = 36;
            this.RefreshDGParaButton.Text = "下发";
            this.RefreshDGParaButton.UseVisualStyleBackColor = true;
            this.RefreshDGParaButton.Click += new System.EventHandler(this.RefreshDGParaButton_Click);
            // 
            // OutPut_Para_Display_tabControl
            // 
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage1);
            this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage2);
            this.OutPut_Para_Display_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutPut_Para_Display_tabControl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPut_Para_Display_tabControl.ItemSize = new System.Drawing.Size(60, 22);
            this.OutPut_Para_Display_tabControl.Location = new System.Drawing.Point(3, 22);
            this.OutPut_Para_Display_tabControl.Name = "OutPut_Para_Display_tabControl";
            this.OutPut_Para_Display_tabControl.SelectedIndex = 0;
            this.OutPut_Para_Display_tabControl.Size = new System.Drawing.Size(533, 125);
            this.OutPut_Para_Display_tabControl.TabIndex = 1;
            this.OutPut_Para_Display_tabControl.SelectedIndexChanged += new System.EventHandler(this.OutPut_Para_Display_tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabPage1.Controls.Add(this.TypeComboBox0);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.AmplRmsTextBox0);
            this.tabPage1.Controls.Add(this.AmplRmsLabel0);
            this.tabPage1.Controls.Add(this.SymmetryLabel00);
            this.tabPage1.Controls.Add(this.Dutylabel00);
            this.tabPage1.Controls.Add(this.OffsetLabel00);
            this.tabPage1.Controls.Add(this.AmplLabel00);
            this.tabPage1.Controls.Add(this.PhaseLabel00);
            this.tabPage1.Controls.Add(this.FreqLabel00);
            this.tabPage1.Controls.Add(this.DutytextBox0);
            this.tabPage1.Controls.Add(this.SymmetrytextBox0);
            this.tabPage1.Controls.Add(this.OffsetTextBox0);
            this.tabPage1.Controls.Add(this.AmplTextBox0);
            this.tabPage1.Controls.Add(this.FreqTextBox0);
            this.tabPage1.Controls.Add(this.PhaseTextBox0);
            this.tabPage1.Controls.Add(this.PhaseLabel0);
            this.tabPage1.Controls.Add(this.OffsetLabel0);
            this.tabPage1.Controls.Add(this.AmplLabel0);
            this.tabPage1.Controls.Add(this.Dutylabel0);
            this.tabPage1.Controls.Add(this.SymmetryLabel0);
            this.tabPage1.Controls.Add(this.FreqLabel0);
            this.tabPage1.Controls.Add(this.TypeLabel0);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(525, 95);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OutPut1";
            // 
            // TypeComboBox0
            // 
            this.TypeComboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeComboBox0.FormattingEnabled = true;
            this.TypeComboBox0.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Pulse",
            "Noise",
            "DC"});
            this.TypeComboBox0.Location = new System.Drawing.Point(46, 4);
            this.TypeComboBox0.Name = "TypeComboBox0";
            this.TypeComboBox0.Size = new System.Drawing.Size(90, 25);
            this.TypeComboBox0.TabIndex = 166;
            this.TypeComboBox0.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox0_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(313, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 165;
            this.label17.Text = "V";
            // 
            // AmplRmsTextBox0
            // 
            this.AmplRmsTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsTextBox0.Location = new System.Drawing.Point(258, 10);
            this.AmplRmsTextBox0.Name = "AmplRmsTextBox0";
            this.AmplRmsTextBox0.Size = new System.Drawing.Size(51, 21);
            this.AmplRmsTextBox0.TabIndex = 164;
            this.AmplRmsTextBox0.TextChanged += new System.EventHandler(this.AmplRmsTextBox0_TextChanged);
            // 
            // AmplRmsLabel0
            // 
            this.AmplRmsLabel0.AutoSize = true;
            this.AmplRmsLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsLabel0.Location = new System.Drawing.Point(177, 15);
            this.AmplRmsLabel0.Name = "AmplRmsLabel0";
            this.AmplRmsLabel0.Size = new System.Drawing.Size(89, 12);
            this.AmplRmsLabel0.TabIndex = 163;
            this.AmplRmsLabel0.Text = "幅度(有效值)：";
            // 
            // SymmetryLabel00
            // 
            this.SymmetryLabel00.AutoSize = true;
            this.SymmetryLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel00.Location = new System.Drawing.Point(489, 68);
            this.SymmetryLabel00.Name = "SymmetryLabel00";
            this.SymmetryLabel00.Size = new System.Drawing.Size(11, 12);
            this.SymmetryLabel00.TabIndex = 159;
            this.SymmetryLabel00.Text = "%";
            // 
            // Dutylabel00
            // 
            this.Dutylabel00.AutoSize = true;
            this.Dutylabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel00.Location = new System.Drawing.Point(489, 40);
            this.Dutylabel00.Name = "Dutylabel00";
            this.Dutylabel00.Size = new System.Drawing.Size(11, 12);
            this.Dutylabel00.TabIndex = 158;
            this.Dutylabel00.Text = "%";
            // 
            // OffsetLabel00
            // 
            this.OffsetLabel00.AutoSize = true;
            this.OffsetLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel00.Location = new System.Drawing.Point(313, 68);
            this.OffsetLabel00.Name = "OffsetLabel00";
            this.OffsetLabel00.Size = new System.Drawing.Size(11, 12);
            this.OffsetLabel00.TabIndex = 157;
            this.OffsetLabel00.Text = "V";
            // 
            // AmplLabel00
            // 
            this.AmplLabel00.AutoSize = true;
            this.AmplLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel00.Location = new System.Drawing.Point(313, 40);
            this.AmplLabel00.Name = "AmplLabel00";
            this.AmplLabel00.Size = new System.Drawing.Size(11, 12);
            this.AmplLabel00.TabIndex = 156;
            this.AmplLabel00.Text = "V";
            // 
            // PhaseLabel00
            // 
            this.PhaseLabel00.AutoSize = true;
            this.PhaseLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel00.Location = new System.Drawing.Point(140, 68);
            this.PhaseLabel00.Name = "PhaseLabel00";
            this.PhaseLabel00.Size = new System.Drawing.Size(17, 12);
            this.PhaseLabel00.TabIndex = 155;
            this.PhaseLabel00.Text = "°";
            // 
            // FreqLabel00
            // 
            this.FreqLabel00.AutoSize = true;
            this.FreqLabel00.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel00.Location = new System.Drawing.Point(140, 40);
            this.FreqLabel00.Name = "FreqLabel00";
            this.FreqLabel00.Size = new System.Drawing.Size(17, 12);
            this.FreqLabel00.TabIndex = 154;
            this.FreqLabel00.Text = "Hz";
            // 
            // DutytextBox0
            // 
            this.DutytextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DutytextBox0.Location = new System.Drawing.Point(395, 35);
            this.DutytextBox0.Name = "DutytextBox0";
            this.DutytextBox0.Size = new System.Drawing.Size(90, 21);
            this.DutytextBox0.TabIndex = 153;
            // 
            // SymmetrytextBox0
            // 
            this.SymmetrytextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetrytextBox0.Location = new System.Drawing.Point(395, 63);
            this.SymmetrytextBox0.Name = "SymmetrytextBox0";
            this.SymmetrytextBox0.Size = new System.Drawing.Size(90, 21);
            this.SymmetrytextBox0.TabIndex = 152;
            // 
            // OffsetTextBox0
            // 
            this.OffsetTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetTextBox0.Location = new System.Drawing.Point(219, 62);
            this.OffsetTextBox0.Name = "OffsetTextBox0";
            this.OffsetTextBox0.Size = new System.Drawing.Size(90, 21);
            this.OffsetTextBox0.TabIndex = 149;
            // 
            // AmplTextBox0
            // 
            this.AmplTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplTextBox0.Location = new System.Drawing.Point(219, 35);
            this.AmplTextBox0.Name = "AmplTextBox0";
            this.AmplTextBox0.Size = new System.Drawing.Size(90, 21);
            this.AmplTextBox0.TabIndex = 146;
            this.AmplTextBox0.TextChanged += new System.EventHandler(this.AmplTextBox0_TextChanged);
            // 
            // FreqTextBox0
            // 
            this.FreqTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqTextBox0.Location = new System.Drawing.Point(46, 35);
            this.FreqTextBox0.Name = "FreqTextBox0";
            this.FreqTextBox0.Size = new System.Drawing.Size(90, 21);
            this.FreqTextBox0.TabIndex = 144;
            // 
            // PhaseTextBox0
            // 
            this.PhaseTextBox0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseTextBox0.Location = new System.Drawing.Point(46, 62);
            this.PhaseTextBox0.Name = "PhaseTextBox0";
            this.PhaseTextBox0.Size = new System.Drawing.Size(90, 21);
            this.PhaseTextBox0.TabIndex = 127;
            // 
            // PhaseLabel0
            // 
            this.PhaseLabel0.AutoSize = true;
            this.PhaseLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PhaseLabel0.Location = new System.Drawing.Point(3, 68);
            this.PhaseLabel0.Name = "PhaseLabel0";
            this.PhaseLabel0.Size = new System.Drawing.Size(41, 12);
            this.PhaseLabel0.TabIndex = 141;
            this.PhaseLabel0.Text = "相位：";
            // 
            // OffsetLabel0
            // 
            this.OffsetLabel0.AutoSize = true;
            this.OffsetLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OffsetLabel0.Location = new System.Drawing.Point(177, 68);
            this.OffsetLabel0.Name = "OffsetLabel0";
            this.OffsetLabel0.Size = new System.Drawing.Size(41, 12);
            this.OffsetLabel0.TabIndex = 138;
            this.OffsetLabel0.Text = "偏移：";
            // 
            // AmplLabel0
            // 
            this.AmplLabel0.AutoSize = true;
            this.AmplLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplLabel0.Location = new System.Drawing.Point(177, 40);
            this.AmplLabel0.Name = "AmplLabel0";
            this.AmplLabel0.Size = new System.Drawing.Size(41, 12);
            this.AmplLabel0.TabIndex = 135;
            this.AmplLabel0.Text = "幅度：";
            // 
            // Dutylabel0
            // 
            this.Dutylabel0.AutoSize = true;
            this.Dutylabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dutylabel0.Location = new System.Drawing.Point(337, 40);
            this.Dutylabel0.Name = "Dutylabel0";
            this.Dutylabel0.Size = new System.Drawing.Size(53, 12);
            this.Dutylabel0.TabIndex = 134;
            this.Dutylabel0.Text = "占空比：";
            // 
            // SymmetryLabel0
            // 
            this.SymmetryLabel0.AutoSize = true;
            this.SymmetryLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SymmetryLabel0.Location = new System.Drawing.Point(337, 68);
            this.SymmetryLabel0.Name = "SymmetryLabel0";
            this.SymmetryLabel0.Size = new System.Drawing.Size(53, 12);
            this.SymmetryLabel0.TabIndex = 133;
            this.SymmetryLabel0.Text = "对称性：";
            // 
            // FreqLabel0
            // 
            this.FreqLabel0.AutoSize = true;
            this.FreqLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreqLabel0.Location = new System.Drawing.Point(3, 40);
            this.FreqLabel0.Name = "FreqLabel0";
            this.FreqLabel0.Size = new System.Drawing.Size(41, 12);
            this.FreqLabel0.TabIndex = 131;
            this.FreqLabel0.Text = "频率：";
            // 
            // TypeLabel0
            // 
            this.TypeLabel0.AutoSize = true;
            this.TypeLabel0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeLabel0.Location = new System.Drawing.Point(3, 14);
            this.TypeLabel0.Name = "TypeLabel0";
            this.TypeLabel0.Size = new System.Drawing.Size(41, 12);
            this.TypeLabel0.TabIndex = 130;
            this.TypeLabel0.Text = "类型：";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.TypeComboBox1);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.AmplRmsTextBox1);
            this.tabPage2.Controls.Add(this.AmplRmsLabel1);
            this.tabPage2.Controls.Add(this.SymmetryLabel11);
            this.tabPage2.Controls.Add(this.Dutylabel11);
            this.tabPage2.Controls.Add(this.OffsetLabel11);
            this.tabPage2.Controls.Add(this.AmplLabel11);
            this.tabPage2.Controls.Add(this.PhaseLabel11);
            this.tabPage2.Controls.Add(this.FreqLabel11);
            this.tabPage2.Controls.Add(this.DutytextBox1);
            this.tabPage2.Controls.Add(this.SymmetrytextBox1);
            this.tabPage2.Controls.Add(this.OffsetTextBox1);
            this.tabPage2.Controls.Add(this.AmplTextBox1);
            this.tabPage2.Controls.Add(this.FreqTextBox1);
            this.tabPage2.Controls.Add(this.PhaseTextBox1);
            this.tabPage2.Controls.Add(this.PhaseLabel1);
            this.tabPage2.Controls.Add(this.OffsetLabel1);
            this.tabPage2.Controls.Add(this.AmplLabel1);
            this.tabPage2.Controls.Add(this.Dutylabel1);
            this.tabPage2.Controls.Add(this.SymmetryLabel1);
            this.tabPage2.Controls.Add(this.FreqLabel1);
            this.tabPage2.Controls.Add(this.TypeLabel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(525, 95);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "OutPut2";
            // 
            // TypeComboBox1
            // 
            this.TypeComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TypeComboBox1.FormattingEnabled = true;
            this.TypeComboBox1.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Ramp",
            "Pulse",
            "Noise",
            "DC"});
            this.TypeComboBox1.Location = new System.Drawing.Point(46, 4);
            this.TypeComboBox1.Name = "TypeComboBox1";
            this.TypeComboBox1.Size = new System.Drawing.Size(90, 25);
            this.TypeComboBox1.TabIndex = 193;
            this.TypeComboBox1.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox1_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(313, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 192;
            this.label26.Text = "V";
            // 
            // AmplRmsTextBox1
            // 
            this.AmplRmsTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsTextBox1.Location = new System.Drawing.Point(258, 10);
            this.AmplRmsTextBox1.Name = "AmplRmsTextBox1";
            this.AmplRmsTextBox1.Size = new System.Drawing.Size(51, 21);
            this.AmplRmsTextBox1.TabIndex = 191;
            this.AmplRmsTextBox1.TextChanged += new System.EventHandler(this.AmplRmsTextBox1_TextChanged);
            // 
            // AmplRmsLabel1
            // 
            this.AmplRmsLabel1.AutoSize = true;
            this.AmplRmsLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AmplRmsLabel1.Location = new System.Drawing.Point(177, 15);
            this.AmplRmsLabel1.Name = "AmplRmsLabel1";
            this.AmplRmsLabel1.Size = new System.Drawing.Size(89, 12);
            this.AmplRmsLabel1.TabIndex = 190;
            this.AmplRmsLabel1.Text = "幅度(有效值)：";
            // 
            // SymmetryLabel11
            // 
            this.SymmetryLabel11.AutoSize = true;
            this.SymmetryLabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.SymmetryLabel11.Location = new System.Drawing.Point(489, 68);
            this.SymmetryLabel11.Name = "SymmetryLabel11";
            this.SymmetryLabel11.Size = new System.Drawing.Size(11, 12);
            this.SymmetryLabel11.TabIndex = 189;
            this.SymmetryLabel11.Text = "%";
            // 
            // Dutylabel11
            // 
            this.Dutylabel11.AutoSize = true;
            this.Dutylabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.Dutylabel11.Location = new System.Drawing.Point(489, 40);
            this.Dutylabel11.Name = "Dutylabel11";
            this.Dutylabel11.Size = new System.Drawing.Size(11, 12);
            this.Dutylabel11.TabIndex = 188;
            this.Dutylabel11.Text = "%";
            // 
            // OffsetLabel11
            // 
            this.OffsetLabel11.AutoSize = true;
            this.OffsetLabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.OffsetLabel11.Location = new System.Drawing.Point(313, 68);
            this.OffsetLabel11.Name = "OffsetLabel11";
            this.OffsetLabel11.Size = new System.Drawing.Size(11, 12);
            this.OffsetLabel11.TabIndex = 187;
            this.OffsetLabel11.Text = "V";
            // 
            // AmplLabel11
            // 
            this.AmplLabel11.AutoSize = true;
            this.AmplLabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.AmplLabel11.Location = new System.Drawing.Point(313, 40);
            this.AmplLabel11.Name = "AmplLabel11";
            this.AmplLabel11.Size = new System.Drawing.Size(11, 12);
            this.AmplLabel11.TabIndex = 186;
            this.AmplLabel11.Text = "V";
            // 
            // PhaseLabel11
            // 
            this.PhaseLabel11.AutoSize = true;
            this.PhaseLabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.PhaseLabel11.Location = new System.Drawing.Point(140, 68);
            this.PhaseLabel11.Name = "PhaseLabel11";
            this.PhaseLabel11.Size = new System.Drawing.Size(17, 12);
            this.PhaseLabel11.TabIndex = 185;
            this.PhaseLabel11.Text = "°";
            // 
            // FreqLabel11
            // 
            this.FreqLabel11.AutoSize = true;
            this.FreqLabel11.Font = new System.Drawing.Font("宋体", 9F);
            this.FreqLabel11.Location = new System.Drawing.Point(140, 40);
            this.FreqLabel11.Name = "FreqLabel11";
            this.FreqLabel11.Size = new System.Drawing.Size(17, 12);
            this.FreqLabel11.TabIndex = 184;
            this.FreqLabel11.Text = "Hz";
            // 
            // DutytextBox1
            // 
            this.DutytextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.DutytextBox1.Location = new System.Drawing.Point(395, 35);
            this.DutytextBox1.Name = "DutytextBox1";
            this.DutytextBox1.Size = new System.Drawing.Size(90, 21);
            this.DutytextBox1.TabIndex = 183;
            // 
            // SymmetrytextBox1
            // 
            this.SymmetrytextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.SymmetrytextBox1.Location = new System.Drawing.Point(395, 62);
            this.SymmetrytextBox1.Name = "SymmetrytextBox1";
            this.SymmetrytextBox1.Size = new System.Drawing.Size(90, 21);
            this.SymmetrytextBox1.TabIndex = 182;
            // 
            // OffsetTextBox1
            // 
            this.OffsetTextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.OffsetTextBox1.Location = new System.Drawing.Point(219, 62);
            this.OffsetTextBox1.Name = "OffsetTextBox1";
            this.OffsetTextBox1.Size = new System.Drawing.Size(90, 21);
            this.OffsetTextBox1.TabIndex = 179;
            // 
            // AmplTextBox1
            // 
            this.AmplTextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.AmplTextBox1.Location = new System.Drawing.Point(219, 35);
            this.AmplTextBox1.Name = "AmplTextBox1";
            this.AmplTextBox1.Size = new System.Drawing.Size(90, 21);
            this.AmplTextBox1.TabIndex = 176;
            this.AmplTextBox1.TextChanged += new System.EventHandler(this.AmplTextBox1_TextChanged);
            // 
            // FreqTextBox1
            // 
            this.FreqTextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.FreqTextBox1.Location = new System.Drawing.Point(46, 35);
            this.FreqTextBox1.Name = "FreqTextBox1";
            this.FreqTextBox1.Size = new System.Drawing.Size(90, 21);
            this.FreqTextBox1.TabIndex = 174;
            // 
            // PhaseTextBox1
            // 
            this.PhaseTextBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.PhaseTextBox1.Location = new System.Drawing.Point(46, 62);
            this.PhaseTextBox1.Name = "PhaseTextBox1";
            this.PhaseTextBox1.Size = new System.Drawing.Size(90, 21);
            this.PhaseTextBox1.TabIndex = 157;
            // 
            // PhaseLabel1
            // 
            this.PhaseLabel1.AutoSize = true;
            this.PhaseLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.PhaseLabel1.Location = new System.Drawing.Point(3, 68);
            this.PhaseLabel1.Name = "PhaseLabel1";
            this.PhaseLabel1.Size = new System.Drawing.Size(41, 12);
            this.PhaseLabel1.TabIndex = 171;
            this.PhaseLabel1.Text = "相位：";
            // 
            // OffsetLabel1
            // 
            this.OffsetLabel1.AutoSize = true;
            this.OffsetLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.OffsetLabel1.Location = new System.Drawing.Point(177, 68);
            this.OffsetLabel1.Name = "OffsetLabel1";
            this.OffsetLabel1.Size = new System.Drawing.Size(41, 12);
            this.OffsetLabel1.TabIndex = 168;
            this.OffsetLabel1.Text = "偏移：";
            // 
            // AmplLabel1
            // 
            this.AmplLabel1.AutoSize = true;
            this.AmplLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.AmplLabel1.Location = new System.Drawing.Point(177, 40);
            this.AmplLabel1.Name = "AmplLabel1";
            this.AmplLabel1.Size = new System.Drawing.Size(41, 12);
            this.AmplLabel1.TabIndex = 165;
            this.AmplLabel1.Text = "幅度：";
            // 
            // Dutylabel1
            // 
            this.Dutylabel1.AutoSize = true;
            this.Dutylabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.Dutylabel1.Location = new System.Drawing.Point(337, 40);
            this.Dutylabel1.Name = "Dutylabel1";
            this.Dutylabel1.Size = new System.Drawing.Size(53, 12);
            this.Dutylabel1.TabIndex = 164;
            this.Dutylabel1.Text = "占空比：";
            // 
            // SymmetryLabel1
            // 
            this.SymmetryLabel1.AutoSize = true;
            this.SymmetryLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.SymmetryLabel1.Location = new System.Drawing.Point(337, 68);
            this.SymmetryLabel1.Name = "SymmetryLabel1";
            this.SymmetryLabel1.Size = new System.Drawing.Size(53, 12);
            this.SymmetryLabel1.TabIndex = 163;
            this.SymmetryLabel1.Text = "对称性：";
            // 
            // FreqLabel1
            // 
            this.FreqLabel1.AutoSize = true;
            this.FreqLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.FreqLabel1.Location = new System.Drawing.Point(3, 40);
            this.FreqLabel1.Name = "FreqLabel1";
            this.FreqLabel1.Size = new System.Drawing.Size(41, 12);
            this.FreqLabel1.TabIndex = 161;
            this.FreqLabel1.Text = "频率：";
            // 
            // TypeLabel1
            // 
            this.TypeLabel1.AutoSize = true;
            this.TypeLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.TypeLabel1.Location = new System.Drawing.Point(3, 14);
            this.TypeLabel1.Name = "TypeLabel1";
            this.TypeLabel1.Size = new System.Drawing.Size(41, 12);
            this.TypeLabel1.TabIndex = 160;
            this.TypeLabel1.Text = "类型：";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.F1lbButton);
            this.panel4.Controls.Add(this.F2lbButton);
            this.panel4.Controls.Add(this.F6lbButton);
            this.panel4.Controls.Add(this.F3lbButton);
            this.panel4.Controls.Add(this.F5lbButton);
            this.panel4.Controls.Add(this.F4lbButton);
            this.panel4.Location = new System.Drawing.Point(7, 304);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(461, 38);
            this.panel4.TabIndex = 140;
            // 
            // F1lbButton
            // 
            this.F1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F1lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F1lbButton.Label = "F1";
            this.F1lbButton.Location = new System.Drawing.Point(21, 4);
            this.F1lbButton.Name = "F1lbButton";
            this.F1lbButton.Renderer = null;
            this.F1lbButton.RepeatInterval = 100;
            this.F1lbButton.RepeatState = false;
            this.F1lbButton.Size = new System.Drawing.Size(50, 27);
            this.F1lbButton.StartRepeatInterval = 500;
            this.F1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F1lbButton.TabIndex = 133;
            this.F1lbButton.Click += new System.EventHandler(this.F1lbButton_Click);
            // 
            // F2lbButton
            // 
            this.F2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F2lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F2lbButton.Label = "F2";
            this.F2lbButton.Location = new System.Drawing.Point(94, 5);
            this.F2lbButton.Name = "F2lbButton";
            this.F2lbButton.Renderer = null;
            this.F2lbButton.RepeatInterval = 100;
            this.F2lbButton.RepeatState = false;
            this.F2lbButton.Size = new System.Drawing.Size(50, 27);
            this.F2lbButton.StartRepeatInterval = 500;
            this.F2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F2lbButton.TabIndex = 138;
            this.F2lbButton.Click += new System.EventHandler(this.F2lbButton_Click);
            // 
            // F6lbButton
            // 
            this.F6lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F6lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F6lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F6lbButton.Label = "F6";
            this.F6lbButton.Location = new System.Drawing.Point(387, 4);
            this.F6lbButton.Name = "F6lbButton";
            this.F6lbButton.Renderer = null;
            this.F6lbButton.RepeatInterval = 100;
            this.F6lbButton.RepeatState = false;
            this.F6lbButton.Size = new System.Drawing.Size(50, 27);
            this.F6lbButton.StartRepeatInterval = 500;
            this.F6lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F6lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F6lbButton.TabIndex = 134;
            this.F6lbButton.Click += new System.EventHandler(this.F6lbButton_Click);
            // 
            // F3lbButton
            // 
            this.F3lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F3lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F3lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F3lbButton.Label = "F3";
            this.F3lbButton.Location = new System.Drawing.Point(171, 4);
            this.F3lbButton.Name = "F3lbButton";
            this.F3lbButton.Renderer = null;
            this.F3lbButton.RepeatInterval = 100;
            this.F3lbButton.RepeatState = false;
            this.F3lbButton.Size = new System.Drawing.Size(50, 27);
            this.F3lbButton.StartRepeatInterval = 500;
            this.F3lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F3lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F3lbButton.TabIndex = 137;
            this.F3lbButton.Click += new System.EventHandler(this.F3lbButton_Click);
            // 
            // F5lbButton
            // 
            this.F5lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F5lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F5lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F5lbButton.Label = "F5";
            this.F5lbButton.Location = new System.Drawing.Point(318, 4);
            this.F5lbButton.Name = "F5lbButton";
            this.F5lbButton.Renderer = null;
            this.F5lbButton.RepeatInterval = 100;
            this.F5lbButton.RepeatState = false;
            this.F5lbButton.Size = new System.Drawing.Size(50, 27);
            this.F5lbButton.StartRepeatInterval = 500;
            this.F5lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F5lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F5lbButton.TabIndex = 135;
            this.F5lbButton.Click += new System.EventHandler(this.F5lbButton_Click);
            // 
            // F4lbButton
            // 
            this.F4lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F4lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F4lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.F4lbButton.Label = "F4";
            this.F4lbButton.Location = new System.Drawing.Point(245, 4);
            this.F4lbButton.Name = "F4lbButton";
            this.F4lbButton.Renderer = null;
            this.F4lbButton.RepeatInterval = 100;
            this.F4lbButton.RepeatState = false;
            this.F4lbButton.Size = new System.Drawing.Size(50, 27);
            this.F4lbButton.StartRepeatInterval = 500;
            this.F4lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F4lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F4lbButton.TabIndex = 136;
            this.F4lbButton.Click += new System.EventHandler(this.F4lbButton_Click);
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.Controls.Add(this.groupBox3);
            this.ControlGroupBox.Controls.Add(this.groupBox2);
            this.ControlGroupBox.Controls.Add(this.groupBox4);
            this.ControlGroupBox.Controls.Add(this.MenuGroupBox);
            this.ControlGroupBox.Location = new System.Drawing.Point(467, 11);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(303, 331);
            this.ControlGroupBox.TabIndex = 1;
            this.ControlGroupBox.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CommonlbKnob1);
            this.groupBox3.Controls.Add(this.RightlbButton);
            this.groupBox3.Controls.Add(this.LeftlbButton);
            this.groupBox3.Location = new System.Drawing.Point(164, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(136, 174);
            this.groupBox3.TabIndex = 152;
            this.groupBox3.TabStop = false;
            // 
            // CommonlbKnob1
            // 
            this.CommonlbKnob1.BackColor = System.Drawing.Color.Transparent;
            this.CommonlbKnob1.DrawRatio = 0.53F;
            this.CommonlbKnob1.Enabled = false;
            this.CommonlbKnob1.IndicatorColor = System.Drawing.Color.Red;
            this.CommonlbKnob1.IndicatorOffset = 10F;
            this.CommonlbKnob1.KnobColor = System.Drawing.SystemColors.Control;
            this.CommonlbKnob1.Location = new System.Drawing.Point(15, 12);
            this.CommonlbKnob1.MaxValue = 1F;
            this.CommonlbKnob1.MinValue = 0F;
            this.CommonlbKnob1.Name = "CommonlbKnob1";
            this.CommonlbKnob1.Renderer = null;
            this.CommonlbKnob1.ScaleColor = System.Drawing.SystemColors.Control;
            this.CommonlbKnob1.Size = new System.Drawing.Size(106, 113);
            this.CommonlbKnob1.StepValue = 0.1F;
            this.CommonlbKnob1.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CommonlbKnob1.TabIndex = 154;
            this.CommonlbKnob1.Value = 0F;
            this.CommonlbKnob1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CommonlbKnob1_MouseClick);
            this.CommonlbKnob1.MouseEnter += new System.EventHandler(this.CommonlbKnob1_MouseEnter);
            this.CommonlbKnob1.MouseLeave += new System.EventHandler(this.CommonlbKnob1_MouseLeave);
            // 
            // RightlbButton
            // 
            this.RightlbButton.BackColor = System.Drawing.Color.Transparent;
            this.RightlbButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RightlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.RightlbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RightlbButton.Label = "->";
            this.RightlbButton.Location = new System.Drawing.Point(74, 126);
            this.RightlbButton.Name = "RightlbButton";
            this.RightlbButton.Renderer = null;
            this.RightlbButton.RepeatInterval = 100;
            this.RightlbButton.RepeatState = false;
            this.RightlbButton.Size = new System.Drawing.Size(40, 30);
            this.RightlbButton.StartRepeatInterval = 500;
            this.RightlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.RightlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.RightlbButton.TabIndex = 153;
            this.RightlbButton.Click += new System.EventHandler(this.RightlbButton_Click);
            // 
            // LeftlbButton
            // 
            this.LeftlbButton.BackColor = System.Drawing.Color.Transparent;
            this.LeftlbButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LeftlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.LeftlbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LeftlbButton.Label = "<-";
            this.LeftlbButton.Location = new System.Drawing.Point(19, 126);
            this.LeftlbButton.Name = "LeftlbButton";
            this.LeftlbButton.Renderer = null;
            this.LeftlbButton.RepeatInterval = 100;
            this.LeftlbButton.RepeatState = false;
            this.LeftlbButton.Size = new System.Drawing.Size(40, 30);
            this.LeftlbButton.StartRepeatInterval = 500;
            this.LeftlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.LeftlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.LeftlbButton.TabIndex = 152;
            this.LeftlbButton.Click += new System.EventHandler(this.LeftlbButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.NegativelbButton);
            this.groupBox2.Controls.Add(this.Num0lbButton);
            this.groupBox2.Controls.Add(this.PointlbButton);
            this.groupBox2.Controls.Add(this.Num3lbButton);
            this.groupBox2.Controls.Add(this.Num2lbButton);
            this.groupBox2.Controls.Add(this.Num1lbButton);
            this.groupBox2.Controls.Add(this.Num6lbButton);
            this.groupBox2.Controls.Add(this.Num5lbButton);
            this.groupBox2.Controls.Add(this.Num4lbButton);
            this.groupBox2.Controls.Add(this.Num9lbButton);
            this.groupBox2.Controls.Add(this.Num8lbButton);
            this.groupBox2.Controls.Add(this.Num7lbButton);
            this.groupBox2.Location = new System.Drawing.Point(6, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(152, 174);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // NegativelbButton
            // 
            this.NegativelbButton.BackColor = System.Drawing.Color.Transparent;
            this.NegativelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.NegativelbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NegativelbButton.Label = "+/-";
            this.NegativelbButton.Location = new System.Drawing.Point(103, 129);
            this.NegativelbButton.Name = "NegativelbButton";
            this.NegativelbButton.Renderer = null;
            this.NegativelbButton.RepeatInterval = 100;
            this.NegativelbButton.RepeatState = false;
            this.NegativelbButton.Size = new System.Drawing.Size(30, 30);
            this.NegativelbButton.StartRepeatInterval = 500;
            this.NegativelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.NegativelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.NegativelbButton.TabIndex = 145;
            this.NegativelbButton.Click += new System.EventHandler(this.NegativelbButton_Click);
            // 
            // Num0lbButton
            // 
            this.Num0lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num0lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num0lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num0lbButton.Label = "0";
            this.Num0lbButton.Location = new System.Drawing.Point(55, 129);
            this.Num0lbButton.Name = "Num0lbButton";
            this.Num0lbButton.Renderer = null;
            this.Num0lbButton.RepeatInterval = 100;
            this.Num0lbButton.RepeatState = false;
            this.Num0lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num0lbButton.StartRepeatInterval = 500;
            this.Num0lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num0lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num0lbButton.TabIndex = 144;
            this.Num0lbButton.Click += new System.EventHandler(this.Num0lbButton_Click);
            // 
            // PointlbButton
            // 
            this.PointlbButton.BackColor = System.Drawing.Color.Transparent;
            this.PointlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.PointlbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PointlbButton.Label = ".";
            this.PointlbButton.Location = new System.Drawing.Point(8, 129);
            this.PointlbButton.Name = "PointlbButton";
            this.PointlbButton.Renderer = null;
            this.PointlbButton.RepeatInterval = 100;
            this.PointlbButton.RepeatState = false;
            this.PointlbButton.Size = new System.Drawing.Size(30, 30);
            this.PointlbButton.StartRepeatInterval = 500;
            this.PointlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.PointlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.PointlbButton.TabIndex = 143;
            this.PointlbButton.Click += new System.EventHandler(this.PointlbButton_Click);
            // 
            // Num3lbButton
            // 
            this.Num3lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num3lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num3lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num3lbButton.Label = "3";
            this.Num3lbButton.Location = new System.Drawing.Point(103, 93);
            this.Num3lbButton.Name = "Num3lbButton";
            this.Num3lbButton.Renderer = null;
            this.Num3lbButton.RepeatInterval = 100;
            this.Num3lbButton.RepeatState = false;
            this.Num3lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num3lbButton.StartRepeatInterval = 500;
            this.Num3lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num3lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num3lbButton.TabIndex = 142;
            this.Num3lbButton.Click += new System.EventHandler(this.Num3lbButton_Click);
            // 
            // Num2lbButton
            // 
            this.Num2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num2lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num2lbButton.Label = "2";
            this.Num2lbButton.Location = new System.Drawing.Point(55, 93);
            this.Num2lbButton.Name = "Num2lbButton";
            this.Num2lbButton.Renderer = null;
            this.Num2lbButton.RepeatInterval = 100;
            this.Num2lbButton.RepeatState = false;
            this.Num2lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num2lbButton.StartRepeatInterval = 500;
            this.Num2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num2lbButton.TabIndex = 141;
            this.Num2lbButton.Click += new System.EventHandler(this.Num2lbButton_Click);
            // 
            // Num1lbButton
            // 
            this.Num1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num1lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num1lbButton.Label = "1";
            this.Num1lbButton.Location = new System.Drawing.Point(8, 93);
            this.Num1lbButton.Name = "Num1lbButton";
            this.Num1lbButton.Renderer = null;
            this.Num1lbButton.RepeatInterval = 100;
            this.Num1lbButton.RepeatState = false;
            this.Num1lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num1lbButton.StartRepeatInterval = 500;
            this.Num1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num1lbButton.TabIndex = 140;
            this.Num1lbButton.Click += new System.EventHandler(this.Num1lbButton_Click);
            // 
            // Num6lbButton
            // 
            this.Num6lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num6lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num6lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num6lbButton.Label = "6";
            this.Num6lbButton.Location = new System.Drawing.Point(103, 57);
            this.Num6lbButton.Name = "Num6lbButton";
            this.Num6lbButton.Renderer = null;
            this.Num6lbButton.RepeatInterval = 100;
            this.Num6lbButton.RepeatState = false;
            this.Num6lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num6lbButton.StartRepeatInterval = 500;
            this.Num6lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num6lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num6lbButton.TabIndex = 139;
            this.Num6lbButton.Click += new System.EventHandler(this.Num6lbButton_Click);
            // 
            // Num5lbButton
            // 
            this.Num5lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num5lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num5lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num5lbButton.Label = "5";
            this.Num5lbButton.Location = new System.Drawing.Point(55, 57);
            this.Num5lbButton.Name = "Num5lbButton";
            this.Num5lbButton.Renderer = null;
            this.Num5lbButton.RepeatInterval = 100;
            this.Num5lbButton.RepeatState = false;
            this.Num5lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num5lbButton.StartRepeatInterval = 500;
            this.Num5lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num5lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num5lbButton.TabIndex = 138;
            this.Num5lbButton.Click += new System.EventHandler(this.Num5lbButton_Click);
            // 
            // Num4lbButton
            // 
            this.Num4lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num4lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num4lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num4lbButton.Label = "4";
            this.Num4lbButton.Location = new System.Drawing.Point(8, 57);
            this.Num4lbButton.Name = "Num4lbButton";
            this.Num4lbButton.Renderer = null;
            this.Num4lbButton.RepeatInterval = 100;
            this.Num4lbButton.RepeatState = false;
            this.Num4lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num4lbButton.StartRepeatInterval = 500;
            this.Num4lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num4lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num4lbButton.TabIndex = 137;
            this.Num4lbButton.Click += new System.EventHandler(this.Num4lbButton_Click);
            // 
            // Num9lbButton
            // 
            this.Num9lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num9lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num9lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num9lbButton.Label = "9";
            this.Num9lbButton.Location = new System.Drawing.Point(103, 21);
            this.Num9lbButton.Name = "Num9lbButton";
            this.Num9lbButton.Renderer = null;
            this.Num9lbButton.RepeatInterval = 100;
            this.Num9lbButton.RepeatState = false;
            this.Num9lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num9lbButton.StartRepeatInterval = 500;
            this.Num9lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num9lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num9lbButton.TabIndex = 136;
            this.Num9lbButton.Click += new System.EventHandler(this.Num9lbButton_Click);
            // 
            // Num8lbButton
            // 
            this.Num8lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num8lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num8lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num8lbButton.Label = "8";
            this.Num8lbButton.Location = new System.Drawing.Point(55, 21);
            this.Num8lbButton.Name = "Num8lbButton";
            this.Num8lbButton.Renderer = null;
            this.Num8lbButton.RepeatInterval = 100;
            this.Num8lbButton.RepeatState = false;
            this.Num8lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num8lbButton.StartRepeatInterval = 500;
            this.Num8lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num8lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num8lbButton.TabIndex = 135;
            this.Num8lbButton.Click += new System.EventHandler(this.Num8lbButton_Click);
            // 
            // Num7lbButton
            // 
            this.Num7lbButton.BackColor = System.Drawing.Color.Transparent;
            this.Num7lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.Num7lbButton.Font = new System.Drawing.Font("宋体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num7lbButton.Label = "7";
            this.Num7lbButton.Location = new System.Drawing.Point(8, 21);
            this.Num7lbButton.Name = "Num7lbButton";
            this.Num7lbButton.Renderer = null;
            this.Num7lbButton.RepeatInterval = 100;
            this.Num7lbButton.RepeatState = false;
            this.Num7lbButton.Size = new System.Drawing.Size(30, 30);
            this.Num7lbButton.StartRepeatInterval = 500;
            this.Num7lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.Num7lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.Num7lbButton.TabIndex = 134;
            this.Num7lbButton.Click += new System.EventHandler(this.Num7lbButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.OutPut2lbButton);
            this.groupBox4.Controls.Add(this.OutPut1lbButton);
            this.groupBox4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(211, 197);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(86, 129);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "输出";
            // 
            // OutPut2lbButton
            // 
            this.OutPut2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.OutPut2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.OutPut2lbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPut2lbButton.Label = "OutPut2";
            this.OutPut2lbButton.Location = new System.Drawing.Point(6, 81);
            this.OutPut2lbButton.Name = "OutPut2lbButton";
            this.OutPut2lbButton.Renderer = null;
            this.OutPut2lbButton.RepeatInterval = 100;
            this.OutPut2lbButton.RepeatState = false;
            this.OutPut2lbButton.Size = new System.Drawing.Size(72, 30);
            this.OutPut2lbButton.StartRepeatInterval = 500;
            this.OutPut2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.OutPut2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.OutPut2lbButton.TabIndex = 14;
            this.OutPut2lbButton.Click += new System.EventHandler(this.OutPut2lbButton_Click);
            // 
            // OutPut1lbButton
            // 
            this.OutPut1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.OutPut1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.OutPut1lbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPut1lbButton.Label = "OutPut1";
            this.OutPut1lbButton.Location = new System.Drawing.Point(6, 35);
            this.OutPut1lbButton.Name = "OutPut1lbButton";
            this.OutPut1lbButton.Renderer = null;
            this.OutPut1lbButton.RepeatInterval = 100;
            this.OutPut1lbButton.RepeatState = false;
            this.OutPut1lbButton.Size = new System.Drawing.Size(72, 30);
            this.OutPut1lbButton.StartRepeatInterval = 500;
            this.OutPut1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.OutPut1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.OutPut1lbButton.TabIndex = 11;
            this.OutPut1lbButton.Click += new System.EventHandler(this.OutPut1lbButton_Click);
            // 
            // MenuGroupBox
            // 
            this.MenuGroupBox.Controls.Add(this.BurstlbButton);
            this.MenuGroupBox.Controls.Add(this.StorelbButton);
            this.MenuGroupBox.Controls.Add(this.CH1CH2lbButton);
            this.MenuGroupBox.Controls.Add(this.ModlbButton);
            this.MenuGroupBox.Controls.Add(this.SweeplbButton);
            this.MenuGroupBox.Controls.Add(this.WavelbButton);
            this.MenuGroupBox.Controls.Add(this.UtilitylbButton);
            this.MenuGroupBox.Controls.Add(this.ParalbButton);
            this.MenuGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MenuGroupBox.Location = new System.Drawing.Point(6, 194);
            this.MenuGroupBox.Name = "MenuGroupBox";
            this.MenuGroupBox.Size = new System.Drawing.Size(199, 132);
            this.MenuGroupBox.TabIndex = 3;
            this.MenuGroupBox.TabStop = false;
            this.MenuGroupBox.Text = "菜单";
            // 
            // BurstlbButton
            // 
            this.BurstlbButton.BackColor = System.Drawing.Color.Transparent;
            this.BurstlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.BurstlbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BurstlbButton.Label = "Burst";
            this.BurstlbButton.Location = new System.Drawing.Point(134, 22);
            this.BurstlbButton.Name = "BurstlbButton";
            this.BurstlbButton.Renderer = null;
            this.BurstlbButton.RepeatInterval = 100;
            this.BurstlbButton.RepeatState = false;
            this.BurstlbButton.Size = new System.Drawing.Size(56, 30);
            this.BurstlbButton.StartRepeatInterval = 500;
            this.BurstlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.BurstlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.BurstlbButton.TabIndex = 14;
            this.BurstlbButton.Click += new System.EventHandler(this.BurstlbButton_Click);
            // 
            // StorelbButton
            // 
            this.StorelbButton.BackColor = System.Drawing.Color.Transparent;
            this.StorelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.StorelbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StorelbButton.Label = "Store";
            this.StorelbButton.Location = new System.Drawing.Point(134, 58);
            this.StorelbButton.Name = "StorelbButton";
            this.StorelbButton.Renderer = null;
            this.StorelbButton.RepeatInterval = 100;
            this.StorelbButton.RepeatState = false;
            this.StorelbButton.Size = new System.Drawing.Size(56, 30);
            this.StorelbButton.StartRepeatInterval = 500;
            this.StorelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.StorelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.StorelbButton.TabIndex = 9;
            this.StorelbButton.Click += new System.EventHandler(this.StorelbButton_Click);
            // 
            // CH1CH2lbButton
            // 
            this.CH1CH2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH1CH2lbButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CH1CH2lbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1CH2lbButton.Label = "CH1/CH2";
            this.CH1CH2lbButton.Location = new System.Drawing.Point(107, 94);
            this.CH1CH2lbButton.Name = "CH1CH2lbButton";
            this.CH1CH2lbButton.Renderer = null;
            this.CH1CH2lbButton.RepeatInterval = 100;
            this.CH1CH2lbButton.RepeatState = false;
            this.CH1CH2lbButton.Size = new System.Drawing.Size(83, 30);
            this.CH1CH2lbButton.StartRepeatInterval = 500;
            this.CH1CH2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH1CH2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH1CH2lbButton.TabIndex = 7;
            this.CH1CH2lbButton.Click += new System.EventHandler(this.CH1CH2lbButton_Click);
            // 
            // ModlbButton
            // 
            this.ModlbButton.BackColor = System.Drawing.Color.Transparent;
            this.ModlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.ModlbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModlbButton.Label = "Mod";
            this.ModlbButton.Location = new System.Drawing.Point(8, 22);
            this.ModlbButton.Name = "ModlbButton";
            this.ModlbButton.Renderer = null;
            this.ModlbButton.RepeatInterval = 100;
            this.ModlbButton.RepeatState = false;
            this.ModlbButton.Size = new System.Drawing.Size(58, 30);
            this.ModlbButton.StartRepeatInterval = 500;
            this.ModlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.ModlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.ModlbButton.TabIndex = 12;
            this.ModlbButton.Click += new System.EventHandler(this.ModlbButton_Click);
            // 
            // SweeplbButton
            // 
            this.SweeplbButton.BackColor = System.Drawing.Color.Transparent;
            this.SweeplbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.SweeplbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SweeplbButton.Label = "Sweep";
            this.SweeplbButton.Location = new System.Drawing.Point(72, 22);
            this.SweeplbButton.Name = "SweeplbButton";
            this.SweeplbButton.Renderer = null;
            this.SweeplbButton.RepeatInterval = 100;
            this.SweeplbButton.RepeatState = false;
            this.SweeplbButton.Size = new System.Drawing.Size(56, 30);
            this.SweeplbButton.StartRepeatInterval = 500;
            this.SweeplbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.SweeplbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.SweeplbButton.TabIndex = 13;
            this.SweeplbButton.Click += new System.EventHandler(this.SweeplbButton_Click);
            // 
            // WavelbButton
            // 
            this.WavelbButton.BackColor = System.Drawing.Color.Transparent;
            this.WavelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.WavelbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WavelbButton.Label = "Waveform";
            this.WavelbButton.Location = new System.Drawing.Point(8, 94);
            this.WavelbButton.Name = "WavelbButton";
            this.WavelbButton.Renderer = null;
            this.WavelbButton.RepeatInterval = 100;
            this.WavelbButton.RepeatState = false;
            this.WavelbButton.Size = new System.Drawing.Size(83, 30);
            this.WavelbButton.StartRepeatInterval = 500;
            this.WavelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.WavelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.WavelbButton.TabIndex = 10;
            this.WavelbButton.Click += new System.EventHandler(this.WaveformlbButton_Click);
            // 
            // UtilitylbButton
            // 
            this.UtilitylbButton.BackColor = System.Drawing.Color.Transparent;
            this.UtilitylbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.UtilitylbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UtilitylbButton.Label = "Utility";
            this.UtilitylbButton.Location = new System.Drawing.Point(72, 57);
            this.UtilitylbButton.Name = "UtilitylbButton";
            this.UtilitylbButton.Renderer = null;
            this.UtilitylbButton.RepeatInterval = 100;
            this.UtilitylbButton.RepeatState = false;
            this.UtilitylbButton.Size = new System.Drawing.Size(56, 30);
            this.UtilitylbButton.StartRepeatInterval = 500;
            this.UtilitylbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.UtilitylbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.UtilitylbButton.TabIndex = 8;
            this.UtilitylbButton.Click += new System.EventHandler(this.UtilitylbButton_Click);
            // 
            // ParalbButton
            // 
            this.ParalbButton.BackColor = System.Drawing.Color.Transparent;
            this.ParalbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.ParalbButton.Font = new System.Drawing.Font("楷体", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ParalbButton.Label = "Para";
            this.ParalbButton.Location = new System.Drawing.Point(8, 58);
            this.ParalbButton.Name = "ParalbButton";
            this.ParalbButton.Renderer = null;
            this.ParalbButton.RepeatInterval = 100;
            this.ParalbButton.RepeatState = false;
            this.ParalbButton.Size = new System.Drawing.Size(56, 30);
            this.ParalbButton.StartRepeatInterval = 500;
            this.ParalbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.ParalbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.ParalbButton.TabIndex = 5;
            this.ParalbButton.Click += new System.EventHandler(this.ParalbButton_Click);
            // 
            // ShortCutGroupBox
            // 
            this.ShortCutGroupBox.Controls.Add(this.DGScreen);
            this.ShortCutGroupBox.Location = new System.Drawing.Point(551, 349);
            this.ShortCutGroupBox.Name = "ShortCutGroupBox";
            this.ShortCutGroupBox.Size = new System.Drawing.Size(213, 144);
            this.ShortCutGroupBox.TabIndex = 2;
            this.ShortCutGroupBox.TabStop = false;
            this.ShortCutGroupBox.Text = "快捷键";
            // 
            // DGScreen
            // 
            this.DGScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DGScreen.Location = new System.Drawing.Point(6, 108);
            this.DGScreen.Name = "DGScreen";
            this.DGScreen.Size = new System.Drawing.Size(73, 30);
            this.DGScreen.TabIndex = 43;
            this.DGScreen.Text = "截图";
            this.DGScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DGScreen.UseVisualStyleBackColor = true;
            this.DGScreen.Click += new System.EventHandler(this.DGScreen_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(7, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 283);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(459, 281);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(774, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // SiglentDG2042X
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 520);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FormGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(790, 559);
            this.MinimumSize = new System.Drawing.Size(790, 559);
            this.Name = "SiglentDG2042X";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信号源控制台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SiglentDG_FormClosed);
            this.Load += new System.EventHandler(this.SiglentDG_Load);
            this.FormGroupBox.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.OutPut_Para_Display_tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ControlGroupBox.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.MenuGroupBox.ResumeLayout(false);
            this.ShortCutGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox FormGroupBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox ControlGroupBox;
        private System.Windows.Forms.GroupBox MenuGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton BurstlbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton SweeplbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton ModlbButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private LBSoft.IndustrialCtrls.Buttons.LBButton WavelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH1CH2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton ParalbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton OutPut1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton OutPut2lbButton;
        private System.Windows.Forms.GroupBox ShortCutGroupBox;
        private System.Windows.Forms.Panel panel4;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F6lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F3lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F5lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F4lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton StorelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton UtilitylbButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private LBSoft.IndustrialCtrls.Buttons.LBButton NegativelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num0lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton PointlbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num3lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num6lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num5lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num4lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num9lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num8lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton Num7lbButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CommonlbKnob1;
        private LBSoft.IndustrialCtrls.Buttons.LBButton RightlbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton LeftlbButton;
        private System.Windows.Forms.Button DGScreen;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button RefreshDGParaButton;
        private System.Windows.Forms.TabControl OutPut_Para_Display_tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox AmplRmsTextBox0;
        private System.Windows.Forms.Label AmplRmsLabel0;
        private System.Windows.Forms.Label SymmetryLabel00;
        private System.Windows.Forms.Label Dutylabel00;
        private System.Windows.Forms.Label OffsetLabel00;
        private System.Windows.Forms.Label AmplLabel00;
        private System.Windows.Forms.Label PhaseLabel00;
        private System.Windows.Forms.Label FreqLabel00;
        private System.Windows.Forms.TextBox DutytextBox0;
        private System.Windows.Forms.TextBox SymmetrytextBox0;
        private System.Windows.Forms.TextBox OffsetTextBox0;
        private System.Windows.Forms.TextBox AmplTextBox0;
        private System.Windows.Forms.TextBox FreqTextBox0;
        private System.Windows.Forms.TextBox PhaseTextBox0;
        private System.Windows.Forms.Label PhaseLabel0;
        private System.Windows.Forms.Label OffsetLabel0;
        private System.Windows.Forms.Label AmplLabel0;
        private System.Windows.Forms.Label Dutylabel0;
        private System.Windows.Forms.Label SymmetryLabel0;
        private System.Windows.Forms.Label FreqLabel0;
        private System.Windows.Forms.Label TypeLabel0;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox AmplRmsTextBox1;
        private System.Windows.Forms.Label AmplRmsLabel1;
        private System.Windows.Forms.Label SymmetryLabel11;
        private System.Windows.Forms.Label Dutylabel11;
        private System.Windows.Forms.Label OffsetLabel11;
        private System.Windows.Forms.Label AmplLabel11;
        private System.Windows.Forms.Label PhaseLabel11;
        private System.Windows.Forms.Label FreqLabel11;
        private System.Windows.Forms.TextBox DutytextBox1;
        private System.Windows.Forms.TextBox SymmetrytextBox1;
        private System.Windows.Forms.TextBox OffsetTextBox1;
        private System.Windows.Forms.TextBox AmplTextBox1;
        private System.Windows.Forms.TextBox FreqTextBox1;
        private System.Windows.Forms.TextBox PhaseTextBox1;
        private System.Windows.Forms.Label PhaseLabel1;
        private System.Windows.Forms.Label OffsetLabel1;
        private System.Windows.Forms.Label AmplLabel1;
        private System.Windows.Forms.Label Dutylabel1;
        private System.Windows.Forms.Label SymmetryLabel1;
        private System.Windows.Forms.Label FreqLabel1;
        private System.Windows.Forms.Label TypeLabel1;
        private System.Windows.Forms.ComboBox TypeComboBox0;
        private System.Windows.Forms.ComboBox TypeComboBox1;
    }
}

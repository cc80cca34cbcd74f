namespace alrera
{
    partial class EvdeniaMFG2230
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

        private void InitializeComponent()
        {
            this.FormGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.Unit12 = new System.Windows.Forms.Button();
            this.Unit9 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Unit5 = new System.Windows.Forms.Button();
            this.Unit3 = new System.Windows.Forms.Button();
            this.Unit1 = new System.Windows.Forms.Button();
            this.NumSign = new System.Windows.Forms.Button();
            this.NumPoint = new System.Windows.Forms.Button();
            this.Unit4 = new System.Windows.Forms.Button();
            this.Unit8 = new System.Windows.Forms.Button();
            this.Num0 = new System.Windows.Forms.Button();
            this.Num3 = new System.Windows.Forms.Button();
            this.Unit7 = new System.Windows.Forms.Button();
            this.Unit2 = new System.Windows.Forms.Button();
            this.Num2 = new System.Windows.Forms.Button();
            this.Num1 = new System.Windows.Forms.Button();
            this.Unit6 = new System.Windows.Forms.Button();
            this.Num6 = new System.Windows.Forms.Button();
            this.Num5 = new System.Windows.Forms.Button();
            this.Num4 = new System.Windows.Forms.Button();
            this.Num9 = new System.Windows.Forms.Button();
            this.Num8 = new System.Windows.Forms.Button();
            this.Num7 = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PulseState = new System.Windows.Forms.Button();
            this.Out2State = new System.Windows.Forms.Button();
            this.Out1State = new System.Windows.Forms.Button();
            this.DispPanel = new System.Windows.Forms.Panel();
            this.Display_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.CH1GroupBox = new System.Windows.Forms.GroupBox();
            this.CH1SymmetryGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1SymmetryText = new System.Windows.Forms.TextBox();
            this.CH1SymmetryLable = new System.Windows.Forms.Label();
            this.CH1DutyGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1DutyText = new System.Windows.Forms.TextBox();
            this.CH1DutyLable = new System.Windows.Forms.Label();
            this.CH1AmpleGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1AmplText = new System.Windows.Forms.TextBox();
            this.CH1AmplLabel = new System.Windows.Forms.Label();
            this.CH1OffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1OffsetText = new System.Windows.Forms.TextBox();
            this.CH1OffsetLabel = new System.Windows.Forms.Label();
            this.CH1PictureBox = new System.Windows.Forms.PictureBox();
            this.CH1PictureBoxText = new System.Windows.Forms.Label();
            this.CH1FreqGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1FreqText = new System.Windows.Forms.TextBox();
            this.CH1FreqLabel = new System.Windows.Forms.Label();
            this.CH1PhaseGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1PhaseText = new System.Windows.Forms.TextBox();
            this.CH1PhaseLabel = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.CH2GroupBox = new System.Windows.Forms.GroupBox();
            this.CH2SymmetryGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2SymmetryText = new System.Windows.Forms.TextBox();
            this.CH2SymmetryLable = new System.Windows.Forms.Label();
            this.CH2DutyGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2DutyText = new System.Windows.Forms.TextBox();
            this.CH2DutyLable = new System.Windows.Forms.Label();
            this.CH2AmpleGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2AmplText = new System.Windows.Forms.TextBox();
            this.CH2AmplLabel = new System.Windows.Forms.Label();
            this.CH2PictureBox = new System.Windows.Forms.PictureBox();
            this.CH2OffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2OffsetText = new System.Windows.Forms.TextBox();
            this.CH2OffsetLabel = new System.Windows.Forms.Label();
            this.CH2PictureBoxText = new System.Windows.Forms.Label();
            this.CH2FreqGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2FreqText = new System.Windows.Forms.TextBox();
            this.CH2FreqLabel = new System.Windows.Forms.Label();
            this.CH2PhaseGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2PhaseText = new System.Windows.Forms.TextBox();
            this.CH2PhaseLabel = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.PulseDutyGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseDutyText = new System.Windows.Forms.TextBox();
            this.PulseDutyLable = new System.Windows.Forms.Label();
            this.PulseFallGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseFallText = new System.Windows.Forms.TextBox();
            this.PulseFallLable = new System.Windows.Forms.Label();
            this.PulseRiseGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseRiseText = new System.Windows.Forms.TextBox();
            this.PulseRiseLable = new System.Windows.Forms.Label();
            this.PulseWeightGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseWeightText = new System.Windows.Forms.TextBox();
            this.PulseWeightLable = new System.Windows.Forms.Label();
            this.PulseAmpleGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseAmpleText = new System.Windows.Forms.TextBox();
            this.PulseAmpleLable = new System.Windows.Forms.Label();
            this.PulsePictureBox = new System.Windows.Forms.PictureBox();
            this.PulseOffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseOffsetText = new System.Windows.Forms.TextBox();
            this.PulseOffsetLable = new System.Windows.Forms.Label();
            this.PulsePictureBoxText = new System.Windows.Forms.Label();
            this.PulseFreqGroupBox = new System.Windows.Forms.GroupBox();
            this.PulseFreqText = new System.Windows.Forms.TextBox();
            this.PulseFreqLable = new System.Windows.Forms.Label();
            this.PulsePhaseGroupBox = new System.Windows.Forms.GroupBox();
            this.PulsePhaseText = new System.Windows.Forms.TextBox();
            this.PulsePhaseLable = new System.Windows.Forms.Label();
            this.SineButton = new System.Windows.Forms.Button();
            this.TriaButton = new System.Windows.Forms.Button();
            this.SquareButton = new System.Windows.Forms.Button();
            this.NoiseButton = new System.Windows.Forms.Button();
            this.RampButton = new System.Windows.Forms.Button();
            this.PulseButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormGroupBox.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.DispPanel.SuspendLayout();
            this.Display_tabControl.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.CH1GroupBox.SuspendLayout();
            this.CH1SymmetryGroupBox.SuspendLayout();
            this.CH1DutyGroupBox.SuspendLayout();
            this.CH1AmpleGroupBox.SuspendLayout();
            this.CH1OffsetGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH1PictureBox)).BeginInit();
            this.CH1FreqGroupBox.SuspendLayout();
            this.CH1PhaseGroupBox.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.CH2GroupBox.SuspendLayout();
            this.CH2SymmetryGroupBox.SuspendLayout();
            this.CH2DutyGroupBox.SuspendLayout();
            this.CH2AmpleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH2PictureBox)).BeginInit();
            this.CH2OffsetGroupBox.SuspendLayout();
            this.CH2FreqGroupBox.SuspendLayout();
            this.CH2PhaseGroupBox.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.PulseDutyGroupBox.SuspendLayout();
            this.PulseFallGroupBox.SuspendLayout();
            this.PulseRiseGroupBox.SuspendLayout();
            this.PulseWeightGroupBox.SuspendLayout();
            this.PulseAmpleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsePictureBox)).BeginInit();
            this.PulseOffsetGroupBox.SuspendLayout();
            this.PulseFreqGroupBox.SuspendLayout();
            this.PulsePhaseGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormGroupBox
            // 
            this.FormGroupBox.Controls.Add(this.groupBox22);
            this.FormGroupBox.Controls.Add(this.groupBox1);
            this.FormGroupBox.Controls.Add(this.groupBox11);
            this.FormGroupBox.Controls.Add(this.groupBox5);
            this.FormGroupBox.Controls.Add(this.DispPanel);
            this.FormGroupBox.Controls.Add(this.SineButton);
            this.FormGroupBox.Controls.Add(this.TriaButton);
            this.FormGroupBox.Controls.Add(this.SquareButton);
            this.FormGroupBox.Controls.Add(this.NoiseButton);
            this.FormGroupBox.Controls.Add(this.RampButton);
            this.FormGroupBox.Controls.Add(this.PulseButton);
            this.FormGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormGroupBox.Location = new System.Drawing.Point(1, 2);
            this.FormGroupBox.Name = "FormGroupBox";
            this.FormGroupBox.Size = new System.Drawing.Size(596, 420);
            this.FormGroupBox.TabIndex = 1;
            this.FormGroupBox.TabStop = false;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.button4);
            this.groupBox22.Controls.Add(this.button5);
            this.groupBox22.Controls.Add(this.Unit12);
            this.groupBox22.Controls.Add(this.Unit9);
            this.groupBox22.ForeColor = System.Drawing.Color.Black;
            this.groupBox22.Location = new System.Drawing.Point(406, 197);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(183, 96);
            this.groupBox22.TabIndex = 17;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "常用功能";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.Font = new System.Drawing.Font("楷体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new System.Drawing.Point(55, 56);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(70, 30);
            this.button4.TabIndex = 25;
            this.button4.Text = "同相位";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.Font = new System.Drawing.Font("楷体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new System.Drawing.Point(55, 20);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(70, 30);
            this.button5.TabIndex = 24;
            this.button5.Text = "零相位";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // Unit12
            // 
            this.Unit12.BackColor = System.Drawing.SystemColors.Control;
            this.Unit12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Unit12.Font = new System.Drawing.Font("楷体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit12.ForeColor = System.Drawing.Color.Black;
            this.Unit12.Location = new System.Drawing.Point(3, 56);
            this.Unit12.Name = "Unit12";
            this.Unit12.Size = new System.Drawing.Size(45, 30);
            this.Unit12.TabIndex = 23;
            this.Unit12.Text = "高阻";
            this.Unit12.UseVisualStyleBackColor = false;
            this.Unit12.Click += new System.EventHandler(this.Unit12_Click);
            // 
            // Unit9
            // 
            this.Unit9.BackColor = System.Drawing.SystemColors.Control;
            this.Unit9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Unit9.Font = new System.Drawing.Font("楷体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit9.ForeColor = System.Drawing.Color.Black;
            this.Unit9.Location = new System.Drawing.Point(3, 20);
            this.Unit9.Name = "Unit9";
            this.Unit9.Size = new System.Drawing.Size(45, 30);
            this.Unit9.TabIndex = 20;
            this.Unit9.Text = "50欧";
            this.Unit9.UseVisualStyleBackColor = false;
            this.Unit9.Click += new System.EventHandler(this.Unit9_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Unit5);
            this.groupBox1.Controls.Add(this.Unit3);
            this.groupBox1.Controls.Add(this.Unit1);
            this.groupBox1.Controls.Add(this.NumSign);
            this.groupBox1.Controls.Add(this.NumPoint);
            this.groupBox1.Controls.Add(this.Unit4);
            this.groupBox1.Controls.Add(this.Unit8);
            this.groupBox1.Controls.Add(this.Num0);
            this.groupBox1.Controls.Add(this.Num3);
            this.groupBox1.Controls.Add(this.Unit7);
            this.groupBox1.Controls.Add(this.Unit2);
            this.groupBox1.Controls.Add(this.Num2);
            this.groupBox1.Controls.Add(this.Num1);
            this.groupBox1.Controls.Add(this.Unit6);
            this.groupBox1.Controls.Add(this.Num6);
            this.groupBox1.Controls.Add(this.Num5);
            this.groupBox1.Controls.Add(this.Num4);
            this.groupBox1.Controls.Add(this.Num9);
            this.groupBox1.Controls.Add(this.Num8);
            this.groupBox1.Controls.Add(this.Num7);
            this.groupBox1.Location = new System.Drawing.Point(406, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 183);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // Unit5
            // 
            this.Unit5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit5.Location = new System.Drawing.Point(138, 114);
            this.Unit5.Name = "Unit5";
            this.Unit5.Size = new System.Drawing.Size(40, 30);
            this.Unit5.TabIndex = 16;
            this.Unit5.Text = "V";
            this.Unit5.UseVisualStyleBackColor = true;
            this.Unit5.Click += new System.EventHandler(this.Unit5_Click);
            // 
            // Unit3
            // 
            this.Unit3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit3.Location = new System.Drawing.Point(51, 149);
            this.Unit3.Name = "Unit3";
            this.Unit3.Size = new System.Drawing.Size(40, 30);
            this.Unit3.TabIndex = 20;
            this.Unit3.Text = "S";
            this.Unit3.UseVisualStyleBackColor = true;
            this.Unit3.Click += new System.EventHandler(this.Unit3_Click);
            // 
            // Unit1
            // 
            this.Unit1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit1.Location = new System.Drawing.Point(7, 149);
            this.Unit1.Name = "Unit1";
            this.Unit1.Size = new System.Drawing.Size(40, 30);
            this.Unit1.TabIndex = 14;
            this.Unit1.Text = "Hz";
            this.Unit1.UseVisualStyleBackColor = true;
            this.Unit1.Click += new System.EventHandler(this.Unit1_Click);
            // 
            // NumSign
            // 
            this.NumSign.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NumSign.Location = new System.Drawing.Point(138, 80);
            this.NumSign.Name = "NumSign";
            this.NumSign.Size = new System.Drawing.Size(40, 30);
            this.NumSign.TabIndex = 11;
            this.NumSign.Text = "+/-";
            this.NumSign.UseVisualStyleBackColor = true;
            this.NumSign.Click += new System.EventHandler(this.NumSign_Click);
            // 
            // NumPoint
            // 
            this.NumPoint.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NumPoint.Location = new System.Drawing.Point(94, 80);
            this.NumPoint.Name = "NumPoint";
            this.NumPoint.Size = new System.Drawing.Size(40, 30);
            this.NumPoint.TabIndex = 10;
            this.NumPoint.Text = ".";
            this.NumPoint.UseVisualStyleBackColor = true;
            this.NumPoint.Click += new System.EventHandler(this.NumPoint_Click);
            // 
            // Unit4
            // 
            this.Unit4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit4.Location = new System.Drawing.Point(94, 114);
            this.Unit4.Name = "Unit4";
            this.Unit4.Size = new System.Drawing.Size(40, 30);
            this.Unit4.TabIndex = 21;
            this.Unit4.Text = "Vpp";
            this.Unit4.UseVisualStyleBackColor = true;
            this.Unit4.Click += new System.EventHandler(this.Unit4_Click);
            // 
            // Unit8
            // 
            this.Unit8.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit8.Location = new System.Drawing.Point(94, 149);
            this.Unit8.Name = "Unit8";
            this.Unit8.Size = new System.Drawing.Size(25, 30);
            this.Unit8.TabIndex = 15;
            this.Unit8.Text = "°";
            this.Unit8.UseVisualStyleBackColor = true;
            this.Unit8.Click += new System.EventHandler(this.Unit8_Click);
            // 
            // Num0
            // 
            this.Num0.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num0.Location = new System.Drawing.Point(51, 80);
            this.Num0.Name = "Num0";
            this.Num0.Size = new System.Drawing.Size(40, 30);
            this.Num0.TabIndex = 9;
            this.Num0.Text = "0";
            this.Num0.UseVisualStyleBackColor = true;
            this.Num0.Click += new System.EventHandler(this.Num0_Click);
            // 
            // Num3
            // 
            this.Num3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num3.Location = new System.Drawing.Point(51, 47);
            this.Num3.Name = "Num3";
            this.Num3.Size = new System.Drawing.Size(40, 30);
            this.Num3.TabIndex = 8;
            this.Num3.Text = "3";
            this.Num3.UseVisualStyleBackColor = true;
            this.Num3.Click += new System.EventHandler(this.Num3_Click);
            // 
            // Unit7
            // 
            this.Unit7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit7.Location = new System.Drawing.Point(51, 114);
            this.Unit7.Name = "Unit7";
            this.Unit7.Size = new System.Drawing.Size(40, 30);
            this.Unit7.TabIndex = 17;
            this.Unit7.Text = "%";
            this.Unit7.UseVisualStyleBackColor = true;
            this.Unit7.Click += new System.EventHandler(this.Unit7_Click);
            // 
            // Unit2
            // 
            this.Unit2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit2.Location = new System.Drawing.Point(7, 114);
            this.Unit2.Name = "Unit2";
            this.Unit2.Size = new System.Drawing.Size(40, 30);
            this.Unit2.TabIndex = 18;
            this.Unit2.Text = "kHz";
            this.Unit2.UseVisualStyleBackColor = true;
            this.Unit2.Click += new System.EventHandler(this.Unit2_Click);
            // 
            // Num2
            // 
            this.Num2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num2.Location = new System.Drawing.Point(7, 47);
            this.Num2.Name = "Num2";
            this.Num2.Size = new System.Drawing.Size(40, 30);
            this.Num2.TabIndex = 7;
            this.Num2.Text = "2";
            this.Num2.UseVisualStyleBackColor = true;
            this.Num2.Click += new System.EventHandler(this.Num2_Click);
            // 
            // Num1
            // 
            this.Num1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num1.Location = new System.Drawing.Point(7, 80);
            this.Num1.Name = "Num1";
            this.Num1.Size = new System.Drawing.Size(40, 30);
            this.Num1.TabIndex = 6;
            this.Num1.Text = "1";
            this.Num1.UseVisualStyleBackColor = true;
            this.Num1.Click += new System.EventHandler(this.Num1_Click);
            // 
            // Unit6
            // 
            this.Unit6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit6.Location = new System.Drawing.Point(124, 149);
            this.Unit6.Name = "Unit6";
            this.Unit6.Size = new System.Drawing.Size(56, 30);
            this.Unit6.TabIndex = 19;
            this.Unit6.Text = "Clear";
            this.Unit6.UseVisualStyleBackColor = true;
            this.Unit6.Click += new System.EventHandler(this.Unit6_Click);
            // 
            // Num6
            // 
            this.Num6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num6.Location = new System.Drawing.Point(7, 14);
            this.Num6.Name = "Num6";
            this.Num6.Size = new System.Drawing.Size(40, 30);
            this.Num6.TabIndex = 5;
            this.Num6.Text = "6";
            this.Num6.UseVisualStyleBackColor = true;
            this.Num6.Click += new System.EventHandler(this.Num6_Click);
            // 
            // Num5
            // 
            this.Num5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num5.Location = new System.Drawing.Point(138, 47);
            this.Num5.Name = "Num5";
            this.Num5.Size = new System.Drawing.Size(40, 30);
            this.Num5.TabIndex = 5;
            this.Num5.Text = "5";
            this.Num5.UseVisualStyleBackColor = true;
            this.Num5.Click += new System.EventHandler(this.Num5_Click);
            // 
            // Num4
            // 
            this.Num4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num4.Location = new System.Drawing.Point(94, 47);
            this.Num4.Name = "Num4";
            this.Num4.Size = new System.Drawing.Size(40, 30);
            this.Num4.TabIndex = 3;
            this.Num4.Text = "4";
            this.Num4.UseVisualStyleBackColor = true;
            this.Num4.Click += new System.EventHandler(this.Num4_Click);
            // 
            // Num9
            // 
            this.Num9.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num9.Location = new System.Drawing.Point(138, 14);
            this.Num9.Name = "Num9";
            this.Num9.Size = new System.Drawing.Size(40, 30);
            this.Num9.TabIndex = 2;
            this.Num9.Text = "9";
            this.Num9.UseVisualStyleBackColor = true;
            this.Num9.Click += new System.EventHandler(this.Num9_Click);
            // 
            // Num8
            // 
            this.Num8.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num8.Location = new System.Drawing.Point(94, 14);
            this.Num8.Name = "Num8";
            this.Num8.Size = new System.Drawing.Size(40, 30);
            this.Num8.TabIndex = 1;
            this.Num8.Text = "8";
            this.Num8.UseVisualStyleBackColor = true;
            this.Num8.Click += new System.EventHandler(this.Num8_Click);
            // 
            // Num7
            // 
            this.Num7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num7.Location = new System.Drawing.Point(51, 14);
            this.Num7.Name = "Num7";
            this.Num7.Size = new System.Drawing.Size(40, 30);
            this.Num7.TabIndex = 0;
            this.Num7.Text = "7";
            this.Num7.UseVisualStyleBackColor = true;
            this.Num7.Click += new System.EventHandler(this.Num7_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button3);
            this.groupBox11.Controls.Add(this.button1);
            this.groupBox11.Controls.Add(this.button2);
            this.groupBox11.ForeColor = System.Drawing.Color.Black;
            this.groupBox11.Location = new System.Drawing.Point(406, 295);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(185, 55);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "高级功能";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.Enabled = false;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(120, 25);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 30);
            this.button3.TabIndex = 19;
            this.button3.Text = "Burst";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(4, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(47, 30);
            this.button1.TabIndex = 17;
            this.button1.Text = "Mod";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Enabled = false;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(55, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 30);
            this.button2.TabIndex = 18;
            this.button2.Text = "Sweep";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PulseState);
            this.groupBox5.Controls.Add(this.Out2State);
            this.groupBox5.Controls.Add(this.Out1State);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Location = new System.Drawing.Point(406, 356);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(185, 55);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "输出通道";
            // 
            // PulseState
            // 
            this.PulseState.BackColor = System.Drawing.SystemColors.Control;
            this.PulseState.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PulseState.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PulseState.ForeColor = System.Drawing.Color.Black;
            this.PulseState.Location = new System.Drawing.Point(120, 19);
            this.PulseState.Name = "PulseState";
            this.PulseState.Size = new System.Drawing.Size(56, 30);
            this.PulseState.TabIndex = 11;
            this.PulseState.Text = "Pulse";
            this.PulseState.UseVisualStyleBackColor = false;
            this.PulseState.Click += new System.EventHandler(this.PulseState_Click);
            // 
            // Out2State
            // 
            this.Out2State.BackColor = System.Drawing.SystemColors.Control;
            this.Out2State.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Out2State.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out2State.ForeColor = System.Drawing.Color.Black;
            this.Out2State.Location = new System.Drawing.Point(60, 19);
            this.Out2State.Name = "Out2State";
            this.Out2State.Size = new System.Drawing.Size(50, 30);
            this.Out2State.TabIndex = 10;
            this.Out2State.Text = "CH2";
            this.Out2State.UseVisualStyleBackColor = false;
            this.Out2State.Click += new System.EventHandler(this.Out2State_Click);
            // 
            // Out1State
            // 
            this.Out1State.BackColor = System.Drawing.SystemColors.Control;
            this.Out1State.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Out1State.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out1State.ForeColor = System.Drawing.Color.Black;
            this.Out1State.Location = new System.Drawing.Point(4, 19);
            this.Out1State.Name = "Out1State";
            this.Out1State.Size = new System.Drawing.Size(50, 30);
            this.Out1State.TabIndex = 10;
            this.Out1State.Text = "CH1";
            this.Out1State.UseVisualStyleBackColor = false;
            this.Out1State.Click += new System.EventHandler(this.Out1State_Click);
            // 
            // DispPanel
            // 
            this.DispPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DispPanel.Controls.Add(this.Display_tabControl);
            this.DispPanel.Location = new System.Drawing.Point(7, 20);
            this.DispPanel.Name = "DispPanel";
            this.DispPanel.Size = new System.Drawing.Size(396, 354);
            this.DispPanel.TabIndex = 0;
            // 
            // Display_tabControl
            // 
            this.Display_tabControl.Controls.Add(this.tabPage5);
            this.Display_tabControl.Controls.Add(this.tabPage6);
            this.Display_tabControl.Controls.Add(this.tabPage7);
            this.Display_tabControl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Display_tabControl.ItemSize = new System.Drawing.Size(60, 22);
            this.Display_tabControl.Location = new System.Drawing.Point(0, 0);
            this.Display_tabControl.Name = "Display_tabControl";
            this.Display_tabControl.SelectedIndex = 0;
            this.Display_tabControl.Size = new System.Drawing.Size(394, 349);
            this.Display_tabControl.TabIndex = 2;
            this.Display_tabControl.SelectedIndexChanged += new System.EventHandler(this.Display_tabControl_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Highlight;
            this.tabPage5.Controls.Add(this.CH1GroupBox);
            this.tabPage5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(386, 319);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "CH1";
            // 
            // CH1GroupBox
            // 
            this.CH1GroupBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.CH1GroupBox.Controls.Add(this.CH1SymmetryGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1DutyGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1AmpleGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1OffsetGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1PictureBox);
            this.CH1GroupBox.Controls.Add(this.CH1PictureBoxText);
            this.CH1GroupBox.Controls.Add(this.CH1FreqGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1PhaseGroupBox);
            this.CH1GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CH1GroupBox.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1GroupBox.ForeColor = System.Drawing.Color.Yellow;
            this.CH1GroupBox.Location = new System.Drawing.Point(0, 0);
            this.CH1GroupBox.Name = "CH1GroupBox";
            this.CH1GroupBox.Size = new System.Drawing.Size(386, 319);
            this.CH1GroupBox.TabIndex = 3;
            this.CH1GroupBox.TabStop = false;
            this.CH1GroupBox.Text = "CH1";
            // 
            // CH1SymmetryGroupBox
            // 
            this.CH1SymmetryGroupBox.Controls.Add(this.CH1SymmetryText);
            this.CH1SymmetryGroupBox.Controls.Add(this.CH1SymmetryLable);
            this.CH1SymmetryGroupBox.Location = new System.Drawing.Point(4, 265);
            this.CH1SymmetryGroupBox.Name = "CH1SymmetryGroupBox";
            this.CH1SymmetryGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1SymmetryGroupBox.TabIndex = 160;
            this.CH1SymmetryGroupBox.TabStop = false;
            this.CH1SymmetryGroupBox.Visible = false;
            // 
            // CH1SymmetryText
            // 
            this.CH1SymmetryText.Location = new System.Drawing.Point(61, 13);
            this.CH1SymmetryText.Name = "CH1SymmetryText";
            this.CH1SymmetryText.ReadOnly = true;
            this.CH1SymmetryText.Size = new System.Drawing.Size(118, 30);
            this.CH1SymmetryText.TabIndex = 4;
            this.CH1SymmetryText.Text = "60 %";
            // 
            // CH1SymmetryLable
            // 
            this.CH1SymmetryLable.AutoSize = true;
            this.CH1SymmetryLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1SymmetryLable.ForeColor = System.Drawing.Color.White;
            this.CH1SymmetryLable.Location = new System.Drawing.Point(4, 18);
            this.CH1SymmetryLable.Name = "CH1SymmetryLable";
            this.CH1SymmetryLable.Size = new System.Drawing.Size(56, 16);
            this.CH1SymmetryLable.TabIndex = 2;
            this.CH1SymmetryLable.Text = "对称性";
            // 
            // CH1DutyGroupBox
            // 
            this.CH1DutyGroupBox.Controls.Add(this.CH1DutyText);
            this.CH1DutyGroupBox.Controls.Add(this.CH1DutyLable);
            this.CH1DutyGroupBox.Location = new System.Drawing.Point(4, 218);
            this.CH1DutyGroupBox.Name = "CH1DutyGroupBox";
            this.CH1DutyGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1DutyGroupBox.TabIndex = 159;
            this.CH1DutyGroupBox.TabStop = false;
            this.CH1DutyGroupBox.Visible = false;
            // 
            // CH1DutyText
            // 
            this.CH1DutyText.Location = new System.Drawing.Point(61, 13);
            this.CH1DutyText.Name = "CH1DutyText";
            this.CH1DutyText.ReadOnly = true;
            this.CH1DutyText.Size = new System.Drawing.Size(118, 30);
            this.CH1DutyText.TabIndex = 4;
            this.CH1DutyText.Text = "50 %";
            // 
            // CH1DutyLable
            // 
            this.CH1DutyLable.AutoSize = true;
            this.CH1DutyLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1DutyLable.ForeColor = System.Drawing.Color.White;
            this.CH1DutyLable.Location = new System.Drawing.Point(4, 18);
            this.CH1DutyLable.Name = "CH1DutyLable";
            this.CH1DutyLable.Size = new System.Drawing.Size(56, 16);
            this.CH1DutyLable.TabIndex = 2;
            this.CH1DutyLable.Text = "占空比";
            // 
            // CH1AmpleGroupBox
            // 
            this.CH1AmpleGroupBox.Controls.Add(this.CH1AmplText);
            this.CH1AmpleGroupBox.Controls.Add(this.CH1AmplLabel);
            this.CH1AmpleGroupBox.Location = new System.Drawing.Point(4, 121);
            this.CH1AmpleGroupBox.Name = "CH1AmpleGroupBox";
            this.CH1AmpleGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1AmpleGroupBox.TabIndex = 3;
            this.CH1AmpleGroupBox.TabStop = false;
            // 
            // CH1AmplText
            // 
            this.CH1AmplText.Location = new System.Drawing.Point(61, 13);
            this.CH1AmplText.Name = "CH1AmplText";
            this.CH1AmplText.ReadOnly = true;
            this.CH1AmplText.Size = new System.Drawing.Size(118, 30);
            this.CH1AmplText.TabIndex = 4;
            this.CH1AmplText.Text = "3 Vpp";
            // 
            // CH1AmplLabel
            // 
            this.CH1AmplLabel.AutoSize = true;
            this.CH1AmplLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1AmplLabel.ForeColor = System.Drawing.Color.White;
            this.CH1AmplLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1AmplLabel.Name = "CH1AmplLabel";
            this.CH1AmplLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1AmplLabel.TabIndex = 2;
            this.CH1AmplLabel.Text = "幅度";
            // 
            // CH1OffsetGroupBox
            // 
            this.CH1OffsetGroupBox.Controls.Add(this.CH1OffsetText);
            this.CH1OffsetGroupBox.Controls.Add(this.CH1OffsetLabel);
            this.CH1OffsetGroupBox.Location = new System.Drawing.Point(4, 170);
            this.CH1OffsetGroupBox.Name = "CH1OffsetGroupBox";
            this.CH1OffsetGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1OffsetGroupBox.TabIndex = 3;
            this.CH1OffsetGroupBox.TabStop = false;
            // 
            // CH1OffsetText
            // 
            this.CH1OffsetText.Location = new System.Drawing.Point(61, 13);
            this.CH1OffsetText.Name = "CH1OffsetText";
            this.CH1OffsetText.ReadOnly = true;
            this.CH1OffsetText.Size = new System.Drawing.Size(118, 30);
            this.CH1OffsetText.TabIndex = 4;
            this.CH1OffsetText.Text = "0 V";
            // 
            // CH1OffsetLabel
            // 
            this.CH1OffsetLabel.AutoSize = true;
            this.CH1OffsetLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.CH1OffsetLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1OffsetLabel.Name = "CH1OffsetLabel";
            this.CH1OffsetLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1OffsetLabel.TabIndex = 2;
            this.CH1OffsetLabel.Text = "偏移";
            // 
            // CH1PictureBox
            // 
            this.CH1PictureBox.BackColor = System.Drawing.Color.Black;
            this.CH1PictureBox.Location = new System.Drawing.Point(203, 52);
            this.CH1PictureBox.Name = "CH1PictureBox";
            this.CH1PictureBox.Size = new System.Drawing.Size(167, 115);
            this.CH1PictureBox.TabIndex = 6;
            this.CH1PictureBox.TabStop = false;
            // 
            // CH1PictureBoxText
            // 
            this.CH1PictureBoxText.AutoSize = true;
            this.CH1PictureBoxText.ForeColor = System.Drawing.Color.White;
            this.CH1PictureBoxText.Location = new System.Drawing.Point(242, 23);
            this.CH1PictureBoxText.Name = "CH1PictureBoxText";
            this.CH1PictureBoxText.Size = new System.Drawing.Size(72, 20);
            this.CH1PictureBoxText.TabIndex = 1;
            this.CH1PictureBoxText.Text = "正弦波";
            // 
            // CH1FreqGroupBox
            // 
            this.CH1FreqGroupBox.Controls.Add(this.CH1FreqText);
            this.CH1FreqGroupBox.Controls.Add(this.CH1FreqLabel);
            this.CH1FreqGroupBox.Location = new System.Drawing.Point(4, 27);
            this.CH1FreqGroupBox.Name = "CH1FreqGroupBox";
            this.CH1FreqGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1FreqGroupBox.TabIndex = 2;
            this.CH1FreqGroupBox.TabStop = false;
            // 
            // CH1FreqText
            // 
            this.CH1FreqText.BackColor = System.Drawing.SystemColors.Control;
            this.CH1FreqText.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1FreqText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CH1FreqText.Location = new System.Drawing.Point(61, 13);
            this.CH1FreqText.Name = "CH1FreqText";
            this.CH1FreqText.ReadOnly = true;
            this.CH1FreqText.Size = new System.Drawing.Size(118, 30);
            this.CH1FreqText.TabIndex = 3;
            this.CH1FreqText.Text = "1000 Hz";
            // 
            // CH1FreqLabel
            // 
            this.CH1FreqLabel.AutoSize = true;
            this.CH1FreqLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1FreqLabel.ForeColor = System.Drawing.Color.White;
            this.CH1FreqLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1FreqLabel.Name = "CH1FreqLabel";
            this.CH1FreqLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1FreqLabel.TabIndex = 2;
            this.CH1FreqLabel.Text = "频率";
            // 
            // CH1PhaseGroupBox
            // 
            this.CH1PhaseGroupBox.Controls.Add(this.CH1PhaseText);
            this.CH1PhaseGroupBox.Controls.Add(this.CH1PhaseLabel);
            this.CH1PhaseGroupBox.Location = new System.Drawing.Point(4, 74);
            this.CH1PhaseGroupBox.Name = "CH1PhaseGroupBox";
            this.CH1PhaseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1PhaseGroupBox.TabIndex = 4;
            this.CH1PhaseGroupBox.TabStop = false;
            // 
            // CH1PhaseText
            // 
            this.CH1PhaseText.Location = new System.Drawing.Point(61, 13);
            this.CH1PhaseText.Name = "CH1PhaseText";
            this.CH1PhaseText.ReadOnly = true;
            this.CH1PhaseText.Size = new System.Drawing.Size(118, 30);
            this.CH1PhaseText.TabIndex = 4;
            this.CH1PhaseText.Text = "0 °";
            // 
            // CH1PhaseLabel
            // 
            this.CH1PhaseLabel.AutoSize = true;
            this.CH1PhaseLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1PhaseLabel.ForeColor = System.Drawing.Color.White;
            this.CH1PhaseLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1PhaseLabel.Name = "CH1PhaseLabel";
            this.CH1PhaseLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1PhaseLabel.TabIndex = 2;
            this.CH1PhaseLabel.Text = "相位";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Highlight;
            this.tabPage6.Controls.Add(this.CH2GroupBox);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(386, 319);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "CH2";
            // 
            // CH2GroupBox
            // 
            this.CH2GroupBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.CH2GroupBox.Controls.Add(this.CH2SymmetryGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2DutyGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2AmpleGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PictureBox);
            this.CH2GroupBox.Controls.Add(this.CH2OffsetGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PictureBoxText);
            this.CH2GroupBox.Controls.Add(this.CH2FreqGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PhaseGroupBox);
            this.CH2GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CH2GroupBox.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2GroupBox.ForeColor = System.Drawing.Color.Aqua;
            this.CH2GroupBox.Location = new System.Drawing.Point(0, 0);
            this.CH2GroupBox.Name = "CH2GroupBox";
            this.CH2GroupBox.Size = new System.Drawing.Size(386, 319);
            this.CH2GroupBox.TabIndex = 4;
            this.CH2GroupBox.TabStop = false;
            this.CH2GroupBox.Text = "CH2";
            // 
            // CH2SymmetryGroupBox
            // 
            this.CH2SymmetryGroupBox.Controls.Add(this.CH2SymmetryText);
            this.CH2SymmetryGroupBox.Controls.Add(this.CH2SymmetryLable);
            this.CH2SymmetryGroupBox.Location = new System.Drawing.Point(4, 265);
            this.CH2SymmetryGroupBox.Name = "CH2SymmetryGroupBox";
            this.CH2SymmetryGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2SymmetryGroupBox.TabIndex = 160;
            this.CH2SymmetryGroupBox.TabStop = false;
            this.CH2SymmetryGroupBox.Visible = false;
            // 
            // CH2SymmetryText
            // 
            this.CH2SymmetryText.Location = new System.Drawing.Point(61, 13);
            this.CH2SymmetryText.Name = "CH2SymmetryText";
            this.CH2SymmetryText.ReadOnly = true;
            this.CH2SymmetryText.Size = new System.Drawing.Size(118, 30);
            this.CH2SymmetryText.TabIndex = 4;
            this.CH2SymmetryText.Text = "60 %";
            // 
            // CH2SymmetryLable
            // 
            this.CH2SymmetryLable.AutoSize = true;
            this.CH2SymmetryLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2SymmetryLable.ForeColor = System.Drawing.Color.White;
            this.CH2SymmetryLable.Location = new System.Drawing.Point(4, 18);
            this.CH2SymmetryLable.Name = "CH2SymmetryLable";
            this.CH2SymmetryLable.Size = new System.Drawing.Size(56, 16);
            this.CH2SymmetryLable.TabIndex = 2;
            this.CH2SymmetryLable.Text = "对称性";
            // 
            // CH2DutyGroupBox
            // 
            this.CH2DutyGroupBox.Controls.Add(this.CH2DutyText);
            this.CH2DutyGroupBox.Controls.Add(this.CH2DutyLable);
            this.CH2DutyGroupBox.Location = new System.Drawing.Point(4, 218);
            this.CH2DutyGroupBox.Name = "CH2DutyGroupBox";
            this.CH2DutyGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2DutyGroupBox.TabIndex = 159;
            this.CH2DutyGroupBox.TabStop = false;
            this.CH2DutyGroupBox.Visible = false;
            // 
            // CH2DutyText
            // 
            this.CH2DutyText.Location = new System.Drawing.Point(61, 13);
            this.CH2DutyText.Name = "CH2DutyText";
            this.CH2DutyText.ReadOnly = true;
            this.CH2DutyText.Size = new System.Drawing.Size(118, 30);
            this.CH2DutyText.TabIndex = 4;
            this.CH2DutyText.Text = "50 %";
            // 
            // CH2DutyLable
            // 
            this.CH2DutyLable.AutoSize = true;
            this.CH2DutyLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2DutyLable.ForeColor = System.Drawing.Color.White;
            this.CH2DutyLable.Location = new System.Drawing.Point(4, 18);
            this.CH2DutyLable.Name = "CH2DutyLable";
            this.CH2DutyLable.Size = new System.Drawing.Size(56, 16);
            this.CH2DutyLable.TabIndex = 2;
            this.CH2DutyLable.Text = "占空比";
            // 
            // CH2AmpleGroupBox
            // 
            this.CH2AmpleGroupBox.Controls.Add(this.CH2AmplText);
            this.CH2AmpleGroupBox.Controls.Add(this.CH2AmplLabel);
            this.CH2AmpleGroupBox.Location = new System.Drawing.Point(4, 121);
            this.CH2AmpleGroupBox.Name = "CH2AmpleGroupBox";
            this.CH2AmpleGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2AmpleGroupBox.TabIndex = 144;
            this.CH2AmpleGroupBox.TabStop = false;
            // 
            // CH2AmplText
            // 
            this.CH2AmplText.Location = new System.Drawing.Point(61, 13);
            this.CH2AmplText.Name = "CH2AmplText";
            this.CH2AmplText.ReadOnly = true;
            this.CH2AmplText.Size = new System.Drawing.Size(118, 30);
            this.CH2AmplText.TabIndex = 4;
            this.CH2AmplText.Text = "3 Vpp";
            // 
            // CH2AmplLabel
            // 
            this.CH2AmplLabel.AutoSize = true;
            this.CH2AmplLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2AmplLabel.ForeColor = System.Drawing.Color.White;
            this.CH2AmplLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2AmplLabel.Name = "CH2AmplLabel";
            this.CH2AmplLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2AmplLabel.TabIndex = 2;
            this.CH2AmplLabel.Text = "幅度";
            // 
            // CH2PictureBox
            // 
            this.CH2PictureBox.BackColor = System.Drawing.Color.Black;
            this.CH2PictureBox.Location = new System.Drawing.Point(203, 52);
            this.CH2PictureBox.Name = "CH2PictureBox";
            this.CH2PictureBox.Size = new System.Drawing.Size(167, 115);
            this.CH2PictureBox.TabIndex = 147;
            this.CH2PictureBox.TabStop = false;
            // 
            // CH2OffsetGroupBox
            // 
            this.CH2OffsetGroupBox.Controls.Add(this.CH2OffsetText);
            this.CH2OffsetGroupBox.Controls.Add(this.CH2OffsetLabel);
            this.CH2OffsetGroupBox.Location = new System.Drawing.Point(4, 170);
            this.CH2OffsetGroupBox.Name = "CH2OffsetGroupBox";
            this.CH2OffsetGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2OffsetGroupBox.TabIndex = 145;
            this.CH2OffsetGroupBox.TabStop = false;
            // 
            // CH2OffsetText
            // 
            this.CH2OffsetText.Location = new System.Drawing.Point(61, 13);
            this.CH2OffsetText.Name = "CH2OffsetText";
            this.CH2OffsetText.ReadOnly = true;
            this.CH2OffsetText.Size = new System.Drawing.Size(118, 30);
            this.CH2OffsetText.TabIndex = 4;
            this.CH2OffsetText.Text = "0 V";
            // 
            // CH2OffsetLabel
            // 
            this.CH2OffsetLabel.AutoSize = true;
            this.CH2OffsetLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.CH2OffsetLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2OffsetLabel.Name = "CH2OffsetLabel";
            this.CH2OffsetLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2OffsetLabel.TabIndex = 2;
            this.CH2OffsetLabel.Text = "偏移";
            // 
            // CH2PictureBoxText
            // 
            this.CH2PictureBoxText.AutoSize = true;
            this.CH2PictureBoxText.ForeColor = System.Drawing.Color.White;
            this.CH2PictureBoxText.Location = new System.Drawing.Point(242, 23);
            this.CH2PictureBoxText.Name = "CH2PictureBoxText";
            this.CH2PictureBoxText.Size = new System.Drawing.Size(72, 20);
            this.CH2PictureBoxText.TabIndex = 142;
            this.CH2PictureBoxText.Text = "正弦波";
            // 
            // CH2FreqGroupBox
            // 
            this.CH2FreqGroupBox.Controls.Add(this.CH2FreqText);
            this.CH2FreqGroupBox.Controls.Add(this.CH2FreqLabel);
            this.CH2FreqGroupBox.Location = new System.Drawing.Point(4, 27);
            this.CH2FreqGroupBox.Name = "CH2FreqGroupBox";
            this.CH2FreqGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2FreqGroupBox.TabIndex = 143;
            this.CH2FreqGroupBox.TabStop = false;
            // 
            // CH2FreqText
            // 
            this.CH2FreqText.Location = new System.Drawing.Point(61, 13);
            this.CH2FreqText.Name = "CH2FreqText";
            this.CH2FreqText.ReadOnly = true;
            this.CH2FreqText.Size = new System.Drawing.Size(118, 30);
            this.CH2FreqText.TabIndex = 4;
            this.CH2FreqText.Text = "1000 Hz";
            // 
            // CH2FreqLabel
            // 
            this.CH2FreqLabel.AutoSize = true;
            this.CH2FreqLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2FreqLabel.ForeColor = System.Drawing.Color.White;
            this.CH2FreqLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2FreqLabel.Name = "CH2FreqLabel";
            this.CH2FreqLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2FreqLabel.TabIndex = 2;
            this.CH2FreqLabel.Text = "频率";
            // 
            // CH2PhaseGroupBox
            // 
            this.CH2PhaseGroupBox.Controls.Add(this.CH2PhaseText);
            this.CH2PhaseGroupBox.Controls.Add(this.CH2PhaseLabel);
            this.CH2PhaseGroupBox.Location = new System.Drawing.Point(4, 74);
            this.CH2PhaseGroupBox.Name = "CH2PhaseGroupBox";
            this.CH2PhaseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2PhaseGroupBox.TabIndex = 146;
            this.CH2PhaseGroupBox.TabStop = false;
            // 
            // CH2PhaseText
            // 
            this.CH2PhaseText.Location = new System.Drawing.Point(61, 13);
            this.CH2PhaseText.Name = "CH2PhaseText";
            this.CH2PhaseText.ReadOnly = true;
            this.CH2PhaseText.Size = new System.Drawing.Size(118, 30);
            this.CH2PhaseText.TabIndex = 4;
            this.CH2PhaseText.Text = "0 °";
            // 
            // CH2PhaseLabel
            // 
            this.CH2PhaseLabel.AutoSize = true;
            this.CH2PhaseLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2PhaseLabel.ForeColor = System.Drawing.Color.White;
            this.CH2PhaseLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2PhaseLabel.Name = "CH2PhaseLabel";
            this.CH2PhaseLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2PhaseLabel.TabIndex = 2;
            this.CH2PhaseLabel.Text = "相位";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Highlight;
            this.tabPage7.Controls.Add(this.groupBox13);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(386, 319);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Pulse";
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.SystemColors.Highlight;
            this.groupBox13.Controls.Add(this.PulseDutyGroupBox);
            this.groupBox13.Controls.Add(this.PulseFallGroupBox);
            this.groupBox13.Controls.Add(this.PulseRiseGroupBox);
            this.groupBox13.Controls.Add(this.PulseWeightGroupBox);
            this.groupBox13.Controls.Add(this.PulseAmpleGroupBox);
            this.groupBox13.Controls.Add(this.PulsePictureBox);
            this.groupBox13.Controls.Add(this.PulseOffsetGroupBox);
            this.groupBox13.Controls.Add(this.PulsePictureBoxText);
            this.groupBox13.Controls.Add(this.PulseFreqGroupBox);
            this.groupBox13.Controls.Add(this.PulsePhaseGroupBox);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox13.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox13.ForeColor = System.Drawing.Color.Magenta;
            this.groupBox13.Location = new System.Drawing.Point(0, 0);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(386, 319);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Pulse";
            // 
            // PulseDutyGroupBox
            // 
            this.PulseDutyGroupBox.Controls.Add(this.PulseDutyText);
            this.PulseDutyGroupBox.Controls.Add(this.PulseDutyLable);
            this.PulseDutyGroupBox.Location = new System.Drawing.Point(197, 218);
            this.PulseDutyGroupBox.Name = "PulseDutyGroupBox";
            this.PulseDutyGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseDutyGroupBox.TabIndex = 159;
            this.PulseDutyGroupBox.TabStop = false;
            // 
            // PulseDutyText
            // 
            this.PulseDutyText.Location = new System.Drawing.Point(61, 13);
            this.PulseDutyText.Name = "PulseDutyText";
            this.PulseDutyText.ReadOnly = true;
            this.PulseDutyText.Size = new System.Drawing.Size(118, 30);
            this.PulseDutyText.TabIndex = 4;
            this.PulseDutyText.Text = "10 %";
            // 
            // PulseDutyLable
            // 
            this.PulseDutyLable.AutoSize = true;
            this.PulseDutyLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseDutyLable.ForeColor = System.Drawing.Color.White;
            this.PulseDutyLable.Location = new System.Drawing.Point(4, 18);
            this.PulseDutyLable.Name = "PulseDutyLable";
            this.PulseDutyLable.Size = new System.Drawing.Size(56, 16);
            this.PulseDutyLable.TabIndex = 2;
            this.PulseDutyLable.Text = "占空比";
            // 
            // PulseFallGroupBox
            // 
            this.PulseFallGroupBox.Controls.Add(this.PulseFallText);
            this.PulseFallGroupBox.Controls.Add(this.PulseFallLable);
            this.PulseFallGroupBox.Location = new System.Drawing.Point(197, 264);
            this.PulseFallGroupBox.Name = "PulseFallGroupBox";
            this.PulseFallGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseFallGroupBox.TabIndex = 158;
            this.PulseFallGroupBox.TabStop = false;
            // 
            // PulseFallText
            // 
            this.PulseFallText.Location = new System.Drawing.Point(76, 13);
            this.PulseFallText.Name = "PulseFallText";
            this.PulseFallText.ReadOnly = true;
            this.PulseFallText.Size = new System.Drawing.Size(104, 30);
            this.PulseFallText.TabIndex = 4;
            this.PulseFallText.Text = "0 V";
            // 
            // PulseFallLable
            // 
            this.PulseFallLable.AutoSize = true;
            this.PulseFallLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseFallLable.ForeColor = System.Drawing.Color.White;
            this.PulseFallLable.Location = new System.Drawing.Point(4, 18);
            this.PulseFallLable.Name = "PulseFallLable";
            this.PulseFallLable.Size = new System.Drawing.Size(56, 16);
            this.PulseFallLable.TabIndex = 2;
            this.PulseFallLable.Text = "下降沿";
            // 
            // PulseRiseGroupBox
            // 
            this.PulseRiseGroupBox.Controls.Add(this.PulseRiseText);
            this.PulseRiseGroupBox.Controls.Add(this.PulseRiseLable);
            this.PulseRiseGroupBox.Location = new System.Drawing.Point(4, 265);
            this.PulseRiseGroupBox.Name = "PulseRiseGroupBox";
            this.PulseRiseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseRiseGroupBox.TabIndex = 155;
            this.PulseRiseGroupBox.TabStop = false;
            // 
            // PulseRiseText
            // 
            this.PulseRiseText.Location = new System.Drawing.Point(61, 13);
            this.PulseRiseText.Name = "PulseRiseText";
            this.PulseRiseText.ReadOnly = true;
            this.PulseRiseText.Size = new System.Drawing.Size(118, 30);
            this.PulseRiseText.TabIndex = 4;
            this.PulseRiseText.Text = "0 V";
            // 
            // PulseRiseLable
            // 
            this.PulseRiseLable.AutoSize = true;
            this.PulseRiseLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseRiseLable.ForeColor = System.Drawing.Color.White;
            this.PulseRiseLable.Location = new System.Drawing.Point(4, 18);
            this.PulseRiseLable.Name = "PulseRiseLable";
            this.PulseRiseLable.Size = new System.Drawing.Size(56, 16);
            this.PulseRiseLable.TabIndex = 2;
            this.PulseRiseLable.Text = "上升沿";
            // 
            // PulseWeightGroupBox
            // 
            this.PulseWeightGroupBox.Controls.Add(this.PulseWeightText);
            this.PulseWeightGroupBox.Controls.Add(this.PulseWeightLable);
            this.PulseWeightGroupBox.Location = new System.Drawing.Point(4, 218);
            this.PulseWeightGroupBox.Name = "PulseWeightGroupBox";
            this.PulseWeightGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseWeightGroupBox.TabIndex = 154;
            this.PulseWeightGroupBox.TabStop = false;
            // 
            // PulseWeightText
            // 
            this.PulseWeightText.Location = new System.Drawing.Point(61, 13);
            this.PulseWeightText.Name = "PulseWeightText";
            this.PulseWeightText.ReadOnly = true;
            this.PulseWeightText.Size = new System.Drawing.Size(118, 30);
            this.PulseWeightText.TabIndex = 4;
            this.PulseWeightText.Text = "0 V";
            // 
            // PulseWeightLable
            // 
            this.PulseWeightLable.AutoSize = true;
            this.PulseWeightLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseWeightLable.ForeColor = System.Drawing.Color.White;
            this.PulseWeightLable.Location = new System.Drawing.Point(4, 18);
            this.PulseWeightLable.Name = "PulseWeightLable";
            this.PulseWeightLable.Size = new System.Drawing.Size(40, 16);
            this.PulseWeightLable.TabIndex = 2;
            this.PulseWeightLable.Text = "脉宽";
            // 
            // PulseAmpleGroupBox
            // 
            this.PulseAmpleGroupBox.Controls.Add(this.PulseAmpleText);
            this.PulseAmpleGroupBox.Controls.Add(this.PulseAmpleLable);
            this.PulseAmpleGroupBox.Location = new System.Drawing.Point(4, 121);
            this.PulseAmpleGroupBox.Name = "PulseAmpleGroupBox";
            this.PulseAmpleGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseAmpleGroupBox.TabIndex = 150;
            this.PulseAmpleGroupBox.TabStop = false;
            // 
            // PulseAmpleText
            // 
            this.PulseAmpleText.Location = new System.Drawing.Point(61, 13);
            this.PulseAmpleText.Name = "PulseAmpleText";
            this.PulseAmpleText.ReadOnly = true;
            this.PulseAmpleText.Size = new System.Drawing.Size(118, 30);
            this.PulseAmpleText.TabIndex = 4;
            this.PulseAmpleText.Text = "3 Vpp";
            // 
            // PulseAmpleLable
            // 
            this.PulseAmpleLable.AutoSize = true;
            this.PulseAmpleLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseAmpleLable.ForeColor = System.Drawing.Color.White;
            this.PulseAmpleLable.Location = new System.Drawing.Point(4, 18);
            this.PulseAmpleLable.Name = "PulseAmpleLable";
            this.PulseAmpleLable.Size = new System.Drawing.Size(40, 16);
            this.PulseAmpleLable.TabIndex = 2;
            this.PulseAmpleLable.Text = "幅度";
            // 
            // PulsePictureBox
            // 
            this.PulsePictureBox.BackColor = System.Drawing.Color.Black;
            this.PulsePictureBox.Location = new System.Drawing.Point(203, 52);
            this.PulsePictureBox.Name = "PulsePictureBox";
            this.PulsePictureBox.Size = new System.Drawing.Size(167, 115);
            this.PulsePictureBox.TabIndex = 153;
            this.PulsePictureBox.TabStop = false;
            // 
            // PulseOffsetGroupBox
            // 
            this.PulseOffsetGroupBox.Controls.Add(this.PulseOffsetText);
            this.PulseOffsetGroupBox.Controls.Add(this.PulseOffsetLable);
            this.PulseOffsetGroupBox.Location = new System.Drawing.Point(4, 170);
            this.PulseOffsetGroupBox.Name = "PulseOffsetGroupBox";
            this.PulseOffsetGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseOffsetGroupBox.TabIndex = 151;
            this.PulseOffsetGroupBox.TabStop = false;
            // 
            // PulseOffsetText
            // 
            this.PulseOffsetText.Location = new System.Drawing.Point(61, 13);
            this.PulseOffsetText.Name = "PulseOffsetText";
            this.PulseOffsetText.ReadOnly = true;
            this.PulseOffsetText.Size = new System.Drawing.Size(118, 30);
            this.PulseOffsetText.TabIndex = 4;
            this.PulseOffsetText.Text = "0 V";
            // 
            // PulseOffsetLable
            // 
            this.PulseOffsetLable.AutoSize = true;
            this.PulseOffsetLable.Font = new System.Drawing.Font("宋体", 12F);
            this.PulseOffsetLable.ForeColor = System.Drawing.Color.White;
            this.PulseOffsetLable.Location = new System.Drawing.Point(4, 18);
            this.PulseOffsetLable.Name = "PulseOffsetLable";
            this.PulseOffsetLable.Size = new System.Drawing.Size(40, 16);
            this.PulseOffsetLable.TabIndex = 2;
            this.PulseOffsetLable.Text = "偏移";
            // 
            // PulsePictureBoxText
            // 
            this.PulsePictureBoxText.AutoSize = true;
            this.PulsePictureBoxText.ForeColor = System.Drawing.Color.White;
            this.PulsePictureBoxText.Location = new System.Drawing.Point(242, 23);
            this.PulsePictureBoxText.Name = "PulsePictureBoxText";
            this.PulsePictureBoxText.Size = new System.Drawing.Size(72, 20);
            this.PulsePictureBoxText.TabIndex = 148;
            this.PulsePictureBoxText.Text = "正弦波";
            // 
            // PulseFreqGroupBox
            // 
            this.PulseFreqGroupBox.Controls.Add(this.PulseFreqText);
            this.PulseFreqGroupBox.Controls.Add(this.PulseFreqLable);
            this.PulseFreqGroupBox.Location = new System.Drawing.Point(4, 27);
            this.PulseFreqGroupBox.Name = "PulseFreqGroupBox";
            this.PulseFreqGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulseFreqGroupBox.TabIndex = 149;
            this.PulseFreqGroupBox.TabStop = false;
            // 
            // PulseFreqText
            // 
            this.PulseFreqText.Location = new System.Drawing.Point(61, 13);
            this.PulseFreqText.Name = "PulseFreqText";
            this.PulseFreqText.ReadOnly = true;
            this.PulseFreqText.Size = new System.Drawing.Size(118, 30);
            this.PulseFreqText.TabIndex = 4;
            this.PulseFreqText.Text = "1000 Hz";
            // 
            // PulseFreqLable
            // 
            this.PulseFreqLable.AutoSize = true;
            this.PulseFreqLable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PulseFreqLable.ForeColor = System.Drawing.Color.White;
            this.PulseFreqLable.Location = new System.Drawing.Point(4, 18);
            this.PulseFreqLable.Name = "PulseFreqLable";
            this.PulseFreqLable.Size = new System.Drawing.Size(40, 16);
            this.PulseFreqLable.TabIndex = 2;
            this.PulseFreqLable.Text = "频率";
            // 
            // PulsePhaseGroupBox
            // 
            this.PulsePhaseGroupBox.Controls.Add(this.PulsePhaseText);
            this.PulsePhaseGroupBox.Controls.Add(this.PulsePhaseLable);
            this.PulsePhaseGroupBox.Location = new System.Drawing.Point(4, 74);
            this.PulsePhaseGroupBox.Name = "PulsePhaseGroupBox";
            this.PulsePhaseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.PulsePhaseGroupBox.TabIndex = 152;
            this.PulsePhaseGroupBox.TabStop = false;
            // 
            // PulsePhaseText
            // 
            this.PulsePhaseText.Location = new System.Drawing.Point(61, 13);
            this.PulsePhaseText.Name = "PulsePhaseText";
            this.PulsePhaseText.ReadOnly = true;
            this.PulsePhaseText.Size = new System.Drawing.Size(118, 30);
            this.PulsePhaseText.TabIndex = 4;
            this.PulsePhaseText.Text = "0 °";
            // 
            // PulsePhaseLable
            // 
            this.PulsePhaseLable.AutoSize = true;
            this.PulsePhaseLable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PulsePhaseLable.ForeColor = System.Drawing.Color.White;
            this.PulsePhaseLable.Location = new System.Drawing.Point(4, 18);
            this.PulsePhaseLable.Name = "PulsePhaseLable";
            this.PulsePhaseLable.Size = new System.Drawing.Size(40, 16);
            this.PulsePhaseLable.TabIndex = 2;
            this.PulsePhaseLable.Text = "相位";
            // 
            // SineButton
            // 
            this.SineButton.BackColor = System.Drawing.SystemColors.Control;
            this.SineButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SineButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.SineButton.Location = new System.Drawing.Point(6, 376);
            this.SineButton.Name = "SineButton";
            this.SineButton.Size = new System.Drawing.Size(60, 36);
            this.SineButton.TabIndex = 3;
            this.SineButton.Text = "正弦波";
            this.SineButton.UseVisualStyleBackColor = false;
            this.SineButton.Click += new System.EventHandler(this.SineButton_Click);
            // 
            // TriaButton
            // 
            this.TriaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TriaButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.TriaButton.Location = new System.Drawing.Point(270, 376);
            this.TriaButton.Name = "TriaButton";
            this.TriaButton.Size = new System.Drawing.Size(60, 36);
            this.TriaButton.TabIndex = 7;
            this.TriaButton.Text = "斜波";
            this.TriaButton.UseVisualStyleBackColor = true;
            this.TriaButton.Click += new System.EventHandler(this.ArbButton_Click);
            // 
            // SquareButton
            // 
            this.SquareButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SquareButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.SquareButton.Location = new System.Drawing.Point(72, 376);
            this.SquareButton.Name = "SquareButton";
            this.SquareButton.Size = new System.Drawing.Size(60, 36);
            this.SquareButton.TabIndex = 4;
            this.SquareButton.Text = "方波";
            this.SquareButton.UseVisualStyleBackColor = true;
            this.SquareButton.Click += new System.EventHandler(this.SquareButton_Click);
            // 
            // NoiseButton
            // 
            this.NoiseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NoiseButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.NoiseButton.Location = new System.Drawing.Point(341, 376);
            this.NoiseButton.Name = "NoiseButton";
            this.NoiseButton.Size = new System.Drawing.Size(60, 36);
            this.NoiseButton.TabIndex = 8;
            this.NoiseButton.Text = "噪声";
            this.NoiseButton.UseVisualStyleBackColor = true;
            this.NoiseButton.Click += new System.EventHandler(this.NoiseButton_Click);
            // 
            // RampButton
            // 
            this.RampButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RampButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.RampButton.Location = new System.Drawing.Point(138, 376);
            this.RampButton.Name = "RampButton";
            this.RampButton.Size = new System.Drawing.Size(60, 36);
            this.RampButton.TabIndex = 5;
            this.RampButton.Text = "三角波";
            this.RampButton.UseVisualStyleBackColor = true;
            this.RampButton.Click += new System.EventHandler(this.RampButton_Click);
            // 
            // PulseButton
            // 
            this.PulseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PulseButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.PulseButton.Location = new System.Drawing.Point(204, 376);
            this.PulseButton.Name = "PulseButton";
            this.PulseButton.Size = new System.Drawing.Size(60, 36);
            this.PulseButton.TabIndex = 6;
            this.PulseButton.Text = "脉冲";
            this.PulseButton.UseVisualStyleBackColor = true;
            this.PulseButton.Click += new System.EventHandler(this.PulseButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(601, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // EvdeniaMFG2230
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 446);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FormGroupBox);
            this.MaximizeBox = false;
            this.Name = "EvdeniaMFG2230";
            this.Text = "Gwins信号源控制台";
            this.Load += new System.EventHandler(this.TekAFG1022_Load);
            this.Shown += new System.EventHandler(this.EvdeniaMFG2230_Shown);
            this.FormGroupBox.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.DispPanel.ResumeLayout(false);
            this.Display_tabControl.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.CH1GroupBox.ResumeLayout(false);
            this.CH1GroupBox.PerformLayout();
            this.CH1SymmetryGroupBox.ResumeLayout(false);
            this.CH1SymmetryGroupBox.PerformLayout();
            this.CH1DutyGroupBox.ResumeLayout(false);
            this.CH1DutyGroupBox.PerformLayout();
            this.CH1AmpleGroupBox.ResumeLayout(false);
            this.CH1AmpleGroupBox.PerformLayout();
            this.CH1OffsetGroupBox.ResumeLayout(false);
            this.CH1OffsetGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH1PictureBox)).EndInit();
            this.CH1FreqGroupBox.ResumeLayout(false);
            this.CH1FreqGroupBox.PerformLayout();
            this.CH1PhaseGroupBox.ResumeLayout(false);
            this.CH1PhaseGroupBox.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.CH2GroupBox.ResumeLayout(false);
            this.CH2GroupBox.PerformLayout();
            this.CH2SymmetryGroupBox.ResumeLayout(false);
            this.CH2SymmetryGroupBox.PerformLayout();
            this.CH2DutyGroupBox.ResumeLayout(false);
            this.CH2DutyGroupBox.PerformLayout();
            this.CH2AmpleGroupBox.ResumeLayout(false);
            this.CH2AmpleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH2PictureBox)).EndInit();
            this.CH2OffsetGroupBox.ResumeLayout(false);
            this.CH2OffsetGroupBox.PerformLayout();
            this.CH2FreqGroupBox.ResumeLayout(false);
            this.CH2FreqGroupBox.PerformLayout();
            this.CH2PhaseGroupBox.ResumeLayout(false);
            this.CH2PhaseGroupBox.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.PulseDutyGroupBox.ResumeLayout(false);
            this.PulseDutyGroupBox.PerformLayout();
            this.PulseFallGroupBox.ResumeLayout(false);
            this.PulseFallGroupBox.PerformLayout();
            this.PulseRiseGroupBox.ResumeLayout(false);
            this.PulseRiseGroupBox.PerformLayout();
            this.PulseWeightGroupBox.ResumeLayout(false);
            this.PulseWeightGroupBox.PerformLayout();
            this.PulseAmpleGroupBox.ResumeLayout(false);
            this.PulseAmpleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsePictureBox)).EndInit();
            this.PulseOffsetGroupBox.ResumeLayout(false);
            this.PulseOffsetGroupBox.PerformLayout();
            this.PulseFreqGroupBox.ResumeLayout(false);
            this.PulseFreqGroupBox.PerformLayout();
            this.PulsePhaseGroupBox.ResumeLayout(false);
            this.PulsePhaseGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox FormGroupBox;
        private System.Windows.Forms.Panel DispPanel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button Out1State;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button Out2State;
        private System.Windows.Forms.Button NumSign;
        private System.Windows.Forms.Button NumPoint;
        private System.Windows.Forms.Button Num0;
        private System.Windows.Forms.Button Num3;
        private System.Windows.Forms.Button Num2;
        private System.Windows.Forms.Button Num1;
        private System.Windows.Forms.Button Num6;
        private System.Windows.Forms.Button Num5;
        private System.Windows.Forms.Button Num4;
        private System.Windows.Forms.Button Num9;
        private System.Windows.Forms.Button Num8;
        private System.Windows.Forms.Button Num7;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button Unit7;
        private System.Windows.Forms.Button Unit5;
        private System.Windows.Forms.Button Unit8;
        private System.Windows.Forms.Button Unit1;
        private System.Windows.Forms.Button Unit2;
        private System.Windows.Forms.Button Unit4;
        private System.Windows.Forms.Button Unit3;
        private System.Windows.Forms.Button Unit6;
        private System.Windows.Forms.Button NoiseButton;
        private System.Windows.Forms.Button TriaButton;
        private System.Windows.Forms.Button PulseButton;
        private System.Windows.Forms.Button RampButton;
        private System.Windows.Forms.Button SquareButton;
        private System.Windows.Forms.Button SineButton;
        private System.Windows.Forms.TabControl Display_tabControl;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox CH1AmpleGroupBox;
        private System.Windows.Forms.TextBox CH1AmplText;
        private System.Windows.Forms.Label CH1AmplLabel;
        private System.Windows.Forms.GroupBox CH1OffsetGroupBox;
        private System.Windows.Forms.TextBox CH1OffsetText;
        private System.Windows.Forms.Label CH1OffsetLabel;
        private System.Windows.Forms.GroupBox CH1PhaseGroupBox;
        private System.Windows.Forms.TextBox CH1PhaseText;
        private System.Windows.Forms.Label CH1PhaseLabel;
        private System.Windows.Forms.GroupBox CH1GroupBox;
        private System.Windows.Forms.PictureBox CH1PictureBox;
        private System.Windows.Forms.Label CH1PictureBoxText;
        private System.Windows.Forms.GroupBox CH1FreqGroupBox;
        private System.Windows.Forms.TextBox CH1FreqText;
        private System.Windows.Forms.Label CH1FreqLabel;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox CH2GroupBox;
        private System.Windows.Forms.GroupBox CH2AmpleGroupBox;
        private System.Windows.Forms.TextBox CH2AmplText;
        private System.Windows.Forms.Label CH2AmplLabel;
        private System.Windows.Forms.PictureBox CH2PictureBox;
        private System.Windows.Forms.GroupBox CH2OffsetGroupBox;
        private System.Windows.Forms.TextBox CH2OffsetText;
        private System.Windows.Forms.Label CH2OffsetLabel;
        private System.Windows.Forms.Label CH2PictureBoxText;
        private System.Windows.Forms.GroupBox CH2FreqGroupBox;
        private System.Windows.Forms.TextBox CH2FreqText;
        private System.Windows.Forms.Label CH2FreqLabel;
        private System.Windows.Forms.GroupBox CH2PhaseGroupBox;
        private System.Windows.Forms.TextBox CH2PhaseText;
        private System.Windows.Forms.Label CH2PhaseLabel;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Button Unit12;
        private System.Windows.Forms.Button Unit9;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button PulseState;
        private System.Windows.Forms.GroupBox CH1SymmetryGroupBox;
        private System.Windows.Forms.TextBox CH1SymmetryText;
        private System.Windows.Forms.Label CH1SymmetryLable;
        private System.Windows.Forms.GroupBox CH1DutyGroupBox;
        private System.Windows.Forms.TextBox CH1DutyText;
        private System.Windows.Forms.Label CH1DutyLable;
        private System.Windows.Forms.GroupBox CH2SymmetryGroupBox;
        private System.Windows.Forms.TextBox CH2SymmetryText;
        private System.Windows.Forms.Label CH2SymmetryLable;
        private System.Windows.Forms.GroupBox CH2DutyGroupBox;
        private System.Windows.Forms.TextBox CH2DutyText;
        private System.Windows.Forms.Label CH2DutyLable;
        private System.Windows.Forms.GroupBox PulseFallGroupBox;
        private System.Windows.Forms.TextBox PulseFallText;
        private System.Windows.Forms.Label PulseFallLable;
        private System.Windows.Forms.GroupBox PulseRiseGroupBox;
        private System.Windows.Forms.TextBox PulseRiseText;
        private System.Windows.Forms.Label PulseRiseLable;
        private System.Windows.Forms.GroupBox PulseWeightGroupBox;
        private System.Windows.Forms.TextBox PulseWeightText;
        private System.Windows.Forms.Label PulseWeightLable;
        private System.Windows.Forms.GroupBox PulseAmpleGroupBox;
        private System.Windows.Forms.TextBox PulseAmpleText;
        private System.Windows.Forms.Label PulseAmpleLable;
        private System.Windows.Forms.PictureBox PulsePictureBox;
        private System.Windows.Forms.GroupBox PulseOffsetGroupBox;
        private System.Windows.Forms.TextBox PulseOffsetText;
        private System.Windows.Forms.Label PulseOffsetLable;
        private System.Windows.Forms.Label PulsePictureBoxText;
        private System.Windows.Forms.GroupBox PulseFreqGroupBox;
        private System.Windows.Forms.TextBox PulseFreqText;
        private System.Windows.Forms.Label PulseFreqLable;
        private System.Windows.Forms.GroupBox PulsePhaseGroupBox;
        private System.Windows.Forms.TextBox PulsePhaseText;
        private System.Windows.Forms.Label PulsePhaseLable;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox PulseDutyGroupBox;
        private System.Windows.Forms.TextBox PulseDutyText;
        private System.Windows.Forms.Label PulseDutyLable;
    }
}

namespace alrera
{
    partial class SiglentDS2000XE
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.F1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F3lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F4lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F5lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.F6lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.RunGroupBox = new System.Windows.Forms.GroupBox();
            this.AutolbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.RunStoplbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.SinglelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.DefaultlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.VerticalGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CH2lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CH3lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CH4lbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MenuGroupBox = new System.Windows.Forms.GroupBox();
            this.CursorslbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MeasurelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.AcquirelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.DisplaylbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.SavelbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.UtilitylbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.MathlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.ReflbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.KnobGroupBox = new System.Windows.Forms.GroupBox();
            this.HorizontallbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.TriggerlbButton = new LBSoft.IndustrialCtrls.Buttons.LBButton();
            this.CommonlbKnob1 = new LBSoft.IndustrialCtrls.Knobs.LBKnob();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.RunGroupBox.SuspendLayout();
            this.VerticalGroupBox.SuspendLayout();
            this.MenuGroupBox.SuspendLayout();
            this.KnobGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FormGroupBox
            // 
            this.FormGroupBox.Controls.Add(this.panel1);
            this.FormGroupBox.Controls.Add(this.panel4);
            this.FormGroupBox.Controls.Add(this.ControlGroupBox);
            this.FormGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormGroupBox.Location = new System.Drawing.Point(1, 2);
            this.FormGroupBox.Name = "FormGroupBox";
            this.FormGroupBox.Size = new System.Drawing.Size(786, 420);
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
            this.panel1.Size = new System.Drawing.Size(542, 326);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(540, 324);
            this.pictureBox1.TabStop = false;
            this.pictureBox1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.F1lbButton);
            this.panel4.Controls.Add(this.F2lbButton);
            this.panel4.Controls.Add(this.F3lbButton);
            this.panel4.Controls.Add(this.F4lbButton);
            this.panel4.Controls.Add(this.F5lbButton);
            this.panel4.Controls.Add(this.F6lbButton);
            this.panel4.Location = new System.Drawing.Point(7, 350);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(542, 34);
            this.panel4.TabIndex = 3;
            // 
            // F1lbButton
            // 
            this.F1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F1lbButton.Label = "F1";
            this.F1lbButton.Location = new System.Drawing.Point(2, 3);
            this.F1lbButton.Name = "F1lbButton";
            this.F1lbButton.Renderer = null;
            this.F1lbButton.RepeatInterval = 100;
            this.F1lbButton.RepeatState = false;
            this.F1lbButton.Size = new System.Drawing.Size(86, 28);
            this.F1lbButton.StartRepeatInterval = 500;
            this.F1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F1lbButton.Tag = "KB_FUNC1";
            this.F1lbButton.TabIndex = 4;
            this.F1lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // F2lbButton
            // 
            this.F2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F2lbButton.Label = "F2";
            this.F2lbButton.Location = new System.Drawing.Point(92, 3);
            this.F2lbButton.Name = "F2lbButton";
            this.F2lbButton.Renderer = null;
            this.F2lbButton.RepeatInterval = 100;
            this.F2lbButton.RepeatState = false;
            this.F2lbButton.Size = new System.Drawing.Size(86, 28);
            this.F2lbButton.StartRepeatInterval = 500;
            this.F2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F2lbButton.Tag = "KB_FUNC2";
            this.F2lbButton.TabIndex = 5;
            this.F2lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // F3lbButton
            // 
            this.F3lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F3lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F3lbButton.Label = "F3";
            this.F3lbButton.Location = new System.Drawing.Point(182, 3);
            this.F3lbButton.Name = "F3lbButton";
            this.F3lbButton.Renderer = null;
            this.F3lbButton.RepeatInterval = 100;
            this.F3lbButton.RepeatState = false;
            this.F3lbButton.Size = new System.Drawing.Size(86, 28);
            this.F3lbButton.StartRepeatInterval = 500;
            this.F3lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F3lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F3lbButton.Tag = "KB_FUNC3";
            this.F3lbButton.TabIndex = 6;
            this.F3lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // F4lbButton
            // 
            this.F4lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F4lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F4lbButton.Label = "F4";
            this.F4lbButton.Location = new System.Drawing.Point(272, 3);
            this.F4lbButton.Name = "F4lbButton";
            this.F4lbButton.Renderer = null;
            this.F4lbButton.RepeatInterval = 100;
            this.F4lbButton.RepeatState = false;
            this.F4lbButton.Size = new System.Drawing.Size(86, 28);
            this.F4lbButton.StartRepeatInterval = 500;
            this.F4lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F4lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F4lbButton.Tag = "KB_FUNC4";
            this.F4lbButton.TabIndex = 7;
            this.F4lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // F5lbButton
            // 
            this.F5lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F5lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F5lbButton.Label = "F5";
            this.F5lbButton.Location = new System.Drawing.Point(362, 3);
            this.F5lbButton.Name = "F5lbButton";
            this.F5lbButton.Renderer = null;
            this.F5lbButton.RepeatInterval = 100;
            this.F5lbButton.RepeatState = false;
            this.F5lbButton.Size = new System.Drawing.Size(86, 28);
            this.F5lbButton.StartRepeatInterval = 500;
            this.F5lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F5lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F5lbButton.Tag = "KB_FUNC5";
            this.F5lbButton.TabIndex = 8;
            this.F5lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // F6lbButton
            // 
            this.F6lbButton.BackColor = System.Drawing.Color.Transparent;
            this.F6lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.F6lbButton.Label = "F6";
            this.F6lbButton.Location = new System.Drawing.Point(452, 3);
            this.F6lbButton.Name = "F6lbButton";
            this.F6lbButton.Renderer = null;
            this.F6lbButton.RepeatInterval = 100;
            this.F6lbButton.RepeatState = false;
            this.F6lbButton.Size = new System.Drawing.Size(86, 28);
            this.F6lbButton.StartRepeatInterval = 500;
            this.F6lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.F6lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.F6lbButton.Tag = "KB_FUNC6";
            this.F6lbButton.TabIndex = 9;
            this.F6lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.Controls.Add(this.RunGroupBox);
            this.ControlGroupBox.Controls.Add(this.VerticalGroupBox);
            this.ControlGroupBox.Controls.Add(this.MenuGroupBox);
            this.ControlGroupBox.Controls.Add(this.KnobGroupBox);
            this.ControlGroupBox.Location = new System.Drawing.Point(553, 11);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(230, 403);
            this.ControlGroupBox.TabStop = false;
            this.ControlGroupBox.Text = "控制区";
            this.ControlGroupBox.TabIndex = 10;
            // 
            // RunGroupBox
            // 
            this.RunGroupBox.Controls.Add(this.AutolbButton);
            this.RunGroupBox.Controls.Add(this.RunStoplbButton);
            this.RunGroupBox.Controls.Add(this.SinglelbButton);
            this.RunGroupBox.Controls.Add(this.DefaultlbButton);
            this.RunGroupBox.Location = new System.Drawing.Point(6, 20);
            this.RunGroupBox.Name = "RunGroupBox";
            this.RunGroupBox.Size = new System.Drawing.Size(218, 84);
            this.RunGroupBox.TabStop = false;
            this.RunGroupBox.Text = "运行控制";
            this.RunGroupBox.TabIndex = 11;
            // 
            // AutolbButton
            // 
            this.AutolbButton.BackColor = System.Drawing.Color.Transparent;
            this.AutolbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.AutolbButton.Label = "Auto";
            this.AutolbButton.Location = new System.Drawing.Point(6, 20);
            this.AutolbButton.Name = "AutolbButton";
            this.AutolbButton.Renderer = null;
            this.AutolbButton.RepeatInterval = 100;
            this.AutolbButton.RepeatState = false;
            this.AutolbButton.Size = new System.Drawing.Size(100, 28);
            this.AutolbButton.StartRepeatInterval = 500;
            this.AutolbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.AutolbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.AutolbButton.Tag = "KB_AUTO";
            this.AutolbButton.TabIndex = 12;
            this.AutolbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // RunStoplbButton
            // 
            this.RunStoplbButton.BackColor = System.Drawing.Color.Transparent;
            this.RunStoplbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.RunStoplbButton.Label = "Run/Stop";
            this.RunStoplbButton.Location = new System.Drawing.Point(112, 20);
            this.RunStoplbButton.Name = "RunStoplbButton";
            this.RunStoplbButton.Renderer = null;
            this.RunStoplbButton.RepeatInterval = 100;
            this.RunStoplbButton.RepeatState = false;
            this.RunStoplbButton.Size = new System.Drawing.Size(100, 28);
            this.RunStoplbButton.StartRepeatInterval = 500;
            this.RunStoplbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.RunStoplbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.RunStoplbButton.Tag = "KB_RUN_STOP";
            this.RunStoplbButton.TabIndex = 13;
            this.RunStoplbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // SinglelbButton
            // 
            this.SinglelbButton.BackColor = System.Drawing.Color.Transparent;
            this.SinglelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.SinglelbButton.Label = "Single";
            this.SinglelbButton.Location = new System.Drawing.Point(6, 52);
            this.SinglelbButton.Name = "SinglelbButton";
            this.SinglelbButton.Renderer = null;
            this.SinglelbButton.RepeatInterval = 100;
            this.SinglelbButton.RepeatState = false;
            this.SinglelbButton.Size = new System.Drawing.Size(100, 28);
            this.SinglelbButton.StartRepeatInterval = 500;
            this.SinglelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.SinglelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.SinglelbButton.Tag = "KB_SINGLE";
            this.SinglelbButton.TabIndex = 14;
            this.SinglelbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // DefaultlbButton
            // 
            this.DefaultlbButton.BackColor = System.Drawing.Color.Transparent;
            this.DefaultlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.DefaultlbButton.Label = "Default";
            this.DefaultlbButton.Location = new System.Drawing.Point(112, 52);
            this.DefaultlbButton.Name = "DefaultlbButton";
            this.DefaultlbButton.Renderer = null;
            this.DefaultlbButton.RepeatInterval = 100;
            this.DefaultlbButton.RepeatState = false;
            this.DefaultlbButton.Size = new System.Drawing.Size(100, 28);
            this.DefaultlbButton.StartRepeatInterval = 500;
            this.DefaultlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.DefaultlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.DefaultlbButton.Tag = "KB_DEFAULT";
            this.DefaultlbButton.TabIndex = 15;
            this.DefaultlbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // VerticalGroupBox
            // 
            this.VerticalGroupBox.Controls.Add(this.CH1lbButton);
            this.VerticalGroupBox.Controls.Add(this.CH2lbButton);
            this.VerticalGroupBox.Controls.Add(this.CH3lbButton);
            this.VerticalGroupBox.Controls.Add(this.CH4lbButton);
            this.VerticalGroupBox.Location = new System.Drawing.Point(6, 106);
            this.VerticalGroupBox.Name = "VerticalGroupBox";
            this.VerticalGroupBox.Size = new System.Drawing.Size(218, 84);
            this.VerticalGroupBox.TabStop = false;
            this.VerticalGroupBox.Text = "垂直";
            this.VerticalGroupBox.TabIndex = 16;
            // 
            // CH1lbButton
            // 
            this.CH1lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH1lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH1lbButton.Label = "CH1";
            this.CH1lbButton.Location = new System.Drawing.Point(6, 20);
            this.CH1lbButton.Name = "CH1lbButton";
            this.CH1lbButton.Renderer = null;
            this.CH1lbButton.RepeatInterval = 100;
            this.CH1lbButton.RepeatState = false;
            this.CH1lbButton.Size = new System.Drawing.Size(100, 28);
            this.CH1lbButton.StartRepeatInterval = 500;
            this.CH1lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH1lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH1lbButton.Tag = "KB_CH1";
            this.CH1lbButton.TabIndex = 17;
            this.CH1lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // CH2lbButton
            // 
            this.CH2lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH2lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH2lbButton.Label = "CH2";
            this.CH2lbButton.Location = new System.Drawing.Point(112, 20);
            this.CH2lbButton.Name = "CH2lbButton";
            this.CH2lbButton.Renderer = null;
            this.CH2lbButton.RepeatInterval = 100;
            this.CH2lbButton.RepeatState = false;
            this.CH2lbButton.Size = new System.Drawing.Size(100, 28);
            this.CH2lbButton.StartRepeatInterval = 500;
            this.CH2lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH2lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH2lbButton.Tag = "KB_CH2";
            this.CH2lbButton.TabIndex = 18;
            this.CH2lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // CH3lbButton
            // 
            this.CH3lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH3lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH3lbButton.Label = "CH3";
            this.CH3lbButton.Location = new System.Drawing.Point(6, 52);
            this.CH3lbButton.Name = "CH3lbButton";
            this.CH3lbButton.Renderer = null;
            this.CH3lbButton.RepeatInterval = 100;
            this.CH3lbButton.RepeatState = false;
            this.CH3lbButton.Size = new System.Drawing.Size(100, 28);
            this.CH3lbButton.StartRepeatInterval = 500;
            this.CH3lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH3lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH3lbButton.Tag = "KB_CH3";
            this.CH3lbButton.TabIndex = 19;
            this.CH3lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // CH4lbButton
            // 
            this.CH4lbButton.BackColor = System.Drawing.Color.Transparent;
            this.CH4lbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CH4lbButton.Label = "CH4";
            this.CH4lbButton.Location = new System.Drawing.Point(112, 52);
            this.CH4lbButton.Name = "CH4lbButton";
            this.CH4lbButton.Renderer = null;
            this.CH4lbButton.RepeatInterval = 100;
            this.CH4lbButton.RepeatState = false;
            this.CH4lbButton.Size = new System.Drawing.Size(100, 28);
            this.CH4lbButton.StartRepeatInterval = 500;
            this.CH4lbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CH4lbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CH4lbButton.Tag = "KB_CH4";
            this.CH4lbButton.TabIndex = 20;
            this.CH4lbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // MenuGroupBox
            // 
            this.MenuGroupBox.Controls.Add(this.CursorslbButton);
            this.MenuGroupBox.Controls.Add(this.MeasurelbButton);
            this.MenuGroupBox.Controls.Add(this.AcquirelbButton);
            this.MenuGroupBox.Controls.Add(this.DisplaylbButton);
            this.MenuGroupBox.Controls.Add(this.SavelbButton);
            this.MenuGroupBox.Controls.Add(this.UtilitylbButton);
            this.MenuGroupBox.Controls.Add(this.MathlbButton);
            this.MenuGroupBox.Controls.Add(this.ReflbButton);
            this.MenuGroupBox.Location = new System.Drawing.Point(6, 192);
            this.MenuGroupBox.Name = "MenuGroupBox";
            this.MenuGroupBox.Size = new System.Drawing.Size(218, 148);
            this.MenuGroupBox.TabStop = false;
            this.MenuGroupBox.Text = "菜单";
            this.MenuGroupBox.TabIndex = 21;
            // 
            // CursorslbButton
            // 
            this.CursorslbButton.BackColor = System.Drawing.Color.Transparent;
            this.CursorslbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.CursorslbButton.Label = "Cursors";
            this.CursorslbButton.Location = new System.Drawing.Point(6, 20);
            this.CursorslbButton.Name = "CursorslbButton";
            this.CursorslbButton.Renderer = null;
            this.CursorslbButton.RepeatInterval = 100;
            this.CursorslbButton.RepeatState = false;
            this.CursorslbButton.Size = new System.Drawing.Size(100, 28);
            this.CursorslbButton.StartRepeatInterval = 500;
            this.CursorslbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CursorslbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.CursorslbButton.Tag = "KB_CURSORS";
            this.CursorslbButton.TabIndex = 22;
            this.CursorslbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // MeasurelbButton
            // 
            this.MeasurelbButton.BackColor = System.Drawing.Color.Transparent;
            this.MeasurelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.MeasurelbButton.Label = "Measure";
            this.MeasurelbButton.Location = new System.Drawing.Point(112, 20);
            this.MeasurelbButton.Name = "MeasurelbButton";
            this.MeasurelbButton.Renderer = null;
            this.MeasurelbButton.RepeatInterval = 100;
            this.MeasurelbButton.RepeatState = false;
            this.MeasurelbButton.Size = new System.Drawing.Size(100, 28);
            this.MeasurelbButton.StartRepeatInterval = 500;
            this.MeasurelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.MeasurelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.MeasurelbButton.Tag = "KB_MEASURE";
            this.MeasurelbButton.TabIndex = 23;
            this.MeasurelbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // AcquirelbButton
            // 
            this.AcquirelbButton.BackColor = System.Drawing.Color.Transparent;
            this.AcquirelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.AcquirelbButton.Label = "Acquire";
            this.AcquirelbButton.Location = new System.Drawing.Point(6, 51);
            this.AcquirelbButton.Name = "AcquirelbButton";
            this.AcquirelbButton.Renderer = null;
            this.AcquirelbButton.RepeatInterval = 100;
            this.AcquirelbButton.RepeatState = false;
            this.AcquirelbButton.Size = new System.Drawing.Size(100, 28);
            this.AcquirelbButton.StartRepeatInterval = 500;
            this.AcquirelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.AcquirelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.AcquirelbButton.Tag = "KB_ACQUIRE";
            this.AcquirelbButton.TabIndex = 24;
            this.AcquirelbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // DisplaylbButton
            // 
            this.DisplaylbButton.BackColor = System.Drawing.Color.Transparent;
            this.DisplaylbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.DisplaylbButton.Label = "Display";
            this.DisplaylbButton.Location = new System.Drawing.Point(112, 51);
            this.DisplaylbButton.Name = "DisplaylbButton";
            this.DisplaylbButton.Renderer = null;
            this.DisplaylbButton.RepeatInterval = 100;
            this.DisplaylbButton.RepeatState = false;
            this.DisplaylbButton.Size = new System.Drawing.Size(100, 28);
            this.DisplaylbButton.StartRepeatInterval = 500;
            this.DisplaylbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.DisplaylbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.DisplaylbButton.Tag = "KB_DISPLAY";
            this.DisplaylbButton.TabIndex = 25;
            this.DisplaylbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // SavelbButton
            // 
            this.SavelbButton.BackColor = System.Drawing.Color.Transparent;
            this.SavelbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.SavelbButton.Label = "Save/Recall";
            this.SavelbButton.Location = new System.Drawing.Point(6, 82);
            this.SavelbButton.Name = "SavelbButton";
            this.SavelbButton.Renderer = null;
            this.SavelbButton.RepeatInterval = 100;
            this.SavelbButton.RepeatState = false;
            this.SavelbButton.Size = new System.Drawing.Size(100, 28);
            this.SavelbButton.StartRepeatInterval = 500;
            this.SavelbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.SavelbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.SavelbButton.Tag = "KB_SAVE_RECALL";
            this.SavelbButton.TabIndex = 26;
            this.SavelbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // UtilitylbButton
            // 
            this.UtilitylbButton.BackColor = System.Drawing.Color.Transparent;
            this.UtilitylbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.UtilitylbButton.Label = "Utility";
            this.UtilitylbButton.Location = new System.Drawing.Point(112, 82);
            this.UtilitylbButton.Name = "UtilitylbButton";
            this.UtilitylbButton.Renderer = null;
            this.UtilitylbButton.RepeatInterval = 100;
            this.UtilitylbButton.RepeatState = false;
            this.UtilitylbButton.Size = new System.Drawing.Size(100, 28);
            this.UtilitylbButton.StartRepeatInterval = 500;
            this.UtilitylbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.UtilitylbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.UtilitylbButton.Tag = "KB_UTILITY";
            this.UtilitylbButton.TabIndex = 27;
            this.UtilitylbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // MathlbButton
            // 
            this.MathlbButton.BackColor = System.Drawing.Color.Transparent;
            this.MathlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.MathlbButton.Label = "Math";
            this.MathlbButton.Location = new System.Drawing.Point(6, 113);
            this.MathlbButton.Name = "MathlbButton";
            this.MathlbButton.Renderer = null;
            this.MathlbButton.RepeatInterval = 100;
            this.MathlbButton.RepeatState = false;
            this.MathlbButton.Size = new System.Drawing.Size(100, 28);
            this.MathlbButton.StartRepeatInterval = 500;
            this.MathlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.MathlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.MathlbButton.Tag = "KB_MATH";
            this.MathlbButton.TabIndex = 28;
            this.MathlbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // ReflbButton
            // 
            this.ReflbButton.BackColor = System.Drawing.Color.Transparent;
            this.ReflbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.ReflbButton.Label = "Ref";
            this.ReflbButton.Location = new System.Drawing.Point(112, 113);
            this.ReflbButton.Name = "ReflbButton";
            this.ReflbButton.Renderer = null;
            this.ReflbButton.RepeatInterval = 100;
            this.ReflbButton.RepeatState = false;
            this.ReflbButton.Size = new System.Drawing.Size(100, 28);
            this.ReflbButton.StartRepeatInterval = 500;
            this.ReflbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.ReflbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.ReflbButton.Tag = "KB_REF";
            this.ReflbButton.TabIndex = 29;
            this.ReflbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // KnobGroupBox
            // 
            this.KnobGroupBox.Controls.Add(this.HorizontallbButton);
            this.KnobGroupBox.Controls.Add(this.TriggerlbButton);
            this.KnobGroupBox.Controls.Add(this.CommonlbKnob1);
            this.KnobGroupBox.Location = new System.Drawing.Point(6, 342);
            this.KnobGroupBox.Name = "KnobGroupBox";
            this.KnobGroupBox.Size = new System.Drawing.Size(218, 56);
            this.KnobGroupBox.TabStop = false;
            this.KnobGroupBox.Text = "";
            this.KnobGroupBox.TabIndex = 30;
            // 
            // HorizontallbButton
            // 
            this.HorizontallbButton.BackColor = System.Drawing.Color.Transparent;
            this.HorizontallbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.HorizontallbButton.Label = "Horizontal";
            this.HorizontallbButton.Location = new System.Drawing.Point(6, 16);
            this.HorizontallbButton.Name = "HorizontallbButton";
            this.HorizontallbButton.Renderer = null;
            this.HorizontallbButton.RepeatInterval = 100;
            this.HorizontallbButton.RepeatState = false;
            this.HorizontallbButton.Size = new System.Drawing.Size(70, 28);
            this.HorizontallbButton.StartRepeatInterval = 500;
            this.HorizontallbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.HorizontallbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.HorizontallbButton.Tag = "KB_HORIZONTAL";
            this.HorizontallbButton.TabIndex = 31;
            this.HorizontallbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // TriggerlbButton
            // 
            this.TriggerlbButton.BackColor = System.Drawing.Color.Transparent;
            this.TriggerlbButton.ButtonColor = System.Drawing.SystemColors.Control;
            this.TriggerlbButton.Label = "Trigger";
            this.TriggerlbButton.Location = new System.Drawing.Point(80, 16);
            this.TriggerlbButton.Name = "TriggerlbButton";
            this.TriggerlbButton.Renderer = null;
            this.TriggerlbButton.RepeatInterval = 100;
            this.TriggerlbButton.RepeatState = false;
            this.TriggerlbButton.Size = new System.Drawing.Size(70, 28);
            this.TriggerlbButton.StartRepeatInterval = 500;
            this.TriggerlbButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.TriggerlbButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Rectangular;
            this.TriggerlbButton.Tag = "KB_TRIGGER";
            this.TriggerlbButton.TabIndex = 32;
            this.TriggerlbButton.Click += new System.EventHandler(this.KeylbButton_Click);
            // 
            // CommonlbKnob1
            // 
            this.CommonlbKnob1.BackColor = System.Drawing.Color.Transparent;
            this.CommonlbKnob1.DrawRatio = 0.53F;
            this.CommonlbKnob1.IndicatorColor = System.Drawing.Color.Red;
            this.CommonlbKnob1.IndicatorOffset = 10F;
            this.CommonlbKnob1.KnobColor = System.Drawing.SystemColors.Control;
            this.CommonlbKnob1.Location = new System.Drawing.Point(158, 8);
            this.CommonlbKnob1.Name = "CommonlbKnob1";
            this.CommonlbKnob1.MaxValue = 1F;
            this.CommonlbKnob1.MinValue = 0F;
            this.CommonlbKnob1.Renderer = null;
            this.CommonlbKnob1.ScaleColor = System.Drawing.SystemColors.Control;
            this.CommonlbKnob1.Size = new System.Drawing.Size(46, 46);
            this.CommonlbKnob1.StepValue = 0.1F;
            this.CommonlbKnob1.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.CommonlbKnob1.Value = 0F;
            this.CommonlbKnob1.TabIndex = 33;
            this.CommonlbKnob1.MouseEnter += new System.EventHandler(this.CommonlbKnob1_MouseEnter);
            this.CommonlbKnob1.MouseLeave += new System.EventHandler(this.CommonlbKnob1_MouseLeave);
            this.CommonlbKnob1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CommonlbKnob1_MouseClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(790, 22);
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.TabIndex = 34;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // SiglentDS2000XE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 446);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FormGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SiglentDS2000XE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示波器控制台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SiglentDS_FormClosed);
            this.Load += new System.EventHandler(this.SiglentDS_Load);
            this.FormGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ControlGroupBox.ResumeLayout(false);
            this.RunGroupBox.ResumeLayout(false);
            this.VerticalGroupBox.ResumeLayout(false);
            this.MenuGroupBox.ResumeLayout(false);
            this.KnobGroupBox.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox FormGroupBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel4;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F3lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F4lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F5lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton F6lbButton;
        private System.Windows.Forms.GroupBox ControlGroupBox;
        private System.Windows.Forms.GroupBox RunGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton AutolbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton RunStoplbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton SinglelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton DefaultlbButton;
        private System.Windows.Forms.GroupBox VerticalGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH3lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH4lbButton;
        private System.Windows.Forms.GroupBox MenuGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CursorslbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton MeasurelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton AcquirelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton DisplaylbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton SavelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton UtilitylbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton MathlbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton ReflbButton;
        private System.Windows.Forms.GroupBox KnobGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton HorizontallbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton TriggerlbButton;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CommonlbKnob1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}

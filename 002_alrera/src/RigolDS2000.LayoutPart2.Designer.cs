using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eboxcore;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// Trig_lbKnob computes its geometry from its size; its value runs 0 to 5 in 0.5 steps.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.UtilityButton.Click += new System.EventHandler(this.UtilityButton_Click);
            this.DisplayButton.BackColor = System.Drawing.Color.Transparent;
            this.DisplayButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.DisplayButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DisplayButton.Label = "Display";
            this.DisplayButton.Location = new System.Drawing.Point(88, 72);
            this.DisplayButton.Margin = new System.Windows.Forms.Padding(0);
            this.DisplayButton.Name = "DisplayButton";
            this.DisplayButton.Renderer = null;
            this.DisplayButton.RepeatInterval = 100;
            this.DisplayButton.RepeatState = false;
            this.DisplayButton.Size = new System.Drawing.Size(55, 25);
            this.DisplayButton.StartRepeatInterval = 500;
            this.DisplayButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.DisplayButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.DisplayButton.TabIndex = 101;
            this.DisplayButton.Click += new System.EventHandler(this.DisplayButton_Click);
            // 
            // CursorButton
            // 
            this.CursorButton.BackColor = System.Drawing.Color.Transparent;
            this.CursorButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CursorButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CursorButton.Label = "Cursor";
            this.CursorButton.Location = new System.Drawing.Point(11, 72);
            this.CursorButton.Margin = new System.Windows.Forms.Padding(0);
            this.CursorButton.Name = "CursorButton";
            this.CursorButton.Renderer = null;
            this.CursorButton.RepeatInterval = 100;
            this.CursorButton.RepeatState = false;
            this.CursorButton.Size = new System.Drawing.Size(55, 25);
            this.CursorButton.StartRepeatInterval = 500;
            this.CursorButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.CursorButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.CursorButton.TabIndex = 100;
            this.CursorButton.Click += new System.EventHandler(this.CursorButton_Click);
            // 
            // StorageButton
            // 
            this.StorageButton.BackColor = System.Drawing.Color.Transparent;
            this.StorageButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.StorageButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StorageButton.Label = "Default";
            this.StorageButton.Location = new System.Drawing.Point(169, 44);
            this.StorageButton.Margin = new System.Windows.Forms.Padding(0);
            this.StorageButton.Name = "StorageButton";
            this.StorageButton.Renderer = null;
            this.StorageButton.RepeatInterval = 100;
            this.StorageButton.RepeatState = false;
            this.StorageButton.Size = new System.Drawing.Size(55, 25);
            this.StorageButton.StartRepeatInterval = 500;
            this.StorageButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.StorageButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.StorageButton.TabIndex = 99;
            this.StorageButton.Click += new System.EventHandler(this.StorageButton_Click);
            // 
            // AcquireButton
            // 
            this.AcquireButton.BackColor = System.Drawing.Color.Transparent;
            this.AcquireButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.AcquireButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AcquireButton.Label = "Acquire";
            this.AcquireButton.Location = new System.Drawing.Point(88, 44);
            this.AcquireButton.Margin = new System.Windows.Forms.Padding(0);
            this.AcquireButton.Name = "AcquireButton";
            this.AcquireButton.Renderer = null;
            this.AcquireButton.RepeatInterval = 100;
            this.AcquireButton.RepeatState = false;
            this.AcquireButton.Size = new System.Drawing.Size(55, 25);
            this.AcquireButton.StartRepeatInterval = 500;
            this.AcquireButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.AcquireButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.AcquireButton.TabIndex = 98;
            this.AcquireButton.Click += new System.EventHandler(this.AcquireButton_Click);
            // 
            // MeasureButton
            // 
            this.MeasureButton.BackColor = System.Drawing.Color.Transparent;
            this.MeasureButton.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MeasureButton.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MeasureButton.Label = "Measure";
            this.MeasureButton.Location = new System.Drawing.Point(11, 44);
            this.MeasureButton.Margin = new System.Windows.Forms.Padding(0);
            this.MeasureButton.Name = "MeasureButton";
            this.MeasureButton.Renderer = null;
            this.MeasureButton.RepeatInterval = 100;
            this.MeasureButton.RepeatState = false;
            this.MeasureButton.Size = new System.Drawing.Size(55, 25);
            this.MeasureButton.StartRepeatInterval = 500;
            this.MeasureButton.State = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonState.Normal;
            this.MeasureButton.Style = LBSoft.IndustrialCtrls.Buttons.LBButton.ButtonStyle.Elliptical;
            this.MeasureButton.TabIndex = 97;
            this.MeasureButton.Click += new System.EventHandler(this.MeasureButton_Click);
            // 
            // Trig_GroupBox
            // 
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
            this.Trig_GroupBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Trig_GroupBox.Location = new System.Drawing.Point(738, 194);
            this.Trig_GroupBox.MaximumSize = new System.Drawing.Size(108, 162);
            this.Trig_GroupBox.Name = "Trig_GroupBox";
            this.Trig_GroupBox.Size = new System.Drawing.Size(108, 162);
            this.Trig_GroupBox.TabIndex = 4;
            this.Trig_GroupBox.TabStop = false;
            this.Trig_GroupBox.Text = "TRIGGER";
            // 
            // TrigOffsetTextBox
            // 
            this.TrigOffsetTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.TrigOffsetTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrigOffsetTextBox.Location = new System.Drawing.Point(34, 132);
            this.TrigOffsetTextBox.Name = "TrigOffsetTextBox";
            this.TrigOffsetTextBox.Size = new System.Drawing.Size(43, 23);
            this.TrigOffsetTextBox.TabIndex = 130;
            // 
            // TrigSweepComboBox
            // 
            this.TrigSweepComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrigSweepComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrigSweepComboBox.FormattingEnabled = true;
            this.TrigSweepComboBox.Items.AddRange(new object[] {
            "自动",
            "普通",
            "单次"});
            this.TrigSweepComboBox.Location = new System.Drawing.Point(34, 103);
            this.TrigSweepComboBox.Name = "TrigSweepComboBox";
            this.TrigSweepComboBox.Size = new System.Drawing.Size(73, 25);
            this.TrigSweepComboBox.TabIndex = 94;
            // 
            // TrigSlopeComboBox
            // 
            this.TrigSlopeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrigSlopeComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrigSlopeComboBox.FormattingEnabled = true;
            this.TrigSlopeComboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿",
            "任意沿"});
            this.TrigSlopeComboBox.Location = new System.Drawing.Point(34, 75);
            this.TrigSlopeComboBox.Name = "TrigSlopeComboBox";
            this.TrigSlopeComboBox.Size = new System.Drawing.Size(73, 25);
            this.TrigSlopeComboBox.TabIndex = 93;
            // 
            // TrigSourceComboBox
            // 
            this.TrigSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrigSourceComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrigSourceComboBox.FormattingEnabled = true;
            this.TrigSourceComboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.TrigSourceComboBox.Location = new System.Drawing.Point(34, 48);
            this.TrigSourceComboBox.Name = "TrigSourceComboBox";
            this.TrigSourceComboBox.Size = new System.Drawing.Size(72, 25);
            this.TrigSourceComboBox.TabIndex = 92;
            // 
            // TrigTypeComboBox
            // 
            this.TrigTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrigTypeComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrigTypeComboBox.FormattingEnabled = true;
            this.TrigTypeComboBox.Items.AddRange(new object[] {
            "边沿触发",
            "脉宽触发",
            "欠幅触发",
            "斜率触发",
            "视频触发",
            "码型触发",
            "建立/保持",
            "RS232",
            "I2C",
            "SPI"});
            this.TrigTypeComboBox.Location = new System.Drawing.Point(34, 21);
            this.TrigTypeComboBox.Name = "TrigTypeComboBox";
            this.TrigTypeComboBox.Size = new System.Drawing.Size(72, 25);
            this.TrigTypeComboBox.TabIndex = 91;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label91.Location = new System.Drawing.Point(3, 105);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(32, 17);
            this.label91.TabIndex = 90;
            this.label91.Text = "方式";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label90.Location = new System.Drawing.Point(3, 78);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(32, 17);
            this.label90.TabIndex = 89;
            this.label90.Text = "边沿";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label89.Location = new System.Drawing.Point(2, 51);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(32, 17);
            this.label89.TabIndex = 88;
            this.label89.Text = "信源";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label88.Location = new System.Drawing.Point(2, 25);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(32, 17);
            this.label88.TabIndex = 87;
            this.label88.Text = "类型";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label87.Location = new System.Drawing.Point(3, 134);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(32, 17);
            this.label87.TabIndex = 86;
            this.label87.Text = "电平";
            // 
            // Trig_lbKnob
            // 
            this.Trig_lbKnob.BackColor = System.Drawing.Color.Transparent;
            this.Trig_lbKnob.DrawRatio = 0.15F;
            this.Trig_lbKnob.IndicatorColor = System.Drawing.Color.Red;
            this.Trig_lbKnob.IndicatorOffset = 10F;
            this.Trig_lbKnob.KnobColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Trig_lbKnob.Location = new System.Drawing.Point(79, 129);
            this.Trig_lbKnob.MaxValue = 5F;
            this.Trig_lbKnob.MinValue = 0F;
            this.Trig_lbKnob.Name = "Trig_lbKnob";
            this.Trig_lbKnob.Renderer = null;
            this.Trig_lbKnob.ScaleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Trig_lbKnob.Size = new System.Drawing.Size(30, 30);
            this.Trig_lbKnob.StepValue = 0.5F;
            this.Trig_lbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.Trig_lbKnob.TabIndex = 84;
            this.Trig_lbKnob.Value = 0F;
            this.Trig_lbKnob.KnobChangeValue += new LBSoft.IndustrialCtrls.Knobs.KnobChangeValue(this.Trig_lbKnob_KnobChangeValue);
            this.Trig_lbKnob.MouseEnter += new System.EventHandler(this.Trig_lbKnob_MouseEnter);
            this.Trig_lbKnob.MouseLeave += new System.EventHandler(this.Trig_lbKnob_MouseLeave);
            // 
            // MeasRefreshButton
            // 
            this.MeasRefreshButton.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MeasRefreshButton.Location = new System.Drawing.Point(521, 23);
            this.MeasRefreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.MeasRefreshButton.Name = "MeasRefreshButton";
            this.MeasRefreshButton.Size = new System.Drawing.Size(145, 25);
            this.MeasRefreshButton.TabIndex = 37;
            this.MeasRefreshButton.Text = "刷新测量结果";
            this.MeasRefreshButton.UseVisualStyleBackColor = true;
            this.MeasRefreshButton.Click += new System.EventHandler(this.MeasRefreshButton_Click);
            // 
            // StatusControlStrip
            // 
            this.StatusControlStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.StatusControlStrip.Location = new System.Drawing.Point(0, 511);
            this.StatusControlStrip.Name = "StatusControlStrip";
            this.StatusControlStrip.Size = new System.Drawing.Size(850, 22);
            this.StatusControlStrip.TabIndex = 2;
            this.StatusControlStrip.Text = "打印控制状态";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // timer
            // 
            this.timer.Interval = 300;
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // MeasDisplay_GroupBox
            // 
            this.MeasDisplay_GroupBox.Controls.Add(this.ShortCutGroupBox);
            this.MeasDisplay_GroupBox.Controls.Add(this.MeasRefreshButton);
            this.MeasDisplay_GroupBox.Controls.Add(this.panel3);
            this.MeasDisplay_GroupBox.Controls.Add(this.lCommonlbKnob);
            this.MeasDisplay_GroupBox.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MeasDisplay_GroupBox.Location = new System.Drawing.Point(3, 362);
            this.MeasDisplay_GroupBox.MaximumSize = new System.Drawing.Size(846, 148);
            this.MeasDisplay_GroupBox.Name = "MeasDisplay_GroupBox";
            this.MeasDisplay_GroupBox.Size = new System.Drawing.Size(846, 148);
            this.MeasDisplay_GroupBox.TabIndex = 3;
            this.MeasDisplay_GroupBox.TabStop = false;
            this.MeasDisplay_GroupBox.Text = "测试项及测试结果";
            // 
            // ShortCutGroupBox
            // 
            this.ShortCutGroupBox.Controls.Add(this.DSMeas2Screen);
            this.ShortCutGroupBox.Controls.Add(this.DSMeas1Screen);
            this.ShortCutGroupBox.Controls.Add(this.DSScreen);
            this.ShortCutGroupBox.Controls.Add(this.DataCSVExportButton);
            this.ShortCutGroupBox.Controls.Add(this.ModeNameButton);
            this.ShortCutGroupBox.Controls.Add(this.FFTButton);
            this.ShortCutGroupBox.Controls.Add(this.MathButton);
            this.ShortCutGroupBox.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShortCutGroupBox.Location = new System.Drawing.Point(675, 21);
            this.ShortCutGroupBox.Name = "ShortCutGroupBox";
            this.ShortCutGroupBox.Size = new System.Drawing.Size(168, 124);
            this.ShortCutGroupBox.TabIndex = 1;
            this.ShortCutGroupBox.TabStop = false;
            this.ShortCutGroupBox.Text = "快捷键";
            // 
            // DSMeas2Screen
            // 
            this.DSMeas2Screen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DSMeas2Screen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DSMeas2Screen.Location = new System.Drawing.Point(65, 69);
            this.DSMeas2Screen.Name = "DSMeas2Screen";
            this.DSMeas2Screen.Size = new System.Drawing.Size(100, 25);
            this.DSMeas2Screen.TabIndex = 81;
            this.DSMeas2Screen.Text = "CH2测量快照";
            this.DSMeas2Screen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DSMeas2Screen.UseVisualStyleBackColor = true;
            this.DSMeas2Screen.Click += new System.EventHandler(this.DSMeas2Screen_Click);
            // 
            // DSMeas1Screen
            // 
            this.DSMeas1Screen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DSMeas1Screen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DSMeas1Screen.Location = new System.Drawing.Point(65, 44);
            this.DSMeas1Screen.Name = "DSMeas1Screen";
            this.DSMeas1Screen.Size = new System.Drawing.Size(100, 25);
            this.DSMeas1Screen.TabIndex = 80;
            this.DSMeas1Screen.Text = "CH1测量快照";
            this.DSMeas1Screen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DSMeas1Screen.UseVisualStyleBackColor = true;
            this.DSMeas1Screen.Click += new System.EventHandler(this.DSMeas1Screen_Click);
            // 
            // DSScreen
            // 
            this.DSScreen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DSScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DSScreen.Location = new System.Drawing.Point(65, 18);
            this.DSScreen.Name = "DSScreen";
            this.DSScreen.Size = new System.Drawing.Size(100, 25);
            this.DSScreen.TabIndex = 79;
            this.DSScreen.Text = "波形截图";
            this.DSScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DSScreen.UseVisualStyleBackColor = true;
            this.DSScreen.Click += new System.EventHandler(this.DSScreen_Click);
            // 
            // DataCSVExportButton
            // 
            this.DataCSVExportButton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataCSVExportButton.Location = new System.Drawing.Point(65, 94);
            this.DataCSVExportButton.Name = "DataCSVExportButton";
            this.DataCSVExportButton.Size = new System.Drawing.Size(100, 25);
            this.DataCSVExportButton.TabIndex = 3;
            this.DataCSVExportButton.Text = "波形数据导出";
            this.DataCSVExportButton.UseVisualStyleBackColor = true;
            this.DataCSVExportButton.Click += new System.EventHandler(this.DataCSVExportButton_Click);
            // 
            // ModeNameButton
            // 
            this.ModeNameButton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModeNameButton.Location = new System.Drawing.Point(3, 94);
            this.ModeNameButton.Name = "ModeNameButton";
            this.ModeNameButton.Size = new System.Drawing.Size(60, 25);
            this.ModeNameButton.TabIndex = 2;
            this.ModeNameButton.Text = "XY模式";
            this.ModeNameButton.UseVisualStyleBackColor = true;
            this.ModeNameButton.Click += new System.EventHandler(this.ModeNameButton_Click);
            // 
            // FFTButton
            // 
            this.FFTButton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FFTButton.Location = new System.Drawing.Point(3, 69);
            this.FFTButton.Name = "FFTButton";
            this.FFTButton.Size = new System.Drawing.Size(60, 25);
            this.FFTButton.TabIndex = 1;
            this.FFTButton.Text = "FFT";
            this.FFTButton.UseVisualStyleBackColor = true;
            this.FFTButton.Click += new System.EventHandler(this.FFTButton_Click);
            // 
            // MathButton
            // 
            this.MathButton.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathButton.Location = new System.Drawing.Point(3, 44);
            this.MathButton.Name = "MathButton";
            this.MathButton.Size = new System.Drawing.Size(60, 25);
            this.MathButton.TabIndex = 0;
            this.MathButton.Text = "Math";
            this.MathButton.UseVisualStyleBackColor = true;
            this.MathButton.Click += new System.EventHandler(this.MathButton_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(244)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.Measure_Channel_tabControl);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel3.Location = new System.Drawing.Point(0, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(670, 124);
            this.panel3.TabIndex = 4;
            // 
            // Measure_Channel_tabControl
            // 
            this.Measure_Channel_tabControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage1);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage2);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage5);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage4);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage3);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage6);
            this.Measure_Channel_tabControl.Controls.Add(this.tabPage11);
            this.Measure_Channel_tabControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Measure_Channel_tabControl.ItemSize = new System.Drawing.Size(60, 22);
            this.Measure_Channel_tabControl.Location = new System.Drawing.Point(0, 0);
            this.Measure_Channel_tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.Measure_Channel_tabControl.Name = "Measure_Channel_tabControl";
            this.Measure_Channel_tabControl.SelectedIndex = 0;
            this.Measure_Channel_tabControl.Size = new System.Drawing.Size(670, 124);
            this.Measure_Channel_tabControl.TabIndex = 0;
            this.Measure_Channel_tabControl.SelectedIndexChanged += new System.EventHandler(this.Measure_Channel_tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(662, 94);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CH1";
            // 
            // CH1MaxTextBox
            // 
            this.CH1MaxTextBox.Location = new System.Drawing.Point(75, 64);
            this.CH1MaxTextBox.Name = "CH1MaxTextBox";
            this.CH1MaxTextBox.ReadOnly = true;
            this.CH1MaxTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1MaxTextBox.TabIndex = 147;
            // 
            // CH1DutyTextBox
            // 
            this.CH1DutyTextBox.Location = new System.Drawing.Point(75, 37);
            this.CH1DutyTextBox.Name = "CH1DutyTextBox";
            this.CH1DutyTextBox.ReadOnly = true;
            this.CH1DutyTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1DutyTextBox.TabIndex = 146;
            // 
            // CH1AmplTextBox
            // 
            this.CH1AmplTextBox.Location = new System.Drawing.Point(75, 10);
            this.CH1AmplTextBox.Name = "CH1AmplTextBox";
            this.CH1AmplTextBox.ReadOnly = true;
            this.CH1AmplTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1AmplTextBox.TabIndex = 145;
            // 
            // CH1AmplCheckBox
            // 
            this.CH1AmplCheckBox.AutoSize = true;
            this.CH1AmplCheckBox.Location = new System.Drawing.Point(10, 16);
            this.CH1AmplCheckBox.Name = "CH1AmplCheckBox";
            this.CH1AmplCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1AmplCheckBox.TabIndex = 144;
            this.CH1AmplCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1DutyCheckBox
            // 
            this.CH1DutyCheckBox.AutoSize = true;
            this.CH1DutyCheckBox.Location = new System.Drawing.Point(10, 43);
            this.CH1DutyCheckBox.Name = "CH1DutyCheckBox";
            this.CH1DutyCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1DutyCheckBox.TabIndex = 143;
            this.CH1DutyCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1MaxCheckBox
            // 
            this.CH1MaxCheckBox.AutoSize = true;
            this.CH1MaxCheckBox.Location = new System.Drawing.Point(10, 71);
            this.CH1MaxCheckBox.Name = "CH1MaxCheckBox";
            this.CH1MaxCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1MaxCheckBox.TabIndex = 142;
            this.CH1MaxCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1FreqCheckBox
            // 
            this.CH1FreqCheckBox.AutoSize = true;
            this.CH1FreqCheckBox.Location = new System.Drawing.Point(173, 16);
            this.CH1FreqCheckBox.Name = "CH1FreqCheckBox";
            this.CH1FreqCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1FreqCheckBox.TabIndex = 141;
            this.CH1FreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1RiseCheckBox
            // 
            this.CH1RiseCheckBox.AutoSize = true;
            this.CH1RiseCheckBox.Location = new System.Drawing.Point(173, 43);
            this.CH1RiseCheckBox.Name = "CH1RiseCheckBox";
            this.CH1RiseCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1RiseCheckBox.TabIndex = 140;
            this.CH1RiseCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1MinCheckBox
            // 
            this.CH1MinCheckBox.AutoSize = true;
            this.CH1MinCheckBox.Location = new System.Drawing.Point(173, 71);
            this.CH1MinCheckBox.Name = "CH1MinCheckBox";
            this.CH1MinCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1MinCheckBox.TabIndex = 139;
            this.CH1MinCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1PwidCheckBox
            // 
            this.CH1PwidCheckBox.AutoSize = true;
            this.CH1PwidCheckBox.Location = new System.Drawing.Point(342, 16);
            this.CH1PwidCheckBox.Name = "CH1PwidCheckBox";
            this.CH1PwidCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1PwidCheckBox.TabIndex = 138;
            this.CH1PwidCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1FallCheckBox
            // 
            this.CH1FallCheckBox.AutoSize = true;
            this.CH1FallCheckBox.Location = new System.Drawing.Point(342, 43);
            this.CH1FallCheckBox.Name = "CH1FallCheckBox";
            this.CH1FallCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1FallCheckBox.TabIndex = 137;
            this.CH1FallCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1VavgCheckBox
            // 
            this.CH1VavgCheckBox.AutoSize = true;
            this.CH1VavgCheckBox.Location = new System.Drawing.Point(342, 71);
            this.CH1VavgCheckBox.Name = "CH1VavgCheckBox";
            this.CH1VavgCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1VavgCheckBox.TabIndex = 136;
            this.CH1VavgCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1NwidCheckBox
            // 
            this.CH1NwidCheckBox.AutoSize = true;
            this.CH1NwidCheckBox.Location = new System.Drawing.Point(515, 16);
            this.CH1NwidCheckBox.Name = "CH1NwidCheckBox";
            this.CH1NwidCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1NwidCheckBox.TabIndex = 135;
            this.CH1NwidCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1VppCheckBox
            // 
            this.CH1VppCheckBox.AutoSize = true;
            this.CH1VppCheckBox.Location = new System.Drawing.Point(515, 43);
            this.CH1VppCheckBox.Name = "CH1VppCheckBox";
            this.CH1VppCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1VppCheckBox.TabIndex = 134;
            this.CH1VppCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1RmsCheckBox
            // 
            this.CH1RmsCheckBox.AutoSize = true;
            this.CH1RmsCheckBox.Location = new System.Drawing.Point(515, 71);
            this.CH1RmsCheckBox.Name = "CH1RmsCheckBox";
            this.CH1RmsCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH1RmsCheckBox.TabIndex = 133;
            this.CH1RmsCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH1VavgTextBox
            // 
            this.CH1VavgTextBox.Location = new System.Drawing.Point(417, 64);
            this.CH1VavgTextBox.Name = "CH1VavgTextBox";
            this.CH1VavgTextBox.ReadOnly = true;
            this.CH1VavgTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1VavgTextBox.TabIndex = 132;
            // 
            // CH1FallTextBox
            // 
            this.CH1FallTextBox.Location = new System.Drawing.Point(417, 37);
            this.CH1FallTextBox.Name = "CH1FallTextBox";
            this.CH1FallTextBox.ReadOnly = true;
            this.CH1FallTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1FallTextBox.TabIndex = 131;
            // 
            // CH1PwidTextBox
            // 
            this.CH1PwidTextBox.Location = new System.Drawing.Point(417, 10);
            this.CH1PwidTextBox.Name = "CH1PwidTextBox";
            this.CH1PwidTextBox.ReadOnly = true;
            this.CH1PwidTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1PwidTextBox.TabIndex = 130;
            // 
            // CH1RmsTextBox
            // 
            this.CH1RmsTextBox.Location = new System.Drawing.Point(576, 64);
            this.CH1RmsTextBox.Name = "CH1RmsTextBox";
            this.CH1RmsTextBox.ReadOnly = true;
            this.CH1RmsTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1RmsTextBox.TabIndex = 129;
            // 
            // CH1VppTextBox
            // 
            this.CH1VppTextBox.Location = new System.Drawing.Point(576, 37);
            this.CH1VppTextBox.Name = "CH1VppTextBox";
            this.CH1VppTextBox.ReadOnly = true;
            this.CH1VppTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1VppTextBox.TabIndex = 128;
            // 
            // CH1NwidTextBox
            // 
            this.CH1NwidTextBox.Location = new System.Drawing.Point(576, 10);
            this.CH1NwidTextBox.Name = "CH1NwidTextBox";
            this.CH1NwidTextBox.ReadOnly = true;
            this.CH1NwidTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1NwidTextBox.TabIndex = 127;
            // 
            // CH1MinTextBox
            // 
            this.CH1MinTextBox.Location = new System.Drawing.Point(249, 64);
            this.CH1MinTextBox.Name = "CH1MinTextBox";
            this.CH1MinTextBox.ReadOnly = true;
            this.CH1MinTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1MinTextBox.TabIndex = 126;
            // 
            // CH1RiseTextBox
            // 
            this.CH1RiseTextBox.Location = new System.Drawing.Point(249, 37);
            this.CH1RiseTextBox.Name = "CH1RiseTextBox";
            this.CH1RiseTextBox.ReadOnly = true;
            this.CH1RiseTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1RiseTextBox.TabIndex = 125;
            // 
            // CH1FreqTextBox
            // 
            this.CH1FreqTextBox.Location = new System.Drawing.Point(249, 10);
            this.CH1FreqTextBox.Name = "CH1FreqTextBox";
            this.CH1FreqTextBox.ReadOnly = true;
            this.CH1FreqTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH1FreqTextBox.TabIndex = 124;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(529, 70);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(44, 17);
            this.label36.TabIndex = 123;
            this.label36.Text = "有效值";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(358, 70);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(44, 17);
            this.label37.TabIndex = 122;
            this.label37.Text = "平均值";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(190, 70);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(44, 17);
            this.label38.TabIndex = 121;
            this.label38.Text = "最小值";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(28, 70);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(44, 17);
            this.label39.TabIndex = 120;
            this.label39.Text = "最大值";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(529, 44);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(44, 17);
            this.label40.TabIndex = 119;
            this.label40.Text = "峰峰值";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(358, 44);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(56, 17);
            this.label41.TabIndex = 118;
            this.label41.Text = "下降时间";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(190, 44);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(56, 17);
            this.label42.TabIndex = 117;
            this.label42.Text = "上升时间";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(529, 15);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(44, 17);
            this.label43.TabIndex = 116;
            this.label43.Text = "负脉宽";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(28, 44);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(44, 17);
            this.label44.TabIndex = 115;
            this.label44.Text = "占空比";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(358, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(44, 17);
            this.label45.TabIndex = 114;
            this.label45.Text = "正脉宽";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(190, 15);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(32, 17);
            this.label46.TabIndex = 113;
            this.label46.Text = "频率";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(28, 15);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(32, 17);
            this.label47.TabIndex = 112;
            this.label47.Text = "幅度";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(662, 94);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CH2";
            // 
            // CH2MaxTextBox
            // 
            this.CH2MaxTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2MaxTextBox.Location = new System.Drawing.Point(75, 64);
            this.CH2MaxTextBox.Name = "CH2MaxTextBox";
            this.CH2MaxTextBox.ReadOnly = true;
            this.CH2MaxTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2MaxTextBox.TabIndex = 147;
            // 
            // CH2DutyTextBox
            // 
            this.CH2DutyTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2DutyTextBox.Location = new System.Drawing.Point(75, 37);
            this.CH2DutyTextBox.Name = "CH2DutyTextBox";
            this.CH2DutyTextBox.ReadOnly = true;
            this.CH2DutyTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2DutyTextBox.TabIndex = 146;
            // 
            // CH2AmplTextBox
            // 
            this.CH2AmplTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2AmplTextBox.Location = new System.Drawing.Point(75, 10);
            this.CH2AmplTextBox.Name = "CH2AmplTextBox";
            this.CH2AmplTextBox.ReadOnly = true;
            this.CH2AmplTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2AmplTextBox.TabIndex = 145;
            // 
            // CH2AmplCheckBox
            // 
            this.CH2AmplCheckBox.AutoSize = true;
            this.CH2AmplCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2AmplCheckBox.Location = new System.Drawing.Point(10, 16);
            this.CH2AmplCheckBox.Name = "CH2AmplCheckBox";
            this.CH2AmplCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2AmplCheckBox.TabIndex = 144;
            this.CH2AmplCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2DutyCheckBox
            // 
            this.CH2DutyCheckBox.AutoSize = true;
            this.CH2DutyCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2DutyCheckBox.Location = new System.Drawing.Point(10, 43);
            this.CH2DutyCheckBox.Name = "CH2DutyCheckBox";
            this.CH2DutyCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2DutyCheckBox.TabIndex = 143;
            this.CH2DutyCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2MaxCheckBox
            // 
            this.CH2MaxCheckBox.AutoSize = true;
            this.CH2MaxCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2MaxCheckBox.Location = new System.Drawing.Point(10, 71);
            this.CH2MaxCheckBox.Name = "CH2MaxCheckBox";
            this.CH2MaxCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2MaxCheckBox.TabIndex = 142;
            this.CH2MaxCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2FreqCheckBox
            // 
            this.CH2FreqCheckBox.AutoSize = true;
            this.CH2FreqCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2FreqCheckBox.Location = new System.Drawing.Point(173, 16);
            this.CH2FreqCheckBox.Name = "CH2FreqCheckBox";
            this.CH2FreqCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2FreqCheckBox.TabIndex = 141;
            this.CH2FreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2RiseCheckBox
            // 
            this.CH2RiseCheckBox.AutoSize = true;
            this.CH2RiseCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2RiseCheckBox.Location = new System.Drawing.Point(173, 43);
            this.CH2RiseCheckBox.Name = "CH2RiseCheckBox";
            this.CH2RiseCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2RiseCheckBox.TabIndex = 140;
            this.CH2RiseCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2MinCheckBox
            // 
            this.CH2MinCheckBox.AutoSize = true;
            this.CH2MinCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2MinCheckBox.Location = new System.Drawing.Point(173, 71);
            this.CH2MinCheckBox.Name = "CH2MinCheckBox";
            this.CH2MinCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2MinCheckBox.TabIndex = 139;
            this.CH2MinCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2PwidCheckBox
            // 
            this.CH2PwidCheckBox.AutoSize = true;
            this.CH2PwidCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2PwidCheckBox.Location = new System.Drawing.Point(342, 16);
            this.CH2PwidCheckBox.Name = "CH2PwidCheckBox";
            this.CH2PwidCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2PwidCheckBox.TabIndex = 138;
            this.CH2PwidCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2FallCheckBox
            // 
            this.CH2FallCheckBox.AutoSize = true;
            this.CH2FallCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2FallCheckBox.Location = new System.Drawing.Point(342, 43);
            this.CH2FallCheckBox.Name = "CH2FallCheckBox";
            this.CH2FallCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2FallCheckBox.TabIndex = 137;
            this.CH2FallCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2VavgCheckBox
            // 
            this.CH2VavgCheckBox.AutoSize = true;
            this.CH2VavgCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2VavgCheckBox.Location = new System.Drawing.Point(342, 71);
            this.CH2VavgCheckBox.Name = "CH2VavgCheckBox";
            this.CH2VavgCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2VavgCheckBox.TabIndex = 136;
            this.CH2VavgCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2NwidCheckBox
            // 
            this.CH2NwidCheckBox.AutoSize = true;
            this.CH2NwidCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2NwidCheckBox.Location = new System.Drawing.Point(515, 16);
            this.CH2NwidCheckBox.Name = "CH2NwidCheckBox";
            this.CH2NwidCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2NwidCheckBox.TabIndex = 135;
            this.CH2NwidCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2VppCheckBox
            // 
            this.CH2VppCheckBox.AutoSize = true;
            this.CH2VppCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2VppCheckBox.Location = new System.Drawing.Point(515, 43);
            this.CH2VppCheckBox.Name = "CH2VppCheckBox";
            this.CH2VppCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2VppCheckBox.TabIndex = 134;
            this.CH2VppCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2RmsCheckBox
            // 
            this.CH2RmsCheckBox.AutoSize = true;
            this.CH2RmsCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2RmsCheckBox.Location = new System.Drawing.Point(515, 71);
            this.CH2RmsCheckBox.Name = "CH2RmsCheckBox";
            this.CH2RmsCheckBox.Size = new System.Drawing.Size(15, 14);
            this.CH2RmsCheckBox.TabIndex = 133;
            this.CH2RmsCheckBox.UseVisualStyleBackColor = true;
            // 
            // CH2VavgTextBox
            // 
            this.CH2VavgTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2VavgTextBox.Location = new System.Drawing.Point(417, 64);
            this.CH2VavgTextBox.Name = "CH2VavgTextBox";
            this.CH2VavgTextBox.ReadOnly = true;
            this.CH2VavgTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2VavgTextBox.TabIndex = 132;
            // 
            // CH2FallTextBox
            // 
            this.CH2FallTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2FallTextBox.Location = new System.Drawing.Point(417, 37);
            this.CH2FallTextBox.Name = "CH2FallTextBox";
            this.CH2FallTextBox.ReadOnly = true;
            this.CH2FallTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2FallTextBox.TabIndex = 131;
            // 
            // CH2PwidTextBox
            // 
            this.CH2PwidTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2PwidTextBox.Location = new System.Drawing.Point(417, 10);
            this.CH2PwidTextBox.Name = "CH2PwidTextBox";
            this.CH2PwidTextBox.ReadOnly = true;
            this.CH2PwidTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2PwidTextBox.TabIndex = 130;
            // 
            // CH2RmsTextBox
            // 
            this.CH2RmsTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2RmsTextBox.Location = new System.Drawing.Point(576, 64);
            this.CH2RmsTextBox.Name = "CH2RmsTextBox";
            this.CH2RmsTextBox.ReadOnly = true;
            this.CH2RmsTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2RmsTextBox.TabIndex = 129;
            // 
            // CH2VppTextBox
            // 
            this.CH2VppTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2VppTextBox.Location = new System.Drawing.Point(576, 37);
            this.CH2VppTextBox.Name = "CH2VppTextBox";
            this.CH2VppTextBox.ReadOnly = true;
            this.CH2VppTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2VppTextBox.TabIndex = 128;
            // 
            // CH2NwidTextBox
            // 
            this.CH2NwidTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2NwidTextBox.Location = new System.Drawing.Point(576, 10);
            this.CH2NwidTextBox.Name = "CH2NwidTextBox";
            this.CH2NwidTextBox.ReadOnly = true;
            this.CH2NwidTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2NwidTextBox.TabIndex = 127;
            // 
            // CH2MinTextBox
            // 
            this.CH2MinTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2MinTextBox.Location = new System.Drawing.Point(249, 64);
            this.CH2MinTextBox.Name = "CH2MinTextBox";
            this.CH2MinTextBox.ReadOnly = true;
            this.CH2MinTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2MinTextBox.TabIndex = 126;
            // 
            // CH2RiseTextBox
            // 
            this.CH2RiseTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2RiseTextBox.Location = new System.Drawing.Point(249, 37);
            this.CH2RiseTextBox.Name = "CH2RiseTextBox";
            this.CH2RiseTextBox.ReadOnly = true;
            this.CH2RiseTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2RiseTextBox.TabIndex = 125;
            // 
            // CH2FreqTextBox
            // 
            this.CH2FreqTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2FreqTextBox.Location = new System.Drawing.Point(249, 10);
            this.CH2FreqTextBox.Name = "CH2FreqTextBox";
            this.CH2FreqTextBox.ReadOnly = true;
            this.CH2FreqTextBox.Size = new System.Drawing.Size(77, 23);
            this.CH2FreqTextBox.TabIndex = 124;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.Location = new System.Drawing.Point(529, 70);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 17);
            this.label48.TabIndex = 123;
            this.label48.Text = "有效值";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.Location = new System.Drawing.Point(358, 70);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(44, 17);
            this.label49.TabIndex = 122;
            this.label49.Text = "平均值";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label50.Location = new System.Drawing.Point(190, 70);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(44, 17);
            this.label50.TabIndex = 121;
            this.label50.Text = "最小值";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(28, 70);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(44, 17);
            this.label51.TabIndex = 120;
            this.label51.Text = "最大值";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(529, 44);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(44, 17);
            this.label52.TabIndex = 119;
            this.label52.Text = "峰峰值";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label53.Location = new System.Drawing.Point(358, 44);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(56, 17);
            this.label53.TabIndex = 118;
            this.label53.Text = "下降时间";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label54.Location = new System.Drawing.Point(190, 44);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(56, 17);
            this.label54.TabIndex = 117;
            this.label54.Text = "上升时间";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label55.Location = new System.Drawing.Point(529, 15);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(44, 17);
            this.label55.TabIndex = 116;
            this.label55.Text = "负脉宽";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(28, 44);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(44, 17);
            this.label56.TabIndex = 115;
            this.label56.Text = "占空比";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(358, 15);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(44, 17);
            this.label57.TabIndex = 114;
            this.label57.Text = "正脉宽";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(190, 15);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(32, 17);
            this.label58.TabIndex = 113;
            this.label58.Text = "频率";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(28, 15);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(32, 17);
            this.label59.TabIndex = 112;
            this.label59.Text = "幅度";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.MediumPurple;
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
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(662, 94);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Math";
            // 
            // Math1MaxTextBox
            // 
            this.Math1MaxTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
    }
}

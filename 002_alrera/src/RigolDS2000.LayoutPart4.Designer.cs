using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// Expects every control here already created; the knob computes its geometry from its size.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.MathSUB_Invert_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathSUB_Invert_comboBox.FormattingEnabled = true;
            this.MathSUB_Invert_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathSUB_Invert_comboBox.Location = new System.Drawing.Point(42, 34);
            this.MathSUB_Invert_comboBox.Name = "MathSUB_Invert_comboBox";
            this.MathSUB_Invert_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathSUB_Invert_comboBox.TabIndex = 154;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(3, 38);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(44, 17);
            this.label34.TabIndex = 153;
            this.label34.Text = "反相：";
            // 
            // MathSUB_State_comboBox
            // 
            this.MathSUB_State_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathSUB_State_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathSUB_State_comboBox.FormattingEnabled = true;
            this.MathSUB_State_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathSUB_State_comboBox.Location = new System.Drawing.Point(42, 6);
            this.MathSUB_State_comboBox.Name = "MathSUB_State_comboBox";
            this.MathSUB_State_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathSUB_State_comboBox.TabIndex = 152;
            this.MathSUB_State_comboBox.SelectedIndexChanged += new System.EventHandler(this.MathSUB_State_comboBox_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(3, 9);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 17);
            this.label35.TabIndex = 151;
            this.label35.Text = "开关：";
            // 
            // MathSUB_SourceB_comboBox
            // 
            this.MathSUB_SourceB_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathSUB_SourceB_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathSUB_SourceB_comboBox.FormattingEnabled = true;
            this.MathSUB_SourceB_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathSUB_SourceB_comboBox.Location = new System.Drawing.Point(166, 34);
            this.MathSUB_SourceB_comboBox.Name = "MathSUB_SourceB_comboBox";
            this.MathSUB_SourceB_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathSUB_SourceB_comboBox.TabIndex = 150;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(116, 38);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(52, 17);
            this.label60.TabIndex = 149;
            this.label60.Text = "信源B：";
            // 
            // MathSUB_SourceA_comboBox
            // 
            this.MathSUB_SourceA_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathSUB_SourceA_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathSUB_SourceA_comboBox.FormattingEnabled = true;
            this.MathSUB_SourceA_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathSUB_SourceA_comboBox.Location = new System.Drawing.Point(166, 6);
            this.MathSUB_SourceA_comboBox.Name = "MathSUB_SourceA_comboBox";
            this.MathSUB_SourceA_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathSUB_SourceA_comboBox.TabIndex = 148;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label61.Location = new System.Drawing.Point(116, 10);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(52, 17);
            this.label61.TabIndex = 147;
            this.label61.Text = "信源A：";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.MediumPurple;
            this.tabPage9.Controls.Add(this.MathMULT_Offset_Zero_Button);
            this.tabPage9.Controls.Add(this.MathMULT_Offset_Lable);
            this.tabPage9.Controls.Add(this.MathMULT_Offset_Down_Button);
            this.tabPage9.Controls.Add(this.label63);
            this.tabPage9.Controls.Add(this.MathMULT_Offset_Up_Button);
            this.tabPage9.Controls.Add(this.MathMULT_Scale_comboBox);
            this.tabPage9.Controls.Add(this.label64);
            this.tabPage9.Controls.Add(this.MathMULT_Invert_comboBox);
            this.tabPage9.Controls.Add(this.label65);
            this.tabPage9.Controls.Add(this.MathMULT_State_comboBox);
            this.tabPage9.Controls.Add(this.label66);
            this.tabPage9.Controls.Add(this.MathMULT_SourceB_comboBox);
            this.tabPage9.Controls.Add(this.label67);
            this.tabPage9.Controls.Add(this.MathMULT_SourceA_comboBox);
            this.tabPage9.Controls.Add(this.label68);
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(654, 64);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "A×B";
            // 
            // MathMULT_Offset_Zero_Button
            // 
            this.MathMULT_Offset_Zero_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Offset_Zero_Button.Location = new System.Drawing.Point(402, 34);
            this.MathMULT_Offset_Zero_Button.Name = "MathMULT_Offset_Zero_Button";
            this.MathMULT_Offset_Zero_Button.Size = new System.Drawing.Size(20, 25);
            this.MathMULT_Offset_Zero_Button.TabIndex = 193;
            this.MathMULT_Offset_Zero_Button.Text = "0";
            this.MathMULT_Offset_Zero_Button.UseVisualStyleBackColor = true;
            // 
            // MathMULT_Offset_Lable
            // 
            this.MathMULT_Offset_Lable.AutoSize = true;
            this.MathMULT_Offset_Lable.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Offset_Lable.Location = new System.Drawing.Point(308, 36);
            this.MathMULT_Offset_Lable.Name = "MathMULT_Offset_Lable";
            this.MathMULT_Offset_Lable.Size = new System.Drawing.Size(52, 19);
            this.MathMULT_Offset_Lable.TabIndex = 160;
            this.MathMULT_Offset_Lable.Text = "78.0dB";
            // 
            // MathMULT_Offset_Down_Button
            // 
            this.MathMULT_Offset_Down_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Offset_Down_Button.Location = new System.Drawing.Point(383, 34);
            this.MathMULT_Offset_Down_Button.Name = "MathMULT_Offset_Down_Button";
            this.MathMULT_Offset_Down_Button.Size = new System.Drawing.Size(20, 25);
            this.MathMULT_Offset_Down_Button.TabIndex = 156;
            this.MathMULT_Offset_Down_Button.Text = "↓";
            this.MathMULT_Offset_Down_Button.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Enabled = false;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.Location = new System.Drawing.Point(244, 37);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(68, 17);
            this.label63.TabIndex = 159;
            this.label63.Text = "垂直偏移：";
            // 
            // MathMULT_Offset_Up_Button
            // 
            this.MathMULT_Offset_Up_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Offset_Up_Button.Location = new System.Drawing.Point(364, 34);
            this.MathMULT_Offset_Up_Button.Name = "MathMULT_Offset_Up_Button";
            this.MathMULT_Offset_Up_Button.Size = new System.Drawing.Size(20, 25);
            this.MathMULT_Offset_Up_Button.TabIndex = 155;
            this.MathMULT_Offset_Up_Button.Text = "↑";
            this.MathMULT_Offset_Up_Button.UseVisualStyleBackColor = true;
            // 
            // MathMULT_Scale_comboBox
            // 
            this.MathMULT_Scale_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathMULT_Scale_comboBox.Enabled = false;
            this.MathMULT_Scale_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Scale_comboBox.FormattingEnabled = true;
            this.MathMULT_Scale_comboBox.Items.AddRange(new object[] {
            "50nU",
            "100nU",
            "200nU",
            "500nU",
            "1uU",
            "2uU",
            "5uU",
            "10uU",
            "20uU",
            "50uU",
            "100uU",
            "200uU",
            "500uU",
            "1mU",
            "2mU",
            "5mU",
            "10mU",
            "20mU",
            "50mU",
            "100mU",
            "200mU",
            "500mU",
            "1U",
            "2U",
            "5U",
            "10U",
            "20U",
            "50U",
            "100U",
            "200U",
            "500U",
            "1kU",
            "2kU",
            "5kU",
            "10kU",
            "20kU",
            "50kU",
            "100kU",
            "200kU",
            "500kU",
            "1MU",
            "2MU",
            "5MU",
            "10MU"});
            this.MathMULT_Scale_comboBox.Location = new System.Drawing.Point(305, 5);
            this.MathMULT_Scale_comboBox.Name = "MathMULT_Scale_comboBox";
            this.MathMULT_Scale_comboBox.Size = new System.Drawing.Size(98, 25);
            this.MathMULT_Scale_comboBox.TabIndex = 158;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Enabled = false;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.Location = new System.Drawing.Point(244, 9);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(68, 17);
            this.label64.TabIndex = 157;
            this.label64.Text = "垂直档位：";
            // 
            // MathMULT_Invert_comboBox
            // 
            this.MathMULT_Invert_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathMULT_Invert_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_Invert_comboBox.FormattingEnabled = true;
            this.MathMULT_Invert_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathMULT_Invert_comboBox.Location = new System.Drawing.Point(42, 34);
            this.MathMULT_Invert_comboBox.Name = "MathMULT_Invert_comboBox";
            this.MathMULT_Invert_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathMULT_Invert_comboBox.TabIndex = 154;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.Location = new System.Drawing.Point(3, 38);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(44, 17);
            this.label65.TabIndex = 153;
            this.label65.Text = "反相：";
            // 
            // MathMULT_State_comboBox
            // 
            this.MathMULT_State_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathMULT_State_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_State_comboBox.FormattingEnabled = true;
            this.MathMULT_State_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathMULT_State_comboBox.Location = new System.Drawing.Point(42, 6);
            this.MathMULT_State_comboBox.Name = "MathMULT_State_comboBox";
            this.MathMULT_State_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathMULT_State_comboBox.TabIndex = 152;
            this.MathMULT_State_comboBox.SelectedIndexChanged += new System.EventHandler(this.MathMULT_State_comboBox_SelectedIndexChanged);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.Location = new System.Drawing.Point(3, 9);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(44, 17);
            this.label66.TabIndex = 151;
            this.label66.Text = "开关：";
            // 
            // MathMULT_SourceB_comboBox
            // 
            this.MathMULT_SourceB_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathMULT_SourceB_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_SourceB_comboBox.FormattingEnabled = true;
            this.MathMULT_SourceB_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathMULT_SourceB_comboBox.Location = new System.Drawing.Point(166, 34);
            this.MathMULT_SourceB_comboBox.Name = "MathMULT_SourceB_comboBox";
            this.MathMULT_SourceB_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathMULT_SourceB_comboBox.TabIndex = 150;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(116, 38);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(52, 17);
            this.label67.TabIndex = 149;
            this.label67.Text = "信源B：";
            // 
            // MathMULT_SourceA_comboBox
            // 
            this.MathMULT_SourceA_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathMULT_SourceA_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathMULT_SourceA_comboBox.FormattingEnabled = true;
            this.MathMULT_SourceA_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathMULT_SourceA_comboBox.Location = new System.Drawing.Point(166, 6);
            this.MathMULT_SourceA_comboBox.Name = "MathMULT_SourceA_comboBox";
            this.MathMULT_SourceA_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathMULT_SourceA_comboBox.TabIndex = 148;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label68.Location = new System.Drawing.Point(116, 10);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(52, 17);
            this.label68.TabIndex = 147;
            this.label68.Text = "信源A：";
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.MediumPurple;
            this.tabPage10.Controls.Add(this.MathDIV_Offset_Zero_Button);
            this.tabPage10.Controls.Add(this.MathDIV_Offset_Lable);
            this.tabPage10.Controls.Add(this.MathDIV_Offset_Down_Button);
            this.tabPage10.Controls.Add(this.label70);
            this.tabPage10.Controls.Add(this.MathDIV_Offset_Up_Button);
            this.tabPage10.Controls.Add(this.MathDIV_Scale_comboBox);
            this.tabPage10.Controls.Add(this.label71);
            this.tabPage10.Controls.Add(this.MathDIV_Invert_comboBox);
            this.tabPage10.Controls.Add(this.label72);
            this.tabPage10.Controls.Add(this.MathDIV_State_comboBox);
            this.tabPage10.Controls.Add(this.label73);
            this.tabPage10.Controls.Add(this.MathDIV_SourceB_comboBox);
            this.tabPage10.Controls.Add(this.label74);
            this.tabPage10.Controls.Add(this.MathDIV_SourceA_comboBox);
            this.tabPage10.Controls.Add(this.label75);
            this.tabPage10.Location = new System.Drawing.Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(654, 64);
            this.tabPage10.TabIndex = 3;
            this.tabPage10.Text = "A÷B";
            // 
            // MathDIV_Offset_Zero_Button
            // 
            this.MathDIV_Offset_Zero_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Offset_Zero_Button.Location = new System.Drawing.Point(402, 34);
            this.MathDIV_Offset_Zero_Button.Name = "MathDIV_Offset_Zero_Button";
            this.MathDIV_Offset_Zero_Button.Size = new System.Drawing.Size(20, 25);
            this.MathDIV_Offset_Zero_Button.TabIndex = 192;
            this.MathDIV_Offset_Zero_Button.Text = "0";
            this.MathDIV_Offset_Zero_Button.UseVisualStyleBackColor = true;
            // 
            // MathDIV_Offset_Lable
            // 
            this.MathDIV_Offset_Lable.AutoSize = true;
            this.MathDIV_Offset_Lable.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Offset_Lable.Location = new System.Drawing.Point(308, 36);
            this.MathDIV_Offset_Lable.Name = "MathDIV_Offset_Lable";
            this.MathDIV_Offset_Lable.Size = new System.Drawing.Size(52, 19);
            this.MathDIV_Offset_Lable.TabIndex = 160;
            this.MathDIV_Offset_Lable.Text = "78.0dB";
            // 
            // MathDIV_Offset_Down_Button
            // 
            this.MathDIV_Offset_Down_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Offset_Down_Button.Location = new System.Drawing.Point(383, 34);
            this.MathDIV_Offset_Down_Button.Name = "MathDIV_Offset_Down_Button";
            this.MathDIV_Offset_Down_Button.Size = new System.Drawing.Size(20, 25);
            this.MathDIV_Offset_Down_Button.TabIndex = 156;
            this.MathDIV_Offset_Down_Button.Text = "↓";
            this.MathDIV_Offset_Down_Button.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Enabled = false;
            this.label70.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(244, 37);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(68, 17);
            this.label70.TabIndex = 159;
            this.label70.Text = "垂直偏移：";
            // 
            // MathDIV_Offset_Up_Button
            // 
            this.MathDIV_Offset_Up_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Offset_Up_Button.Location = new System.Drawing.Point(364, 34);
            this.MathDIV_Offset_Up_Button.Name = "MathDIV_Offset_Up_Button";
            this.MathDIV_Offset_Up_Button.Size = new System.Drawing.Size(20, 25);
            this.MathDIV_Offset_Up_Button.TabIndex = 155;
            this.MathDIV_Offset_Up_Button.Text = "↑";
            this.MathDIV_Offset_Up_Button.UseVisualStyleBackColor = true;
            // 
            // MathDIV_Scale_comboBox
            // 
            this.MathDIV_Scale_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathDIV_Scale_comboBox.Enabled = false;
            this.MathDIV_Scale_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Scale_comboBox.FormattingEnabled = true;
            this.MathDIV_Scale_comboBox.Items.AddRange(new object[] {
            "50nU",
            "100nU",
            "200nU",
            "500nU",
            "1uU",
            "2uU",
            "5uU",
            "10uU",
            "20uU",
            "50uU",
            "100uU",
            "200uU",
            "500uU",
            "1mU",
            "2mU",
            "5mU",
            "10mU",
            "20mU",
            "50mU",
            "100mU",
            "200mU",
            "500mU",
            "1U",
            "2U",
            "5U",
            "10U",
            "20U",
            "50U",
            "100U",
            "200U",
            "500U",
            "1kU",
            "2kU",
            "5kU",
            "10kU",
            "20kU",
            "50kU",
            "100kU",
            "200kU",
            "500kU",
            "1MU",
            "2MU",
            "5MU",
            "10MU"});
            this.MathDIV_Scale_comboBox.Location = new System.Drawing.Point(305, 5);
            this.MathDIV_Scale_comboBox.Name = "MathDIV_Scale_comboBox";
            this.MathDIV_Scale_comboBox.Size = new System.Drawing.Size(98, 25);
            this.MathDIV_Scale_comboBox.TabIndex = 158;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Enabled = false;
            this.label71.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(244, 9);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(68, 17);
            this.label71.TabIndex = 157;
            this.label71.Text = "垂直档位：";
            // 
            // MathDIV_Invert_comboBox
            // 
            this.MathDIV_Invert_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathDIV_Invert_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_Invert_comboBox.FormattingEnabled = true;
            this.MathDIV_Invert_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathDIV_Invert_comboBox.Location = new System.Drawing.Point(42, 34);
            this.MathDIV_Invert_comboBox.Name = "MathDIV_Invert_comboBox";
            this.MathDIV_Invert_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathDIV_Invert_comboBox.TabIndex = 154;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(3, 38);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(44, 17);
            this.label72.TabIndex = 153;
            this.label72.Text = "反相：";
            // 
            // MathDIV_State_comboBox
            // 
            this.MathDIV_State_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathDIV_State_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_State_comboBox.FormattingEnabled = true;
            this.MathDIV_State_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathDIV_State_comboBox.Location = new System.Drawing.Point(42, 6);
            this.MathDIV_State_comboBox.Name = "MathDIV_State_comboBox";
            this.MathDIV_State_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathDIV_State_comboBox.TabIndex = 152;
            this.MathDIV_State_comboBox.SelectedIndexChanged += new System.EventHandler(this.MathDIV_State_comboBox_SelectedIndexChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(3, 9);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(44, 17);
            this.label73.TabIndex = 151;
            this.label73.Text = "开关：";
            // 
            // MathDIV_SourceB_comboBox
            // 
            this.MathDIV_SourceB_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathDIV_SourceB_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_SourceB_comboBox.FormattingEnabled = true;
            this.MathDIV_SourceB_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathDIV_SourceB_comboBox.Location = new System.Drawing.Point(166, 34);
            this.MathDIV_SourceB_comboBox.Name = "MathDIV_SourceB_comboBox";
            this.MathDIV_SourceB_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathDIV_SourceB_comboBox.TabIndex = 150;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(116, 38);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(52, 17);
            this.label74.TabIndex = 149;
            this.label74.Text = "信源B：";
            // 
            // MathDIV_SourceA_comboBox
            // 
            this.MathDIV_SourceA_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathDIV_SourceA_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathDIV_SourceA_comboBox.FormattingEnabled = true;
            this.MathDIV_SourceA_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathDIV_SourceA_comboBox.Location = new System.Drawing.Point(166, 6);
            this.MathDIV_SourceA_comboBox.Name = "MathDIV_SourceA_comboBox";
            this.MathDIV_SourceA_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathDIV_SourceA_comboBox.TabIndex = 148;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.Location = new System.Drawing.Point(116, 10);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(52, 17);
            this.label75.TabIndex = 147;
            this.label75.Text = "信源A：";
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.MediumPurple;
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTB_Zero_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTA_Zero_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_Offset_Zero_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_State_comboBox);
            this.tabPage12.Controls.Add(this.label109);
            this.tabPage12.Controls.Add(this.MathLOGIC_Invert_comboBox);
            this.tabPage12.Controls.Add(this.label115);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTA_Lable);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTA_Down_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTA_Up_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTB_Lable);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTB_Down_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_VPTB_Up_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_SourceB_comboBox);
            this.tabPage12.Controls.Add(this.MathLOGIC_SourceA_comboBox);
            this.tabPage12.Controls.Add(this.MathLOGIC_Type_comboBox);
            this.tabPage12.Controls.Add(this.label112);
            this.tabPage12.Controls.Add(this.label114);
            this.tabPage12.Controls.Add(this.label110);
            this.tabPage12.Controls.Add(this.MathLOGIC_Offset_Lable);
            this.tabPage12.Controls.Add(this.MathLOGIC_Offset_Down_Button);
            this.tabPage12.Controls.Add(this.label84);
            this.tabPage12.Controls.Add(this.MathLOGIC_Offset_Up_Button);
            this.tabPage12.Controls.Add(this.MathLOGIC_Scale_comboBox);
            this.tabPage12.Controls.Add(this.label106);
            this.tabPage12.Controls.Add(this.label107);
            this.tabPage12.Controls.Add(this.label108);
            this.tabPage12.Location = new System.Drawing.Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(654, 64);
            this.tabPage12.TabIndex = 5;
            this.tabPage12.Text = "逻辑运算";
            // 
            // MathLOGIC_VPTB_Zero_Button
            // 
            this.MathLOGIC_VPTB_Zero_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTB_Zero_Button.Location = new System.Drawing.Point(348, 34);
            this.MathLOGIC_VPTB_Zero_Button.Name = "MathLOGIC_VPTB_Zero_Button";
            this.MathLOGIC_VPTB_Zero_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTB_Zero_Button.TabIndex = 193;
            this.MathLOGIC_VPTB_Zero_Button.Text = "0";
            this.MathLOGIC_VPTB_Zero_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_VPTA_Zero_Button
            // 
            this.MathLOGIC_VPTA_Zero_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTA_Zero_Button.Location = new System.Drawing.Point(348, 6);
            this.MathLOGIC_VPTA_Zero_Button.Name = "MathLOGIC_VPTA_Zero_Button";
            this.MathLOGIC_VPTA_Zero_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTA_Zero_Button.TabIndex = 192;
            this.MathLOGIC_VPTA_Zero_Button.Text = "0";
            this.MathLOGIC_VPTA_Zero_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_Offset_Zero_Button
            // 
            this.MathLOGIC_Offset_Zero_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Offset_Zero_Button.Location = new System.Drawing.Point(528, 34);
            this.MathLOGIC_Offset_Zero_Button.Name = "MathLOGIC_Offset_Zero_Button";
            this.MathLOGIC_Offset_Zero_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_Offset_Zero_Button.TabIndex = 191;
            this.MathLOGIC_Offset_Zero_Button.Text = "0";
            this.MathLOGIC_Offset_Zero_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_State_comboBox
            // 
            this.MathLOGIC_State_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_State_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_State_comboBox.FormattingEnabled = true;
            this.MathLOGIC_State_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathLOGIC_State_comboBox.Location = new System.Drawing.Point(41, 6);
            this.MathLOGIC_State_comboBox.Name = "MathLOGIC_State_comboBox";
            this.MathLOGIC_State_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathLOGIC_State_comboBox.TabIndex = 190;
            this.MathLOGIC_State_comboBox.SelectedIndexChanged += new System.EventHandler(this.MathLOGIC_State_comboBox_SelectedIndexChanged);
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label109.Location = new System.Drawing.Point(4, 9);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(44, 17);
            this.label109.TabIndex = 189;
            this.label109.Text = "开关：";
            // 
            // MathLOGIC_Invert_comboBox
            // 
            this.MathLOGIC_Invert_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_Invert_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Invert_comboBox.FormattingEnabled = true;
            this.MathLOGIC_Invert_comboBox.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.MathLOGIC_Invert_comboBox.Location = new System.Drawing.Point(580, 4);
            this.MathLOGIC_Invert_comboBox.Name = "MathLOGIC_Invert_comboBox";
            this.MathLOGIC_Invert_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathLOGIC_Invert_comboBox.TabIndex = 188;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label115.Location = new System.Drawing.Point(537, 8);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(44, 17);
            this.label115.TabIndex = 187;
            this.label115.Text = "反相：";
            // 
            // MathLOGIC_VPTA_Lable
            // 
            this.MathLOGIC_VPTA_Lable.AutoSize = true;
            this.MathLOGIC_VPTA_Lable.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTA_Lable.Location = new System.Drawing.Point(257, 8);
            this.MathLOGIC_VPTA_Lable.Name = "MathLOGIC_VPTA_Lable";
            this.MathLOGIC_VPTA_Lable.Size = new System.Drawing.Size(52, 19);
            this.MathLOGIC_VPTA_Lable.TabIndex = 186;
            this.MathLOGIC_VPTA_Lable.Text = "78.0dB";
            // 
            // MathLOGIC_VPTA_Down_Button
            // 
            this.MathLOGIC_VPTA_Down_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTA_Down_Button.Location = new System.Drawing.Point(330, 6);
            this.MathLOGIC_VPTA_Down_Button.Name = "MathLOGIC_VPTA_Down_Button";
            this.MathLOGIC_VPTA_Down_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTA_Down_Button.TabIndex = 184;
            this.MathLOGIC_VPTA_Down_Button.Text = "↓";
            this.MathLOGIC_VPTA_Down_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_VPTA_Up_Button
            // 
            this.MathLOGIC_VPTA_Up_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTA_Up_Button.Location = new System.Drawing.Point(311, 6);
            this.MathLOGIC_VPTA_Up_Button.Name = "MathLOGIC_VPTA_Up_Button";
            this.MathLOGIC_VPTA_Up_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTA_Up_Button.TabIndex = 183;
            this.MathLOGIC_VPTA_Up_Button.Text = "↑";
            this.MathLOGIC_VPTA_Up_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_VPTB_Lable
            // 
            this.MathLOGIC_VPTB_Lable.AutoSize = true;
            this.MathLOGIC_VPTB_Lable.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTB_Lable.Location = new System.Drawing.Point(256, 36);
            this.MathLOGIC_VPTB_Lable.Name = "MathLOGIC_VPTB_Lable";
            this.MathLOGIC_VPTB_Lable.Size = new System.Drawing.Size(52, 19);
            this.MathLOGIC_VPTB_Lable.TabIndex = 182;
            this.MathLOGIC_VPTB_Lable.Text = "78.0dB";
            // 
            // MathLOGIC_VPTB_Down_Button
            // 
            this.MathLOGIC_VPTB_Down_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTB_Down_Button.Location = new System.Drawing.Point(330, 34);
            this.MathLOGIC_VPTB_Down_Button.Name = "MathLOGIC_VPTB_Down_Button";
            this.MathLOGIC_VPTB_Down_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTB_Down_Button.TabIndex = 180;
            this.MathLOGIC_VPTB_Down_Button.Text = "↓";
            this.MathLOGIC_VPTB_Down_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_VPTB_Up_Button
            // 
            this.MathLOGIC_VPTB_Up_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_VPTB_Up_Button.Location = new System.Drawing.Point(311, 34);
            this.MathLOGIC_VPTB_Up_Button.Name = "MathLOGIC_VPTB_Up_Button";
            this.MathLOGIC_VPTB_Up_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_VPTB_Up_Button.TabIndex = 179;
            this.MathLOGIC_VPTB_Up_Button.Text = "↑";
            this.MathLOGIC_VPTB_Up_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_SourceB_comboBox
            // 
            this.MathLOGIC_SourceB_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_SourceB_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_SourceB_comboBox.FormattingEnabled = true;
            this.MathLOGIC_SourceB_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathLOGIC_SourceB_comboBox.Location = new System.Drawing.Point(148, 34);
            this.MathLOGIC_SourceB_comboBox.Name = "MathLOGIC_SourceB_comboBox";
            this.MathLOGIC_SourceB_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathLOGIC_SourceB_comboBox.TabIndex = 164;
            // 
            // MathLOGIC_SourceA_comboBox
            // 
            this.MathLOGIC_SourceA_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_SourceA_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_SourceA_comboBox.FormattingEnabled = true;
            this.MathLOGIC_SourceA_comboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.MathLOGIC_SourceA_comboBox.Location = new System.Drawing.Point(148, 6);
            this.MathLOGIC_SourceA_comboBox.Name = "MathLOGIC_SourceA_comboBox";
            this.MathLOGIC_SourceA_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathLOGIC_SourceA_comboBox.TabIndex = 162;
            // 
            // MathLOGIC_Type_comboBox
            // 
            this.MathLOGIC_Type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_Type_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Type_comboBox.FormattingEnabled = true;
            this.MathLOGIC_Type_comboBox.Items.AddRange(new object[] {
            "AND",
            "OR",
            "NOT",
            "XOR"});
            this.MathLOGIC_Type_comboBox.Location = new System.Drawing.Point(41, 34);
            this.MathLOGIC_Type_comboBox.Name = "MathLOGIC_Type_comboBox";
            this.MathLOGIC_Type_comboBox.Size = new System.Drawing.Size(64, 25);
            this.MathLOGIC_Type_comboBox.TabIndex = 172;
            this.MathLOGIC_Type_comboBox.SelectedIndexChanged += new System.EventHandler(this.MathLOGIC_Type_comboBox_SelectedIndexChanged);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Enabled = false;
            this.label112.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label112.Location = new System.Drawing.Point(215, 9);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(52, 17);
            this.label112.TabIndex = 185;
            this.label112.Text = "阈值A：";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Enabled = false;
            this.label114.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label114.Location = new System.Drawing.Point(214, 37);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(52, 17);
            this.label114.TabIndex = 181;
            this.label114.Text = "阈值B：";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label110.Location = new System.Drawing.Point(4, 38);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(44, 17);
            this.label110.TabIndex = 171;
            this.label110.Text = "逻辑：";
            // 
            // MathLOGIC_Offset_Lable
            // 
            this.MathLOGIC_Offset_Lable.AutoSize = true;
            this.MathLOGIC_Offset_Lable.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Offset_Lable.Location = new System.Drawing.Point(435, 36);
            this.MathLOGIC_Offset_Lable.Name = "MathLOGIC_Offset_Lable";
            this.MathLOGIC_Offset_Lable.Size = new System.Drawing.Size(52, 19);
            this.MathLOGIC_Offset_Lable.TabIndex = 170;
            this.MathLOGIC_Offset_Lable.Text = "78.0dB";
            // 
            // MathLOGIC_Offset_Down_Button
            // 
            this.MathLOGIC_Offset_Down_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Offset_Down_Button.Location = new System.Drawing.Point(510, 34);
            this.MathLOGIC_Offset_Down_Button.Name = "MathLOGIC_Offset_Down_Button";
            this.MathLOGIC_Offset_Down_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_Offset_Down_Button.TabIndex = 166;
            this.MathLOGIC_Offset_Down_Button.Text = "↓";
            this.MathLOGIC_Offset_Down_Button.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Enabled = false;
            this.label84.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label84.Location = new System.Drawing.Point(371, 37);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(68, 17);
            this.label84.TabIndex = 169;
            this.label84.Text = "垂直偏移：";
            // 
            // MathLOGIC_Offset_Up_Button
            // 
            this.MathLOGIC_Offset_Up_Button.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Offset_Up_Button.Location = new System.Drawing.Point(491, 34);
            this.MathLOGIC_Offset_Up_Button.Name = "MathLOGIC_Offset_Up_Button";
            this.MathLOGIC_Offset_Up_Button.Size = new System.Drawing.Size(20, 25);
            this.MathLOGIC_Offset_Up_Button.TabIndex = 165;
            this.MathLOGIC_Offset_Up_Button.Text = "↑";
            this.MathLOGIC_Offset_Up_Button.UseVisualStyleBackColor = true;
            // 
            // MathLOGIC_Scale_comboBox
            // 
            this.MathLOGIC_Scale_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MathLOGIC_Scale_comboBox.Enabled = false;
            this.MathLOGIC_Scale_comboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MathLOGIC_Scale_comboBox.FormattingEnabled = true;
            this.MathLOGIC_Scale_comboBox.Items.AddRange(new object[] {
            "50nU",
            "100nU",
            "200nU",
            "500nU",
            "1uU",
            "2uU",
            "5uU",
            "10uU",
            "20uU",
            "50uU",
            "100uU",
            "200uU",
            "500uU",
            "1mU",
            "2mU",
            "5mU",
            "10mU",
            "20mU",
            "50mU",
            "100mU",
            "200mU",
            "500mU",
            "1U",
            "2U",
            "5U",
            "10U",
            "20U",
            "50U",
            "100U"});
            this.MathLOGIC_Scale_comboBox.Location = new System.Drawing.Point(432, 5);
            this.MathLOGIC_Scale_comboBox.Name = "MathLOGIC_Scale_comboBox";
            this.MathLOGIC_Scale_comboBox.Size = new System.Drawing.Size(98, 25);
            this.MathLOGIC_Scale_comboBox.TabIndex = 168;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Enabled = false;
            this.label106.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label106.Location = new System.Drawing.Point(371, 9);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(68, 17);
            this.label106.TabIndex = 167;
            this.label106.Text = "垂直档位：";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label107.Location = new System.Drawing.Point(107, 38);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(52, 17);
            this.label107.TabIndex = 163;
            this.label107.Text = "信源B：";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label108.Location = new System.Drawing.Point(107, 10);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(52, 17);
            this.label108.TabIndex = 161;
            this.label108.Text = "信源A：";
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage11.Controls.Add(this.groupBox3);
            this.tabPage11.Location = new System.Drawing.Point(4, 26);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(662, 94);
            this.tabPage11.TabIndex = 8;
            this.tabPage11.Text = "XY菜单";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.YSourceComboBox);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.XSourceComboBox);
            this.groupBox3.Controls.Add(this.label77);
            this.groupBox3.Location = new System.Drawing.Point(2, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(658, 87);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "XY 菜单";
            // 
            // YSourceComboBox
            // 
            this.YSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YSourceComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YSourceComboBox.FormattingEnabled = true;
            this.YSourceComboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2",
            "Math"});
            this.YSourceComboBox.Location = new System.Drawing.Point(66, 50);
            this.YSourceComboBox.Name = "YSourceComboBox";
            this.YSourceComboBox.Size = new System.Drawing.Size(64, 25);
            this.YSourceComboBox.TabIndex = 128;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label76.Location = new System.Drawing.Point(3, 54);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(67, 17);
            this.label76.TabIndex = 127;
            this.label76.Text = "Y 数据源：";
            // 
            // XSourceComboBox
            // 
            this.XSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XSourceComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.XSourceComboBox.FormattingEnabled = true;
            this.XSourceComboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2",
            "Math"});
            this.XSourceComboBox.Location = new System.Drawing.Point(66, 22);
            this.XSourceComboBox.Name = "XSourceComboBox";
            this.XSourceComboBox.Size = new System.Drawing.Size(64, 25);
            this.XSourceComboBox.TabIndex = 126;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label77.Location = new System.Drawing.Point(3, 25);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(68, 17);
            this.label77.TabIndex = 125;
            this.label77.Text = "X 数据源：";
            // 
            // lCommonlbKnob
            // 
            this.lCommonlbKnob.BackColor = System.Drawing.Color.Transparent;
            this.lCommonlbKnob.DrawRatio = 0.15F;
            this.lCommonlbKnob.IndicatorColor = System.Drawing.Color.Red;
            this.lCommonlbKnob.IndicatorOffset = 10F;
            this.lCommonlbKnob.KnobColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lCommonlbKnob.Location = new System.Drawing.Point(707, 38);
            this.lCommonlbKnob.MaxValue = 5F;
            this.lCommonlbKnob.MinValue = 0F;
            this.lCommonlbKnob.Name = "lCommonlbKnob";
            this.lCommonlbKnob.Renderer = null;
            this.lCommonlbKnob.ScaleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lCommonlbKnob.Size = new System.Drawing.Size(30, 30);
            this.lCommonlbKnob.StepValue = 0.5F;
            this.lCommonlbKnob.Style = LBSoft.IndustrialCtrls.Knobs.LBKnob.KnobStyle.Circular;
            this.lCommonlbKnob.TabIndex = 132;
            this.lCommonlbKnob.Value = 0F;
            this.lCommonlbKnob.Visible = false;
            // 
            // FFTGroupBox
            // 
            this.FFTGroupBox.Controls.Add(this.FFT_MATH_ParaLabel);
            this.FFTGroupBox.Controls.Add(this.FFT_MATH_Label);
            this.FFTGroupBox.ForeColor = System.Drawing.Color.MediumPurple;
            this.FFTGroupBox.Location = new System.Drawing.Point(52, 318);
            this.FFTGroupBox.Name = "FFTGroupBox";
            this.FFTGroupBox.Size = new System.Drawing.Size(501, 40);
            this.FFTGroupBox.TabIndex = 1;
            this.FFTGroupBox.TabStop = false;
            this.FFTGroupBox.Visible = false;
            // 
            // FFT_MATH_ParaLabel
            // 
            this.FFT_MATH_ParaLabel.AutoSize = true;
            this.FFT_MATH_ParaLabel.Font = new System.Drawing.Font("微软雅黑", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FFT_MATH_ParaLabel.Location = new System.Drawing.Point(55, 16);
            this.FFT_MATH_ParaLabel.Name = "FFT_MATH_ParaLabel";
            this.FFT_MATH_ParaLabel.Size = new System.Drawing.Size(11, 17);
            this.FFT_MATH_ParaLabel.TabIndex = 114;
            this.FFT_MATH_ParaLabel.Text = ".";
            // 
            // FFT_MATH_Label
            // 
            this.FFT_MATH_Label.AutoSize = true;
            this.FFT_MATH_Label.Font = new System.Drawing.Font("微软雅黑", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FFT_MATH_Label.Location = new System.Drawing.Point(6, 15);
            this.FFT_MATH_Label.Name = "FFT_MATH_Label";
            this.FFT_MATH_Label.Size = new System.Drawing.Size(30, 17);
            this.FFT_MATH_Label.TabIndex = 113;
            this.FFT_MATH_Label.Text = "FFT";
            // 
            // DSTouchScreen_Panel
            // 
            this.DSTouchScreen_Panel.Controls.Add(this.CursorDisCtrlGroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.CursorDisValueGroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.FFTGroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.DSXYScreen);
            this.DSTouchScreen_Panel.Controls.Add(this.Trig_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Ver_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Hor_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.MeasDisplay_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.Menu_GroupBox);
            this.DSTouchScreen_Panel.Controls.Add(this.DSTouchScreen);
            this.DSTouchScreen_Panel.Location = new System.Drawing.Point(0, 0);
            this.DSTouchScreen_Panel.Margin = new System.Windows.Forms.Padding(0);
            this.DSTouchScreen_Panel.MaximumSize = new System.Drawing.Size(850, 510);
            this.DSTouchScreen_Panel.MinimumSize = new System.Drawing.Size(600, 360);
            this.DSTouchScreen_Panel.Name = "DSTouchScreen_Panel";
            this.DSTouchScreen_Panel.Size = new System.Drawing.Size(850, 510);
            this.DSTouchScreen_Panel.TabIndex = 4;
            // 
            // CursorDisCtrlGroupBox
            // 
            this.CursorDisCtrlGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.CursorDisCtrlGroupBox.Controls.Add(this.label28);
            this.CursorDisCtrlGroupBox.Controls.Add(this.CursorSourceComboBox);
            this.CursorDisCtrlGroupBox.Controls.Add(this.ABYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.BYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.AYRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.ABXRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.BXRadioButton);
            this.CursorDisCtrlGroupBox.Controls.Add(this.AXRadioButton);
            this.CursorDisCtrlGroupBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CursorDisCtrlGroupBox.Location = new System.Drawing.Point(367, 308);
            this.CursorDisCtrlGroupBox.Name = "CursorDisCtrlGroupBox";
            this.CursorDisCtrlGroupBox.Size = new System.Drawing.Size(232, 50);
            this.CursorDisCtrlGroupBox.TabIndex = 160;
            this.CursorDisCtrlGroupBox.TabStop = false;
            this.CursorDisCtrlGroupBox.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(8, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 17);
            this.label28.TabIndex = 154;
            this.label28.Text = "光标源";
            // 
            // CursorSourceComboBox
            // 
            this.CursorSourceComboBox.FormattingEnabled = true;
            this.CursorSourceComboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2"});
            this.CursorSourceComboBox.Location = new System.Drawing.Point(5, 25);
            this.CursorSourceComboBox.Name = "CursorSourceComboBox";
            this.CursorSourceComboBox.Size = new System.Drawing.Size(53, 20);
            this.CursorSourceComboBox.TabIndex = 153;
            this.CursorSourceComboBox.Text = "CH1";
            this.CursorSourceComboBox.SelectedIndexChanged += new System.EventHandler(this.CursorSourceComboBox_SelectedIndexChanged);
            // 
            // ABYRadioButton
            // 
            this.ABYRadioButton.AutoSize = true;
            this.ABYRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.ABYRadioButton.Location = new System.Drawing.Point(170, 25);
            this.ABYRadioButton.Name = "ABYRadioButton";
            this.ABYRadioButton.Size = new System.Drawing.Size(57, 23);
            this.ABYRadioButton.TabIndex = 152;
            this.ABYRadioButton.TabStop = true;
            this.ABYRadioButton.Text = "ABY";
            this.ABYRadioButton.UseVisualStyleBackColor = true;
            // 
            // BYRadioButton
            // 
            this.BYRadioButton.AutoSize = true;
            this.BYRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.BYRadioButton.Location = new System.Drawing.Point(117, 25);
            this.BYRadioButton.Name = "BYRadioButton";
            this.BYRadioButton.Size = new System.Drawing.Size(47, 23);
            this.BYRadioButton.TabIndex = 151;
            this.BYRadioButton.TabStop = true;
            this.BYRadioButton.Text = "BY";
            this.BYRadioButton.UseVisualStyleBackColor = true;
            // 
            // AYRadioButton
            // 
            this.AYRadioButton.AutoSize = true;
            this.AYRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AYRadioButton.Location = new System.Drawing.Point(64, 26);
            this.AYRadioButton.Name = "AYRadioButton";
            this.AYRadioButton.Size = new System.Drawing.Size(47, 23);
            this.AYRadioButton.TabIndex = 150;
            this.AYRadioButton.TabStop = true;
            this.AYRadioButton.Text = "AY";
            this.AYRadioButton.UseVisualStyleBackColor = true;
            // 
            // ABXRadioButton
            // 
            this.ABXRadioButton.AutoSize = true;
            this.ABXRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.ABXRadioButton.Location = new System.Drawing.Point(170, 2);
            this.ABXRadioButton.Name = "ABXRadioButton";
            this.ABXRadioButton.Size = new System.Drawing.Size(57, 23);
            this.ABXRadioButton.TabIndex = 149;
            this.ABXRadioButton.TabStop = true;
            this.ABXRadioButton.Text = "ABX";
            this.ABXRadioButton.UseVisualStyleBackColor = true;
            // 
            // BXRadioButton
            // 
            this.BXRadioButton.AutoSize = true;
            this.BXRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.BXRadioButton.Location = new System.Drawing.Point(117, 3);
            this.BXRadioButton.Name = "BXRadioButton";
            this.BXRadioButton.Size = new System.Drawing.Size(47, 23);
            this.BXRadioButton.TabIndex = 148;
            this.BXRadioButton.TabStop = true;
            this.BXRadioButton.Text = "BX";
            this.BXRadioButton.UseVisualStyleBackColor = true;
            // 
            // AXRadioButton
            // 
            this.AXRadioButton.AutoSize = true;
            this.AXRadioButton.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AXRadioButton.Location = new System.Drawing.Point(64, 3);
            this.AXRadioButton.Name = "AXRadioButton";
            this.AXRadioButton.Size = new System.Drawing.Size(47, 23);
            this.AXRadioButton.TabIndex = 147;
            this.AXRadioButton.TabStop = true;
            this.AXRadioButton.Text = "AX";
            this.AXRadioButton.UseVisualStyleBackColor = true;
            // 
            // CursorDisValueGroupBox
            // 
            this.CursorDisValueGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.CursorDisValueGroupBox.Controls.Add(this.Mult_AX_BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label81);
            this.CursorDisValueGroupBox.Controls.Add(this.AY_BY_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label78);
            this.CursorDisValueGroupBox.Controls.Add(this.AX_BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label80);
            this.CursorDisValueGroupBox.Controls.Add(this.label11);
            this.CursorDisValueGroupBox.Controls.Add(this.AX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.label10);
            this.CursorDisValueGroupBox.Controls.Add(this.label79);
            this.CursorDisValueGroupBox.Controls.Add(this.label5);
            this.CursorDisValueGroupBox.Controls.Add(this.BX_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.AY_Label);
            this.CursorDisValueGroupBox.Controls.Add(this.BY_Label);
            this.CursorDisValueGroupBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CursorDisValueGroupBox.Location = new System.Drawing.Point(3, 3);
            this.CursorDisValueGroupBox.Name = "CursorDisValueGroupBox";
            this.CursorDisValueGroupBox.Size = new System.Drawing.Size(144, 158);
            this.CursorDisValueGroupBox.TabIndex = 159;
            this.CursorDisValueGroupBox.TabStop = false;
            this.CursorDisValueGroupBox.Visible = false;
            // 
            // Mult_AX_BX_Label
            // 
            this.Mult_AX_BX_Label.AutoSize = true;
            this.Mult_AX_BX_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.Mult_AX_BX_Label.Location = new System.Drawing.Point(51, 132);
            this.Mult_AX_BX_Label.Name = "Mult_AX_BX_Label";
            this.Mult_AX_BX_Label.Size = new System.Drawing.Size(0, 19);
            this.Mult_AX_BX_Label.TabIndex = 148;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label81.Location = new System.Drawing.Point(25, 74);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(28, 14);
            this.label81.TabIndex = 156;
            this.label81.Text = "BY:";
            // 
            // AY_BY_Label
            // 
            this.AY_BY_Label.AutoSize = true;
            this.AY_BY_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AY_BY_Label.Location = new System.Drawing.Point(51, 112);
            this.AY_BY_Label.Name = "AY_BY_Label";
            this.AY_BY_Label.Size = new System.Drawing.Size(0, 19);
            this.AY_BY_Label.TabIndex = 147;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label78.Location = new System.Drawing.Point(25, 14);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(28, 14);
            this.label78.TabIndex = 153;
            this.label78.Text = "AX:";
            // 
            // AX_BX_Label
            // 
            this.AX_BX_Label.AutoSize = true;
            this.AX_BX_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AX_BX_Label.Location = new System.Drawing.Point(51, 92);
            this.AX_BX_Label.Name = "AX_BX_Label";
            this.AX_BX_Label.Size = new System.Drawing.Size(0, 19);
            this.AX_BX_Label.TabIndex = 146;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label80.Location = new System.Drawing.Point(25, 55);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(28, 14);
            this.label80.TabIndex = 155;
            this.label80.Text = "AY:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(5, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 14);
        }
    }
}

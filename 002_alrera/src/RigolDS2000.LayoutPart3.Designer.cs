using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;
using eboxcore;
using eboxsocket;
namespace alrera
{
	public partial class RigolDS2000 : Form
	{
		/// <summary>
		/// Builds the Math1 readouts and the CH1-CH2 delay/phase, FFT and A+B/A-B tabs; readouts
		/// are read-only and scale lists start disabled.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.Math1MaxTextBox.Location = new Point(75, 64);
			this.Math1MaxTextBox.Name = "Math1MaxTextBox";
			this.Math1MaxTextBox.ReadOnly = true;
			this.Math1MaxTextBox.Size = new Size(77, 23);
			this.Math1MaxTextBox.TabIndex = 147;
			this.Math1DutyTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1DutyTextBox.Location = new Point(75, 37);
			this.Math1DutyTextBox.Name = "Math1DutyTextBox";
			this.Math1DutyTextBox.ReadOnly = true;
			this.Math1DutyTextBox.Size = new Size(77, 23);
			this.Math1DutyTextBox.TabIndex = 146;
			this.Math1AmplTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1AmplTextBox.Location = new Point(75, 10);
			this.Math1AmplTextBox.Name = "Math1AmplTextBox";
			this.Math1AmplTextBox.ReadOnly = true;
			this.Math1AmplTextBox.Size = new Size(77, 23);
			this.Math1AmplTextBox.TabIndex = 145;
			this.Math1AmplCheckBox.AutoSize = true;
			this.Math1AmplCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1AmplCheckBox.Location = new Point(10, 16);
			this.Math1AmplCheckBox.Name = "Math1AmplCheckBox";
			this.Math1AmplCheckBox.Size = new Size(15, 14);
			this.Math1AmplCheckBox.TabIndex = 144;
			this.Math1AmplCheckBox.UseVisualStyleBackColor = true;
			this.Math1DutyCheckBox.AutoSize = true;
			this.Math1DutyCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1DutyCheckBox.Location = new Point(10, 43);
			this.Math1DutyCheckBox.Name = "Math1DutyCheckBox";
			this.Math1DutyCheckBox.Size = new Size(15, 14);
			this.Math1DutyCheckBox.TabIndex = 143;
			this.Math1DutyCheckBox.UseVisualStyleBackColor = true;
			this.Math1MaxCheckBox.AutoSize = true;
			this.Math1MaxCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1MaxCheckBox.Location = new Point(10, 71);
			this.Math1MaxCheckBox.Name = "Math1MaxCheckBox";
			this.Math1MaxCheckBox.Size = new Size(15, 14);
			this.Math1MaxCheckBox.TabIndex = 142;
			this.Math1MaxCheckBox.UseVisualStyleBackColor = true;
			this.Math1FreqCheckBox.AutoSize = true;
			this.Math1FreqCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1FreqCheckBox.Location = new Point(173, 16);
			this.Math1FreqCheckBox.Name = "Math1FreqCheckBox";
			this.Math1FreqCheckBox.Size = new Size(15, 14);
			this.Math1FreqCheckBox.TabIndex = 141;
			this.Math1FreqCheckBox.UseVisualStyleBackColor = true;
			this.Math1RiseCheckBox.AutoSize = true;
			this.Math1RiseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1RiseCheckBox.Location = new Point(173, 43);
			this.Math1RiseCheckBox.Name = "Math1RiseCheckBox";
			this.Math1RiseCheckBox.Size = new Size(15, 14);
			this.Math1RiseCheckBox.TabIndex = 140;
			this.Math1RiseCheckBox.UseVisualStyleBackColor = true;
			this.Math1MinCheckBox.AutoSize = true;
			this.Math1MinCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1MinCheckBox.Location = new Point(173, 71);
			this.Math1MinCheckBox.Name = "Math1MinCheckBox";
			this.Math1MinCheckBox.Size = new Size(15, 14);
			this.Math1MinCheckBox.TabIndex = 139;
			this.Math1MinCheckBox.UseVisualStyleBackColor = true;
			this.Math1PwidCheckBox.AutoSize = true;
			this.Math1PwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1PwidCheckBox.Location = new Point(342, 16);
			this.Math1PwidCheckBox.Name = "Math1PwidCheckBox";
			this.Math1PwidCheckBox.Size = new Size(15, 14);
			this.Math1PwidCheckBox.TabIndex = 138;
			this.Math1PwidCheckBox.UseVisualStyleBackColor = true;
			this.Math1FallCheckBox.AutoSize = true;
			this.Math1FallCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1FallCheckBox.Location = new Point(342, 43);
			this.Math1FallCheckBox.Name = "Math1FallCheckBox";
			this.Math1FallCheckBox.Size = new Size(15, 14);
			this.Math1FallCheckBox.TabIndex = 137;
			this.Math1FallCheckBox.UseVisualStyleBackColor = true;
			this.Math1VavgCheckBox.AutoSize = true;
			this.Math1VavgCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1VavgCheckBox.Location = new Point(342, 71);
			this.Math1VavgCheckBox.Name = "Math1VavgCheckBox";
			this.Math1VavgCheckBox.Size = new Size(15, 14);
			this.Math1VavgCheckBox.TabIndex = 136;
			this.Math1VavgCheckBox.UseVisualStyleBackColor = true;
			this.Math1NwidCheckBox.AutoSize = true;
			this.Math1NwidCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1NwidCheckBox.Location = new Point(515, 16);
			this.Math1NwidCheckBox.Name = "Math1NwidCheckBox";
			this.Math1NwidCheckBox.Size = new Size(15, 14);
			this.Math1NwidCheckBox.TabIndex = 135;
			this.Math1NwidCheckBox.UseVisualStyleBackColor = true;
			this.Math1VppCheckBox.AutoSize = true;
			this.Math1VppCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1VppCheckBox.Location = new Point(515, 43);
			this.Math1VppCheckBox.Name = "Math1VppCheckBox";
			this.Math1VppCheckBox.Size = new Size(15, 14);
			this.Math1VppCheckBox.TabIndex = 134;
			this.Math1VppCheckBox.UseVisualStyleBackColor = true;
			this.Math1RmsCheckBox.AutoSize = true;
			this.Math1RmsCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1RmsCheckBox.Location = new Point(515, 71);
			this.Math1RmsCheckBox.Name = "Math1RmsCheckBox";
			this.Math1RmsCheckBox.Size = new Size(15, 14);
			this.Math1RmsCheckBox.TabIndex = 133;
			this.Math1RmsCheckBox.UseVisualStyleBackColor = true;
			this.Math1VavgTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1VavgTextBox.Location = new Point(417, 64);
			this.Math1VavgTextBox.Name = "Math1VavgTextBox";
			this.Math1VavgTextBox.ReadOnly = true;
			this.Math1VavgTextBox.Size = new Size(77, 23);
			this.Math1VavgTextBox.TabIndex = 132;
			this.Math1FallTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1FallTextBox.Location = new Point(417, 37);
			this.Math1FallTextBox.Name = "Math1FallTextBox";
			this.Math1FallTextBox.ReadOnly = true;
			this.Math1FallTextBox.Size = new Size(77, 23);
			this.Math1FallTextBox.TabIndex = 131;
			this.Math1PwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1PwidTextBox.Location = new Point(417, 10);
			this.Math1PwidTextBox.Name = "Math1PwidTextBox";
			this.Math1PwidTextBox.ReadOnly = true;
			this.Math1PwidTextBox.Size = new Size(77, 23);
			this.Math1PwidTextBox.TabIndex = 130;
			this.Math1RmsTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1RmsTextBox.Location = new Point(576, 64);
			this.Math1RmsTextBox.Name = "Math1RmsTextBox";
			this.Math1RmsTextBox.ReadOnly = true;
			this.Math1RmsTextBox.Size = new Size(77, 23);
			this.Math1RmsTextBox.TabIndex = 129;
			this.Math1VppTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1VppTextBox.Location = new Point(576, 37);
			this.Math1VppTextBox.Name = "Math1VppTextBox";
			this.Math1VppTextBox.ReadOnly = true;
			this.Math1VppTextBox.Size = new Size(77, 23);
			this.Math1VppTextBox.TabIndex = 128;
			this.Math1NwidTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1NwidTextBox.Location = new Point(576, 10);
			this.Math1NwidTextBox.Name = "Math1NwidTextBox";
			this.Math1NwidTextBox.ReadOnly = true;
			this.Math1NwidTextBox.Size = new Size(77, 23);
			this.Math1NwidTextBox.TabIndex = 127;
			this.Math1MinTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1MinTextBox.Location = new Point(249, 64);
			this.Math1MinTextBox.Name = "Math1MinTextBox";
			this.Math1MinTextBox.ReadOnly = true;
			this.Math1MinTextBox.Size = new Size(77, 23);
			this.Math1MinTextBox.TabIndex = 126;
			this.Math1RiseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1RiseTextBox.Location = new Point(249, 37);
			this.Math1RiseTextBox.Name = "Math1RiseTextBox";
			this.Math1RiseTextBox.ReadOnly = true;
			this.Math1RiseTextBox.Size = new Size(77, 23);
			this.Math1RiseTextBox.TabIndex = 125;
			this.Math1FreqTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Math1FreqTextBox.Location = new Point(249, 10);
			this.Math1FreqTextBox.Name = "Math1FreqTextBox";
			this.Math1FreqTextBox.ReadOnly = true;
			this.Math1FreqTextBox.Size = new Size(77, 23);
			this.Math1FreqTextBox.TabIndex = 124;
			this.label92.AutoSize = true;
			this.label92.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label92.Location = new Point(529, 70);
			this.label92.Name = "label92";
			this.label92.Size = new Size(44, 17);
			this.label92.TabIndex = 123;
			this.label92.Text = "有效值";
			this.label93.AutoSize = true;
			this.label93.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label93.Location = new Point(358, 70);
			this.label93.Name = "label93";
			this.label93.Size = new Size(44, 17);
			this.label93.TabIndex = 122;
			this.label93.Text = "平均值";
			this.label94.AutoSize = true;
			this.label94.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label94.Location = new Point(190, 70);
			this.label94.Name = "label94";
			this.label94.Size = new Size(44, 17);
			this.label94.TabIndex = 121;
			this.label94.Text = "最小值";
			this.label95.AutoSize = true;
			this.label95.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label95.Location = new Point(28, 70);
			this.label95.Name = "label95";
			this.label95.Size = new Size(44, 17);
			this.label95.TabIndex = 120;
			this.label95.Text = "最大值";
			this.label96.AutoSize = true;
			this.label96.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label96.Location = new Point(529, 44);
			this.label96.Name = "label96";
			this.label96.Size = new Size(44, 17);
			this.label96.TabIndex = 119;
			this.label96.Text = "峰峰值";
			this.label97.AutoSize = true;
			this.label97.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label97.Location = new Point(358, 44);
			this.label97.Name = "label97";
			this.label97.Size = new Size(56, 17);
			this.label97.TabIndex = 118;
			this.label97.Text = "下降时间";
			this.label98.AutoSize = true;
			this.label98.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label98.Location = new Point(190, 44);
			this.label98.Name = "label98";
			this.label98.Size = new Size(56, 17);
			this.label98.TabIndex = 117;
			this.label98.Text = "上升时间";
			this.label99.AutoSize = true;
			this.label99.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label99.Location = new Point(529, 15);
			this.label99.Name = "label99";
			this.label99.Size = new Size(44, 17);
			this.label99.TabIndex = 116;
			this.label99.Text = "负脉宽";
			this.label100.AutoSize = true;
			this.label100.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label100.Location = new Point(28, 44);
			this.label100.Name = "label100";
			this.label100.Size = new Size(44, 17);
			this.label100.TabIndex = 115;
			this.label100.Text = "占空比";
			this.label101.AutoSize = true;
			this.label101.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label101.Location = new Point(358, 15);
			this.label101.Name = "label101";
			this.label101.Size = new Size(44, 17);
			this.label101.TabIndex = 114;
			this.label101.Text = "正脉宽";
			this.label102.AutoSize = true;
			this.label102.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label102.Location = new Point(190, 15);
			this.label102.Name = "label102";
			this.label102.Size = new Size(32, 17);
			this.label102.TabIndex = 113;
			this.label102.Text = "频率";
			this.label103.AutoSize = true;
			this.label103.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label103.Location = new Point(28, 15);
			this.label103.Name = "label103";
			this.label103.Size = new Size(32, 17);
			this.label103.TabIndex = 112;
			this.label103.Text = "幅度";
			this.tabPage4.BackColor = Color.FromArgb(255, 192, 255);
			this.tabPage4.Controls.Add(this.DDDelayTextBox);
			this.tabPage4.Controls.Add(this.UUDelayTextBox);
			this.tabPage4.Controls.Add(this.UUDelayCheckBox);
			this.tabPage4.Controls.Add(this.DDDelayCheckBox);
			this.tabPage4.Controls.Add(this.UDDelayCheckBox);
			this.tabPage4.Controls.Add(this.DUDelayCheckBox);
			this.tabPage4.Controls.Add(this.UUPhaseCheckBox);
			this.tabPage4.Controls.Add(this.DDPhaseCheckBox);
			this.tabPage4.Controls.Add(this.UDPhaseCheckBox);
			this.tabPage4.Controls.Add(this.DUPhaseCheckBox);
			this.tabPage4.Controls.Add(this.DDPhaseTextBox);
			this.tabPage4.Controls.Add(this.UUPhaseTextBox);
			this.tabPage4.Controls.Add(this.DUPhaseTextBox);
			this.tabPage4.Controls.Add(this.UDPhaseTextBox);
			this.tabPage4.Controls.Add(this.DUDelayTextBox);
			this.tabPage4.Controls.Add(this.UDDelayTextBox);
			this.tabPage4.Controls.Add(this.DUPhaseLable);
			this.tabPage4.Controls.Add(this.DDPhaseLable);
			this.tabPage4.Controls.Add(this.DUDelayLable);
			this.tabPage4.Controls.Add(this.UDPhaseLable);
			this.tabPage4.Controls.Add(this.DDDelayLable);
			this.tabPage4.Controls.Add(this.UUPhaseLable);
			this.tabPage4.Controls.Add(this.UDDelayLable);
			this.tabPage4.Controls.Add(this.UUDelayLable);
			this.tabPage4.Location = new Point(4, 26);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(662, 94);
			this.tabPage4.TabIndex = 6;
			this.tabPage4.Text = "CH1-CH2";
			this.DDDelayTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDDelayTextBox.Location = new Point(162, 25);
			this.DDDelayTextBox.Name = "DDDelayTextBox";
			this.DDDelayTextBox.ReadOnly = true;
			this.DDDelayTextBox.Size = new Size(133, 23);
			this.DDDelayTextBox.TabIndex = 182;
			this.UUDelayTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUDelayTextBox.Location = new Point(162, 2);
			this.UUDelayTextBox.Name = "UUDelayTextBox";
			this.UUDelayTextBox.ReadOnly = true;
			this.UUDelayTextBox.Size = new Size(133, 23);
			this.UUDelayTextBox.TabIndex = 181;
			this.UUDelayCheckBox.AutoSize = true;
			this.UUDelayCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUDelayCheckBox.Location = new Point(10, 8);
			this.UUDelayCheckBox.Name = "UUDelayCheckBox";
			this.UUDelayCheckBox.Size = new Size(15, 14);
			this.UUDelayCheckBox.TabIndex = 180;
			this.UUDelayCheckBox.UseVisualStyleBackColor = true;
			this.DDDelayCheckBox.AutoSize = true;
			this.DDDelayCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDDelayCheckBox.Location = new Point(10, 32);
			this.DDDelayCheckBox.Name = "DDDelayCheckBox";
			this.DDDelayCheckBox.Size = new Size(15, 14);
			this.DDDelayCheckBox.TabIndex = 179;
			this.DDDelayCheckBox.UseVisualStyleBackColor = true;
			this.UDDelayCheckBox.AutoSize = true;
			this.UDDelayCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDDelayCheckBox.Location = new Point(10, 54);
			this.UDDelayCheckBox.Name = "UDDelayCheckBox";
			this.UDDelayCheckBox.Size = new Size(15, 14);
			this.UDDelayCheckBox.TabIndex = 177;
			this.UDDelayCheckBox.UseVisualStyleBackColor = true;
			this.DUDelayCheckBox.AutoSize = true;
			this.DUDelayCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUDelayCheckBox.Location = new Point(10, 80);
			this.DUDelayCheckBox.Name = "DUDelayCheckBox";
			this.DUDelayCheckBox.Size = new Size(15, 14);
			this.DUDelayCheckBox.TabIndex = 176;
			this.DUDelayCheckBox.UseVisualStyleBackColor = true;
			this.UUPhaseCheckBox.AutoSize = true;
			this.UUPhaseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUPhaseCheckBox.Location = new Point(342, 7);
			this.UUPhaseCheckBox.Name = "UUPhaseCheckBox";
			this.UUPhaseCheckBox.Size = new Size(15, 14);
			this.UUPhaseCheckBox.TabIndex = 174;
			this.UUPhaseCheckBox.UseVisualStyleBackColor = true;
			this.DDPhaseCheckBox.AutoSize = true;
			this.DDPhaseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDPhaseCheckBox.Location = new Point(342, 30);
			this.DDPhaseCheckBox.Name = "DDPhaseCheckBox";
			this.DDPhaseCheckBox.Size = new Size(15, 14);
			this.DDPhaseCheckBox.TabIndex = 173;
			this.DDPhaseCheckBox.UseVisualStyleBackColor = true;
			this.UDPhaseCheckBox.AutoSize = true;
			this.UDPhaseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDPhaseCheckBox.Location = new Point(342, 51);
			this.UDPhaseCheckBox.Name = "UDPhaseCheckBox";
			this.UDPhaseCheckBox.Size = new Size(15, 14);
			this.UDPhaseCheckBox.TabIndex = 171;
			this.UDPhaseCheckBox.UseVisualStyleBackColor = true;
			this.DUPhaseCheckBox.AutoSize = true;
			this.DUPhaseCheckBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUPhaseCheckBox.Location = new Point(342, 77);
			this.DUPhaseCheckBox.Name = "DUPhaseCheckBox";
			this.DUPhaseCheckBox.Size = new Size(15, 14);
			this.DUPhaseCheckBox.TabIndex = 170;
			this.DUPhaseCheckBox.UseVisualStyleBackColor = true;
			this.DDPhaseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDPhaseTextBox.Location = new Point(501, 24);
			this.DDPhaseTextBox.Name = "DDPhaseTextBox";
			this.DDPhaseTextBox.ReadOnly = true;
			this.DDPhaseTextBox.Size = new Size(133, 23);
			this.DDPhaseTextBox.TabIndex = 167;
			this.UUPhaseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUPhaseTextBox.Location = new Point(501, 1);
			this.UUPhaseTextBox.Name = "UUPhaseTextBox";
			this.UUPhaseTextBox.ReadOnly = true;
			this.UUPhaseTextBox.Size = new Size(133, 23);
			this.UUPhaseTextBox.TabIndex = 166;
			this.DUPhaseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUPhaseTextBox.Location = new Point(501, 70);
			this.DUPhaseTextBox.Name = "DUPhaseTextBox";
			this.DUPhaseTextBox.ReadOnly = true;
			this.DUPhaseTextBox.Size = new Size(133, 23);
			this.DUPhaseTextBox.TabIndex = 164;
			this.UDPhaseTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDPhaseTextBox.Location = new Point(501, 47);
			this.UDPhaseTextBox.Name = "UDPhaseTextBox";
			this.UDPhaseTextBox.ReadOnly = true;
			this.UDPhaseTextBox.Size = new Size(133, 23);
			this.UDPhaseTextBox.TabIndex = 163;
			this.DUDelayTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUDelayTextBox.Location = new Point(162, 71);
			this.DUDelayTextBox.Name = "DUDelayTextBox";
			this.DUDelayTextBox.ReadOnly = true;
			this.DUDelayTextBox.Size = new Size(133, 23);
			this.DUDelayTextBox.TabIndex = 161;
			this.UDDelayTextBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDDelayTextBox.Location = new Point(162, 48);
			this.UDDelayTextBox.Name = "UDDelayTextBox";
			this.UDDelayTextBox.ReadOnly = true;
			this.UDDelayTextBox.Size = new Size(133, 23);
			this.UDDelayTextBox.TabIndex = 160;
			this.DUPhaseLable.AutoSize = true;
			this.DUPhaseLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUPhaseLable.Location = new Point(358, 74);
			this.DUPhaseLable.Name = "DUPhaseLable";
			this.DUPhaseLable.Size = new Size(117, 17);
			this.DUPhaseLable.TabIndex = 155;
			this.DUPhaseLable.Text = "相位(下升沿-上升沿)";
			this.DDPhaseLable.AutoSize = true;
			this.DDPhaseLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDPhaseLable.Location = new Point(358, 29);
			this.DDPhaseLable.Name = "DDPhaseLable";
			this.DDPhaseLable.Size = new Size(117, 17);
			this.DDPhaseLable.TabIndex = 154;
			this.DDPhaseLable.Text = "相位(下升沿-下升沿)";
			this.DUDelayLable.AutoSize = true;
			this.DUDelayLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DUDelayLable.Location = new Point(27, 78);
			this.DUDelayLable.Name = "DUDelayLable";
			this.DUDelayLable.Size = new Size(117, 17);
			this.DUDelayLable.TabIndex = 153;
			this.DUDelayLable.Text = "延迟(下升沿-上升沿)";
			this.UDPhaseLable.AutoSize = true;
			this.UDPhaseLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDPhaseLable.Location = new Point(358, 51);
			this.UDPhaseLable.Name = "UDPhaseLable";
			this.UDPhaseLable.Size = new Size(117, 17);
			this.UDPhaseLable.TabIndex = 152;
			this.UDPhaseLable.Text = "相位(上升沿-下升沿)";
			this.DDDelayLable.AutoSize = true;
			this.DDDelayLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.DDDelayLable.Location = new Point(27, 31);
			this.DDDelayLable.Name = "DDDelayLable";
			this.DDDelayLable.Size = new Size(117, 17);
			this.DDDelayLable.TabIndex = 151;
			this.DDDelayLable.Text = "延迟(下升沿-下升沿)";
			this.UUPhaseLable.AutoSize = true;
			this.UUPhaseLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUPhaseLable.Location = new Point(358, 6);
			this.UUPhaseLable.Name = "UUPhaseLable";
			this.UUPhaseLable.Size = new Size(117, 17);
			this.UUPhaseLable.TabIndex = 150;
			this.UUPhaseLable.Text = "相位(上升沿-上升沿)";
			this.UDDelayLable.AutoSize = true;
			this.UDDelayLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UDDelayLable.Location = new Point(27, 53);
			this.UDDelayLable.Name = "UDDelayLable";
			this.UDDelayLable.Size = new Size(117, 17);
			this.UDDelayLable.TabIndex = 149;
			this.UDDelayLable.Text = "延迟(上升沿-下升沿)";
			this.UUDelayLable.AutoSize = true;
			this.UUDelayLable.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.UUDelayLable.Location = new Point(27, 6);
			this.UUDelayLable.Name = "UUDelayLable";
			this.UUDelayLable.Size = new Size(117, 17);
			this.UUDelayLable.TabIndex = 148;
			this.UUDelayLable.Text = "延迟(上升沿-上升沿)";
			this.tabPage3.BackColor = Color.MediumPurple;
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Location = new Point(4, 26);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(662, 94);
			this.tabPage3.TabIndex = 5;
			this.tabPage3.Text = "FFT菜单";
			this.groupBox1.Controls.Add(this.FFTOffsetZeroButton);
			this.groupBox1.Controls.Add(this.FFTOffsetLabel);
			this.groupBox1.Controls.Add(this.FFTOffsetDownButton);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.FFTOffsetUpButton);
			this.groupBox1.Controls.Add(this.FFTSCaleComboBox);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.FFTDisplayComboBox);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.FFTVSCaleComboBox);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.FFTAALiasComboBox);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.FFTFormFuncComboBox);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.FFTSourceComboBox);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.FFTStateComboBox);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(2, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(658, 87);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "FFT 菜单";
			this.FFTOffsetZeroButton.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.FFTOffsetZeroButton.Location = new Point(565, 51);
			this.FFTOffsetZeroButton.Name = "FFTOffsetZeroButton";
			this.FFTOffsetZeroButton.Size = new Size(20, 25);
			this.FFTOffsetZeroButton.TabIndex = 194;
			this.FFTOffsetZeroButton.Text = "0";
			this.FFTOffsetZeroButton.UseVisualStyleBackColor = true;
			this.FFTOffsetLabel.AutoSize = true;
			this.FFTOffsetLabel.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTOffsetLabel.Location = new Point(471, 53);
			this.FFTOffsetLabel.Name = "FFTOffsetLabel";
			this.FFTOffsetLabel.Size = new Size(52, 19);
			this.FFTOffsetLabel.TabIndex = 140;
			this.FFTOffsetLabel.Text = "78.0dB";
			this.FFTOffsetDownButton.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.FFTOffsetDownButton.Location = new Point(546, 51);
			this.FFTOffsetDownButton.Name = "FFTOffsetDownButton";
			this.FFTOffsetDownButton.Size = new Size(20, 25);
			this.FFTOffsetDownButton.TabIndex = 4;
			this.FFTOffsetDownButton.Text = "↓";
			this.FFTOffsetDownButton.UseVisualStyleBackColor = true;
			this.label24.AutoSize = true;
			this.label24.Enabled = false;
			this.label24.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label24.Location = new Point(407, 54);
			this.label24.Name = "label24";
			this.label24.Size = new Size(68, 17);
			this.label24.TabIndex = 139;
			this.label24.Text = "垂直偏移：";
			this.FFTOffsetUpButton.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.FFTOffsetUpButton.Location = new Point(527, 51);
			this.FFTOffsetUpButton.Name = "FFTOffsetUpButton";
			this.FFTOffsetUpButton.Size = new Size(20, 25);
			this.FFTOffsetUpButton.TabIndex = 3;
			this.FFTOffsetUpButton.Text = "↑";
			this.FFTOffsetUpButton.UseVisualStyleBackColor = true;
			this.FFTSCaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTSCaleComboBox.Enabled = false;
			this.FFTSCaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTSCaleComboBox.FormattingEnabled = true;
			this.FFTSCaleComboBox.Items.AddRange(new object[] {
				"1dB",
				"2dB",
				"5dB",
				"10dB",
				"20dB",
				"50dB",
				"100dB"
			});
			this.FFTSCaleComboBox.Location = new Point(468, 22);
			this.FFTSCaleComboBox.Name = "FFTSCaleComboBox";
			this.FFTSCaleComboBox.Size = new Size(98, 25);
			this.FFTSCaleComboBox.TabIndex = 138;
			this.label12.AutoSize = true;
			this.label12.Enabled = false;
			this.label12.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label12.Location = new Point(407, 26);
			this.label12.Name = "label12";
			this.label12.Size = new Size(68, 17);
			this.label12.TabIndex = 137;
			this.label12.Text = "垂直档位：";
			this.FFTDisplayComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTDisplayComboBox.Enabled = false;
			this.FFTDisplayComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTDisplayComboBox.FormattingEnabled = true;
			this.FFTDisplayComboBox.Items.AddRange(new object[] {
				"全屏",
				"半屏"
			});
			this.FFTDisplayComboBox.Location = new Point(329, 50);
			this.FFTDisplayComboBox.Name = "FFTDisplayComboBox";
			this.FFTDisplayComboBox.Size = new Size(64, 25);
			this.FFTDisplayComboBox.TabIndex = 136;
			this.label7.AutoSize = true;
			this.label7.Enabled = false;
			this.label7.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label7.Location = new Point(268, 54);
			this.label7.Name = "label7";
			this.label7.Size = new Size(44, 17);
			this.label7.TabIndex = 135;
			this.label7.Text = "显示：";
			this.FFTVSCaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTVSCaleComboBox.Enabled = false;
			this.FFTVSCaleComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTVSCaleComboBox.FormattingEnabled = true;
			this.FFTVSCaleComboBox.Items.AddRange(new object[] {
				"dB",
				"Vrms"
			});
			this.FFTVSCaleComboBox.Location = new Point(329, 22);
			this.FFTVSCaleComboBox.Name = "FFTVSCaleComboBox";
			this.FFTVSCaleComboBox.Size = new Size(64, 25);
			this.FFTVSCaleComboBox.TabIndex = 134;
			this.label6.AutoSize = true;
			this.label6.Enabled = false;
			this.label6.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label6.Location = new Point(268, 26);
			this.label6.Name = "label6";
			this.label6.Size = new Size(68, 17);
			this.label6.TabIndex = 133;
			this.label6.Text = "垂直刻度：";
			this.FFTAALiasComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTAALiasComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTAALiasComboBox.FormattingEnabled = true;
			this.FFTAALiasComboBox.Items.AddRange(new object[] {
				"关闭",
				"打开"
			});
			this.FFTAALiasComboBox.Location = new Point(171, 50);
			this.FFTAALiasComboBox.Name = "FFTAALiasComboBox";
			this.FFTAALiasComboBox.Size = new Size(84, 25);
			this.FFTAALiasComboBox.TabIndex = 132;
			this.label4.AutoSize = true;
			this.label4.Enabled = false;
			this.label4.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.Location = new Point(121, 53);
			this.label4.Name = "label4";
			this.label4.Size = new Size(56, 17);
			this.label4.TabIndex = 131;
			this.label4.Text = "抗混叠：";
			this.FFTFormFuncComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTFormFuncComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTFormFuncComboBox.FormattingEnabled = true;
			this.FFTFormFuncComboBox.Items.AddRange(new object[] {
				"Rectangle",
				"Hanning",
				"Hamming",
				"Blackman"
			});
			this.FFTFormFuncComboBox.Location = new Point(171, 22);
			this.FFTFormFuncComboBox.Name = "FFTFormFuncComboBox";
			this.FFTFormFuncComboBox.Size = new Size(84, 25);
			this.FFTFormFuncComboBox.TabIndex = 130;
			this.label3.AutoSize = true;
			this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.Location = new Point(121, 25);
			this.label3.Name = "label3";
			this.label3.Size = new Size(56, 17);
			this.label3.TabIndex = 129;
			this.label3.Text = "窗函数：";
			this.FFTSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTSourceComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTSourceComboBox.FormattingEnabled = true;
			this.FFTSourceComboBox.Items.AddRange(new object[] {
				"CH1",
				"CH2"
			});
			this.FFTSourceComboBox.Location = new Point(42, 50);
			this.FFTSourceComboBox.Name = "FFTSourceComboBox";
			this.FFTSourceComboBox.Size = new Size(64, 25);
			this.FFTSourceComboBox.TabIndex = 128;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.Location = new Point(3, 54);
			this.label2.Name = "label2";
			this.label2.Size = new Size(44, 17);
			this.label2.TabIndex = 127;
			this.label2.Text = "信源：";
			this.FFTStateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FFTStateComboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FFTStateComboBox.FormattingEnabled = true;
			this.FFTStateComboBox.Items.AddRange(new object[] {
				"关闭",
				"打开"
			});
			this.FFTStateComboBox.Location = new Point(42, 22);
			this.FFTStateComboBox.Name = "FFTStateComboBox";
			this.FFTStateComboBox.Size = new Size(64, 25);
			this.FFTStateComboBox.TabIndex = 126;
			this.FFTStateComboBox.SelectedIndexChanged += this.FFTStateComboBox_SelectedIndexChanged;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.Location = new Point(3, 25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(44, 17);
			this.label1.TabIndex = 125;
			this.label1.Text = "开关：";
			this.tabPage6.BackColor = Color.MediumPurple;
			this.tabPage6.Controls.Add(this.OutPut_Para_Display_tabControl);
			this.tabPage6.Location = new Point(4, 26);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new Size(662, 94);
			this.tabPage6.TabIndex = 7;
			this.tabPage6.Text = "Math菜单";
			this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage7);
			this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage8);
			this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage9);
			this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage10);
			this.OutPut_Para_Display_tabControl.Controls.Add(this.tabPage12);
			this.OutPut_Para_Display_tabControl.Dock = DockStyle.Fill;
			this.OutPut_Para_Display_tabControl.Font = new Font("微软雅黑", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.OutPut_Para_Display_tabControl.ItemSize = new Size(60, 22);
			this.OutPut_Para_Display_tabControl.Location = new Point(0, 0);
			this.OutPut_Para_Display_tabControl.Margin = new Padding(0);
			this.OutPut_Para_Display_tabControl.Name = "OutPut_Para_Display_tabControl";
			this.OutPut_Para_Display_tabControl.SelectedIndex = 0;
			this.OutPut_Para_Display_tabControl.Size = new Size(662, 94);
			this.OutPut_Para_Display_tabControl.TabIndex = 134;
			this.OutPut_Para_Display_tabControl.SelectedIndexChanged += this.OutPut_Para_Display_tabControl_SelectedIndexChanged;
			this.tabPage7.BackColor = Color.MediumPurple;
			this.tabPage7.Controls.Add(this.MathADD_Offset_Zero_Button);
			this.tabPage7.Controls.Add(this.MathADD_Offset_Lable);
			this.tabPage7.Controls.Add(this.MathADD_Offset_Down_Button);
			this.tabPage7.Controls.Add(this.label29);
			this.tabPage7.Controls.Add(this.MathADD_Offset_Up_Button);
			this.tabPage7.Controls.Add(this.MathADD_Scale_comboBox);
			this.tabPage7.Controls.Add(this.label30);
			this.tabPage7.Controls.Add(this.MathADD_Invert_comboBox);
			this.tabPage7.Controls.Add(this.label26);
			this.tabPage7.Controls.Add(this.MathADD_State_comboBox);
			this.tabPage7.Controls.Add(this.label27);
			this.tabPage7.Controls.Add(this.MathADD_SourceB_comboBox);
			this.tabPage7.Controls.Add(this.label9);
			this.tabPage7.Controls.Add(this.MathADD_SourceA_comboBox);
			this.tabPage7.Controls.Add(this.label8);
			this.tabPage7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.tabPage7.Location = new Point(4, 26);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new Size(654, 64);
			this.tabPage7.TabIndex = 0;
			this.tabPage7.Text = "A＋B";
			this.MathADD_Offset_Zero_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathADD_Offset_Zero_Button.Location = new Point(402, 34);
			this.MathADD_Offset_Zero_Button.Name = "MathADD_Offset_Zero_Button";
			this.MathADD_Offset_Zero_Button.Size = new Size(20, 25);
			this.MathADD_Offset_Zero_Button.TabIndex = 193;
			this.MathADD_Offset_Zero_Button.Text = "0";
			this.MathADD_Offset_Zero_Button.UseVisualStyleBackColor = true;
			this.MathADD_Offset_Lable.AutoSize = true;
			this.MathADD_Offset_Lable.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_Offset_Lable.Location = new Point(308, 36);
			this.MathADD_Offset_Lable.Name = "MathADD_Offset_Lable";
			this.MathADD_Offset_Lable.Size = new Size(52, 19);
			this.MathADD_Offset_Lable.TabIndex = 146;
			this.MathADD_Offset_Lable.Text = "78.0dB";
			this.MathADD_Offset_Down_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathADD_Offset_Down_Button.Location = new Point(383, 34);
			this.MathADD_Offset_Down_Button.Name = "MathADD_Offset_Down_Button";
			this.MathADD_Offset_Down_Button.Size = new Size(20, 25);
			this.MathADD_Offset_Down_Button.TabIndex = 142;
			this.MathADD_Offset_Down_Button.Text = "↓";
			this.MathADD_Offset_Down_Button.UseVisualStyleBackColor = true;
			this.label29.AutoSize = true;
			this.label29.Enabled = false;
			this.label29.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label29.Location = new Point(244, 37);
			this.label29.Name = "label29";
			this.label29.Size = new Size(68, 17);
			this.label29.TabIndex = 145;
			this.label29.Text = "垂直偏移：";
			this.MathADD_Offset_Up_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathADD_Offset_Up_Button.Location = new Point(364, 34);
			this.MathADD_Offset_Up_Button.Name = "MathADD_Offset_Up_Button";
			this.MathADD_Offset_Up_Button.Size = new Size(20, 25);
			this.MathADD_Offset_Up_Button.TabIndex = 141;
			this.MathADD_Offset_Up_Button.Text = "↑";
			this.MathADD_Offset_Up_Button.UseVisualStyleBackColor = true;
			this.MathADD_Scale_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathADD_Scale_comboBox.Enabled = false;
			this.MathADD_Scale_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_Scale_comboBox.FormattingEnabled = true;
			this.MathADD_Scale_comboBox.Items.AddRange(new object[] {
				"20mV",
				"50mV",
				"100mV",
				"200mV",
				"500mV",
				"1V",
				"2V",
				"5V",
				"10V",
				"20V",
				"50V",
				"100V",
				"200V",
				"500V"
			});
			this.MathADD_Scale_comboBox.Location = new Point(305, 5);
			this.MathADD_Scale_comboBox.Name = "MathADD_Scale_comboBox";
			this.MathADD_Scale_comboBox.Size = new Size(98, 25);
			this.MathADD_Scale_comboBox.TabIndex = 144;
			this.label30.AutoSize = true;
			this.label30.Enabled = false;
			this.label30.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label30.Location = new Point(244, 9);
			this.label30.Name = "label30";
			this.label30.Size = new Size(68, 17);
			this.label30.TabIndex = 143;
			this.label30.Text = "垂直档位：";
			this.MathADD_Invert_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathADD_Invert_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_Invert_comboBox.FormattingEnabled = true;
			this.MathADD_Invert_comboBox.Items.AddRange(new object[] {
				"关闭",
				"打开"
			});
			this.MathADD_Invert_comboBox.Location = new Point(42, 34);
			this.MathADD_Invert_comboBox.Name = "MathADD_Invert_comboBox";
			this.MathADD_Invert_comboBox.Size = new Size(64, 25);
			this.MathADD_Invert_comboBox.TabIndex = 136;
			this.label26.AutoSize = true;
			this.label26.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label26.Location = new Point(3, 38);
			this.label26.Name = "label26";
			this.label26.Size = new Size(44, 17);
			this.label26.TabIndex = 135;
			this.label26.Text = "反相：";
			this.MathADD_State_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathADD_State_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_State_comboBox.FormattingEnabled = true;
			this.MathADD_State_comboBox.Items.AddRange(new object[] {
				"关闭",
				"打开"
			});
			this.MathADD_State_comboBox.Location = new Point(42, 6);
			this.MathADD_State_comboBox.Name = "MathADD_State_comboBox";
			this.MathADD_State_comboBox.Size = new Size(64, 25);
			this.MathADD_State_comboBox.TabIndex = 134;
			this.MathADD_State_comboBox.SelectedIndexChanged += this.MathADD_State_comboBox_SelectedIndexChanged;
			this.label27.AutoSize = true;
			this.label27.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label27.Location = new Point(3, 9);
			this.label27.Name = "label27";
			this.label27.Size = new Size(44, 17);
			this.label27.TabIndex = 133;
			this.label27.Text = "开关：";
			this.MathADD_SourceB_comboBox.AutoCompleteCustomSource.AddRange(new string[] {
				"CH1",
				"CH2"
			});
			this.MathADD_SourceB_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathADD_SourceB_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_SourceB_comboBox.FormattingEnabled = true;
			this.MathADD_SourceB_comboBox.Items.AddRange(new object[] {
				"CH1",
				"CH2"
			});
			this.MathADD_SourceB_comboBox.Location = new Point(166, 34);
			this.MathADD_SourceB_comboBox.Name = "MathADD_SourceB_comboBox";
			this.MathADD_SourceB_comboBox.Size = new Size(64, 25);
			this.MathADD_SourceB_comboBox.TabIndex = 132;
			this.label9.AutoSize = true;
			this.label9.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label9.Location = new Point(116, 38);
			this.label9.Name = "label9";
			this.label9.Size = new Size(52, 17);
			this.label9.TabIndex = 131;
			this.label9.Text = "信源B：";
			this.MathADD_SourceA_comboBox.AutoCompleteCustomSource.AddRange(new string[] {
				"CH1",
				"CH2"
			});
			this.MathADD_SourceA_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathADD_SourceA_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathADD_SourceA_comboBox.FormattingEnabled = true;
			this.MathADD_SourceA_comboBox.Items.AddRange(new object[] {
				"CH1",
				"CH2"
			});
			this.MathADD_SourceA_comboBox.Location = new Point(166, 6);
			this.MathADD_SourceA_comboBox.Name = "MathADD_SourceA_comboBox";
			this.MathADD_SourceA_comboBox.Size = new Size(64, 25);
			this.MathADD_SourceA_comboBox.TabIndex = 130;
			this.label8.AutoSize = true;
			this.label8.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label8.Location = new Point(116, 10);
			this.label8.Name = "label8";
			this.label8.Size = new Size(52, 17);
			this.label8.TabIndex = 129;
			this.label8.Text = "信源A：";
			this.tabPage8.BackColor = Color.MediumPurple;
			this.tabPage8.Controls.Add(this.MathSUB_Offset_Zero_Button);
			this.tabPage8.Controls.Add(this.MathSUB_Offset_Lable);
			this.tabPage8.Controls.Add(this.MathSUB_Offset_Down_Button);
			this.tabPage8.Controls.Add(this.label32);
			this.tabPage8.Controls.Add(this.MathSUB_Offset_Up_Button);
			this.tabPage8.Controls.Add(this.MathSUB_Scale_comboBox);
			this.tabPage8.Controls.Add(this.label33);
			this.tabPage8.Controls.Add(this.MathSUB_Invert_comboBox);
			this.tabPage8.Controls.Add(this.label34);
			this.tabPage8.Controls.Add(this.MathSUB_State_comboBox);
			this.tabPage8.Controls.Add(this.label35);
			this.tabPage8.Controls.Add(this.MathSUB_SourceB_comboBox);
			this.tabPage8.Controls.Add(this.label60);
			this.tabPage8.Controls.Add(this.MathSUB_SourceA_comboBox);
			this.tabPage8.Controls.Add(this.label61);
			this.tabPage8.Location = new Point(4, 26);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new Size(654, 64);
			this.tabPage8.TabIndex = 1;
			this.tabPage8.Text = "A－B";
			this.MathSUB_Offset_Zero_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathSUB_Offset_Zero_Button.Location = new Point(402, 34);
			this.MathSUB_Offset_Zero_Button.Name = "MathSUB_Offset_Zero_Button";
			this.MathSUB_Offset_Zero_Button.Size = new Size(20, 25);
			this.MathSUB_Offset_Zero_Button.TabIndex = 193;
			this.MathSUB_Offset_Zero_Button.Text = "0";
			this.MathSUB_Offset_Zero_Button.UseVisualStyleBackColor = true;
			this.MathSUB_Offset_Lable.AutoSize = true;
			this.MathSUB_Offset_Lable.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathSUB_Offset_Lable.Location = new Point(308, 36);
			this.MathSUB_Offset_Lable.Name = "MathSUB_Offset_Lable";
			this.MathSUB_Offset_Lable.Size = new Size(52, 19);
			this.MathSUB_Offset_Lable.TabIndex = 160;
			this.MathSUB_Offset_Lable.Text = "78.0dB";
			this.MathSUB_Offset_Down_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathSUB_Offset_Down_Button.Location = new Point(383, 34);
			this.MathSUB_Offset_Down_Button.Name = "MathSUB_Offset_Down_Button";
			this.MathSUB_Offset_Down_Button.Size = new Size(20, 25);
			this.MathSUB_Offset_Down_Button.TabIndex = 156;
			this.MathSUB_Offset_Down_Button.Text = "↓";
			this.MathSUB_Offset_Down_Button.UseVisualStyleBackColor = true;
			this.label32.AutoSize = true;
			this.label32.Enabled = false;
			this.label32.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label32.Location = new Point(244, 37);
			this.label32.Name = "label32";
			this.label32.Size = new Size(68, 17);
			this.label32.TabIndex = 159;
			this.label32.Text = "垂直偏移：";
			this.MathSUB_Offset_Up_Button.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.MathSUB_Offset_Up_Button.Location = new Point(364, 34);
			this.MathSUB_Offset_Up_Button.Name = "MathSUB_Offset_Up_Button";
			this.MathSUB_Offset_Up_Button.Size = new Size(20, 25);
			this.MathSUB_Offset_Up_Button.TabIndex = 155;
			this.MathSUB_Offset_Up_Button.Text = "↑";
			this.MathSUB_Offset_Up_Button.UseVisualStyleBackColor = true;
			this.MathSUB_Scale_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MathSUB_Scale_comboBox.Enabled = false;
			this.MathSUB_Scale_comboBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.MathSUB_Scale_comboBox.FormattingEnabled = true;
			this.MathSUB_Scale_comboBox.Items.AddRange(new object[] {
				"1pV",
				"2pV",
				"5pV",
				"10pV",
				"20pV",
				"50pV",
				"100pV",
				"200pV",
				"500pV",
				"1nV",
				"2nV",
				"5nV",
				"10nV",
				"20nV",
				"50nV",
				"100nV",
				"200nV",
				"500nV",
				"1uV",
				"2uV",
				"5uV",
				"10uV",
				"20uV",
				"50uV",
				"100uV",
				"200uV",
				"500uV",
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
				"10V",
				"20V",
				"50V",
				"100V",
				"200V"
			});
			this.MathSUB_Scale_comboBox.Location = new Point(305, 5);
			this.MathSUB_Scale_comboBox.Name = "MathSUB_Scale_comboBox";
			this.MathSUB_Scale_comboBox.Size = new Size(98, 25);
			this.MathSUB_Scale_comboBox.TabIndex = 158;
			this.label33.AutoSize = true;
			this.label33.Enabled = false;
			this.label33.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label33.Location = new Point(244, 9);
			this.label33.Name = "label33";
			this.label33.Size = new Size(68, 17);
			this.label33.TabIndex = 157;
			this.label33.Text = "垂直档位：";
			this.MathSUB_Invert_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
}

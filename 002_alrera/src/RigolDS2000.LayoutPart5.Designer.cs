namespace alrera
{
    /// <summary>
    /// 示波器控制界面
    /// </summary>
    public partial class RigolDS2000
    {
        private void InitializeComponentPart5()
        {

            this.label11.TabIndex = 145;
            this.label11.Text = "1/ΔX:";
            //
            // AX_Label
            //
            this.AX_Label.AutoSize = true;
            this.AX_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AX_Label.Location = new System.Drawing.Point(51, 12);
            this.AX_Label.Name = "AX_Label";
            this.AX_Label.Size = new System.Drawing.Size(0, 19);
            this.AX_Label.TabIndex = 149;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(19, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 14);
            this.label10.TabIndex = 144;
            this.label10.Text = "ΔY:";
            //
            // label79
            //
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.Location = new System.Drawing.Point(25, 35);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(28, 14);
            this.label79.TabIndex = 154;
            this.label79.Text = "BX:";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(19, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 143;
            this.label5.Text = "ΔX:";
            //
            // BX_Label
            //
            this.BX_Label.AutoSize = true;
            this.BX_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.BX_Label.Location = new System.Drawing.Point(51, 32);
            this.BX_Label.Name = "BX_Label";
            this.BX_Label.Size = new System.Drawing.Size(0, 19);
            this.BX_Label.TabIndex = 150;
            //
            // AY_Label
            //
            this.AY_Label.AutoSize = true;
            this.AY_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.AY_Label.Location = new System.Drawing.Point(51, 52);
            this.AY_Label.Name = "AY_Label";
            this.AY_Label.Size = new System.Drawing.Size(0, 19);
            this.AY_Label.TabIndex = 151;
            //
            // BY_Label
            //
            this.BY_Label.AutoSize = true;
            this.BY_Label.Font = new System.Drawing.Font("宋体", 14.25F);
            this.BY_Label.Location = new System.Drawing.Point(51, 72);
            this.BY_Label.Name = "BY_Label";
            this.BY_Label.Size = new System.Drawing.Size(0, 19);
            this.BY_Label.TabIndex = 152;
            // 
            // DSXYScreen
            // 
            this.DSXYScreen.BackColor = System.Drawing.Color.White;
            this.DSXYScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSXYScreen.Location = new System.Drawing.Point(120, 0);
            this.DSXYScreen.m_backColorH = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));//{ R = 200, G = 200, B = 200 };
            this.DSXYScreen.m_backColorL = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSXYScreen.m_BigXYBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSXYScreen.m_BigXYButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ A = 200, R = 255, G = 255, B = 255 };
            this.DSXYScreen.m_BigXYButtonForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_ControlButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ A = 255, R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_ControlButtonForeColorH = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));//{ R = 100, G = 100, B = 100 };
            this.DSXYScreen.m_ControlButtonForeColorL = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));//{ R = 250, G = 250, B = 250 };
            this.DSXYScreen.m_ControlItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ A = 255, R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_coordinateLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_coordinateStringColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_coordinateStringTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_DirectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));//{ R = 32, G = 32, B = 32 }; 
            this.DSXYScreen.m_DirectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSXYScreen.m_fXBeginSYS = 0F;
            this.DSXYScreen.m_fXEndSYS = 60F;
            this.DSXYScreen.m_fYBeginSYS = 0F;
            this.DSXYScreen.m_fYEndSYS = 1F;
            this.DSXYScreen.m_GraphBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_iLineShowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSXYScreen.m_iLineShowColorAlpha = 100;
            this.DSXYScreen.m_SySCH1LableDispPosition = 0.2F;
            this.DSXYScreen.m_SySCH2LableDispPosition = 0.4F;
            this.DSXYScreen.m_SySCH3LableDispPosition = 0.6F;
            this.DSXYScreen.m_SySCH4LableDispPosition = 0.8F;
            this.DSXYScreen.m_SySCursorAXPosition = 0.3F;
            this.DSXYScreen.m_SySCursorAYPosition = 0.3F;
            this.DSXYScreen.m_SySCursorBXPosition = 0.7F;
            this.DSXYScreen.m_SySCursorBYPosition = 0.7F;
            this.DSXYScreen.m_SySFFTTLableDispPosition = 0.5F;
            this.DSXYScreen.m_SySHorTrigLablePosition = 0.5F;
            this.DSXYScreen.m_SySisCH1LableColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));//{ R = 192, G = 192, B = 0 };                  
            this.DSXYScreen.m_SySisCH2LableColor = System.Drawing.Color.DeepSkyBlue;
            this.DSXYScreen.m_SySisCH3LableColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));//{ R = 255, G = 192, B = 255 };    
            this.DSXYScreen.m_SySisCH4LableColor = System.Drawing.Color.DodgerBlue;
            this.DSXYScreen.m_SySisDispCH1Lable = true;
            this.DSXYScreen.m_SySisDispCH2Lable = true;
            this.DSXYScreen.m_SySisDispCH3Lable = true;
            this.DSXYScreen.m_SySisDispCH4Lable = true;
            this.DSXYScreen.m_SySisDispCursorAXLine = false;
            this.DSXYScreen.m_SySisDispCursorAYLine = false;
            this.DSXYScreen.m_SySisDispCursorBXLine = false;
            this.DSXYScreen.m_SySisDispCursorBYLine = false;
            this.DSXYScreen.m_SySisDispFFTLable = true;
            this.DSXYScreen.m_SySisDispHorTrigLable = true;
            this.DSXYScreen.m_SySisDispMathLable = true;
            this.DSXYScreen.m_SySisDispVerTrigLable = true;
            this.DSXYScreen.m_SySisDispVerTrigLine = false;
            this.DSXYScreen.m_SySisFFTLableColor = System.Drawing.Color.MediumPurple;
            this.DSXYScreen.m_SySisHorTrigLableColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));//{ R = 248, G = 128, B = 0 };  
            this.DSXYScreen.m_SySisMathLableColor = System.Drawing.Color.MediumPurple;
            this.DSXYScreen.m_SySisVerTrigLableColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));//{ R = 248, G = 128, B = 0 };  
            this.DSXYScreen.m_SySlineNumX = 14F;
            this.DSXYScreen.m_SySlineNumY = 10F;
            this.DSXYScreen.m_SySMathLableDispPosition = 0.5F;
            this.DSXYScreen.m_SySnameCH1Lable = "CH1";
            this.DSXYScreen.m_SySnameCH2Lable = "CH2";
            this.DSXYScreen.m_SySnameCH3Lable = "CH3";
            this.DSXYScreen.m_SySnameCH4Lable = "CH4";
            this.DSXYScreen.m_SySnameFFTLable = "FFT";
            this.DSXYScreen.m_SySnameMathLable = "Math";
            this.DSXYScreen.m_SySnameTrigLable = "T";
            this.DSXYScreen.m_SySnameVerTrigLable = "T";
            this.DSXYScreen.m_SySnameX = "X轴坐标";
            this.DSXYScreen.m_SySnameY = "Y轴坐标";
            this.DSXYScreen.m_SyStitle = "波形显示";
            this.DSXYScreen.m_SySTrigLinePosition = 0.5F;
            this.DSXYScreen.m_SySVerLableDispPosition = 0.5F;
            this.DSXYScreen.m_titleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));//{ R = 250, G = 250, B = 250 };
            this.DSXYScreen.m_titleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSXYScreen.m_titlePosition = 0.4F;
            this.DSXYScreen.m_titleSize = 14;
            this.DSXYScreen.Margin = new System.Windows.Forms.Padding(0);
            this.DSXYScreen.Name = "DSXYScreen";
            this.DSXYScreen.Size = new System.Drawing.Size(360, 360);
            this.DSXYScreen.TabIndex = 132;
            this.DSXYScreen.Visible = false;
            //
            // DSTouchScreen
            //
            this.DSTouchScreen.BackColor = System.Drawing.Color.White;
            this.DSTouchScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSTouchScreen.Location = new System.Drawing.Point(1, 0);
            this.DSTouchScreen.m_backColorH = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));//{ R = 200, G = 200, B = 200 };
            this.DSTouchScreen.m_backColorL = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSTouchScreen.m_BigXYBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSTouchScreen.m_BigXYButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ A = 200, R = 255, G = 255, B = 255 };
            this.DSTouchScreen.m_BigXYButtonForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_ControlButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ A = 255, R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_ControlButtonForeColorH = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));//{ R = 100, G = 100, B = 100 };
            this.DSTouchScreen.m_ControlButtonForeColorL = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));//{ R = 250, G = 250, B = 250 };
            this.DSTouchScreen.m_ControlItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ A = 255, R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_coordinateLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_coordinateStringColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_coordinateStringTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_DirectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));//{ R = 32, G = 32, B = 32 }; 
            this.DSTouchScreen.m_DirectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSTouchScreen.m_fXBeginSYS = 0F;
            this.DSTouchScreen.m_fXEndSYS = 60F;
            this.DSTouchScreen.m_fYBeginSYS = 0F;
            this.DSTouchScreen.m_fYEndSYS = 1F;
            this.DSTouchScreen.m_GraphBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_iLineShowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));//{ R = 255, G = 255, B = 255 };
            this.DSTouchScreen.m_iLineShowColorAlpha = 100;
            this.DSTouchScreen.m_SySCH1LableDispPosition = 0.2F;
            this.DSTouchScreen.m_SySCH2LableDispPosition = 0.4F;
            this.DSTouchScreen.m_SySCH3LableDispPosition = 0.6F;
            this.DSTouchScreen.m_SySCH4LableDispPosition = 0.8F;
            this.DSTouchScreen.m_SySCursorAXPosition = 0.3F;
            this.DSTouchScreen.m_SySCursorAYPosition = 0.3F;
            this.DSTouchScreen.m_SySCursorBXPosition = 0.7F;
            this.DSTouchScreen.m_SySCursorBYPosition = 0.7F;
            this.DSTouchScreen.m_SySFFTTLableDispPosition = 0.5F;
            this.DSTouchScreen.m_SySHorTrigLablePosition = 0.5F;
            this.DSTouchScreen.m_SySisCH1LableColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));//{ R = 192, G = 192, B = 0 };                  
            this.DSTouchScreen.m_SySisCH2LableColor = System.Drawing.Color.DeepSkyBlue;
            this.DSTouchScreen.m_SySisCH3LableColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));//{ R = 255, G = 192, B = 255 };    
            this.DSTouchScreen.m_SySisCH4LableColor = System.Drawing.Color.DodgerBlue;
            this.DSTouchScreen.m_SySisDispCH1Lable = true;
            this.DSTouchScreen.m_SySisDispCH2Lable = true;
            this.DSTouchScreen.m_SySisDispCH3Lable = true;
            this.DSTouchScreen.m_SySisDispCH4Lable = true;
            this.DSTouchScreen.m_SySisDispCursorAXLine = false;
            this.DSTouchScreen.m_SySisDispCursorAYLine = false;
            this.DSTouchScreen.m_SySisDispCursorBXLine = false;
            this.DSTouchScreen.m_SySisDispCursorBYLine = false;
            this.DSTouchScreen.m_SySisDispFFTLable = true;
            this.DSTouchScreen.m_SySisDispHorTrigLable = true;
            this.DSTouchScreen.m_SySisDispMathLable = true;
            this.DSTouchScreen.m_SySisDispVerTrigLable = true;
            this.DSTouchScreen.m_SySisDispVerTrigLine = false;
            this.DSTouchScreen.m_SySisFFTLableColor = System.Drawing.Color.MediumPurple;
            this.DSTouchScreen.m_SySisHorTrigLableColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));//{ R = 248, G = 128, B = 0 };  
            this.DSTouchScreen.m_SySisMathLableColor = System.Drawing.Color.MediumPurple;
            this.DSTouchScreen.m_SySisVerTrigLableColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));//{ R = 248, G = 128, B = 0 };  
            this.DSTouchScreen.m_SySlineNumX = 14F;
            this.DSTouchScreen.m_SySlineNumY = 10F;
            this.DSTouchScreen.m_SySMathLableDispPosition = 0.5F;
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
            this.DSTouchScreen.m_SySTrigLinePosition = 0.5F;
            this.DSTouchScreen.m_SySVerLableDispPosition = 0.5F;
            this.DSTouchScreen.m_titleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));//{ R = 250, G = 250, B = 250 };
            this.DSTouchScreen.m_titleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));//{ R = 0, G = 0, B = 0 };
            this.DSTouchScreen.m_titlePosition = 0.4F;
            this.DSTouchScreen.m_titleSize = 14;
            this.DSTouchScreen.Margin = new System.Windows.Forms.Padding(0);
            this.DSTouchScreen.Name = "DSTouchScreen";
            this.DSTouchScreen.Size = new System.Drawing.Size(600, 360);
            this.DSTouchScreen.TabIndex = 0;


            //
            // RigolDS2000
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(850, 533);
            this.Controls.Add(this.DSTouchScreen_Panel);
            this.Controls.Add(this.StatusControlStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(866, 572);
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "RigolDS2000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示波器控制台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RigolDS2000_FormClosed);
            this.Load += new System.EventHandler(this.RigolDS2000_Load);
            this.Hor_GroupBox.ResumeLayout(false);
            this.Hor_GroupBox.PerformLayout();
            this.Ver_GroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Vertical_Channel_tabControl.ResumeLayout(false);
            this.CH1_tabPage.ResumeLayout(false);
            this.CH1_tabPage.PerformLayout();
            this.CH2_tabPage.ResumeLayout(false);
            this.CH2_tabPage.PerformLayout();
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
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.OutPut_Para_Display_tabControl.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.FFTGroupBox.ResumeLayout(false);
            this.FFTGroupBox.PerformLayout();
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

namespace alrera
{
    using System.Drawing;
    using System.Windows.Forms;
    using LBSoft.IndustrialCtrls.Knobs;

    // The layout of the TBS1000 console: the waveform screen with the accordion menus on its left, the scale
    // readouts and the automatic measurements under it, the front panel (menus, run control, channels,
    // horizontal, trigger) on the right.
    public partial class TekTBS1000
    {
        private System.ComponentModel.IContainer components = null;

        private static T Lay<T>(T c, string name, int x, int y, int w, int h, string text = null) where T : Control
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            if (text != null) c.Text = text;
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // screen, menus and readouts
            this.tablePanelLeft = Lay(new Panel(), "tablePanelLeft", 8, 8, 160, 440);
            this.tablePanelLeft.BorderStyle = BorderStyle.FixedSingle;
            this.tableSubPanelLeft = Lay(new Panel(), "tableSubPanelLeft", 172, 8, 160, 440);
            this.tableSubPanelLeft.BorderStyle = BorderStyle.FixedSingle;
            this.tableSubPanelLeft.Visible = false;
            this.DSTouchScreen = Lay(new UserForm(), "DSTouchScreen", 0, 0, 660, 440);
            this.DSTouchScreen.Dock = DockStyle.Fill;
            this.DSTouchScreen_Panel = Lay(new Panel(), "DSTouchScreen_Panel", 172, 8, 660, 440);
            this.DSTouchScreen_Panel.Controls.Add(this.DSTouchScreen);
            this.MenuOff = Lay(new Button(), "MenuOff", 8, 452, 160, 26, "菜单开/关");
            this.MenuOff.Click += new System.EventHandler(this.MenuOff_Click);
            this.CH1VerStateLabel = Lay(new Label(), "CH1VerStateLabel", 0, 4, 40, 18, "CH1");
            this.CH1VerStateLabel.ForeColor = Color.Goldenrod;
            this.CH1VerScaleLabel = Lay(new Label(), "CH1VerScaleLabel", 40, 4, 120, 18, "");
            this.CH2VerStateLabel = Lay(new Label(), "CH2VerStateLabel", 165, 4, 40, 18, "CH2");
            this.CH2VerStateLabel.ForeColor = Color.DeepSkyBlue;
            this.CH2VerScaleLabel = Lay(new Label(), "CH2VerScaleLabel", 205, 4, 120, 18, "");
            this.CH3VerStateLabel = Lay(new Label(), "CH3VerStateLabel", 330, 4, 40, 18, "");
            this.CH3VerScaleLabel = Lay(new Label(), "CH3VerScaleLabel", 370, 4, 120, 18, "");
            this.CH4VerStateLabel = Lay(new Label(), "CH4VerStateLabel", 495, 4, 40, 18, "");
            this.CH4VerScaleLabel = Lay(new Label(), "CH4VerScaleLabel", 535, 4, 120, 18, "");
            this.VerChanScaleLablesPanel = Lay(new Panel(), "VerChanScaleLablesPanel", 172, 452, 660, 26);
            this.VerChanScaleLablesPanel.Controls.AddRange(new Control[] { this.CH1VerStateLabel, this.CH1VerScaleLabel, this.CH2VerStateLabel,
                this.CH2VerScaleLabel, this.CH3VerStateLabel, this.CH3VerScaleLabel, this.CH4VerStateLabel, this.CH4VerScaleLabel });
            this.HorScaleLabel = Lay(new Label(), "HorScaleLabel", 0, 4, 150, 18, "M ");
            this.HorOffsetLabel = Lay(new Label(), "HorOffsetLabel", 155, 4, 150, 18, "M ");
            this.UI_TrigPosionTextLabel = Lay(new Label(), "UI_TrigPosionTextLabel", 310, 4, 120, 18, "");
            this.UI_VerChanPosionLabel = Lay(new Label(), "UI_VerChanPosionLabel", 435, 4, 220, 18, "");
            this.HorScaleLablesPanel = Lay(new Panel(), "HorScaleLablesPanel", 172, 480, 660, 26);
            this.HorScaleLablesPanel.Controls.AddRange(new Control[] { this.HorScaleLabel, this.HorOffsetLabel, this.UI_TrigPosionTextLabel, this.UI_VerChanPosionLabel });
            // automatic measurements: one page each for CH1, CH2 and Math1
            this.tabPage1 = Lay(new TabPage(), "tabPage1", 4, 26, 690, 110, "CH1");
            this.CH1FreqCheckBox = Lay(new CheckBox(), "CH1FreqCheckBox", 6, 12, 16, 16);
            this.label36 = Lay(new Label(), "label36", 24, 12, 62, 18, "频率");
            this.CH1FreqTextBox = Lay(new TextBox(), "CH1FreqTextBox", 86, 8, 84, 23);
            this.CH1FreqTextBox.ReadOnly = true;
            this.CH1AmplCheckBox = Lay(new CheckBox(), "CH1AmplCheckBox", 176, 12, 16, 16);
            this.label37 = Lay(new Label(), "label37", 194, 12, 62, 18, "幅度");
            this.CH1AmplTextBox = Lay(new TextBox(), "CH1AmplTextBox", 256, 8, 84, 23);
            this.CH1AmplTextBox.ReadOnly = true;
            this.CH1DutyCheckBox = Lay(new CheckBox(), "CH1DutyCheckBox", 346, 12, 16, 16);
            this.label38 = Lay(new Label(), "label38", 364, 12, 62, 18, "占空比");
            this.CH1DutyTextBox = Lay(new TextBox(), "CH1DutyTextBox", 426, 8, 84, 23);
            this.CH1DutyTextBox.ReadOnly = true;
            this.CH1PwidCheckBox = Lay(new CheckBox(), "CH1PwidCheckBox", 516, 12, 16, 16);
            this.label39 = Lay(new Label(), "label39", 534, 12, 62, 18, "正脉宽");
            this.CH1PwidTextBox = Lay(new TextBox(), "CH1PwidTextBox", 596, 8, 84, 23);
            this.CH1PwidTextBox.ReadOnly = true;
            this.CH1NwidCheckBox = Lay(new CheckBox(), "CH1NwidCheckBox", 6, 44, 16, 16);
            this.label40 = Lay(new Label(), "label40", 24, 44, 62, 18, "负脉宽");
            this.CH1NwidTextBox = Lay(new TextBox(), "CH1NwidTextBox", 86, 40, 84, 23);
            this.CH1NwidTextBox.ReadOnly = true;
            this.CH1RiseCheckBox = Lay(new CheckBox(), "CH1RiseCheckBox", 176, 44, 16, 16);
            this.label41 = Lay(new Label(), "label41", 194, 44, 62, 18, "上升时间");
            this.CH1RiseTextBox = Lay(new TextBox(), "CH1RiseTextBox", 256, 40, 84, 23);
            this.CH1RiseTextBox.ReadOnly = true;
            this.CH1FallCheckBox = Lay(new CheckBox(), "CH1FallCheckBox", 346, 44, 16, 16);
            this.label42 = Lay(new Label(), "label42", 364, 44, 62, 18, "下降时间");
            this.CH1FallTextBox = Lay(new TextBox(), "CH1FallTextBox", 426, 40, 84, 23);
            this.CH1FallTextBox.ReadOnly = true;
            this.CH1VavgCheckBox = Lay(new CheckBox(), "CH1VavgCheckBox", 516, 44, 16, 16);
            this.label43 = Lay(new Label(), "label43", 534, 44, 62, 18, "平均值");
            this.CH1VavgTextBox = Lay(new TextBox(), "CH1VavgTextBox", 596, 40, 84, 23);
            this.CH1VavgTextBox.ReadOnly = true;
            this.CH1MaxCheckBox = Lay(new CheckBox(), "CH1MaxCheckBox", 6, 76, 16, 16);
            this.label44 = Lay(new Label(), "label44", 24, 76, 62, 18, "最大值");
            this.CH1MaxTextBox = Lay(new TextBox(), "CH1MaxTextBox", 86, 72, 84, 23);
            this.CH1MaxTextBox.ReadOnly = true;
            this.CH1MinCheckBox = Lay(new CheckBox(), "CH1MinCheckBox", 176, 76, 16, 16);
            this.label45 = Lay(new Label(), "label45", 194, 76, 62, 18, "最小值");
            this.CH1MinTextBox = Lay(new TextBox(), "CH1MinTextBox", 256, 72, 84, 23);
            this.CH1MinTextBox.ReadOnly = true;
            this.CH1RmsCheckBox = Lay(new CheckBox(), "CH1RmsCheckBox", 346, 76, 16, 16);
            this.label46 = Lay(new Label(), "label46", 364, 76, 62, 18, "有效值");
            this.CH1RmsTextBox = Lay(new TextBox(), "CH1RmsTextBox", 426, 72, 84, 23);
            this.CH1RmsTextBox.ReadOnly = true;
            this.CH1VppCheckBox = Lay(new CheckBox(), "CH1VppCheckBox", 516, 76, 16, 16);
            this.label47 = Lay(new Label(), "label47", 534, 76, 62, 18, "峰峰值");
            this.CH1VppTextBox = Lay(new TextBox(), "CH1VppTextBox", 596, 72, 84, 23);
            this.CH1VppTextBox.ReadOnly = true;
            this.tabPage1.Controls.AddRange(new Control[] {
                this.CH1FreqCheckBox, this.label36, this.CH1FreqTextBox,
                this.CH1AmplCheckBox, this.label37, this.CH1AmplTextBox,
                this.CH1DutyCheckBox, this.label38, this.CH1DutyTextBox,
                this.CH1PwidCheckBox, this.label39, this.CH1PwidTextBox,
                this.CH1NwidCheckBox, this.label40, this.CH1NwidTextBox,
                this.CH1RiseCheckBox, this.label41, this.CH1RiseTextBox,
                this.CH1FallCheckBox, this.label42, this.CH1FallTextBox,
                this.CH1VavgCheckBox, this.label43, this.CH1VavgTextBox,
                this.CH1MaxCheckBox, this.label44, this.CH1MaxTextBox,
                this.CH1MinCheckBox, this.label45, this.CH1MinTextBox,
                this.CH1RmsCheckBox, this.label46, this.CH1RmsTextBox,
                this.CH1VppCheckBox, this.label47, this.CH1VppTextBox,
            });
            this.tabPage2 = Lay(new TabPage(), "tabPage2", 4, 26, 690, 110, "CH2");
            this.CH2FreqCheckBox = Lay(new CheckBox(), "CH2FreqCheckBox", 6, 12, 16, 16);
            this.label48 = Lay(new Label(), "label48", 24, 12, 62, 18, "频率");
            this.CH2FreqTextBox = Lay(new TextBox(), "CH2FreqTextBox", 86, 8, 84, 23);
            this.CH2FreqTextBox.ReadOnly = true;
            this.CH2AmplCheckBox = Lay(new CheckBox(), "CH2AmplCheckBox", 176, 12, 16, 16);
            this.label49 = Lay(new Label(), "label49", 194, 12, 62, 18, "幅度");
            this.CH2AmplTextBox = Lay(new TextBox(), "CH2AmplTextBox", 256, 8, 84, 23);
            this.CH2AmplTextBox.ReadOnly = true;
            this.CH2DutyCheckBox = Lay(new CheckBox(), "CH2DutyCheckBox", 346, 12, 16, 16);
            this.label50 = Lay(new Label(), "label50", 364, 12, 62, 18, "占空比");
            this.CH2DutyTextBox = Lay(new TextBox(), "CH2DutyTextBox", 426, 8, 84, 23);
            this.CH2DutyTextBox.ReadOnly = true;
            this.CH2PwidCheckBox = Lay(new CheckBox(), "CH2PwidCheckBox", 516, 12, 16, 16);
            this.label51 = Lay(new Label(), "label51", 534, 12, 62, 18, "正脉宽");
            this.CH2PwidTextBox = Lay(new TextBox(), "CH2PwidTextBox", 596, 8, 84, 23);
            this.CH2PwidTextBox.ReadOnly = true;
            this.CH2NwidCheckBox = Lay(new CheckBox(), "CH2NwidCheckBox", 6, 44, 16, 16);
            this.label52 = Lay(new Label(), "label52", 24, 44, 62, 18, "负脉宽");
            this.CH2NwidTextBox = Lay(new TextBox(), "CH2NwidTextBox", 86, 40, 84, 23);
            this.CH2NwidTextBox.ReadOnly = true;
            this.CH2RiseCheckBox = Lay(new CheckBox(), "CH2RiseCheckBox", 176, 44, 16, 16);
            this.label53 = Lay(new Label(), "label53", 194, 44, 62, 18, "上升时间");
            this.CH2RiseTextBox = Lay(new TextBox(), "CH2RiseTextBox", 256, 40, 84, 23);
            this.CH2RiseTextBox.ReadOnly = true;
            this.CH2FallCheckBox = Lay(new CheckBox(), "CH2FallCheckBox", 346, 44, 16, 16);
            this.label54 = Lay(new Label(), "label54", 364, 44, 62, 18, "下降时间");
            this.CH2FallTextBox = Lay(new TextBox(), "CH2FallTextBox", 426, 40, 84, 23);
            this.CH2FallTextBox.ReadOnly = true;
            this.CH2VavgCheckBox = Lay(new CheckBox(), "CH2VavgCheckBox", 516, 44, 16, 16);
            this.label55 = Lay(new Label(), "label55", 534, 44, 62, 18, "平均值");
            this.CH2VavgTextBox = Lay(new TextBox(), "CH2VavgTextBox", 596, 40, 84, 23);
            this.CH2VavgTextBox.ReadOnly = true;
            this.CH2MaxCheckBox = Lay(new CheckBox(), "CH2MaxCheckBox", 6, 76, 16, 16);
            this.label56 = Lay(new Label(), "label56", 24, 76, 62, 18, "最大值");
            this.CH2MaxTextBox = Lay(new TextBox(), "CH2MaxTextBox", 86, 72, 84, 23);
            this.CH2MaxTextBox.ReadOnly = true;
            this.CH2MinCheckBox = Lay(new CheckBox(), "CH2MinCheckBox", 176, 76, 16, 16);
            this.label57 = Lay(new Label(), "label57", 194, 76, 62, 18, "最小值");
            this.CH2MinTextBox = Lay(new TextBox(), "CH2MinTextBox", 256, 72, 84, 23);
            this.CH2MinTextBox.ReadOnly = true;
            this.CH2RmsCheckBox = Lay(new CheckBox(), "CH2RmsCheckBox", 346, 76, 16, 16);
            this.label58 = Lay(new Label(), "label58", 364, 76, 62, 18, "有效值");
            this.CH2RmsTextBox = Lay(new TextBox(), "CH2RmsTextBox", 426, 72, 84, 23);
            this.CH2RmsTextBox.ReadOnly = true;
            this.CH2VppCheckBox = Lay(new CheckBox(), "CH2VppCheckBox", 516, 76, 16, 16);
            this.label59 = Lay(new Label(), "label59", 534, 76, 62, 18, "峰峰值");
            this.CH2VppTextBox = Lay(new TextBox(), "CH2VppTextBox", 596, 72, 84, 23);
            this.CH2VppTextBox.ReadOnly = true;
            this.tabPage2.Controls.AddRange(new Control[] {
                this.CH2FreqCheckBox, this.label48, this.CH2FreqTextBox,
                this.CH2AmplCheckBox, this.label49, this.CH2AmplTextBox,
                this.CH2DutyCheckBox, this.label50, this.CH2DutyTextBox,
                this.CH2PwidCheckBox, this.label51, this.CH2PwidTextBox,
                this.CH2NwidCheckBox, this.label52, this.CH2NwidTextBox,
                this.CH2RiseCheckBox, this.label53, this.CH2RiseTextBox,
                this.CH2FallCheckBox, this.label54, this.CH2FallTextBox,
                this.CH2VavgCheckBox, this.label55, this.CH2VavgTextBox,
                this.CH2MaxCheckBox, this.label56, this.CH2MaxTextBox,
                this.CH2MinCheckBox, this.label57, this.CH2MinTextBox,
                this.CH2RmsCheckBox, this.label58, this.CH2RmsTextBox,
                this.CH2VppCheckBox, this.label59, this.CH2VppTextBox,
            });
            this.tabPage5 = Lay(new TabPage(), "tabPage5", 4, 26, 690, 110, "Math");
            this.Math1FreqCheckBox = Lay(new CheckBox(), "Math1FreqCheckBox", 6, 12, 16, 16);
            this.label92 = Lay(new Label(), "label92", 24, 12, 62, 18, "频率");
            this.Math1FreqTextBox = Lay(new TextBox(), "Math1FreqTextBox", 86, 8, 84, 23);
            this.Math1FreqTextBox.ReadOnly = true;
            this.Math1AmplCheckBox = Lay(new CheckBox(), "Math1AmplCheckBox", 176, 12, 16, 16);
            this.label93 = Lay(new Label(), "label93", 194, 12, 62, 18, "幅度");
            this.Math1AmplTextBox = Lay(new TextBox(), "Math1AmplTextBox", 256, 8, 84, 23);
            this.Math1AmplTextBox.ReadOnly = true;
            this.Math1DutyCheckBox = Lay(new CheckBox(), "Math1DutyCheckBox", 346, 12, 16, 16);
            this.label94 = Lay(new Label(), "label94", 364, 12, 62, 18, "占空比");
            this.Math1DutyTextBox = Lay(new TextBox(), "Math1DutyTextBox", 426, 8, 84, 23);
            this.Math1DutyTextBox.ReadOnly = true;
            this.Math1PwidCheckBox = Lay(new CheckBox(), "Math1PwidCheckBox", 516, 12, 16, 16);
            this.label95 = Lay(new Label(), "label95", 534, 12, 62, 18, "正脉宽");
            this.Math1PwidTextBox = Lay(new TextBox(), "Math1PwidTextBox", 596, 8, 84, 23);
            this.Math1PwidTextBox.ReadOnly = true;
            this.Math1NwidCheckBox = Lay(new CheckBox(), "Math1NwidCheckBox", 6, 44, 16, 16);
            this.label96 = Lay(new Label(), "label96", 24, 44, 62, 18, "负脉宽");
            this.Math1NwidTextBox = Lay(new TextBox(), "Math1NwidTextBox", 86, 40, 84, 23);
            this.Math1NwidTextBox.ReadOnly = true;
            this.Math1RiseCheckBox = Lay(new CheckBox(), "Math1RiseCheckBox", 176, 44, 16, 16);
            this.label97 = Lay(new Label(), "label97", 194, 44, 62, 18, "上升时间");
            this.Math1RiseTextBox = Lay(new TextBox(), "Math1RiseTextBox", 256, 40, 84, 23);
            this.Math1RiseTextBox.ReadOnly = true;
            this.Math1FallCheckBox = Lay(new CheckBox(), "Math1FallCheckBox", 346, 44, 16, 16);
            this.label98 = Lay(new Label(), "label98", 364, 44, 62, 18, "下降时间");
            this.Math1FallTextBox = Lay(new TextBox(), "Math1FallTextBox", 426, 40, 84, 23);
            this.Math1FallTextBox.ReadOnly = true;
            this.Math1VavgCheckBox = Lay(new CheckBox(), "Math1VavgCheckBox", 516, 44, 16, 16);
            this.label99 = Lay(new Label(), "label99", 534, 44, 62, 18, "平均值");
            this.Math1VavgTextBox = Lay(new TextBox(), "Math1VavgTextBox", 596, 40, 84, 23);
            this.Math1VavgTextBox.ReadOnly = true;
            this.Math1MaxCheckBox = Lay(new CheckBox(), "Math1MaxCheckBox", 6, 76, 16, 16);
            this.label100 = Lay(new Label(), "label100", 24, 76, 62, 18, "最大值");
            this.Math1MaxTextBox = Lay(new TextBox(), "Math1MaxTextBox", 86, 72, 84, 23);
            this.Math1MaxTextBox.ReadOnly = true;
            this.Math1MinCheckBox = Lay(new CheckBox(), "Math1MinCheckBox", 176, 76, 16, 16);
            this.label101 = Lay(new Label(), "label101", 194, 76, 62, 18, "最小值");
            this.Math1MinTextBox = Lay(new TextBox(), "Math1MinTextBox", 256, 72, 84, 23);
            this.Math1MinTextBox.ReadOnly = true;
            this.Math1RmsCheckBox = Lay(new CheckBox(), "Math1RmsCheckBox", 346, 76, 16, 16);
            this.label102 = Lay(new Label(), "label102", 364, 76, 62, 18, "有效值");
            this.Math1RmsTextBox = Lay(new TextBox(), "Math1RmsTextBox", 426, 72, 84, 23);
            this.Math1RmsTextBox.ReadOnly = true;
            this.Math1VppCheckBox = Lay(new CheckBox(), "Math1VppCheckBox", 516, 76, 16, 16);
            this.label103 = Lay(new Label(), "label103", 534, 76, 62, 18, "峰峰值");
            this.Math1VppTextBox = Lay(new TextBox(), "Math1VppTextBox", 596, 72, 84, 23);
            this.Math1VppTextBox.ReadOnly = true;
            this.tabPage5.Controls.AddRange(new Control[] {
                this.Math1FreqCheckBox, this.label92, this.Math1FreqTextBox,
                this.Math1AmplCheckBox, this.label93, this.Math1AmplTextBox,
                this.Math1DutyCheckBox, this.label94, this.Math1DutyTextBox,
                this.Math1PwidCheckBox, this.label95, this.Math1PwidTextBox,
                this.Math1NwidCheckBox, this.label96, this.Math1NwidTextBox,
                this.Math1RiseCheckBox, this.label97, this.Math1RiseTextBox,
                this.Math1FallCheckBox, this.label98, this.Math1FallTextBox,
                this.Math1VavgCheckBox, this.label99, this.Math1VavgTextBox,
                this.Math1MaxCheckBox, this.label100, this.Math1MaxTextBox,
                this.Math1MinCheckBox, this.label101, this.Math1MinTextBox,
                this.Math1RmsCheckBox, this.label102, this.Math1RmsTextBox,
                this.Math1VppCheckBox, this.label103, this.Math1VppTextBox,
            });
            this.Measure_Channel_tabControl = Lay(new TabControl(), "Measure_Channel_tabControl", 0, 0, 700, 140);
            this.Measure_Channel_tabControl.Dock = DockStyle.Fill;
            this.Measure_Channel_tabControl.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage5 });
            this.Measure_Channel_tabControl.SelectedIndexChanged += new System.EventHandler(this.Measure_Channel_tabControl_SelectedIndexChanged);
            this.MeasRefreshButton = Lay(new Button(), "MeasRefreshButton", 10, 20, 95, 28, "刷新");
            this.MeasRefreshButton.Click += new System.EventHandler(this.MeasRefreshButton_Click);
            this.MeasSlectedAllButton = Lay(new Button(), "MeasSlectedAllButton", 10, 54, 95, 28, "全选");
            this.MeasSlectedAllButton.Click += new System.EventHandler(this.MeasSlectedAllButton_Click);
            this.MeasUnSlectedAllButton = Lay(new Button(), "MeasUnSlectedAllButton", 10, 88, 95, 28, "全不选");
            this.MeasUnSlectedAllButton.Click += new System.EventHandler(this.MeasUnSlectedAllButton_Click);
            this.ShortCutGroupBox = Lay(new GroupBox(), "ShortCutGroupBox", 0, 0, 115, 140, "测量");
            this.ShortCutGroupBox.Dock = DockStyle.Right;
            this.ShortCutGroupBox.Controls.AddRange(new Control[] { this.MeasRefreshButton, this.MeasSlectedAllButton, this.MeasUnSlectedAllButton });
            this.panel3 = Lay(new Panel(), "panel3", 0, 0, 820, 140);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Controls.Add(this.Measure_Channel_tabControl);
            this.panel3.Controls.Add(this.ShortCutGroupBox);
            this.MeasDisplay_GroupBox = Lay(new GroupBox(), "MeasDisplay_GroupBox", 8, 510, 824, 170, "自动测量");
            this.MeasDisplay_GroupBox.Controls.Add(this.panel3);
            // front panel
            this.AcquireButton = Lay(new Button(), "AcquireButton", 6, 6, 82, 30, "采集");
            this.AcquireButton.Click += new System.EventHandler(this.AcquireButton_Click);
            this.MeasureButton = Lay(new Button(), "MeasureButton", 94, 6, 82, 30, "测量");
            this.MeasureButton.Click += new System.EventHandler(this.MeasureButton_Click);
            this.SaveButton = Lay(new Button(), "SaveButton", 182, 6, 82, 30, "保存/调出");
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.FunctionButton = Lay(new Button(), "FunctionButton", 270, 6, 82, 30, "显示");
            this.FunctionButton.Click += new System.EventHandler(this.FunctionButton_Click);
            this.UtilityButton = Lay(new Button(), "UtilityButton", 6, 42, 82, 30, "辅助功能");
            this.UtilityButton.Click += new System.EventHandler(this.UtilityButton_Click);
            this.DefaultButton = Lay(new Button(), "DefaultButton", 94, 42, 82, 30, "默认设置");
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            this.button4 = Lay(new Button(), "button4", 182, 42, 82, 30, "帮助");
            this.button4.Enabled = false;
            this.button10 = Lay(new Button(), "button10", 270, 42, 82, 30, "打印");
            this.button10.Enabled = false;
            this.panel6 = Lay(new Panel(), "panel6", 0, 0, 440, 80);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Controls.AddRange(new Control[] { this.AcquireButton, this.MeasureButton, this.SaveButton, this.FunctionButton,
                this.UtilityButton, this.DefaultButton, this.button4, this.button10 });
            this.groupBox10 = Lay(new GroupBox(), "groupBox10", 840, 8, 450, 100, "菜单");
            this.groupBox10.Controls.Add(this.panel6);
            this.AutoButton = Lay(new Button(), "AutoButton", 6, 20, 100, 30, "自动设置");
            this.AutoButton.Click += new System.EventHandler(this.AutoButton_Click);
            this.RunStopButton = Lay(new Button(), "RunStopButton", 112, 20, 100, 30, "Run/Stop");
            this.RunStopButton.Click += new System.EventHandler(this.RunStopButton_Click);
            this.SingleButton = Lay(new Button(), "SingleButton", 218, 20, 100, 30, "单次");
            this.SingleButton.Click += new System.EventHandler(this.SingleButton_Click);
            this.groupBox11 = Lay(new GroupBox(), "groupBox11", 840, 112, 450, 60, "运行控制");
            this.groupBox11.Controls.AddRange(new Control[] { this.AutoButton, this.RunStopButton, this.SingleButton });
            this.ComKnob = Lay(new LBKnob(), "ComKnob", 25, 20, 80, 80);
            this.ComKnob.MinValue = -100F;
            this.ComKnob.MaxValue = 100F;
            this.ComKnob.StepValue = 0.1F;
            this.groupBox12 = Lay(new GroupBox(), "groupBox12", 840, 176, 135, 110, "多功能");
            this.groupBox12.Controls.Add(this.ComKnob);
            this.MathSwitchButton = Lay(new SwitchButton(), "MathSwitchButton", 10, 24, 70, 26);
            this.groupBox1 = Lay(new GroupBox(), "groupBox1", 980, 176, 100, 60, "数学");
            this.groupBox1.Controls.Add(this.MathSwitchButton);
            this.FFTSwitchButton = Lay(new SwitchButton(), "FFTSwitchButton", 10, 24, 70, 26);
            this.groupBox3 = Lay(new GroupBox(), "groupBox3", 1085, 176, 100, 60, "FFT");
            this.groupBox3.Controls.Add(this.FFTSwitchButton);
            this.RefSwitchButton = Lay(new SwitchButton(), "RefSwitchButton", 10, 24, 70, 26);
            this.groupBox4 = Lay(new GroupBox(), "groupBox4", 1190, 176, 100, 60, "参考");
            this.groupBox4.Controls.Add(this.RefSwitchButton);
            this.CH1SwitchButton = Lay(new SwitchButton(), "CH1SwitchButton", 30, 6, 70, 26);
            this.CH1VerScaleKnob = Lay(new LBKnob(), "CH1VerScaleKnob", 25, 40, 80, 80);
            this.CH1VerOffsetKnob = Lay(new LBKnob(), "CH1VerOffsetKnob", 25, 130, 80, 80);
            this.panel1 = Lay(new Panel(), "panel1", 0, 0, 135, 220);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.AddRange(new Control[] { this.CH1SwitchButton, this.CH1VerScaleKnob, this.CH1VerOffsetKnob });
            this.groupBox5 = Lay(new GroupBox(), "groupBox5", 840, 292, 145, 245, "CH1 刻度/位置");
            this.groupBox5.Controls.Add(this.panel1);
            this.CH2SwitchButton = Lay(new SwitchButton(), "CH2SwitchButton", 30, 6, 70, 26);
            this.CH2VerScaleKnob = Lay(new LBKnob(), "CH2VerScaleKnob", 25, 40, 80, 80);
            this.CH2VerOffsetKnob = Lay(new LBKnob(), "CH2VerOffsetKnob", 25, 130, 80, 80);
            this.panel4 = Lay(new Panel(), "panel4", 0, 0, 135, 220);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Controls.AddRange(new Control[] { this.CH2SwitchButton, this.CH2VerScaleKnob, this.CH2VerOffsetKnob });
            this.groupBox7 = Lay(new GroupBox(), "groupBox7", 990, 292, 145, 245, "CH2 刻度/位置");
            this.groupBox7.Controls.Add(this.panel4);
            this.HorScaleKnob = Lay(new LBKnob(), "HorScaleKnob", 30, 46, 80, 80);
            this.Hor_IbKnob = Lay(new LBKnob(), "Hor_IbKnob", 30, 136, 80, 80);
            this.groupBox6 = Lay(new GroupBox(), "groupBox6", 1140, 292, 150, 245, "水平 刻度/位置");
            this.groupBox6.Controls.AddRange(new Control[] { this.HorScaleKnob, this.Hor_IbKnob });
            this.Trig_lbKnob = Lay(new LBKnob(), "Trig_lbKnob", 25, 18, 80, 80);
            this.groupBox9 = Lay(new GroupBox(), "groupBox9", 6, 0, 135, 105, "电平");
            this.groupBox9.Controls.Add(this.Trig_lbKnob);
            this.TriggerButton = Lay(new Button(), "TriggerButton", 160, 40, 100, 30, "触发菜单");
            this.TriggerButton.Click += new System.EventHandler(this.TriggerButton_Click);
            this.panel5 = Lay(new Panel(), "panel5", 0, 0, 440, 110);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Controls.AddRange(new Control[] { this.groupBox9, this.TriggerButton });
            this.groupBox8 = Lay(new GroupBox(), "groupBox8", 840, 543, 450, 137, "触发");
            this.groupBox8.Controls.Add(this.panel5);
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.StatusControlStrip = new StatusStrip();
            this.StatusControlStrip.Name = "StatusControlStrip";
            this.StatusControlStrip.Items.Add(this.toolStripStatusLabel1);
            this.MenuShowTimer = new System.Windows.Forms.Timer(this.components);
            this.MenuShowTimer.Tick += new System.EventHandler(this.MenuShowTimer_Tick);
            // 
            // TekTBS1000
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1298, 710);
            this.Controls.AddRange(new Control[] { this.tableSubPanelLeft, this.tablePanelLeft, this.DSTouchScreen_Panel, this.MenuOff,
                this.VerChanScaleLablesPanel, this.HorScaleLablesPanel, this.MeasDisplay_GroupBox, this.groupBox10, this.groupBox11,
                this.groupBox12, this.groupBox1, this.groupBox3, this.groupBox4, this.groupBox5, this.groupBox7, this.groupBox6,
                this.groupBox8, this.StatusControlStrip });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TekTBS1000";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Tektronix TBS1000 示波器";
            this.FormClosed += new FormClosedEventHandler(this.TekTBS1000_FormClosed);
            this.Load += new System.EventHandler(this.TekTBS1000_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

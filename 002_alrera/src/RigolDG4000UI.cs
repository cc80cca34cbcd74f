/*
 * Gives the two-channel signal-generator form its controls and instrument commands.
 * InitializeControls must run first: it gathers the designer controls into arrays indexed by
 * channel (0 for channel 1, 1 for channel 2), fills the sweep pages with starting text, attaches
 * the shared change handlers and binds a RigolDGProperty range object to each input box. Click
 * handlers then toggle output impedance, phase alignment and sweep mode, and each sends its
 * command through SetDGProperty or SetChxIMP before refreshing the buttons. The screenshot handler
 * sends one request and saves the returned image. The amplitude handlers keep the RMS and
 * peak-to-peak boxes in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using eboxsocket.tcp;
using LBSoft.IndustrialCtrls.Buttons;
using eboxcore.util;
namespace alrera {
    public partial class RigolDG4000 : Form {
        #region MainView
        #region Channel controls
        /// <summary>
        /// Runs in a fixed order: arrays are filled, sweep text is preset, handlers are attached,
        /// then range objects are created. The arrays must be complete before the subscription
        /// loops run, and the sweep text is written before its TextChanged and SelectedIndexChanged
        /// handlers exist, so these starting values raise no change events.
        /// </summary>
        private void InitializeControls()
        {
            // 码点第一页，设置波形的按钮初始序号和控制事件
            waveFormLBButton[0] = SineIbButton;
            // Slots 0 to 7 hold the eight waveform buttons. The click loop further down attaches
            // WaveFormChange to each slot, so a button left out of this array gets no handler.
            waveFormLBButton[1] = SquarelbButton;
            waveFormLBButton[2] = RamplbButton;
            waveFormLBButton[3] = PulselbButton;
            waveFormLBButton[4] = NoiselbButton;
            waveFormLBButton[5] = ArblbButton;
            waveFormLBButton[6] = HarmoniolbButton;
            waveFormLBButton[7] = UserlbButton;

            //码点第二页，设置数据输入控制
            UI_dutytextBox[0] = DutytextBox0;
            // Each UI_ array pairs a control for channel 1 at index 0 with its twin for channel 2
            // at index 1. The same index selects one channel across all these arrays.
            UI_dutytextBox[1] = DutytextBox1;

            UI_symmetrytextBox[0] = SymmetrytextBox0;
            UI_symmetrytextBox[1] = SymmetrytextBox1;

            UI_offsetTextBox[0] = OffsetTextBox0;
            UI_offsetTextBox[1] = OffsetTextBox1;

            UI_amplTextBox[0] = AmplTextBox0;
            UI_amplTextBox[1] = AmplTextBox1;

            UI_amplRmsTextBox[0] = AmplRmsTextBox0;
            UI_amplRmsTextBox[1] = AmplRmsTextBox1;

            UI_freqTextBox[0] = FreqTextBox0;
            UI_freqTextBox[1] = FreqTextBox1;

            UI_typeTextBox[0] = TypeTextBox0;
            UI_typeTextBox[1] = TypeTextBox1;

            UI_phaseTextBox[0] = PhaseTextBox0;
            UI_phaseTextBox[1] = PhaseTextBox1;

            UI_phaseLabel[0] = PhaseLabel0;
            UI_phaseLabel[1] = PhaseLabel1;

            UI_offsetLabel[0] = OffsetLabel0;
            UI_offsetLabel[1] = OffsetLabel1;

            UI_amplLabel[0] = AmplLabel0;
            UI_amplLabel[1] = AmplLabel1;

            UI_amplRmsLabel[0] = AmplRmsLabel0;
            UI_amplRmsLabel[1] = AmplRmsLabel1;

            UI_dutylabel[0] = Dutylabel0;
            UI_dutylabel[1] = Dutylabel1;

            UI_symmetryLabel[0] = SymmetryLabel0;
            UI_symmetryLabel[1] = SymmetryLabel1;

            UI_freqLabel[0] = FreqLabel0;
            UI_freqLabel[1] = FreqLabel1;

            UI_typeLabel[0] = TypeLabel0;
            UI_typeLabel[1] = TypeLabel1;

            // The unit label arrays use the same channel indexing as the value label arrays above,
            // so index 1 always means the channel 2 unit label.
            UI_freqUnitLabel[0] = FreqLabel00;
            UI_freqUnitLabel[1] = FreqLabel11;

            UI_phaseUnitLabel[0] = PhaseLabel00;
            UI_phaseUnitLabel[1] = PhaseLabel11;

            UI_amplUnitLabel[0] = AmplLabel00;
            UI_amplUnitLabel[1] = AmplLabel11;

            UI_offsetUnitLabel[0] = OffsetLabel00;
            UI_offsetUnitLabel[1] = OffsetLabel11;

            UI_dutyUnitlabel[0] = Dutylabel00;
            UI_dutyUnitlabel[1] = Dutylabel11;

            UI_symmetryUnitLabel[0] = SymmetryLabel00;
            UI_symmetryUnitLabel[1] = SymmetryLabel11;
            //码点第二页结束

            //码点第三页，设置数据初值
            // 1通道
            Sweep1_State_comboBox.Text = "Sine";
            // Channel 1 starts as a linear sweep (线性) with an internal trigger source (内部) and
            // trigger output off (关闭). It sweeps from 100 to 1000 Hz over 1 s, with 2 steps and a
            // mark at 550 Hz. Channel 2 below gets identical text.
            Sweep1_Type_comboBox.Text = "线性";
            Sweep1_TrigSource_comboBox.Text = "内部";
            Sweep1_TrigOutput_comboBox.Text = "关闭";
            Sweep1_Mark_FreqTextBox.Text = "关闭";
            Sweep1_Scan_TimeTextBox.Text = "1";
            Sweep1_Return_TimeTextBox.Text = "0.0";
            Sweep1_Start_FreqTextBox.Text = "100";
            Sweep1_Stop_FreqTextBox.Text = "1000";
            Sweep1_Start_KeepTextBox.Text = "0.0";
            Sweep1_Stop_KeepTextBox.Text = "0.0";
            Sweep1_StepNum_TextboBox.Text = "2";
            Sweep1_Mark_Freq_TextboBox.Text = "550";
            // 2通道
            Sweep2_State_comboBox.Text = "Sine";
            Sweep2_Type_comboBox.Text = "线性";
            Sweep2_TrigSource_comboBox.Text = "内部";
            Sweep2_TrigOutput_comboBox.Text = "关闭";
            Sweep2_Mark_FreqTextBox.Text = "关闭";
            Sweep2_Scan_TimeTextBox.Text = "1";
            Sweep2_Return_TimeTextBox.Text = "0.0";
            Sweep2_Start_FreqTextBox.Text = "100";
            Sweep2_Stop_FreqTextBox.Text = "1000";
            Sweep2_Start_KeepTextBox.Text = "0.0";
            Sweep2_Stop_KeepTextBox.Text = "0.0";
            Sweep2_StepNum_TextboBox.Text = "2";
            Sweep2_Mark_Freq_TextboBox.Text = "550";
            //码点第三页，设置数据设置控制
            SweepComboBox[0] = Sweep1_State_comboBox;
            // Layout is positional: slots 0 to 4 belong to channel 1 and slots 5 to 9 to channel
            // 2. Each block is ordered state, type, trigger source, trigger output, mark. Code
            // that indexes this array relies on that order and on the offset of 5 between
            // channels.
            SweepComboBox[1] = Sweep1_Type_comboBox;
            SweepComboBox[2] = Sweep1_TrigSource_comboBox;
            SweepComboBox[3] = Sweep1_TrigOutput_comboBox;
            SweepComboBox[4] = Sweep1_Mark_FreqTextBox;

            SweepComboBox[5] = Sweep2_State_comboBox;
            SweepComboBox[6] = Sweep2_Type_comboBox;
            SweepComboBox[7] = Sweep2_TrigSource_comboBox;
            SweepComboBox[8] = Sweep2_TrigOutput_comboBox;
            SweepComboBox[9] = Sweep2_Mark_FreqTextBox;

            // Slots 0 to 7 are channel 1 sweep values and slots 8 to 15 are channel 2, in the same
            // order. For example, slot 2 is channel 1 start frequency and slot 10 (2 + 8) is
            // channel 2 start frequency.
            SweepParaTextBox[0] = Sweep1_Scan_TimeTextBox;
            SweepParaTextBox[1] = Sweep1_Return_TimeTextBox;
            SweepParaTextBox[2] = Sweep1_Start_FreqTextBox;
            SweepParaTextBox[3] = Sweep1_Stop_FreqTextBox;
            SweepParaTextBox[4] = Sweep1_Start_KeepTextBox;
            SweepParaTextBox[5] = Sweep1_Stop_KeepTextBox;
            SweepParaTextBox[6] = Sweep1_StepNum_TextboBox;
            SweepParaTextBox[7] = Sweep1_Mark_Freq_TextboBox;

            SweepParaTextBox[8] = Sweep2_Scan_TimeTextBox;
            SweepParaTextBox[9] = Sweep2_Return_TimeTextBox;
            SweepParaTextBox[10] = Sweep2_Start_FreqTextBox;
            SweepParaTextBox[11] = Sweep2_Stop_FreqTextBox;
            SweepParaTextBox[12] = Sweep2_Start_KeepTextBox;
            SweepParaTextBox[13] = Sweep2_Stop_KeepTextBox;
            SweepParaTextBox[14] = Sweep2_StepNum_TextboBox;
            SweepParaTextBox[15] = Sweep2_Mark_Freq_TextboBox;

            //码点第三页结束

            //码点和数据联动控制事件
            for (int i = 0; i < waveFormLBButton.Count(); i++)
            {
                // Count() here is the LINQ extension over the array. Every slot must already be
                // assigned above, because subscribing through an unassigned slot throws a
                // NullReferenceException.
                this.waveFormLBButton[i].Click += new EventHandler(WaveFormChange);
            }

            for (int i = 0; i < SweepComboBox.Count(); i++)
            {
                SweepComboBox[i].SelectedIndexChanged += new EventHandler(SweepComboBoxSelectedChange);
            }

            for (int i = 0; i < SweepParaTextBox.Count(); i++)
            {
                SweepParaTextBox[i].TextChanged += new EventHandler(TextBoxValueChange);
            }

            // Six kinds of channel input go through ChangedChecked: duty, symmetry, offset,
            // amplitude, frequency and phase. Each of these boxes must carry a RigolDGProperty in
            // its Tag by the time a user edits it. The RMS amplitude and type boxes are not
            // subscribed here.
            UI_dutytextBox[0].TextChanged += ChangedChecked;
            UI_dutytextBox[1].TextChanged += ChangedChecked;

            UI_symmetrytextBox[0].TextChanged += ChangedChecked;
            UI_symmetrytextBox[1].TextChanged += ChangedChecked;

            UI_offsetTextBox[0].TextChanged += ChangedChecked;
            UI_offsetTextBox[1].TextChanged += ChangedChecked;

            UI_amplTextBox[0].TextChanged += ChangedChecked;
            UI_amplTextBox[1].TextChanged += ChangedChecked;

            UI_freqTextBox[0].TextChanged += ChangedChecked;
            UI_freqTextBox[1].TextChanged += ChangedChecked;

            UI_phaseTextBox[0].TextChanged += ChangedChecked;
            UI_phaseTextBox[1].TextChanged += ChangedChecked;

            // 控制1通道扫频操作，合法性检查
            DGSweep.spFrq0 = new RigolDGProperty(0.0, 2e+08, 1e-06, "HZ", 0,
                                                   "FRQ",
                                                   UI_freqTextBox[0]);
            // In each constructor the first two numbers are the field's limits and the string
            // before the box is its unit. For example, phase is 0 to 360, amplitude is 0.002 to 20
            // V, offset is ±9.999 V and duty is 1 to 99.999 %. Channel 2 below repeats the same
            // limits.
            DGSweep.spPhse0 = new RigolDGProperty(0.0, 360.0, 0.0001, "", 0,
                                                   "PHSE",
                                                   UI_phaseTextBox[0]);
            DGSweep.spAmp0 = new RigolDGProperty(0.002, 20.0, 0.001, "V", 0,
                                                   "AMP",
                                                   UI_amplTextBox[0]);
            DGSweep.spOfst0 = new RigolDGProperty(-9.999, 9.999, 0.001, "V", 0,
                                                   "OFST",
                                                   UI_offsetTextBox[0]);
            DGSweep.spDuty0 = new RigolDGProperty(1.0, 99.999, 0.001, "%", 0,
                                                   "DUTY",
                                                   UI_dutytextBox[0]);
            // 1通道斜波对称性
            DGSweep.spSymmetry0 = new RigolDGProperty(1.0, 99.999, 0.001, "%", 0,
                                                   "SYMMETRY",
                                                   UI_symmetrytextBox[0]);

            // 控制2通道扫频操作，合法性检查
            DGSweep.spFrq1 = new RigolDGProperty(0.0, 2e+08, 1e-06, "HZ", 0,
                                                   "FRQ",
                                                   UI_freqTextBox[1]);
            DGSweep.spPhse1 = new RigolDGProperty(0.0, 360.0, 0.0001, "", 0,
                                                   "PHSE",
                                                   UI_phaseTextBox[1]);
            DGSweep.spAmp1 = new RigolDGProperty(0.002, 20.0, 0.001, "V", 0,
                                                   "AMP",
                                                   UI_amplTextBox[1]);
            DGSweep.spOfst1 = new RigolDGProperty(-9.999, 9.999, 0.001, "V", 0,
                                                   "OFST",
                                                   UI_offsetTextBox[1]);
            DGSweep.spDuty1 = new RigolDGProperty(1.0, 99.999, 0.001, "%", 0,
                                                   "DUTY",
                                                   UI_dutytextBox[1]);
            // 2通道斜波对称性
            DGSweep.spSymmetry1 = new RigolDGProperty(1.0, 99.999, 0.001, "%", 0,
                                                   "SYMMETRY",
                                                   UI_symmetrytextBox[1]);

            // DG1 CH1 Sweep parameter
            DGSweep.Sweep1ScanTime = new RigolDGProperty(0.001,
                                                    300.0, 1, "s", 1,
                                                      "Sweep1ScanTime",
                                                      Sweep1_Scan_TimeTextBox);
            // For the sweep values, the fifth argument matches the text preset earlier: 1 s scan
            // time, 0 return and keep times, 2 steps, and 100, 1000 and 550 Hz for start, stop and
            // mark frequency.
            DGSweep.Sweep1ReturnTime = new RigolDGProperty(0.0,
                                                      300.0, 1, "s", 0,
                                                      "Sweep1ScanTime",
                                                      Sweep1_Return_TimeTextBox);
            DGSweep.Sweep1StartKeepTime = new RigolDGProperty(0.0,
                                                    300.0, 1, "s", 0,
                                                    "Sweep1ScanTime",
                                                    Sweep1_Start_KeepTextBox);
            DGSweep.Sweep1StopKeepTime = new RigolDGProperty(0.0,
                                                             300.0, 1, "s", 0,
                                                     "Sweep1ScanTime",
                                                     Sweep1_Stop_KeepTextBox);
            // Step count runs from 2 to 2048 with no unit, starting at 2, the same as the box
            // text.
            DGSweep.Sweep1StepNum = new RigolDGProperty(2, 2048, 1, "", 2,
                                              "Sweep1StepNum",
                                              Sweep1_StepNum_TextboBox);
            DGSweep.Sweep1MarkFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 550,
                                             "Sweep1MarkFreq",
                                             Sweep1_Mark_Freq_TextboBox);
            DGSweep.Sweep1StartFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 100,
                                             "Sweep1StartFreq",
                                             Sweep1_Start_FreqTextBox);
            DGSweep.Sweep1StopFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 1000,
                                             "Sweep1StopFreq",
                                             Sweep1_Stop_FreqTextBox);
            // DG1 CH2 Sweep parameter
            DGSweep.Sweep2ScanTime = new RigolDGProperty(0.001,
                                                    300.0, 1, "s", 1,
                                                      "Sweep1ScanTime",
                                                      Sweep2_Scan_TimeTextBox);
            DGSweep.Sweep2ReturnTime = new RigolDGProperty(0.0,
                                                      300.0, 1, "s", 0,
                                                      "Sweep1ScanTime",
                                                      Sweep2_Return_TimeTextBox);
            DGSweep.Sweep2StartKeepTime = new RigolDGProperty(0.0,
                                                    300.0, 1, "s", 0,
                                                    "Sweep1ScanTime",
                                                    Sweep2_Start_KeepTextBox);
            DGSweep.Sweep2StopKeepTime = new RigolDGProperty(0.0,
                                                             300.0, 1, "s", 0,
                                                     "Sweep1ScanTime",
                                                     Sweep2_Stop_KeepTextBox);
            DGSweep.Sweep2StepNum = new RigolDGProperty(2, 2048, 1, "", 2,
                                              "Sweep1StepNum",
                                              Sweep2_StepNum_TextboBox);
            DGSweep.Sweep2MarkFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 550,
                                             "Sweep1MarkFreq",
                                             Sweep2_Mark_Freq_TextboBox);
            DGSweep.Sweep2StartFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 100,
                                             "Sweep1StartFreq",
                                             Sweep2_Start_FreqTextBox);
            DGSweep.Sweep2StopFreq = new RigolDGProperty(1e-06, 1.6e+08, 1, "Hz", 1000,
                                             "Sweep1StopFreq",
                                             Sweep2_Stop_FreqTextBox);
            //码点第三页，结束
        }

        /// <summary>
        /// Places the form at the right edge of the working area of the screen the form is on. The
        /// top offset scales with the form width.
        /// </summary>
        private void InitializeUserViewControls()
        {
            int screenWidth = Screen.GetWorkingArea(this).Width;

            this.Left = screenWidth - this.Width;
            // For example, a form 900 pixels wide is placed 30 pixels from the top of the screen.
            this.Top = this.Width / 30;
        }

        // 输出阻抗切换控制
        private void Output1Imp_Click(object sender, EventArgs e)
        {
            // Toggles on the button text: 高阻 (high impedance) becomes 50欧 and sends "50" for OUT1,
            // and 50欧 goes back to 高阻 and sends "INFinity". Contains is used, so extra characters
            // around either word still match.
            if (Output1Imp.Text.Contains("高阻"))
            {
                Output1Imp.Text = "50欧";
                SetChxIMP("OUT1", "50");
            }
            else if (Output1Imp.Text.Contains("50欧"))
            {
                Output1Imp.Text = "高阻";
                SetChxIMP("OUT1", "INFinity");
            }
            // Runs even when the text matched neither word and no impedance command was sent.
            UpdataCH1CH2lbButton("ch1");
        }

        /// <summary>
        /// Mirror of Output1Imp_Click for OUT2, refreshing the channel 2 buttons.
        /// </summary>
        private void Output2Imp_Click(object sender, EventArgs e)
        {
            if (Output2Imp.Text.Contains("高阻"))
            {
                Output2Imp.Text = "50欧";
                SetChxIMP("OUT2", "50");
            }
            else if (Output2Imp.Text.Contains("50欧"))
            {
                Output2Imp.Text = "高阻";
                SetChxIMP("OUT2", "INFinity");
            }
            UpdataCH1CH2lbButton("ch2");
        }

        private void Same1Phase_Click(object sender, EventArgs e)
        {
            // Sends the SCPI phase-initiate command for source 1. The form keeps no local state
            // for it.
            SetDGProperty("SOUR1", ":PHASe:INITiate");
            UpdataCH1CH2lbButton("ch1");
        }

        /// <summary>
        /// Same as Same1Phase_Click, for source 2.
        /// </summary>
        private void Same2Phase_Click(object sender, EventArgs e)
        {
            SetDGProperty("SOUR2", ":PHASe:INITiate");
            UpdataCH1CH2lbButton("ch2");
        }

        // 参数被修改后立即检查是否合理，超出范围则复位
        private void ChangedChecked(System.Object sender, EventArgs args)
        {
            // The sender must be a TextBox whose Tag holds a RigolDGProperty. Otherwise selfctrl
            // or selfProperty is null and the lines below throw.
            String currValue = null;
            var selfctrl = sender as TextBox;
            currValue = selfctrl.Text;
            RigolDGProperty selfProperty = (selfctrl.Tag as RigolDGProperty);
            // Text equal to the bare unit, such as "V", and text equal to the property's current
            // text are both left alone. Only a real change reaches CheckSetValue.
            if (currValue.Equals(selfProperty.Unit)) return;
            if (selfProperty.GetText().Equals(currValue)) return;
            selfProperty.CheckSetValue(currValue);
        }

        /// <summary>
        /// Shows the sweep page for channel 1 (tab index 2) first, then flips the sweep flag. It
        /// sends ON or OFF through the three-argument SetDGProperty call.
        /// </summary>
        private void ModeSweep1Button_Click(object sender, EventArgs e)
        {
            //切换到第三页，扫频模式控制页
            OutPut_Para_Display_tabControl.SelectedIndex = 2;
            // The command is chosen from the local flag alone. The flag, the command and the
            // button color change together, with green-yellow while the sweep is on.
            if (CurrCH1SweepState)
            {
                CurrCH1SweepState = false;
                this.SetDGProperty("DG_SET_SWEEP", "SOUR1", "OFF");
                ModeSweep1Button.BackColor = Control.DefaultBackColor;
            }
            else
            {
                CurrCH1SweepState = true;
                this.SetDGProperty("DG_SET_SWEEP", "SOUR1", "ON");
                ModeSweep1Button.BackColor = Color.GreenYellow;
            }
            UpdataCH1CH2lbButton("sweep");
        }

        /// <summary>
        /// Same as ModeSweep1Button_Click for channel 2, using tab index 3, SOUR2 and
        /// CurrCH2SweepState.
        /// </summary>
        private void ModeSweep2Button_Click(object sender, EventArgs e)
        {
            //切换到第四页，扫频模式控制页
            OutPut_Para_Display_tabControl.SelectedIndex = 3;
            if (CurrCH2SweepState)
            {
                CurrCH2SweepState = false;
                this.SetDGProperty("DG_SET_SWEEP", "SOUR2", "OFF");
                ModeSweep2Button.BackColor = Control.DefaultBackColor;
            }
            else
            {
                CurrCH2SweepState = true;
                this.SetDGProperty("DG_SET_SWEEP", "SOUR2", "ON");
                ModeSweep2Button.BackColor = Color.GreenYellow;
            }
            UpdataCH1CH2lbButton("sweep");
        }

        /// <summary>
        /// Requests a screenshot from the instrument and saves it as a watermarked JPEG at a path
        /// the user picks. The button and form are disabled while the request is in progress.
        /// </summary>
        private void DGScreen_Click(object sender, EventArgs e)
        {
            // The first click after start only sets the stamp to 1 and returns without capturing.
            // Later clicks go through only when at least 1000 GetTimestamp units have passed since
            // the last accepted click, and the stamp is then reset to now.
            if (DGScreenTimeStamp == 0)
            {
                DGScreenTimeStamp = 1;
                return;
            }
            else
            {
                if ((InstrumentCovert.GetTimestamp() - DGScreenTimeStamp) < 1 * 1000)
                {
                    return;
                }
                DGScreenTimeStamp = InstrumentCovert.GetTimestamp();
            }
            // From here on, every exit path must re-enable DGScreen and the form: the invalid-link
            // path, the response callback and the cancel branch each do it.
            DGScreen.Enabled = false;
            DisEnableDG4000Form();
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter = "Jpg 图片|*.jpg";
            savedialog.FilterIndex = 0;
            savedialog.RestoreDirectory = true;
            savedialog.CheckPathExists = true;
            // The suggested name is "DG" plus 14 digits of local time, from year down to second.
            // Together with the filter, this gives a .jpg file.
            savedialog.FileName = "DG" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (savedialog.ShowDialog() == DialogResult.OK)
            {// 询问保存什么名字的图片
                TCPMessage req;
                System.Drawing.Image imageFile2 = null;
                const string strSendContent = "DG_SCREEN";
                // 确认通信链路正常
                if (!InstrumentCovert.CheckEboxVaild())
                {
                    // If the link check fails no request is sent, so the controls are restored
                    // here instead of in the response callback.
                    this.Invoke(new Action(() =>
                    {
                        DGScreen.Enabled = true;
                        EnableDG4000Form();
                    }));
                    return;

                }
                // 组装请求报文
                req = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 523, GetCmdObject(strSendContent), true);
                // The response handler runs once the reply arrives, possibly off the UI thread.
                // That is why control changes inside it go through Invoke.
                req.Response += (resp) =>
                {
                    // The form is restored before the payload is checked, so it is unlocked
                    // whether or not an image came back.
                    this.Invoke(new Action(() =>
                    {
                        DGScreen.Enabled = true;
                        EnableDG4000Form();
                    }));
                    // A null response only unlocks the form and posts no status message. An empty
                    // payload posts the failure message.
                    if (resp != null)
                    {
                        if (resp.Data != null && resp.Data.Length != 0)
                        {
                            // 从tcp缓冲区读取出二进制图像流，创建屏幕截图文件
                            byte[] data = resp.Data;
                            // The payload is decoded as an image from memory. The user name and
                            // the local time are then stamped on it before it is written.
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
                            imageFile2 = System.Drawing.Image.FromStream(ms);
                            // 为屏幕截图添加水印
                            imageFile2 = eboxcore.util.ImageUtil.AddWaterMark(imageFile2, eboxcore.model.DM.User.UserName + " " + System.DateTime.Now.ToLocalTime().ToString());
                            // Writes JPEG data to the path chosen in the dialog, replacing any
                            // file already there.
                            imageFile2.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            RefreshStatusTextAndPubMssage("信号源截图，保存成功!");
                        }
                        else
                        {
                            RefreshStatusTextAndPubMssage("信号源截图，保存失败!");
                        }

                    }

                };
                //发送请求
                protocol.MessageContext.Instance.Send(req);
            }
            else
            {
                // The cancel branch also re-enables FormGroupBox, which the other exit paths do
                // not touch directly.
                DGScreen.Enabled = true;
                FormGroupBox.Enabled = true;
                EnableDG4000Form();
            }
        }


        /// <summary>
        /// Converts the channel 1 RMS entry to peak-to-peak in AmplTextBox0 using the factor 2.828
        /// (2√2).
        /// </summary>
        private void AmplRmsTextBox0_TextChanged(object sender, EventArgs e)
        {
            double CurDgRmsVol = 0.0;
            //字符串预处理
            string amplRMSTextBox0 = AmplRmsTextBox0.Text.Trim();
            amplRMSTextBox0 = InstrumentCovert.CheckDataValid(amplRMSTextBox0);
            bool CheckRtnValue = InstrumentCovert.MeasDataToDouble(amplRMSTextBox0, out CurDgRmsVol);
            // "G4" keeps four significant digits: 1.5 V RMS gives 1.5 × 2.828 = 4.242. Input that
            // fails MeasDataToDouble leaves the amplitude box unchanged.
            if (CheckRtnValue) AmplTextBox0.Text = (CurDgRmsVol * 2.828).ToString("G4");

        }
        /// <summary>
        /// Same conversion as AmplRmsTextBox0_TextChanged, for channel 2.
        /// </summary>
        private void AmplRmsTextBox1_TextChanged(object sender, EventArgs e)
        {
            double CurDgRmsVol = 0.0;
            //字符串预处理
            string amplRmsTextBox1 = AmplRmsTextBox1.Text.Trim();
            amplRmsTextBox1 = InstrumentCovert.CheckDataValid(amplRmsTextBox1);
            bool CheckRtnValue = InstrumentCovert.MeasDataToDouble(amplRmsTextBox1, out CurDgRmsVol);
            if (CheckRtnValue) 
                AmplTextBox1.Text = (CurDgRmsVol * 2.828).ToString("G4");
        }

        /// <summary>
        /// Reverse direction for channel 1: a valid peak-to-peak entry rewrites the RMS box, and
        /// invalid text leaves it as it was.
        /// </summary>
        private void AmplTextBox0_TextChanged(object sender, EventArgs e)
        {
            double CurDgTranVol = 0.0;
            //字符串预处理
            string amplTextBox0 = AmplTextBox0.Text.Trim();
            amplTextBox0 = InstrumentCovert.CheckDataValid(amplTextBox0);
            bool CheckRtnValue = InstrumentCovert.MeasDataToDouble(amplTextBox0, out CurDgTranVol);
            // Inverse of the RMS handler: 5 V peak-to-peak gives 5 / 2.828 ≈ 1.768 V RMS. The
            // RMS handler is detached while the RMS box is written here, so
            // AmplRmsTextBox0_TextChanged does not write back to this box.
            if (CheckRtnValue) 
            {
                AmplRmsTextBox0.TextChanged -= AmplRmsTextBox0_TextChanged;
                AmplRmsTextBox0.Text = (CurDgTranVol / 2.828).ToString("G4");
                AmplRmsTextBox0.TextChanged += AmplRmsTextBox0_TextChanged;
            }
        }
        /// <summary>
        /// Channel 2 twin of AmplTextBox0_TextChanged.
        /// </summary>
        private void AmplTextBox1_TextChanged(object sender, EventArgs e)
        {
            double CurDgTranVol = 0.0;
            //字符串预处理
            string amplTextBox1 = AmplTextBox1.Text.Trim();
            amplTextBox1 = InstrumentCovert.CheckDataValid(amplTextBox1);
            bool CheckRtnValue = InstrumentCovert.MeasDataToDouble(amplTextBox1, out CurDgTranVol);
            // Same inverse conversion for channel 2, with AmplRmsTextBox1_TextChanged detached in
            // the same way.
            if (CheckRtnValue)
            {
                AmplRmsTextBox1.TextChanged -= AmplRmsTextBox1_TextChanged;
                AmplRmsTextBox1.Text = (CurDgTranVol / 2.828).ToString("G4");
                AmplRmsTextBox1.TextChanged += AmplRmsTextBox1_TextChanged;
            }
        }


        #endregion Channel controls
        #endregion

        /// <summary>
        /// Disposes the designer component container only when called with disposing true. Base
        /// disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Drives a two-channel signal-generator panel on the form: waveform-type buttons, channel-select
 * buttons, output on/off buttons and edits in parameter text boxes. A shared string field,
 * setOutPutChan, decides which channel every waveform click targets; the channel and output
 * handlers here set it to "1" or "2", and it becomes index 0 or 1 after "OUT" and "SOUR" are
 * stripped and one is subtracted. A waveform click sets its own state flag, clearing the other
 * seven flags if its own was off. It then repaints the buttons, writes the type name into that
 * channel's type box through RefreshDGSetting and, for index 0 or 1, records the type, sends a
 * shape command and calls the parameter refresh and image fetch. Channel and output clicks change
 * their flags, send an ON or OFF word through SetChxState and repaint through
 * RefreshChxControlState. Button colours come only from the flags, inside the two Refresh methods,
 * so flags must be set before those methods are called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Buttons;



namespace alrera
{
    public partial class RigolDG4000 : Form
    {
        #region 参数设置
        //监)测值是否发生变更
        /* 获取修改之
           1.0 获取物理括进行类型转换以及有效值判断
           2.1 与缓存对比值是否发生变化!
           3.0 更新UI绑定属性域!
          */
        private void TextBoxValueChange(object sender, EventArgs args)
        {
            // Handles an edit in a text box whose Tag holds the property object that owns its
            // value. Both `as` casts give null if the sender is not a TextBox or the Tag holds
            // another type, and the first member access then throws NullReferenceException. Every
            // box wired to this handler therefore needs such a Tag.
            string setNewValue = null;
            System.Windows.Forms.TextBox ctltxtBox;
            TextBox modifyTextBox = sender as TextBox;
            //1.0 获取单位值!进行修改!
            setNewValue = modifyTextBox.Text;
            RigolDGProperty newTextBoxProperty = modifyTextBox.Tag as RigolDGProperty;

            // A box whose whole text equals the property's unit string carries no number; for
            // example, just "Hz" when the unit is "Hz". The handler stops here before anything is
            // stored or rebuilt.
            if (setNewValue.Equals(newTextBoxProperty.Unit))
            {
                return;

            }
            //2.1与缓存对比值是否发生变化!进行修改!
            if (newTextBoxProperty.GetText().Equals(setNewValue))
            {
                // If the text is identical to what the property already reports through GetText,
                // nothing has changed, so repeated events with the same text do no further work
                // and CheckSetValue is not reached.
                return;
            }
            //3.0 更新UI绑定属性域!
            newTextBoxProperty.CheckSetValue(setNewValue);
            // The same sender is cast again only to read its Name. The switch dispatches on the
            // designer name of the edited box, so a renamed control falls silently into the
            // default case.
            ctltxtBox = sender as System.Windows.Forms.TextBox;//取出发生的TextBox
            switch (ctltxtBox.Name)
            {
                    #region SweepFrequency
                // Editing either end of sweep 1 rebuilds Sweep1MarkFreq from the current text of
                // both boxes, so the start and stop cases do identical work.
                case "Sweep1_Start_FreqTextBox":
                    double currSetSweep1MarkFreqStart = System.Convert.ToDouble(this.Sweep1_Start_FreqTextBox.Text);
                    double currSetSweep1MarkFreqStop = System.Convert.ToDouble(this.Sweep1_Stop_FreqTextBox.Text);
                    // A new property object replaces the previous Sweep1MarkFreq as a whole. The
                    // start and stop values go in as the first two arguments, and the sweep-1 mark
                    // text box is passed in last.
                    this.DGSweep.Sweep1MarkFreq = new RigolDGProperty(currSetSweep1MarkFreqStart, currSetSweep1MarkFreqStop, 1, "Hz", 550, "Sweep1MarkFreq", this.Sweep1_Mark_Freq_TextboBox);
                    break;

                case "Sweep1_Stop_FreqTextBox":
                    double currSetSweep1MarkFreqStart1 = System.Convert.ToDouble(this.Sweep1_Start_FreqTextBox.Text);
                    double currSetSweep1MarkFreqStop1 = System.Convert.ToDouble(this.Sweep1_Stop_FreqTextBox.Text);
                    this.DGSweep.Sweep1MarkFreq = new RigolDGProperty(currSetSweep1MarkFreqStart1, currSetSweep1MarkFreqStop1, 1, "Hz", 550, "Sweep1MarkFreq", this.Sweep1_Mark_Freq_TextboBox);
                    break;

                // Sweep 2 mirrors sweep 1 with its own start, stop and mark boxes and assigns
                // DGSweep.Sweep2MarkFreq instead.
                case "Sweep2_Start_FreqTextBox":
                    double currSetSweep2MarkFreqStart = System.Convert.ToDouble(this.Sweep2_Start_FreqTextBox.Text);
                    double currSetSweep2MarkFreqStop = System.Convert.ToDouble(this.Sweep2_Stop_FreqTextBox.Text);
                    this.DGSweep.Sweep2MarkFreq = new RigolDGProperty(currSetSweep2MarkFreqStart, currSetSweep2MarkFreqStop, 1, "Hz", 550, "Sweep2MarkFreq", this.Sweep2_Mark_Freq_TextboBox);
                    break;

                case "Sweep2_Stop_FreqTextBox":
                    double currSetSweep2MarkFreqStart1 = System.Convert.ToDouble(this.Sweep2_Start_FreqTextBox.Text);
                    double currSetSweep2MarkFreqStop1 = System.Convert.ToDouble(this.Sweep2_Stop_FreqTextBox.Text);
                    this.DGSweep.Sweep2MarkFreq = new RigolDGProperty(currSetSweep2MarkFreqStart1, currSetSweep2MarkFreqStop1, 1, "Hz", 550, "Sweep2MarkFreq", this.Sweep2_Mark_Freq_TextboBox);
                    break;
                    #endregion
                // Any other box ends after the CheckSetValue call above, with no property rebuilt.
                default:
                    break;
            }
        }
        #endregion
        #region WaveForm,CH1,CH2,Output1,Output2,Sweep,Mark状态更新
        /// <summary>
        /// Repaints the eight waveform buttons purely from the CurrWaveForm flags: a true flag
        /// gives GreenYellow and a false one LightGray. Nothing here limits how many flags are
        /// true, so if two flags were set, both buttons would show lit.
        /// </summary>
        private void RefreshWaveFormState()
        {


            if (this.CurrWaveFormSineState)
            {
                this.SineIbButton.ButtonColor = System.Drawing.Color.GreenYellow;

            }
            else
            {

                this.SineIbButton.ButtonColor = System.Drawing.Color.LightGray;
            }


            if (this.CurrWaveFormSquareState)
            {
                this.SquarelbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.SquarelbButton.ButtonColor = System.Drawing.Color.LightGray;
            }

            if (this.CurrWaveFormRampState)
            {
                this.RamplbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.RamplbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrWaveFormPulseState)
            {
                this.PulselbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.PulselbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrWaveFormNoiseState)
            {
                this.NoiselbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.NoiselbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrWaveFormArbState)
            {
                this.ArblbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.ArblbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrWaveFormHarmonioState)
            {
                this.HarmoniolbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.HarmoniolbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrWaveFormUserState)
            {
                this.UserlbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.UserlbButton.ButtonColor = System.Drawing.Color.LightGray;
            }

        }

        #endregion
        #region WaveForm,CH1,CH2,Output1,Output2,Sweep,Mark按键更新

        /// <summary>
        /// Selects sine. The other seven waveform handlers follow the same steps with their own
        /// flag, type name and shape string. If the sine flag is already true, the clearing block
        /// is skipped and the other flags keep their values, but the repaint and instrument steps
        /// still run, so a second click calls SetSignalShape again.
        /// </summary>
        private void SineIbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormSineState)
            {
                // Setting this flag and clearing all seven others keeps the selection to a single
                // type, which RefreshWaveFormState then shows as one lit button.
                this.CurrWaveFormSineState = true;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            // The repaint comes before the channel check, so the buttons update even when the
            // channel index turns out invalid and nothing is sent.
            this.RefreshWaveFormState();
            // Writes "Sine" into the type box of the channel named by setOutPutChan. For the
            // UI_typeTextBox item the empty value argument is ignored and the type name is written
            // instead.
            this.RefreshDGSetting(setOutPutChan, "Sine", "UI_typeTextBox", "");
           
            //1.0 刷新操作
            
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            // setOutPutChan, minus any "OUT" or "SOUR" prefix, is parsed and reduced by one: "1"
            // gives 0 and "OUT2" gives 1. Another number, such as "3" giving 2, skips the
            // instrument steps. Text that is not a number makes Convert.ToInt16 throw
            // FormatException before this check.
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                // CurrTypeWave keeps the chosen type name per channel index, 0 for channel 1 and 1
                // for channel 2, using the same names that RefreshDGSetting matches.
                CurrTypeWave[selChxQualified] = "Sine";
                // With setOutPutChan "1", as the channel handlers set it, the target string is
                // "SOUR1". The word passed is the instrument keyword "SIN", not the display name
                // "Sine".
                SetSignalShape("SOUR" + setOutPutChan, "SIN");
                // Called directly with null sender and event arguments. This call and the image
                // fetch run only after the shape command, and only for a valid channel index.
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
           
            
        }

        /// <summary>
        /// Selects square with the same steps as sine, using the square flag, type name "Square"
        /// and shape string "SQU".
        /// </summary>
        private void SquarelbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormSquareState)
            {
                this.CurrWaveFormSquareState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "Square", "UI_typeTextBox", "");
           
            //1.0 刷新操作

            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Square";
                SetSignalShape("SOUR" + setOutPutChan, "SQU");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
           
            
        }

        /// <summary>
        /// Selects ramp with type name "Ramp" and shape string "RAMP". Among the types, only ramp
        /// accepts the symmetry box in RefreshDGSetting.
        /// </summary>
        private void RamplbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormRampState)
            {
                this.CurrWaveFormRampState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "Ramp", "UI_typeTextBox", "");
          
            //1.0 刷新操作
            
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Ramp";
                SetSignalShape("SOUR" + setOutPutChan, "RAMP");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
            
        }

        /// <summary>
        /// Selects pulse with type name "Pulse" and shape string "PULSE". Pulse shares the duty box
        /// with square in RefreshDGSetting.
        /// </summary>
        private void PulselbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormPulseState)
            {
                this.CurrWaveFormPulseState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
           
            this.RefreshDGSetting(setOutPutChan, "Pulse", "UI_typeTextBox", "");
          
            //1.0 刷新操作
            
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Pulse";
                SetSignalShape("SOUR" + setOutPutChan, "PULSE");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
            
        }

        /// <summary>
        /// Selects noise with type name "Noise" and shape string "NOISE". For noise,
        /// RefreshDGSetting has no frequency or phase boxes, so later writes to those items are
        /// dropped.
        /// </summary>
        private void NoiselbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormNoiseState)
            {
                this.CurrWaveFormNoiseState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;

                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "Noise", "UI_typeTextBox", "");
            
            //1.0 刷新操作
            
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Noise";
                SetSignalShape("SOUR" + setOutPutChan, "NOISE");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
           
           
        }

        /// <summary>
        /// Same sequence for the Arb button, storing the type name "Arb" in CurrTypeWave and the
        /// type box.
        /// </summary>
        private void ArblbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormArbState)
            {
                this.CurrWaveFormArbState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                
                this.CurrWaveFormHarmonioState = false;
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "Arb", "UI_typeTextBox", "");
            //1.0 刷新操作
            
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Arb";
                SetSignalShape("SOUR" + setOutPutChan, "DC");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
           
            
        }

        /// <summary>
        /// Selects harmonic with shape string "HARMONIC". The stored spelling "Harmonio" must match
        /// the check in RefreshDGSetting exactly, or the type box is not written.
        /// </summary>
        private void HarmoniolbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormHarmonioState)
            {
                this.CurrWaveFormHarmonioState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
               
                this.CurrWaveFormUserState = false;
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "Harmonio", "UI_typeTextBox", "");
          
            //1.0 刷新操作
          
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "Harmonio";
                SetSignalShape("SOUR" + setOutPutChan, "HARMONIC");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
           
        }

        /// <summary>
        /// Selects user with type name "User" and shape string "CUSTOM". Adding another waveform
        /// type means adding its flag to every clearing block here and a matching branch to
        /// RefreshWaveFormState.
        /// </summary>
        private void UserlbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrWaveFormUserState)
            {
                this.CurrWaveFormUserState = true;
                this.CurrWaveFormSineState = false;
                this.CurrWaveFormSquareState = false;
                this.CurrWaveFormRampState = false;
                this.CurrWaveFormPulseState = false;
                this.CurrWaveFormNoiseState = false;
                this.CurrWaveFormArbState = false;
                this.CurrWaveFormHarmonioState = false;
                
            }
            this.RefreshWaveFormState();
            
            this.RefreshDGSetting(setOutPutChan, "User", "UI_typeTextBox", "");
           
            //1.0 刷新操作
          
            int selChxQualified = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if (selChxQualified == 0 || selChxQualified == 1)
            {
                CurrTypeWave[selChxQualified] = "User";
                SetSignalShape("SOUR" + setOutPutChan, "CUSTOM");
                RefreshDGParaButton_Click(null, null);
                this.ManualGetDGImage();
            }
            
        }

        #endregion
         
        #region 刷新信号源状态

        /// <summary>
        /// Writes one value into one of a channel's parameter text boxes, chosen by channel string,
        /// type name and box name; for example, ("OUT2", "Square", "UI_dutytextBox", "50") sets
        /// UI_dutytextBox[1].Text to "50". A channel number other than 1 or 2, an unknown type name
        /// or an item not listed under the given type changes nothing.
        /// </summary>
        private void RefreshDGSetting(string chx, string signalType, string item, string value)
        {
            // chx must be non-null and leave only a number once "OUT" and "SOUR" are removed;
            // "SOUR1" and "1" both give index 0.
            int selChxQualified = System.Convert.ToInt16(chx.Replace("OUT", "").Replace("SOUR",""))-1;
            //1.0 波形类型限定
            if (selChxQualified == 0 || selChxQualified == 1)//波形通道限定
            {
                //2.0 正弦波
                if (signalType == "Sine")
                {
                   
                    // For UI_typeTextBox the type name itself is written and value is ignored.
                    // Every other item copies value into the box unchanged.
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            // Each UI_ box collection is indexed with 0 or 1, one box per channel,
                            // so it must hold at least two entries.
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;
                        
                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }

                // The type checks are separate ifs rather than else-if, but the names differ, so
                // at most one block runs. `==` on strings is ordinal and case-sensitive, so
                // "square" matches nothing.
                if (signalType == "Square")
                {
                   
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        // The duty box is accepted only under Square and Pulse.
                        case "UI_dutytextBox":
                            this.UI_dutytextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }
                if (signalType == "Ramp")
                {
                   
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        // The symmetry box is accepted only under Ramp.
                        case "UI_symmetrytextBox":
                            this.UI_symmetrytextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }

                if (signalType == "Pulse")
                {
                   
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_dutytextBox":
                            this.UI_dutytextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }

                // Noise accepts only the type, amplitude, offset and high/low amplitude items.
                // Frequency and phase requests fall to the default case.
                if (signalType == "Noise")
                {
                    
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        
                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }
                // Arb, Harmonio and User accept exactly the same item set as Sine.
                if (signalType == "Arb")
                {
                  
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }

                if (signalType == "Harmonio")
                {
                   
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }

                if (signalType == "User")
                {
                   
                    switch (item)
                    {
                        case "UI_typeTextBox":
                            this.UI_typeTextBox[selChxQualified].Text = signalType;
                            break;
                        case "UI_freqTextBox":
                            this.UI_freqTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_phaseTextBox":
                            this.UI_phaseTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_amplTextBox":
                            this.UI_amplTextBox[selChxQualified].Text = value;
                            break;

                        case "UI_offsetTextBox":
                            this.UI_offsetTextBox[selChxQualified].Text = value;
                            break;
                        case "UI_hiAmpltextBox":
                            this.UI_hiAmpltextBox[selChxQualified].Text = value;
                            break;
                        case "UI_loAmpltextBox":
                            this.UI_loAmpltextBox[selChxQualified].Text = value;
                            break;
                        default:
                            break;
                    }
                }
                
            }

        }
       
        #endregion

        
        #region CH1,CH2,Output1,Output2,Sweep1,Sweep2,Mark1,Mark2状态更新

        /// <summary>
        /// Repaints channel, output and sweep-mode buttons from their flags. Channel buttons light
        /// Yellow and output buttons GreenYellow, both over LightGray. The sweep-mode buttons are
        /// coloured through BackColor, with SystemColors.Control as the off colour, instead of
        /// ButtonColor.
        /// </summary>
        private void RefreshChxControlState()//通道,模式控制
        {
            if (this.CurrCH1State)
            {
                this.CH1lbButton.ButtonColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.CH1lbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrCH2State)
            {
                this.CH2lbButton.ButtonColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.CH2lbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrOutPut1State)
            {
                this.OutPut1lbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.OutPut1lbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            if (this.CurrOutPut2State)
            {
                this.OutPut2lbButton.ButtonColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.OutPut2lbButton.ButtonColor = System.Drawing.Color.LightGray;
            }
            
            // No method here changes CurrCH1SweepState or CurrCH2SweepState, so these two buttons
            // show whatever the flags already hold.
            if (this.CurrCH1SweepState)
            {
                this.ModeSweep1Button.BackColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.ModeSweep1Button.BackColor = System.Drawing.SystemColors.Control;
            }
            if (this.CurrCH2SweepState)
            {
                this.ModeSweep2Button.BackColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.ModeSweep2Button.BackColor = System.Drawing.SystemColors.Control;
            }
            

        }
        //刷新通道选择
        private void UpdataCH1CH2lbButton(string ch1ch2)
        {
           //1.0 刷新Chx1 or Chx2
            if (ch1ch2 == "ch1")
            {
                // Choosing ch1 acts only when CH1 is not already selected. It swaps the flags,
                // shows tab 0, points setOutPutChan at "1" for later waveform clicks and resends
                // output 1's recorded state. A repeat selection does nothing, not even a repaint.
                if (!this.CurrCH1State)
                {
                    this.CurrCH1State = true;
                    this.CurrCH2State = false;
                     
                    // Tab 0 is shown for channel 1 and tab 1 for channel 2, the same mapping the
                    // output handlers use.
                    this.OutPut_Para_Display_tabControl.SelectedIndex = 0;
                    // Both branches set setOutPutChan to "1" and differ only in the ON or OFF
                    // word, so the instrument is told output 1's state as the form records it. For
                    // example, CurrOutPut1State false sends ("OUT1", "OFF").
                    if (!this.CurrOutPut1State)
                    {
                        setOutPutChan = "1";
                        SetChxState("OUT" + setOutPutChan, "OFF");
                    }
                    else
                    {
                        setOutPutChan = "1";
                        SetChxState("OUT" + setOutPutChan, "ON");
                    }
                    //刷新所有状态
                    this.RefreshChxControlState();
                }
            }
            else if (ch1ch2 == "ch2")
            {
                // Mirror of the ch1 branch for channel 2, using tab 1, setOutPutChan "2" and
                // CurrOutPut2State.
                if (!this.CurrCH2State)
                {
                    this.CurrCH2State = true;
                    this.CurrCH1State = false;

                    this.OutPut_Para_Display_tabControl.SelectedIndex = 1;
                    if (!this.CurrOutPut2State)
                    {
                        setOutPutChan = "2";
                        SetChxState("OUT" + setOutPutChan, "OFF");
                    }
                    else
                    {
                        setOutPutChan = "2";
                        SetChxState("OUT" + setOutPutChan, "ON");
                    }

                    this.RefreshChxControlState();
                }
            }
            else if (ch1ch2 == "sweep")
            {
                // "sweep" only repaints without touching any flag; any other string does nothing
                // at all.
                this.RefreshChxControlState();
            }
        }
        //刷新控制面板
        private void CH1lbButton_Click(object sender, EventArgs e)
        {
            // Switches the selection to channel 1, then always calls the parameter refresh, even
            // when CH1 was already selected and the update did nothing.
            this.UpdataCH1CH2lbButton("ch1");
            RefreshDGParaButton_Click(null, null);
        }

        /// <summary>
        /// Same as the channel 1 button for channel 2.
        /// </summary>
        private void CH2lbButton_Click(object sender, EventArgs e)
        {
            this.UpdataCH1CH2lbButton("ch2");
            RefreshDGParaButton_Click(null, null);
        }

        /// <summary>
        /// Toggles output 1. Turning it on also selects channel 1 and its tab, so the lit output
        /// and the lit channel agree. Turning it off leaves the channel selection and tab
        /// unchanged.
        /// </summary>
        private void OutPut1lbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrOutPut1State)
            {
                this.CurrOutPut1State = true;
                this.OutPut_Para_Display_tabControl.SelectedIndex = 0;
                //同时选中通道1
                if (!this.CurrCH1State)
                {
                    this.CurrCH1State = true;
                    this.CurrCH2State = false;
                    
                }
                //2.0 设置仪器
                setOutPutChan = "1";
                 SetChxState("OUT" + setOutPutChan, "ON");
            }
            else
            {
                this.CurrOutPut1State = false;
               
                // setOutPutChan becomes "1" in both branches, so toggling output 1 also makes
                // channel 1 the target of later waveform clicks. This holds even when the output
                // is switched off while CH2 stays selected.
                setOutPutChan = "1";
                SetChxState("OUT" + setOutPutChan, "OFF");
            }
            // The repaint follows the flag change in both branches, so the buttons match the state
            // just sent.
            this.RefreshChxControlState();

        }

        /// <summary>
        /// Same toggle for output 2: turning it on selects channel 2 and tab 1. setOutPutChan
        /// becomes "2" either way, retargeting later waveform clicks to channel 2.
        /// </summary>
        private void OutPut2lbButton_Click(object sender, EventArgs e)
        {
            if (!this.CurrOutPut2State)
            {
                this.CurrOutPut2State = true;
                this.OutPut_Para_Display_tabControl.SelectedIndex = 1;
                //同时选中通道2
                if (!this.CurrCH2State)
                {
                    this.CurrCH2State = true;
                    this.CurrCH1State = false;
                }
                //2.0 设置仪器
                setOutPutChan = "2";
                SetChxState("OUT" + setOutPutChan, "ON");
            }
            else
            {

                this.CurrOutPut2State = false;
                setOutPutChan = "2";
                SetChxState("OUT" + setOutPutChan, "OFF");
            }
            this.RefreshChxControlState();
        }


        #endregion
    }
}

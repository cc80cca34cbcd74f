/*
 * Sends the values typed into a Windows Forms panel to a signal generator with two output
 * channels, and keeps that panel in line with the selected channel and waveform. Selecting a tab
 * stores the channel as "1" or "2" in setOutPutChan. Clear_EnableSettingPara uses that value and
 * CurrTypeWave to decide which fields are enabled. ConfigUserSettingPara then sends only the
 * enabled, non-empty fields through SetDGProperty and calls ManualGetDGImage. The sweep combo
 * boxes send sweep mode, trigger and marker settings straight away and rebuild the start and stop
 * frequency property objects for each sweep waveform. The status-bar helpers move text updates
 * onto the UI thread.
 */
using eboxcore.model;
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using eboxsocket;

namespace alrera
{
    public partial class RigolDG4000 : Form
    {
        #region     用户设置参数界面       
        /// <summary>
        /// 改变用户设置界面设置
        /// </summary>
        private void ConfigUserSettingPara()
        {
            // Turns setOutPutChan into a zero-based index by removing any "OUT" or "SOUR" text
            // before parsing: "2" or "SOUR2" gives 1, and "OUT1" gives 0. Convert.ToInt16 throws
            // FormatException if anything non-numeric is left. Only indices 0 and 1 pass the check
            // below; any other value skips straight to ManualGetDGImage.
            int Currchan = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", ""))-1;
            if((Currchan==0) || (Currchan==1))
            {
                //获取当前页的编号
                string TabPageTag = OutPut_Para_Display_tabControl.SelectedTab.Text.ToUpper();
                // The upper-cased tab caption chooses the branch, but the channel index comes from
                // setOutPutChan. This depends on the tab handler further down having set
                // setOutPutChan for the same selection.
                if (TabPageTag.Contains("OUTPUT1") || TabPageTag.Contains("OUTPUT2"))
                {
                    // A parameter is written only if its textbox is enabled and not empty. Fields
                    // that Clear_EnableSettingPara disabled for the current waveform, such as duty
                    // on a sine, are never sent. The order is fixed: frequency, phase, amplitude,
                    // offset, duty, symmetry.
                    if (UI_freqTextBox[Currchan].Enabled && UI_freqTextBox[Currchan].Text != "")
                    {

                        // The textbox Tag must hold a RigolDGProperty. Otherwise the as-cast gives
                        // null and SetValue throws NullReferenceException before any command is
                        // sent.
                        RigolDGProperty dgp = UI_freqTextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_freqTextBox[Currchan].Text;
                        // The typed text goes to the property object first, and then the same
                        // unparsed string goes to SetDGProperty.
                        dgp.SetValue(messageString, false);                    

                        // The target is built by putting "SOUR" in front of setOutPutChan, so "1"
                        // becomes "SOUR1".
                        SetDGProperty("DG_SET_FREQ", "SOUR" + setOutPutChan, UI_freqTextBox[Currchan].Text);
                    }
                    // Phase follows the same enabled-and-non-empty rule. The Noise and Arb
                    // waveforms leave it disabled, so it is skipped for them.
                    if (UI_phaseTextBox[Currchan].Enabled && UI_phaseTextBox[Currchan].Text != "")
                    {

                        RigolDGProperty dgp = UI_phaseTextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_phaseTextBox[Currchan].Text;
                        dgp.SetValue(messageString, false);                    

                        SetDGProperty("DG_SET_PHASe", "SOUR" + setOutPutChan, UI_phaseTextBox[Currchan].Text);
                    }
                    // Amplitude is enabled for every recognised waveform except Arb. The RMS
                    // amplitude box is enabled alongside it in most cases, but this method never
                    // writes it.
                    if (UI_amplTextBox[Currchan].Enabled && UI_amplTextBox[Currchan].Text != "")
                    {

                        RigolDGProperty dgp = UI_amplTextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_amplTextBox[Currchan].Text;
                        dgp.SetValue(messageString, false);                    
                        SetDGProperty("DG_SET_VOLTage", "SOUR" + setOutPutChan, UI_amplTextBox[Currchan].Text);
                    }
                    // Offset is the only field enabled for every recognised waveform, Arb
                    // included.
                    if (UI_offsetTextBox[Currchan].Enabled && UI_offsetTextBox[Currchan].Text != "")
                    {

                        RigolDGProperty dgp = UI_offsetTextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_offsetTextBox[Currchan].Text;
                        dgp.SetValue(messageString, false);                    

                        SetDGProperty("DG_SET_OFFSet", "SOUR" + setOutPutChan, UI_offsetTextBox[Currchan].Text);

                    }
                    // Duty is enabled only for the Square and Pulse waveforms, so this write
                    // happens only for those two.
                    if (UI_dutytextBox[Currchan].Enabled && UI_dutytextBox[Currchan].Text != "")
                    {

                        RigolDGProperty dgp = UI_dutytextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_dutytextBox[Currchan].Text;
                        dgp.SetValue(messageString, false);                    
                        SetDGProperty("DG_SET_SQUare", "SOUR" + setOutPutChan, UI_dutytextBox[Currchan].Text);
                    }
                    // Symmetry is enabled only for the Ramp waveform.
                    if (UI_symmetrytextBox[Currchan].Enabled && UI_symmetrytextBox[Currchan].Text != "")
                    {

                        RigolDGProperty dgp = UI_symmetrytextBox[Currchan].Tag as RigolDGProperty;
                        string messageString = UI_symmetrytextBox[Currchan].Text;
                        dgp.SetValue(messageString, false);                    
                        SetDGProperty("DG_SET_RAMP", "SOUR" + setOutPutChan, UI_symmetrytextBox[Currchan].Text);
                    }
                }
                else if(TabPageTag.Contains("SWEEP1")||TabPageTag.Contains("SWEEP2"))
                {
                    // Sweep settings are sent only when the caption names the channel 1 sweep page
                    // and CurrCH1SweepState is true. If the flag is false, nothing is written and
                    // control falls through to ManualGetDGImage. The target is fixed to "SOUR1"
                    // instead of being taken from setOutPutChan.
                    if(TabPageTag.Contains("SWEEP1")&&CurrCH1SweepState==true)
                    {
                        // The sweep fields use the same enabled-and-non-empty rule, in this order:
                        // scan time, return time, start keep, stop keep, start frequency, stop
                        // frequency, step count, marker frequency.
                        if (Sweep1_Scan_TimeTextBox.Enabled && Sweep1_Scan_TimeTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Scan_TimeTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Scan_TimeTextBox.Text;
                            dgp.SetValue(messageString, false);                        
                            // Like the output fields, each sweep value goes to its RigolDGProperty
                            // first and then to SetDGProperty.
                            SetDGProperty("DG_SET_SWEEP_SCAN", "SOUR1", Sweep1_Scan_TimeTextBox.Text);
                        }                        
                        if (Sweep1_Return_TimeTextBox.Enabled && Sweep1_Return_TimeTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Return_TimeTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Return_TimeTextBox.Text;
                            dgp.SetValue(messageString, false);                        
                            SetDGProperty("DG_SET_SWEEP_RETURN", "SOUR1", Sweep1_Return_TimeTextBox.Text);
                        }
                        if (Sweep1_Start_KeepTextBox.Enabled && Sweep1_Start_KeepTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Start_KeepTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Start_KeepTextBox.Text;
                            dgp.SetValue(messageString, false);                        

                            SetDGProperty("DG_SET_SWEEP_STARTKEEP", "SOUR1", Sweep1_Start_KeepTextBox.Text);
                        }

                        if (Sweep1_Stop_KeepTextBox.Enabled && Sweep1_Stop_KeepTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Stop_KeepTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Stop_KeepTextBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_STOPKEEP", "SOUR1", Sweep1_Stop_KeepTextBox.Text);
                        }

                        // SweepComboBoxSelectedChange creates new RigolDGProperty objects for the
                        // start and stop frequency textboxes whenever the channel 1 sweep waveform
                        // changes.
                        if (Sweep1_Start_FreqTextBox.Enabled && Sweep1_Start_FreqTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Start_FreqTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Start_FreqTextBox.Text;
                            dgp.SetValue(messageString, false);                        
                            SetDGProperty("DG_SET_SWEEP_START_FREQ", "SOUR1", Sweep1_Start_FreqTextBox.Text);
                        }
                        if (Sweep1_Stop_FreqTextBox.Enabled && Sweep1_Stop_FreqTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Stop_FreqTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Stop_FreqTextBox.Text;
                            dgp.SetValue(messageString, false);                        

                            SetDGProperty("DG_SET_SWEEP_STOP_FREQ", "SOUR1", Sweep1_Stop_FreqTextBox.Text);
                        }
                        // The step count is sent only while its textbox is enabled.
                        // SweepComboBoxSelectedChange enables it only for the step (步进) sweep type
                        // and disables it for linear and logarithmic.
                        if (Sweep1_StepNum_TextboBox.Enabled && Sweep1_StepNum_TextboBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_StepNum_TextboBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_StepNum_TextboBox.Text;
                            dgp.SetValue(messageString, false);                        

                            SetDGProperty("DG_SET_SWEEP_STEPNUM", "SOUR1", Sweep1_StepNum_TextboBox.Text);
                        }
                        // Marker frequency is sent only while this textbox is enabled. That
                        // happens when the Sweep1_Mark_FreqTextBox combo is set to on (打开).
                        if (Sweep1_Mark_Freq_TextboBox.Enabled && Sweep1_Mark_Freq_TextboBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep1_Mark_Freq_TextboBox.Tag as RigolDGProperty;
                            string messageString = Sweep1_Mark_Freq_TextboBox.Text;
                            dgp.SetValue(messageString, false);                        

                            SetDGProperty("DG_SET_SWEEP_MARKER_FREQ", "SOUR1", Sweep1_Mark_Freq_TextboBox.Text);
                        }
                    }
                    else if(TabPageTag.Contains("SWEEP2")&&CurrCH2SweepState==true)
                    {

                        // The channel 2 block repeats the channel 1 sequence field for field,
                        // gated on CurrCH2SweepState and targeting "SOUR2". Keep the two blocks in
                        // step when editing either one.
                        if (Sweep2_Scan_TimeTextBox.Enabled && Sweep2_Scan_TimeTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Scan_TimeTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Scan_TimeTextBox.Text;
                            dgp.SetValue(messageString, false);
                            SetDGProperty("DG_SET_SWEEP_SCAN", "SOUR2", Sweep2_Scan_TimeTextBox.Text);
                        }
                        if (Sweep2_Return_TimeTextBox.Enabled && Sweep2_Return_TimeTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Return_TimeTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Return_TimeTextBox.Text;
                            dgp.SetValue(messageString, false);
                            SetDGProperty("DG_SET_SWEEP_RETURN", "SOUR2", Sweep2_Return_TimeTextBox.Text);
                        }
                        if (Sweep2_Start_KeepTextBox.Enabled && Sweep2_Start_KeepTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Start_KeepTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Start_KeepTextBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_STARTKEEP", "SOUR2", Sweep2_Start_KeepTextBox.Text);
                        }

                        if (Sweep2_Stop_KeepTextBox.Enabled && Sweep2_Stop_KeepTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Stop_KeepTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Stop_KeepTextBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_STOPKEEP", "SOUR2", Sweep2_Stop_KeepTextBox.Text);
                        }

                        if (Sweep2_Start_FreqTextBox.Enabled && Sweep2_Start_FreqTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Start_FreqTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Start_FreqTextBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_START_FREQ", "SOUR2", Sweep2_Start_FreqTextBox.Text);
                        }
                        if (Sweep2_Stop_FreqTextBox.Enabled && Sweep2_Stop_FreqTextBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Stop_FreqTextBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Stop_FreqTextBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_STOP_FREQ", "SOUR2", Sweep2_Stop_FreqTextBox.Text);
                        }
                        // The channel 2 step count likewise depends on Sweep2_Type_comboBox being
                        // on the step type.
                        if (Sweep2_StepNum_TextboBox.Enabled && Sweep2_StepNum_TextboBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_StepNum_TextboBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_StepNum_TextboBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_STEPNUM", "SOUR2", Sweep2_StepNum_TextboBox.Text);
                        }
                        // The channel 2 marker frequency depends on the Sweep2_Mark_FreqTextBox
                        // combo being set to on.
                        if (Sweep2_Mark_Freq_TextboBox.Enabled && Sweep2_Mark_Freq_TextboBox.Text != "")
                        {

                            RigolDGProperty dgp = Sweep2_Mark_Freq_TextboBox.Tag as RigolDGProperty;
                            string messageString = Sweep2_Mark_Freq_TextboBox.Text;
                            dgp.SetValue(messageString, false);

                            SetDGProperty("DG_SET_SWEEP_MARKER_FREQ", "SOUR2", Sweep2_Mark_Freq_TextboBox.Text);
                        }
                    }
                }
            }
            // Runs after every path, including an out-of-range channel or a sweep tab whose flag
            // is false, so the image is refreshed even when nothing was written.
            ManualGetDGImage();
        }

        /// <summary>
        /// 根据波表类型配置用户可设置参数
        /// </summary>
        private void Clear_EnableSettingPara()
        {
            // Uses the same channel derivation as ConfigUserSettingPara. For indices other than 0
            // and 1, no control is touched.
            int Currchan = System.Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "")) - 1;
            if((Currchan==0) || (Currchan==1))
            {
                // Disables every field, label and unit label for all channels, not only the
                // current one, so afterwards only the current channel can have anything enabled.
                // The loop bound is the LINQ Count() of UI_typeTextBox, and every other UI_
                // collection is indexed with the same i, so each must hold at least that many
                // elements.
                for(int i=0;i<UI_typeTextBox.Count();i++)
                {
                    UI_typeTextBox[i].Enabled = false;
                    UI_typeLabel[i].Enabled = false;
                    UI_freqTextBox[i].Enabled = false;
                    UI_freqLabel[i].Enabled = false;
                    UI_phaseTextBox[i].Enabled = false;
                    UI_phaseLabel[i].Enabled = false;
                    UI_amplTextBox[i].Enabled = false;
                    UI_amplLabel[i].Enabled = false;
                    UI_amplRmsTextBox[i].Enabled = false;
                    UI_amplRmsLabel[i].Enabled = false;
                    UI_offsetTextBox[i].Enabled = false;
                    UI_offsetLabel[i].Enabled = false;
                    UI_dutytextBox[i].Enabled = false;
                    UI_dutylabel[i].Enabled = false;
                    UI_symmetrytextBox[i].Enabled = false;
                    UI_symmetryLabel[i].Enabled = false;
                    UI_freqUnitLabel[i].Enabled = false;
                    UI_phaseUnitLabel[i].Enabled = false;
                    UI_amplUnitLabel[i].Enabled = false;
                    UI_offsetUnitLabel[i].Enabled = false;
                    UI_dutyUnitlabel[i].Enabled = false;
                    UI_symmetryUnitLabel[i].Enabled = false;
                }

                //如果是Sine波
                if (CurrTypeWave[Currchan].Contains("Sine"))
                {
                    // The waveform name is matched by substring in this order: Sine, Square, Ramp,
                    // Pulse, Noise, Harmonio, Arb, User. The first match wins. If none matches,
                    // everything stays disabled and the type box keeps its old text. Sine enables
                    // frequency, phase, amplitude, RMS amplitude and offset, with their unit
                    // labels.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    // Every branch writes the matched name into the type box and enables it along
                    // with its label.
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                }
                else if(CurrTypeWave[Currchan].Contains("Square"))
                {
                    // Square enables the Sine set plus duty, which lets ConfigUserSettingPara send
                    // DG_SET_SQUare.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_dutytextBox[Currchan].Enabled = true;
                    UI_dutylabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                    UI_dutyUnitlabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("Ramp"))
                {
                    // Ramp enables the Sine set plus symmetry, which lets DG_SET_RAMP be sent.
                    // Duty stays disabled.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_symmetrytextBox[Currchan].Enabled = true;
                    UI_symmetryLabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                    UI_symmetryUnitLabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("Pulse"))
                {
                    // Pulse enables the same set as Square, duty included.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_dutytextBox[Currchan].Enabled = true;
                    UI_dutylabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                    UI_dutyUnitlabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("Noise"))
                {
                    // Noise has no frequency or phase fields. Only amplitude, RMS amplitude and
                    // offset are enabled. The RMS pair is set twice, which changes nothing the
                    // second time.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("Harmonio"))
                {
                    // Harmonio enables frequency, phase, amplitude and offset, but leaves the RMS
                    // amplitude pair disabled.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("Arb"))
                {
                    // Arb enables only offset, so for this waveform ConfigUserSettingPara can send
                    // only DG_SET_OFFSet.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                }
                else if (CurrTypeWave[Currchan].Contains("User"))
                {
                    // User enables the same set as Sine.
                    UI_typeTextBox[Currchan].Text = CurrTypeWave[Currchan];
                    UI_typeTextBox[Currchan].Enabled = true;
                    UI_typeLabel[Currchan].Enabled = true;
                    UI_freqTextBox[Currchan].Enabled = true;
                    UI_freqLabel[Currchan].Enabled = true;
                    UI_phaseTextBox[Currchan].Enabled = true;
                    UI_phaseLabel[Currchan].Enabled = true;
                    UI_amplTextBox[Currchan].Enabled = true;
                    UI_amplLabel[Currchan].Enabled = true;
                    UI_amplRmsTextBox[Currchan].Enabled = true;
                    UI_amplRmsLabel[Currchan].Enabled = true;
                    UI_offsetTextBox[Currchan].Enabled = true;
                    UI_offsetLabel[Currchan].Enabled = true;
                    UI_freqUnitLabel[Currchan].Enabled = true;
                    UI_phaseUnitLabel[Currchan].Enabled = true;
                    UI_amplUnitLabel[Currchan].Enabled = true;
                    UI_offsetUnitLabel[Currchan].Enabled = true;
                }//END IF
            }
        }
        #endregion

        //刷新UI设置参数
        private void RefreshDGParaButton_Click(object sender, EventArgs e)
        {
            // The order matters. The enable pass runs first, using CurrTypeWave as it stands when
            // the click arrives. RefreshGetDGSetting runs next, and ConfigUserSettingPara runs
            // last, so the write step sends only the fields the enable pass left enabled.
            Clear_EnableSettingPara();
            RefreshGetDGSetting();
            ConfigUserSettingPara();
        }

        /// <summary>
        /// 刷新状态栏
        /// </summary>
        /// <param name="doc"></param>
        private void RefreshStatusText(string doc)
        {
            //如果InvokeRequired返回true，说明本次调用属于跨线程访问，则需要执行Invoke
            if (this.InvokeRequired)
            {
                //Invoke执行的是一个委托，这里，我们执行一个匿名委托
                this.Invoke(new Action(() =>
                {
                    // Invoke blocks the calling thread until the UI thread has set the label.
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                //如果InvokeRequired返回false，则说明，该方法是在本线程内调用的，可以直接访问控件
                toolStripStatusLabel1.Text = doc;
            }
        }

        /// <summary>
        /// 刷新状态栏和发布消息
        /// </summary>
        /// <param name="doc"></param>
        private void RefreshStatusTextAndPubMssage(string doc)
        {
            //如果InvokeRequired返回true，说明本次调用属于跨线程访问，则需要执行Invoke
            if (this.InvokeRequired)
            {
                //Invoke执行的是一个委托，这里，我们执行一个匿名委托
                this.Invoke(new Action(() =>
                {
                    // On both paths, doc is passed to DM.PubMessage with MessageState.INFO before
                    // the status label text changes.
                    DM.PubMessage(doc, MessageState.INFO);
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                //如果InvokeRequired返回false，则说明，该方法是在本线程内调用的，可以直接访问控件
                DM.PubMessage(doc, MessageState.INFO);
                toolStripStatusLabel1.Text = doc;
            }
        }
        //------------------------------------------- END

        //-------------------------------------------------- START 用户设置界面-------------------

        ////输出设置提交按钮
        private void btnSubmit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 选择输出通道界面
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发时间</param>
        private void OutPut_Para_Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 and 2 map to channel "1", and indices 1 and 3 map to channel "2". Any
            // other index leaves setOutPutChan unchanged. The stored bare digit becomes index 0 or
            // 1 in ConfigUserSettingPara and Clear_EnableSettingPara. This handler only records
            // the channel; it does not run the enable or write steps.
            int currenttab = OutPut_Para_Display_tabControl.SelectedIndex;

            if(currenttab==0 || currenttab==1)
            {
                switch(currenttab)
                {
                    case 0:
                        setOutPutChan = "1";
                        break;
                    case 1:
                        setOutPutChan = "2";
                        break;
                }
            }
            else if(currenttab==2 || currenttab== 3)
            {
                switch(currenttab)
                {
                    case 2:
                        setOutPutChan = "1";
                        break;
                    case 3:
                        setOutPutChan = "2";
                        break;
                }
            }

           

   

        }

        //----------------------------- END 用户设置界面------------------

        //波形输出方式选择事件
        private void WaveFormChange(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// 下拉菜单栏动态加载事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="args">触发时间</param>
        private void SweepComboBoxSelectedChange(object sender, EventArgs args)
        {
            //获取当前选择的对象
            ComboBox cmb = sender as ComboBox;
            //如果是扫描输出波形选择 Sweep1_State_comboBox
            switch(cmb.Name)
            {
                // Choosing a sweep waveform replaces DGSweep.Sweep1StartFreq and Sweep1StopFreq
                // with new RigolDGProperty objects. Their second argument depends on the waveform:
                // 160000000 for Sine, 50000000 for Square, 4000000 for Ramp and 40000000 for Arb.
                // No instrument command is sent here. Text that matches none of these keeps the
                // previous objects.
                case "Sweep1_State_comboBox":
                    //加载输出通道1扫描波形参数
                    if (Sweep1_State_comboBox.Text.Contains("Sine"))
                    {
                        // The Sine variant differs from the other three in its fifth argument
                        // (100.0 instead of 2.0) and in the name strings it passes.
                        DGSweep.Sweep1StartFreq=new RigolDGProperty(1e-6, 160000000, 1.0, "", 100.0, "Sweep1StartFreq", Sweep1_Start_FreqTextBox);
                        DGSweep.Sweep1StopFreq = new RigolDGProperty(1e-6, 160000000, 1.0, "", 100.0, "Sweep1StopFreq", Sweep1_Stop_FreqTextBox);
                    }
                    else if (Sweep1_State_comboBox.Text.Contains("Square"))
                    {
                        DGSweep.Sweep1StartFreq = new RigolDGProperty(1e-6, 50000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Start_FreqTextBox);
                        DGSweep.Sweep1StopFreq = new RigolDGProperty(1e-6, 50000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Stop_FreqTextBox);
                    }
                    else if (Sweep1_State_comboBox.Text.Contains("Ramp"))
                    {
                        DGSweep.Sweep1StartFreq = new RigolDGProperty(1e-6, 4000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Start_FreqTextBox);
                        DGSweep.Sweep1StopFreq = new RigolDGProperty(1e-6, 4000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Stop_FreqTextBox);
                    }
                    else if (Sweep1_State_comboBox.Text.Contains("Arb"))
                    {
                        DGSweep.Sweep1StartFreq = new RigolDGProperty(1e-6, 40000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Start_FreqTextBox);
                        DGSweep.Sweep1StopFreq = new RigolDGProperty(1e-6, 40000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep1_Stop_FreqTextBox);
                    }
                    break;
                // The sweep type is sent at once. It also decides whether the step-count textbox
                // is enabled, which in turn decides whether ConfigUserSettingPara sends
                // DG_SET_SWEEP_STEPNUM later.
                case "Sweep1_Type_comboBox":
                    //加载CH1扫描数据类型

                    if (Sweep1_Type_comboBox.Text.Contains("线性"))
                    {
                        this.Sweep1_StepNum_Label.Enabled = false;
                        this.Sweep1_StepNum_TextboBox.Enabled = false;

                        // Linear (线性) sends "LINear". These combo handlers pass the bare channel
                        // digit "1", not the "SOUR1" target that ConfigUserSettingPara uses.
                        SetDGProperty("DG_SET_SWEEP_TYPE", "1", "LINear");
                    }
                    else if (Sweep1_Type_comboBox.Text.Contains("对数"))
                    {
                        this.Sweep1_StepNum_Label.Enabled = false;
                        this.Sweep1_StepNum_TextboBox.Enabled = false;


                        // Logarithmic (对数) also disables step-count entry before sending
                        // "LOGarithmic".
                        SetDGProperty("DG_SET_SWEEP_TYPE", "1", "LOGarithmic");
                    }
                    else if (Sweep1_Type_comboBox.Text.Contains("步进"))
                    {
                        //按步进方式进行
                        this.Sweep1_StepNum_Label.Enabled = true;
                        // Step (步进) is the only type that enables step-count entry.
                        this.Sweep1_StepNum_TextboBox.Enabled = true;

                        SetDGProperty("DG_SET_SWEEP_TYPE", "1", "STEp");
                    }
                    break;
                // The trigger source is sent immediately: internal (内部) as "INTernal" and external
                // (外部) as "EXTernal". Any other text sends nothing.
                case "Sweep1_TrigSource_comboBox":
                    if (Sweep1_TrigSource_comboBox.Text.Contains("内部"))
                    {
                        //内触发输出
                        SetDGProperty("DG_SET_SWEEP_TRIG_SOURCE", "1", "INTernal");
                    }
                    else if (Sweep1_TrigSource_comboBox.Text.Contains("外部"))
                    {
                        //外触发输出
                        SetDGProperty("DG_SET_SWEEP_TRIG_SOURCE", "1", "EXTernal");
                    }

                    break;
                // The trigger output is sent immediately: off (关闭) as "OFF", rising edge (上升沿) as
                // "POSitive" and falling edge (下降沿) as "NEGative".
                case "Sweep1_TrigOutput_comboBox":
                    if (Sweep1_TrigOutput_comboBox.Text.Contains("关闭"))
                    {
                        //关闭输出

                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "1", "OFF");
                    }
                    else if (Sweep1_TrigOutput_comboBox.Text.Contains("上升沿"))
                    {
                        //输出上升沿
                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "1", "POSitive");
                    }
                    else if (Sweep1_TrigOutput_comboBox.Text.Contains("下降沿"))
                    {
                        //输出下降沿
                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "1", "NEGative");
                    }
                    break;

                // This case key is the combo's Name, which ends in "TextBox" although it arrives
                // through this ComboBox handler. On (打开) enables the marker frequency textbox so
                // ConfigUserSettingPara will send it. Off (关闭) disables it so it is skipped.
                case "Sweep1_Mark_FreqTextBox":
                    if (Sweep1_Mark_FreqTextBox.Text.Contains("关闭"))
                    {
                        this.Sweep1_Mark_Freq_TextboBox.Enabled = false;
                        this.Sweep1_Mark_Freq_Label.Enabled = false;

                        //关闭MARKER

                        SetDGProperty("DG_SET_SWEEP_MARKER", "1", "OFF");
                    }
                    else if (Sweep1_Mark_FreqTextBox.Text.Contains("打开"))
                    {
                        this.Sweep1_Mark_Freq_TextboBox.Enabled = true;
                        this.Sweep1_Mark_Freq_Label.Enabled = true;

                        //打开Marker
                        SetDGProperty("DG_SET_SWEEP_MARKER", "1", "ON");
                    }
                    break;
                // Channel 2 uses the same four per-waveform values but replaces
                // DGSweep.Sweep2StartFreq and Sweep2StopFreq, passing the channel 2 textboxes. The
                // name strings are the same as for channel 1.
                case "Sweep2_State_comboBox":
                    //加载输出通道2扫描波形参数
                    if (Sweep2_State_comboBox.Text.Contains("Sine"))
                    {
                        DGSweep.Sweep2StartFreq = new RigolDGProperty(1e-6, 160000000, 1.0, "", 100.0, "Sweep1StartFreq", Sweep2_Start_FreqTextBox);
                        DGSweep.Sweep2StopFreq = new RigolDGProperty(1e-6, 160000000, 1.0, "", 100.0, "Sweep1StopFreq", Sweep2_Stop_FreqTextBox);
                    }
                    else if (Sweep2_State_comboBox.Text.Contains("Square"))
                    {
                        DGSweep.Sweep2StartFreq = new RigolDGProperty(1e-6, 50000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Start_FreqTextBox);
                        DGSweep.Sweep2StopFreq = new RigolDGProperty(1e-6, 50000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Stop_FreqTextBox);
                    }
                    else if (Sweep2_State_comboBox.Text.Contains("Ramp"))
                    {
                        DGSweep.Sweep2StartFreq = new RigolDGProperty(1e-6, 4000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Start_FreqTextBox);
                        DGSweep.Sweep2StopFreq = new RigolDGProperty(1e-6, 4000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Stop_FreqTextBox);
                    }
                    else if (Sweep2_State_comboBox.Text.Contains("Arb"))
                    {
                        DGSweep.Sweep2StartFreq = new RigolDGProperty(1e-6, 40000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Start_FreqTextBox);
                        DGSweep.Sweep2StopFreq = new RigolDGProperty(1e-6, 40000000, 1.0, "", 2.0, "Sweep1MarkFreq", Sweep2_Stop_FreqTextBox);
                    }
                    break;
                // Mirrors the channel 1 sweep type handling, passing channel "2".
                case "Sweep2_Type_comboBox":
                    //加载CH2扫描数据类型

                    if (Sweep2_Type_comboBox.Text.Contains("线性"))
                    {
                        this.Sweep2_StepNum_Label.Enabled = false;
                        this.Sweep2_StepNum_TextboBox.Enabled = false;


                        SetDGProperty("DG_SET_SWEEP_TYPE", "2", "LINear");
                    }
                    else if (Sweep2_Type_comboBox.Text.Contains("对数"))
                    {
                        this.Sweep2_StepNum_Label.Enabled = false;
                        this.Sweep2_StepNum_TextboBox.Enabled = false;


                        SetDGProperty("DG_SET_SWEEP_TYPE", "2", "LOGarithmic");
                    }
                    else if (Sweep2_Type_comboBox.Text.Contains("步进"))
                    {
                        this.Sweep2_StepNum_Label.Enabled = true;
                        this.Sweep2_StepNum_TextboBox.Enabled = true;

                        //按步进方式进行

                        SetDGProperty("DG_SET_SWEEP_TYPE", "2", "STEp");
                    }
                    break;
                // Mirrors the channel 1 trigger source handling, passing channel "2".
                case "Sweep2_TrigSource_comboBox":
                    if (Sweep2_TrigSource_comboBox.Text.Contains("内部"))
                    {
                        //内触发输出

                        SetDGProperty("DG_SET_SWEEP_TRIG_SOURCE", "2", "INTernal");
                    }
                    else if (Sweep2_TrigSource_comboBox.Text.Contains("外部"))
                    {
                        //外触发输出

                        SetDGProperty("DG_SET_SWEEP_TRIG_SOURCE", "2", "EXTernal");
                    }

                    break;
                // Mirrors the channel 1 trigger output handling, passing channel "2".
                case "Sweep2_TrigOutput_comboBox":
                    if (Sweep2_TrigOutput_comboBox.Text.Contains("关闭"))
                    {
                        //关闭输出

                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "2", "OFF");
                    }
                    else if (Sweep2_TrigOutput_comboBox.Text.Contains("上升沿"))
                    {
                        //输出上升沿

                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "2", "POSitive");
                    }
                    else if (Sweep2_TrigOutput_comboBox.Text.Contains("下降沿"))
                    {
                        //输出下降沿
                        SetDGProperty("DG_SET_SWEEP_OUTPUT_TRIG_TYPE", "2", "NEGative");
                    }
                    break;

                // Mirrors the channel 1 marker handling, controlling the channel 2 marker
                // frequency textbox and label.
                case "Sweep2_Mark_FreqTextBox":
                    if (Sweep2_Mark_FreqTextBox.Text.Contains("关闭"))
                    {
                        this.Sweep2_Mark_Freq_TextboBox.Enabled = false;
                        this.Sweep2_Mark_Freq_Label.Enabled = false;

                        //关闭MARKER

                        SetDGProperty("DG_SET_SWEEP_MARKER", "2", "OFF");
                    }
                    else if (Sweep2_Mark_FreqTextBox.Text.Contains("打开"))
                    {
                        this.Sweep2_Mark_Freq_TextboBox.Enabled = true;
                        this.Sweep2_Mark_Freq_Label.Enabled = true;

                        //打开Marker
                        SetDGProperty("DG_SET_SWEEP_MARKER", "2", "ON");
                    }
                    break;
            }
        }
    }
}

/*
 * Handles the oscilloscope form's window and panel behaviour: it toggles the layout between a
 * compact size and an enlarged size, rebuilds the graph's axis scale labels, switches between YT
 * and XY display, and enables the controls that belong to each MATH or FFT mode. It also saves the
 * captured waveform arrays as a CSV table and saves a watermarked screenshot fetched from the
 * instrument over TCP. StateMaxMin records which layout is current, and two timestamps throttle
 * repeated clicks on the mode and screenshot buttons. Long operations are wrapped in
 * DisEnableDSTouchScreen / EnableDSTouchScreen. The CSV export also clears DSWaveData.MUpdataRun
 * while it reads the data and sets it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Web;


using System.Data;
using System.Resources;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using alrera.protocol;
using eboxcore;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// Catches the title-bar maximize command and replaces it with a toggle between the two
        /// layouts. All other messages go to the default handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of a WM_SYSCOMMAND wParam are used internally by Windows, so
                // they are masked off before comparing with SC_MAXIMIZE.
                if ((m.WParam.ToInt64() & 0xFFF0) == SC_MAXIMIZE) //双击标题栏
                {
                    // StateMaxMin is true while the enlarged layout is shown, so this branch
                    // shrinks the window and the next maximize command enlarges it again.
                    if (StateMaxMin)  
                    {
                        StateMaxMin = false;

                        #region 缩小
                            // Each child panel is set to its own MinimumSize first; the form
                            // itself is shrunk only at the end of this region.
                            this.DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MinimumSize.Width, DSTouchScreen_Panel.MinimumSize.Height);
                            this.Menu_GroupBox.Size = new Size(Menu_GroupBox.MinimumSize.Width, Menu_GroupBox.MinimumSize.Height);
                            this.Ver_GroupBox.Size = new Size(Ver_GroupBox.MinimumSize.Width, Ver_GroupBox.MinimumSize.Height);
                            this.Hor_GroupBox.Size = new Size(Hor_GroupBox.MinimumSize.Width, Hor_GroupBox.MinimumSize.Height);
                            this.Trig_GroupBox.Size = new Size(Trig_GroupBox.MinimumSize.Width, Trig_GroupBox.MinimumSize.Height);
                            this.MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MinimumSize.Width, MeasDisplay_GroupBox.MinimumSize.Height);

                            // Left and Top are computed from the current Width and Height, which
                            // still hold the enlarged size here. Top is one fortieth of that
                            // height, for example 800 px gives 20 px.
                            int width_Screen1 = Screen.GetWorkingArea(this).Width;
                            int height_Screen1 = Screen.GetWorkingArea(this).Height;
                            this.Left = width_Screen1 - this.Width;
                            this.Top = this.Height / 40;
                            this.Size = new Size(this.MinimumSize.Width, this.MinimumSize.Height);
                        #endregion
                    }
                    else
                    {
                        StateMaxMin = true;

                        #region 放大
                            this.DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MaximumSize.Width, DSTouchScreen_Panel.MaximumSize.Height);
                            this.Menu_GroupBox.Size = new Size(Menu_GroupBox.MaximumSize.Width, Menu_GroupBox.MaximumSize.Height);
                            this.Ver_GroupBox.Size = new Size(Ver_GroupBox.MaximumSize.Width, Ver_GroupBox.MaximumSize.Height);
                            this.Hor_GroupBox.Size = new Size(Hor_GroupBox.MaximumSize.Width, Hor_GroupBox.MaximumSize.Height);						
                            this.Trig_GroupBox.Size = new Size(Trig_GroupBox.MaximumSize.Width, Trig_GroupBox.MaximumSize.Height);
                            this.MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MaximumSize.Width, MeasDisplay_GroupBox.MaximumSize.Height);
                            int width_Screen = Screen.GetWorkingArea(this).Width;
                            int height_Screen = Screen.GetWorkingArea(this).Height;
                            // Left uses the enlarged width, so the right edge meets the working
                            // area; Top uses the height from before the resize below.
                            this.Left = width_Screen - this.MaximumSize.Width;
                            this.Top = this.Height / 40;
                            this.Size = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
                        #endregion
                    }
        
                    // Returning without calling base.WndProc stops the default maximize, so the
                    // window never enters the system maximized state through this command.
                    return;
                }
                if (m.WParam.ToInt64() == SC_RESTORE) { }
                if (m.WParam.ToInt64() == SC_MINIMIZE) { }
                if (m.WParam.ToInt64() == SC_CLOSE) { }
            }
            // Every message not consumed above, including other system commands, gets the default
            // handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Rebuilds the 15 horizontal scale labels from the newly chosen time per division (combo
        /// box text) and the previous value (label text), then redraws the graph.
        /// </summary>
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            string newValueT = XcomboBoxText;
            string oldValueT = XlableTextBox;
            // If either text is empty, nothing changes and the existing labels stay on the graph.
            if (oldValueT == "" || newValueT == "") return;
                string new_Time = InstrumentCovert.GetValueSplitTimeValueUnit(newValueT);
                string old_Time = InstrumentCovert.GetValueSplitTimeValueUnit(oldValueT);
                string new_unit = InstrumentCovert.GetUnitSplitTimeValueUnit(newValueT);
                // If either text cannot be split into a number and a unit, an empty part skips the
                // rebuild.
                if (new_Time != "" && old_Time != "" && new_unit != "")
                {
                    double new_Time1 = Convert.ToDouble(new_Time);
                    double old_Time1 = Convert.ToDouble(old_Time);
                    string new_unit1 = new_unit;
                    List<string> timereson = new List<string>();
                    // Builds labels for i = 0..14 from (8 - i) * new - old. For new "1us" and old
                    // "2us" this gives 6, 5, … down to -8; at i = 8 the value is -old.
                    for (int i = 0; i <= 14; i++)
                    {
                        double time_0 = 0;
                        string unit_0 = "";

                        // Only the number of the old text is used, so the subtraction happens in
                        // the new value's unit. HorVerUnitChange writes the rescaled number and
                        // unit into time_0 and unit_0.
                        InstrumentCovert.HorVerUnitChange((8 - i) * new_Time1 - old_Time1, new_unit1, out time_0, out unit_0);
                        // The "0.##" format keeps at most two decimals: 2.5 gives "2.5", 0.333
                        // gives "0.33", 4 gives "4".
                        timereson.Add(time_0.ToString("0.##") + unit_0);
                    }

                    // The clear field is set first, then the labels are assigned one by one,
                    // starting from i = 0.
                    DSTouchScreen.m_SySscaleX_Clear = "";
                    for (int i = 0; i < timereson.Count; i++)
                    {
                        DSTouchScreen.m_SySscaleX = timereson[i];
                    }

                    // Redraws only after every label has been handed over, so the graph shows a
                    // complete scale.
                    DSTouchScreen.f_Graph_Refresh();
                }
        }
        /// <summary>
        /// Rebuilds the 11 vertical scale labels. The parameter names are crossed: the combo box
        /// text supplies the scaled value and unit, while the label text supplies the reference
        /// value and unit.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            string newResT = YlableTextBox;
            string oldResT = YcomboBoxText;
            if (newResT == "" || oldResT == "") return;
                // new_Vol and new_unit come from the combo box text; old_Vol and old_unit come
                // from the label text.
                string new_Vol = InstrumentCovert.GetValueSplitAmplValueUnit(oldResT);
                string old_Vol = InstrumentCovert.GetValueSplitAmplValueUnit(newResT);
                string new_unit = InstrumentCovert.GetUnitSplitAmplValueUnit(oldResT);
                string old_unit = InstrumentCovert.GetUnitSplitAmplValueUnit(newResT);
                // All four parts must be non-empty; otherwise the labels and the graph are left as
                // they are.
                if (new_Vol != "" && old_Vol != "" && new_unit != "" && old_unit != "")
                {
                    double new_Vol1 = Convert.ToDouble(new_Vol);
                    double old_Vol1 = Convert.ToDouble(old_Vol);
                    string new_unit1 = new_unit;
                    string old_unit1 = old_unit;
                    List<string> Volres = new List<string>();
                    // Labels run from +5 to -5 divisions. For a combo box value of 2, the products
                    // before conversion are 10, 8, … 0 … -10.
                    for (int i = 0; i <= 10; i++)
                    {
                        double Vol_0 = 0;
                        string unit_0 = "";

                        InstrumentCovert.HorVerUnitChange((5 - i) * new_Vol1, new_unit1, out Vol_0, out unit_0);
                        // ChangeToSameUnit receives the label's value and unit and writes its
                        // result back into Vol_0 and unit_0, which then replace the
                        // HorVerUnitChange result.
                        InstrumentCovert.ChangeToSameUnit(Vol_0, unit_0, old_Vol1, old_unit1, out Vol_0, out unit_0);
                        Volres.Add(Vol_0.ToString("0.##") + unit_0);
                    }

                    DSTouchScreen.m_SySscaleY_Clear = "";
                    for (int i = 0; i < Volres.Count; i++)
                    {
                        DSTouchScreen.m_SySscaleY = Volres[i];
                    }

                    DSTouchScreen.f_Graph_Refresh();
                }
        }
        /// <summary>
        /// Single-text overload: builds the same 11 labels from one value and unit, without the
        /// second unit conversion.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText)
        {
            string newResT = YcomboBoxText;
            if (newResT == "") return;
                string new_Vol = InstrumentCovert.GetValueSplitAmplValueUnit(newResT);
                string new_unit = InstrumentCovert.GetUnitSplitAmplValueUnit(newResT);
                if (new_Vol != "" && new_unit != "")
                {
                    double new_Vol1 = Convert.ToDouble(new_Vol);
                    string new_unit1 = new_unit;
                    List<string> Volres = new List<string>();
                    for (int i = 0; i <= 10; i++)
                    {
                        double Vol_0 = 0;
                        string unit_0 = "";
                        InstrumentCovert.HorVerUnitChange((5 - i) * new_Vol1, new_unit1, out Vol_0, out unit_0);
                        // Plain ToString() is used here without "0.##", so values keep all their
                        // decimals, for example 0.3333333 instead of 0.33.
                        Volres.Add(Vol_0.ToString() + unit_0);
                    }

                    DSTouchScreen.m_SySscaleY_Clear = "";
                    for (int i = 0; i < Volres.Count; i++)
                    {
                        DSTouchScreen.m_SySscaleY = Volres[i];
                    }

                    DSTouchScreen.f_Graph_Refresh();
                }
        }
        #region MATH FFT
        /// <summary>
        /// Tab indices depend on the page order of Measure_Channel_tabControl: 5 here, 4 for FFT, 0
        /// and 6 in the mode switch below.
        /// </summary>
        private void MathButton_Click(object sender, EventArgs e)
        {
            Measure_Channel_tabControl.SelectedIndex = 5;
        }
        private void FFTButton_Click(object sender, EventArgs e)
        {
            Measure_Channel_tabControl.SelectedIndex = 4;
        }
        /// <summary>
        /// Switches the display between YT and XY, ignoring clicks that come too close together.
        /// </summary>
        private void ModeNameButton_Click(object sender, EventArgs e)
        {
            // While XYTimeStamp is 0, a click only sets it to 1 and switches nothing. The next
            // click then passes the interval test, because the current timestamp minus 1 is large.
            if (XYTimeStamp == 0)
            {
                XYTimeStamp = 1;
            }
            else
            {
                // Clicks less than 1000 GetTimestamp units after the last accepted one are
                // dropped.
                if (InstrumentCovert.GetTimestamp() - XYTimeStamp < 1000)
                {
                    return;
                }

                XYTimeStamp = InstrumentCovert.GetTimestamp();

                // The touch screen is disabled during the switch and enabled again after either
                // branch, and also when the text matches neither.
                DisEnableDSTouchScreen();
            // The button text names the mode the next click switches to. Text containing "YT"
            // therefore means XY is showing and YT is restored; the text then becomes "XY模式".
            if (ModeNameButton.Text.Contains("YT"))
            {
                DisplayXYMode = false;
                ModeNameButton.Text = "XY模式";
                DSXYScreen.Visible = false;
                DSTouchScreen.Visible = true;
                FFTButton.Enabled = true;
                MathButton.Enabled = true;
                Measure_Channel_tabControl.SelectedIndex = 0;
            }
            else if (ModeNameButton.Text.Contains("XY"))
            {
                // Cursors are closed before entering XY mode. FFT and MATH buttons are disabled
                // there and re-enabled when returning to YT.
                CloseCursorFunction();
                DisplayXYMode = true;
                ModeNameButton.Text = "YT模式";
                DSXYScreen.Visible = true;
                DSTouchScreen.Visible = false;
                FFTButton.Enabled = false;
                MathButton.Enabled = false;
                // Page 6 is selected for XY; returning to YT selects page 0.
                Measure_Channel_tabControl.SelectedIndex = 6;
            }

                EnableDSTouchScreen();
            }
        }
        /// <summary>
        /// Shows or hides the shared MATH/FFT group box and enables the ADD controls to match the
        /// state combo box.
        /// </summary>
        private void MathADD_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching uses Contains on "打开" (on) and "关闭" (off); any other text changes nothing.
            if (MathADD_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                // The parameter label takes the text of the ADD scale entry from MathFFTLa.
                FFT_MATH_ParaLabel.Text = MathFFTLa.MADD_Scale.GetText();
                MathADD_Invert_comboBox.Enabled = true;
                MathADD_Offset_Lable.Enabled = true;
                MathADD_Scale_comboBox.Enabled = true;
                MathADD_SourceB_comboBox.Enabled = true;
                MathADD_SourceA_comboBox.Enabled = true;
                MathADD_Offset_Up_Button.Enabled = true;
                MathADD_Offset_Down_Button.Enabled = true;
                MathADD_Offset_Zero_Button.Enabled = true;
            }
            else if (MathADD_State_comboBox.Text.Contains("关闭"))
            {
                // FFTGroupBox is shared by every MATH mode and FFT, so turning this mode off hides
                // it even if another mode still uses it.
                FFTGroupBox.Visible = false;
                MathADD_Invert_comboBox.Enabled = false;
                MathADD_Offset_Lable.Enabled = false;
                MathADD_Scale_comboBox.Enabled = false;
                MathADD_SourceB_comboBox.Enabled = false;
                MathADD_SourceA_comboBox.Enabled = false;
                MathADD_Offset_Up_Button.Enabled = false;
                MathADD_Offset_Down_Button.Enabled = false;
                MathADD_Offset_Zero_Button.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as ADD, for SUB controls and the SUB scale text.
        /// </summary>
        private void MathSUB_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MathSUB_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MSUB_Scale.GetText();
                MathSUB_Invert_comboBox.Enabled = true;
                MathSUB_Offset_Lable.Enabled = true;
                MathSUB_Scale_comboBox.Enabled = true;
                MathSUB_SourceB_comboBox.Enabled = true;
                MathSUB_SourceA_comboBox.Enabled = true;
                MathSUB_Offset_Up_Button.Enabled = true;
                MathSUB_Offset_Down_Button.Enabled = true;
                MathSUB_Offset_Zero_Button.Enabled = true;
            }
            else if (MathSUB_State_comboBox.Text.Contains("关闭"))
            {
                FFTGroupBox.Visible = false;
                MathSUB_Invert_comboBox.Enabled = false;
                MathSUB_Offset_Lable.Enabled = false;
                MathSUB_Scale_comboBox.Enabled = false;
                MathSUB_SourceB_comboBox.Enabled = false;
                MathSUB_SourceA_comboBox.Enabled = false;
                MathSUB_Offset_Up_Button.Enabled = false;
                MathSUB_Offset_Down_Button.Enabled = false;
                MathSUB_Offset_Zero_Button.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as ADD, for DIV controls and the DIV scale text.
        /// </summary>
        private void MathDIV_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MathDIV_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MDIV_Scale.GetText();
                MathDIV_Invert_comboBox.Enabled = true;
                MathDIV_Offset_Lable.Enabled = true;
                MathDIV_Scale_comboBox.Enabled = true;
                MathDIV_SourceB_comboBox.Enabled = true;
                MathDIV_SourceA_comboBox.Enabled = true;
                MathDIV_Offset_Up_Button.Enabled = true;
                MathDIV_Offset_Down_Button.Enabled = true;
                MathDIV_Offset_Zero_Button.Enabled = true;
            }
            else if (MathDIV_State_comboBox.Text.Contains("关闭"))
            {
                FFTGroupBox.Visible = false;
                MathDIV_Invert_comboBox.Enabled = false;
                MathDIV_Offset_Lable.Enabled = false;
                MathDIV_Scale_comboBox.Enabled = false;
                MathDIV_SourceB_comboBox.Enabled = false;
                MathDIV_SourceA_comboBox.Enabled = false;
                MathDIV_Offset_Up_Button.Enabled = false;
                MathDIV_Offset_Down_Button.Enabled = false;
                MathDIV_Offset_Zero_Button.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as ADD, for MULT controls and the MULT scale text.
        /// </summary>
        private void MathMULT_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MathMULT_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MMULT_Scale.GetText();
                MathMULT_Invert_comboBox.Enabled = true;
                MathMULT_Offset_Lable.Enabled = true;
                MathMULT_Scale_comboBox.Enabled = true;
                MathMULT_SourceB_comboBox.Enabled = true;
                MathMULT_SourceA_comboBox.Enabled = true;
                MathMULT_Offset_Up_Button.Enabled = true;
                MathMULT_Offset_Down_Button.Enabled = true;
                MathMULT_Offset_Zero_Button.Enabled = true;
            }
            else if (MathMULT_State_comboBox.Text.Contains("关闭"))
            {
                FFTGroupBox.Visible = false;
                MathMULT_Invert_comboBox.Enabled = false;
                MathMULT_Offset_Lable.Enabled = false;
                MathMULT_Scale_comboBox.Enabled = false;
                MathMULT_SourceB_comboBox.Enabled = false;
                MathMULT_SourceA_comboBox.Enabled = false;
                MathMULT_Offset_Up_Button.Enabled = false;
                MathMULT_Offset_Down_Button.Enabled = false;
                MathMULT_Offset_Zero_Button.Enabled = false;
            }
        }

        /// <summary>
        /// Besides the ADD-style controls, LOGIC also toggles its type selector and the VPTA/VPTB
        /// threshold labels and buttons.
        /// </summary>
        private void MathLOGIC_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MathLOGIC_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MLOGIC_Scale.GetText();
                MathLOGIC_Type_comboBox.Enabled = true;
                MathLOGIC_Invert_comboBox.Enabled = true;
                MathLOGIC_Offset_Lable.Enabled = true;
                MathLOGIC_Scale_comboBox.Enabled = true;
                MathLOGIC_SourceB_comboBox.Enabled = true;
                MathLOGIC_SourceA_comboBox.Enabled = true;
                MathLOGIC_VPTA_Lable.Enabled = true;
                MathLOGIC_VPTB_Lable.Enabled = true;
                MathLOGIC_VPTA_Up_Button.Enabled = true;
                MathLOGIC_VPTA_Down_Button.Enabled = true;
                MathLOGIC_VPTA_Zero_Button.Enabled = true;
                MathLOGIC_VPTB_Up_Button.Enabled = true;
                MathLOGIC_VPTB_Down_Button.Enabled = true;
                MathLOGIC_VPTB_Zero_Button.Enabled = true;
                MathLOGIC_Offset_Up_Button.Enabled = true;
                MathLOGIC_Offset_Down_Button.Enabled = true;
                MathLOGIC_Offset_Zero_Button.Enabled = true;
            }
            else if (MathLOGIC_State_comboBox.Text.Contains("关闭"))
            {
                FFTGroupBox.Visible = false;
                MathLOGIC_Type_comboBox.Enabled = false;
                MathLOGIC_Invert_comboBox.Enabled = false;
                MathLOGIC_Offset_Lable.Enabled = false;
                MathLOGIC_Scale_comboBox.Enabled = false;
                MathLOGIC_SourceB_comboBox.Enabled = false;
                MathLOGIC_SourceA_comboBox.Enabled = false;
                MathLOGIC_VPTA_Lable.Enabled = false;
                MathLOGIC_VPTB_Lable.Enabled = false;
                MathLOGIC_VPTA_Up_Button.Enabled = false;
                MathLOGIC_VPTA_Down_Button.Enabled = false;
                MathLOGIC_VPTA_Zero_Button.Enabled = false;
                MathLOGIC_VPTB_Up_Button.Enabled = false;
                MathLOGIC_VPTB_Down_Button.Enabled = false;
                MathLOGIC_VPTB_Zero_Button.Enabled = false;
                MathLOGIC_Offset_Up_Button.Enabled = false;
                MathLOGIC_Offset_Down_Button.Enabled = false;
                MathLOGIC_Offset_Zero_Button.Enabled = false;
            }
        }

        /// <summary>
        /// 逻辑运算
        /// </summary>
        private void MathLOGIC_Type_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Type changes are ignored while LOGIC is off, so the type selector cannot re-enable
            // controls that the state handler disabled.
            if (MathLOGIC_State_comboBox.Text.Contains("关闭")) return;

            if (MathLOGIC_Type_comboBox.Text.Contains("AND"))  // AND 逻辑与运算(&)
            {
                // AND re-enables every LOGIC control, including the B controls that a previous NOT
                // selection disabled.
                MathLOGIC_Invert_comboBox.Enabled = true;
                MathLOGIC_Offset_Lable.Enabled = true;
                MathLOGIC_Scale_comboBox.Enabled = true;
                MathLOGIC_SourceB_comboBox.Enabled = true;
                MathLOGIC_SourceA_comboBox.Enabled = true;
                MathLOGIC_VPTA_Lable.Enabled = true;
                MathLOGIC_VPTB_Lable.Enabled = true;
                MathLOGIC_VPTA_Up_Button.Enabled = true;
                MathLOGIC_VPTA_Down_Button.Enabled = true;
                MathLOGIC_VPTA_Zero_Button.Enabled = true;
                MathLOGIC_VPTB_Up_Button.Enabled = true;
                MathLOGIC_VPTB_Down_Button.Enabled = true;
                MathLOGIC_VPTB_Zero_Button.Enabled = true;
                MathLOGIC_Offset_Up_Button.Enabled = true;
                MathLOGIC_Offset_Down_Button.Enabled = true;
                MathLOGIC_Offset_Zero_Button.Enabled = true;
            }
            else if (MathLOGIC_Type_comboBox.Text.Contains("NOT"))  // NOT 逻辑非运算(!)
            {
                MathLOGIC_Invert_comboBox.Enabled = true;
                MathLOGIC_Offset_Lable.Enabled = true;
                MathLOGIC_Scale_comboBox.Enabled = true;
                // NOT has a single operand, so source B and all VPTB controls are disabled; source
                // A and VPTA stay active.
                MathLOGIC_SourceB_comboBox.Enabled = false;
                MathLOGIC_SourceA_comboBox.Enabled = true;
                MathLOGIC_VPTA_Lable.Enabled = true;
                MathLOGIC_VPTB_Lable.Enabled = false;
                MathLOGIC_VPTA_Up_Button.Enabled = true;
                MathLOGIC_VPTA_Down_Button.Enabled = true;
                MathLOGIC_VPTA_Zero_Button.Enabled = true;
                MathLOGIC_VPTB_Up_Button.Enabled = false;
                MathLOGIC_VPTB_Down_Button.Enabled = false;
                MathLOGIC_VPTB_Zero_Button.Enabled = false;
                MathLOGIC_Offset_Up_Button.Enabled = true;
                MathLOGIC_Offset_Down_Button.Enabled = true;
                MathLOGIC_Offset_Zero_Button.Enabled = true;
            }
            else if (MathLOGIC_Type_comboBox.Text.Contains("OR"))  // OR  逻辑或运算(OR)
            {
                // This branch enables the full control set again, like AND, after a NOT selection.
                MathLOGIC_Invert_comboBox.Enabled = true;
                MathLOGIC_Offset_Lable.Enabled = true;
                MathLOGIC_Scale_comboBox.Enabled = true;
                MathLOGIC_SourceB_comboBox.Enabled = true;
                MathLOGIC_SourceA_comboBox.Enabled = true;
                MathLOGIC_VPTA_Lable.Enabled = true;
                MathLOGIC_VPTB_Lable.Enabled = true;
                MathLOGIC_VPTA_Up_Button.Enabled = true;
                MathLOGIC_VPTA_Down_Button.Enabled = true;
                MathLOGIC_VPTA_Zero_Button.Enabled = true;
                MathLOGIC_VPTB_Up_Button.Enabled = true;
                MathLOGIC_VPTB_Down_Button.Enabled = true;
                MathLOGIC_VPTB_Zero_Button.Enabled = true;
                MathLOGIC_Offset_Up_Button.Enabled = true;
                MathLOGIC_Offset_Down_Button.Enabled = true;
                MathLOGIC_Offset_Zero_Button.Enabled = true;
            }
            else if (MathLOGIC_Type_comboBox.Text.Contains("XOR"))  //異或
            {
                MathLOGIC_Invert_comboBox.Enabled = true;
                MathLOGIC_Offset_Lable.Enabled = true;
                MathLOGIC_Scale_comboBox.Enabled = true;
                MathLOGIC_SourceB_comboBox.Enabled = true;
                MathLOGIC_SourceA_comboBox.Enabled = true;
                MathLOGIC_VPTA_Lable.Enabled = true;
                MathLOGIC_VPTB_Lable.Enabled = true;
                MathLOGIC_VPTA_Up_Button.Enabled = true;
                MathLOGIC_VPTA_Down_Button.Enabled = true;
                MathLOGIC_VPTA_Zero_Button.Enabled = true;
                MathLOGIC_VPTB_Up_Button.Enabled = true;
                MathLOGIC_VPTB_Down_Button.Enabled = true;
                MathLOGIC_VPTB_Zero_Button.Enabled = true;
                MathLOGIC_Offset_Up_Button.Enabled = true;
                MathLOGIC_Offset_Down_Button.Enabled = true;
                MathLOGIC_Offset_Zero_Button.Enabled = true;
            }
        }

        /// <summary>
        /// Shows or hides the group box for FFT and toggles the FFT controls.
        /// </summary>
        private void FFTStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FFTStateComboBox.Text.Contains("打开"))
            {
                // Invoke runs the lambda on the UI thread and waits until it finishes.
                this.Invoke(new Action(() =>
                {
                    FFTGroupBox.Visible = true;
                    FFT_MATH_Label.Text = "FFT";
                    FFT_MATH_ParaLabel.Text = MathFFTLa.MFFT_Scale.GetText();
                    FFTSourceComboBox.Enabled = true;
                    // The anti-alias, vertical scale and display selectors stay disabled even when
                    // FFT is on.
                    FFTAALiasComboBox.Enabled = false;
                    FFTFormFuncComboBox.Enabled = true;
                    FFTVSCaleComboBox.Enabled = false;
                    FFTDisplayComboBox.Enabled = false;
                    FFTSCaleComboBox.Enabled = true;
                    FFTOffsetLabel.Enabled = true;
                    FFTOffsetUpButton.Enabled = true;
                    FFTOffsetDownButton.Enabled = true;
                    FFTOffsetZeroButton.Enabled = true;
                }));
            }
            else if (FFTStateComboBox.Text.Contains("关闭"))
            {
                this.Invoke(new Action(() =>
                {
                    FFTGroupBox.Visible = false;
                    FFTSourceComboBox.Enabled = false;
                    FFTAALiasComboBox.Enabled = false;
                    FFTFormFuncComboBox.Enabled = false;
                    FFTVSCaleComboBox.Enabled = false;
                    FFTDisplayComboBox.Enabled = false;
                    FFTSCaleComboBox.Enabled = false;
                    FFTOffsetLabel.Enabled = false;
                    FFTOffsetUpButton.Enabled = false;
                    FFTOffsetDownButton.Enabled = false;
                    FFTOffsetZeroButton.Enabled = false;
                }));
            }
        }
        #endregion

        private void OutPut_Para_Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab change re-reads the scale and offset values used for the math thresholds.
            GetDS_Scale_Offset_ForMathThreshold();
        }

        /// <summary>
        /// Copies the on-screen sample arrays of DSWaveData into a new DataTable with one row per
        /// sample and one Int32 column per source.
        /// </summary>
        private void AddRowsToDataTable(DSWaveByteDataObj wavedata, out DataTable dt)
        {
            dt = new DataTable("NewDataTable");
            DataColumn dcNo = dt.Columns.Add("X", System.Type.GetType("System.Int32"));  // 定义类型
            // X is filled automatically, so rows are numbered 1, 2, 3 … in insertion order and
            // never set by hand.
            dcNo.AutoIncrement = true;//自动增加
            dcNo.AutoIncrementSeed = 1;//起始值
            dcNo.AutoIncrementStep = 1;//步长
            dcNo.AllowDBNull = false;

            dt.Columns.Add(new DataColumn("CH1", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH2", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH3", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH4", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("Math", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("FFT", System.Type.GetType("System.Int32")));

            DataRow dr;
            // MDataLenth sets the row count; for example, 1200 gives rows X = 1..1200 whatever the
            // array lengths are.
            for (int i = 0; i < wavedata.MDataLenth; i++)
            {
                dr = dt.NewRow();

                // An array shorter than MDataLenth leaves its column as DBNull in the remaining
                // rows. An empty array leaves the whole column null. Each array must be non-null,
                // because .Length is read on it.
                if (i < wavedata.MCH1ScreenData.Length)
                    dr["CH1"] = wavedata.MCH1ScreenData[i];
                if (i < wavedata.MCH2ScreenData.Length)
                    dr["CH2"] = wavedata.MCH2ScreenData[i];
                if (i < wavedata.MCH3ScreenData.Length)
                    dr["CH3"] = wavedata.MCH3ScreenData[i];
                if (i < wavedata.MCH4ScreenData.Length)
                    dr["CH4"] = wavedata.MCH4ScreenData[i];
                if (i < wavedata.MMATHScreenData.Length)
                    dr["Math"] = wavedata.MMATHScreenData[i];
                if (i < wavedata.MFFTScreenData.Length)
                    dr["FFT"] = wavedata.MFFTScreenData[i];

                dt.Rows.Add(dr);
            }
        }
        /// <summary>
        /// Exports the current waveform arrays as a CSV file in a folder the user picks.
        /// </summary>
        private void DataCSVExportButton_Click(object sender, EventArgs e)
        {
            // Clearing MUpdataRun before the table is built pauses updates, so the export is a
            // single snapshot.
            DSWaveData.MUpdataRun = false;   //bool

            DisEnableDSTouchScreen();

            // The table is built before the dialog opens, so it holds the data from the moment of
            // the click.
            AddRowsToDataTable(DSWaveData, out DataTable dt);

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择文件路径";
            DialogResult result = fbd.ShowDialog();
            // On cancel, updates and the touch screen are restored before returning.
            if (result == DialogResult.Cancel)
            {
                DSWaveData.MUpdataRun = true;
                EnableDSTouchScreen();
                return;
            }

            string dirPath = fbd.SelectedPath.Trim();
            // An empty path skips the export, but still falls through to the restore below.
            if (dirPath != "")
            {
                try
                {
                    // The file name is a fixed prefix plus the local time as yyyy-MM-dd-HHmmss, so
                    // exports made in different seconds do not share a name.
                    csvWaveData.ExportCsvData(dt, dirPath, "示波器波形数据" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd-HHmmss"));
                    RefreshStatusTextAndPubMssage("数据导出成功!");
                }
                catch (Exception ex)
                {
                    // Export errors are reported in the status text and are not thrown further.
                    RefreshStatusTextAndPubMssage("数据导出失败!" + ex.Message);
                }
            }

            // Updates restart on every path that reaches here, whether the export succeeded or
            // failed.
            DSWaveData.MUpdataRun = true;   //bool
            EnableDSTouchScreen();
        }
        /// <summary>
        /// Requests a screenshot from the instrument, watermarks it and saves it as a JPEG, with
        /// the same click throttling as the mode button.
        /// </summary>
        private void DSScreen_Click(object sender, EventArgs e)
        {
            // The first click only sets the timestamp to 1; later clicks within 1000 units of the
            // last accepted one are ignored.
            if (DSScreenTimeStamp == 0)
            {
                DSScreenTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - DSScreenTimeStamp < 1000)
                {
                    return;
                }
                DSScreenTimeStamp = InstrumentCovert.GetTimestamp();

                // Connection validity is checked before any dialog opens; if it fails, only a
                // failure message is shown.
                if (!InstrumentCovert.CheckEboxVaild())
                {
                    RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                }
                else
                {
                    // The button and the touch screen stay disabled until the reply arrives or the
                    // request is abandoned.
                    DSScreen.Enabled = false;
                    DisEnableDSTouchScreen();

                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg";
                    savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true;
                    savedialog.CheckPathExists = true;
                    // The default name uses the local time as yyyyMMddHHmmss; the filter adds the
                    // .jpg extension.
                    savedialog.FileName = "DS" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image image = null;
                        string cmd = "DS_SCREEN";
                        // Validity is checked again because it can change while the save dialog is
                        // open; if it fails, the controls are re-enabled without sending anything.
                        if (!InstrumentCovert.CheckEboxVaild())
                        {
                            this.Invoke(new Action(() => {
                                DSScreen.Enabled = true;
                                EnableDSTouchScreen();
                            }));
                        }
                        else
                        {
                            // Request code 513 carries the command object built from "DS_SCREEN"
                            // to the e-box with the current Id.
                            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id),
                            513, GetCmdObject(cmd), true);
                            // The reply handler uses this.Invoke for control changes, which
                            // marshals them onto the UI thread.
                            msg.Response += (TCPMessage resp) =>
                            {
                                // Controls are re-enabled first, so they come back whatever the
                                // reply contains.
                                this.Invoke(new Action(() =>
                                {
                                    DSScreen.Enabled = true;
                                    EnableDSTouchScreen();
                                }));
                                // A null reply re-enables the controls and shows no status
                                // message.
                                if (resp != null)
                                {
                                    if (resp.Data.Length > 0)
                                    {
                                        byte[] bytes = resp.Data;
                                        MemoryStream ms = new MemoryStream(bytes);
                                        // The reply bytes are decoded as an image, whatever format
                                        // Image.FromStream recognises.
                                        image = Image.FromStream(ms);

                                        // The watermark is the current user name followed by the
                                        // local time. The result replaces the decoded image and is
                                        // saved to the chosen path as JPEG.
                                        image = ImageUtil.AddWaterMark(image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                        image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        RefreshStatusTextAndPubMssage("示波器截图，保存成功!");
                                    }
                                    else
                                    {
                                        RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                                    }
                                }
                            };
        
                            // The Response handler is attached before Send, so it is already in
                            // place when the reply comes back.
                            MessageContext.Instance.Send(msg);
                        }
                    }
                    else
                    {
                        // Cancelling the save dialog restores the button and the touch screen
                        // without sending a request.
                        DSScreen.Enabled = true;
                        EnableDSTouchScreen();
                    }                  
                }
             }
        }
    }
}

/*
 * Gathers the form's designer controls into indexed arrays so that one shared handler can serve
 * every channel. It then attaches those handlers and brings the controls and the stored RPS state
 * into step. In InitializeControls, index 0 is CH1 and index 1 is CH2, and in the measurement
 * arrays index 2 is Math1. The arrays must be filled before the handler loops run, because those
 * loops walk each array by its length. InitializeUserViewControls places the form and reads the
 * current horizontal and vertical device state through GetDSProperty calls. It then takes a
 * snapshot of the display style and sends the display data length. DSWaveDisplayInit resets the
 * trace buffers and sets the plot's range, grid and the colour of each trace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eboxcore;
using eboxsocket;
using System.Linq;
using LBSoft.IndustrialCtrls.Knobs;
using System.Data.OleDb;


namespace alrera
{
    public partial class TekTBS1000 : Form
    {
       
        #region 主界面控鍵初始化设定
        /// <summary>
        /// Fills every UI_ array slot first, then subscribes handlers, then pushes RPS state into
        /// the controls. A slot left null would throw inside the later loops, since they index each
        /// array up to its Count().
        /// </summary>
        private void InitializeControls()
        {
            UI_CommonlbKnob[0] = ComKnob;

            UI_Switchbutton[0] = CH1SwitchButton;
            UI_Switchbutton[1] = CH2SwitchButton;

            UI_MathFFTRefSwitchbutton[0] = MathSwitchButton;
            UI_MathFFTRefSwitchbutton[1] = FFTSwitchButton;
            UI_MathFFTRefSwitchbutton[2] = RefSwitchButton;

            UI_ChanVerOffsetKnob[0] = CH1VerOffsetKnob;
            UI_ChanVerOffsetKnob[1] = CH2VerOffsetKnob;
            

            // These two slots hold the per-channel scale tables from RPS, not controls, so code
            // can look up the scale list for channel i as UI_VerChanScale[i].
            UI_VerChanScale[0] = RPS.MVerChan1Scale;
            UI_VerChanScale[1] = RPS.MVerChan2Scale;
         

            UI_VerChanOffset[0] = RPS.MVerChan1Offset;
            // Each offset slot is filled from its own channel's offset table.
            UI_VerChanOffset[1] = RPS.MVerChan2Offset;

            // The scale knob for channel i shares its index with the label arrays below, so a
            // handler can update the label at the same index as the knob that moved.
            UI_ChanVerScaleKnob[0] = CH1VerScaleKnob;
            UI_ChanVerScaleKnob[1] = CH2VerScaleKnob;

            UI_VerChanTextLable[0] = CH1VerScaleLabel;
            UI_VerChanTextLable[1] = CH2VerScaleLabel;

            UI_VerChanStateLable[0] = CH1VerStateLabel;
            UI_VerChanStateLable[1] = CH2VerStateLabel;


            UI_HorTimeBaseOffsetKnob[0] = Hor_IbKnob;

            UI_HorTimeBaseScaleKnob[0] = HorScaleKnob;

            UI_HorScaleTextLable[0] = HorScaleLabel;
            UI_HorOffsetTextLable[0] = HorOffsetLabel;

            UI_TirgLevellbKnob[0] = Trig_lbKnob;

 
            // Each measurement type gets a checkbox array and a text box array with the same
            // layout: slot 0 is CH1, slot 1 is CH2 and slot 2 is Math1. A checkbox and its text
            // box for the same source always share an index.
            UI_FreqCheckBox[0] = CH1FreqCheckBox;
            UI_FreqCheckBox[1] = CH2FreqCheckBox;
            UI_FreqCheckBox[2] = Math1FreqCheckBox;

            UI_FreqTextBox[0] = CH1FreqTextBox;
            UI_FreqTextBox[1] = CH2FreqTextBox;
            UI_FreqTextBox[2] = Math1FreqTextBox;

            UI_AmplCheckBox[0] = CH1AmplCheckBox;
            UI_AmplCheckBox[1] = CH2AmplCheckBox;
            UI_AmplCheckBox[2] = Math1AmplCheckBox;

            UI_AmplTextBox[0] = CH1AmplTextBox;
            UI_AmplTextBox[1] = CH2AmplTextBox;
            UI_AmplTextBox[2] = Math1AmplTextBox;

            UI_DutyCheckBox[0] = CH1DutyCheckBox;
            UI_DutyCheckBox[1] = CH2DutyCheckBox;
            UI_DutyCheckBox[2] = Math1DutyCheckBox;

            UI_DutyTextBox[0] = CH1DutyTextBox;
            UI_DutyTextBox[1] = CH2DutyTextBox;
            UI_DutyTextBox[2] = Math1DutyTextBox;

            UI_PwidCheckBox[0] = CH1PwidCheckBox;
            UI_PwidCheckBox[1] = CH2PwidCheckBox;
            UI_PwidCheckBox[2] = Math1PwidCheckBox;

            UI_PwidTextBox[0] = CH1PwidTextBox;
            UI_PwidTextBox[1] = CH2PwidTextBox;
            UI_PwidTextBox[2] = Math1PwidTextBox;

            UI_NwidCheckBox[0] = CH1NwidCheckBox;
            UI_NwidCheckBox[1] = CH2NwidCheckBox;
            UI_NwidCheckBox[2] = Math1NwidCheckBox;

            UI_NwidTextBox[0] = CH1NwidTextBox;
            UI_NwidTextBox[1] = CH2NwidTextBox;
            UI_NwidTextBox[2] = Math1NwidTextBox;


            UI_RiseCheckBox[0] = CH1RiseCheckBox;
            UI_RiseCheckBox[1] = CH2RiseCheckBox;
            UI_RiseCheckBox[2] = Math1RiseCheckBox;

            UI_RiseTextBox[0] = CH1RiseTextBox;
            UI_RiseTextBox[1] = CH2RiseTextBox;
            UI_RiseTextBox[2] = Math1RiseTextBox;


            UI_FallCheckBox[0] = CH1FallCheckBox;
            UI_FallCheckBox[1] = CH2FallCheckBox;
            UI_FallCheckBox[2] = Math1FallCheckBox;

            UI_FallTextBox[0] = CH1FallTextBox;
            UI_FallTextBox[1] = CH2FallTextBox;
            UI_FallTextBox[2] = Math1FallTextBox;

            
            UI_VavgCheckBox[0] = CH1VavgCheckBox;
            UI_VavgCheckBox[1] = CH2VavgCheckBox;
            UI_VavgCheckBox[2] = Math1VavgCheckBox;

            UI_VavgTextBox[0] = CH1VavgTextBox;
            UI_VavgTextBox[1] = CH2VavgTextBox;
            UI_VavgTextBox[2] = Math1VavgTextBox;

            UI_MaxCheckBox[0] = CH1MaxCheckBox;
            UI_MaxCheckBox[1] = CH2MaxCheckBox;
            UI_MaxCheckBox[2] = Math1MaxCheckBox;

            UI_MaxTextBox[0] = CH1MaxTextBox;
            UI_MaxTextBox[1] = CH2MaxTextBox;
            UI_MaxTextBox[2] = Math1MaxTextBox;

            UI_MinCheckBox[0] = CH1MinCheckBox;
            UI_MinCheckBox[1] = CH2MinCheckBox;
            UI_MinCheckBox[2] = Math1MinCheckBox;

            UI_MinTextBox[0] = CH1MinTextBox;
            UI_MinTextBox[1] = CH2MinTextBox;
            UI_MinTextBox[2] = Math1MinTextBox;

            UI_RmsCheckBox[0] = CH1RmsCheckBox;
            UI_RmsCheckBox[1] = CH2RmsCheckBox;
            UI_RmsCheckBox[2] = Math1RmsCheckBox;

            UI_RmsTextBox[0] = CH1RmsTextBox;
            UI_RmsTextBox[1] = CH2RmsTextBox;
            UI_RmsTextBox[2] = Math1RmsTextBox;

            UI_VppCheckBox[0] = CH1VppCheckBox;
            UI_VppCheckBox[1] = CH2VppCheckBox;
            UI_VppCheckBox[2] = Math1VppCheckBox;

            UI_VppTextBox[0] = CH1VppTextBox;
            UI_VppTextBox[1] = CH2VppTextBox;
            UI_VppTextBox[2] = Math1VppTextBox;



            #region 为UI等控件添加事件处理程序
            // Set to 0 before any handler is attached and before the Checked assignments further
            // down, which can raise CheckedChanged on the measurement checkboxes.
            EventStatusEnable = 0;
            // Count() here is the LINQ extension on the array, so each loop covers exactly the
            // slots filled above.
            for (int i = 0; i < UI_CommonlbKnob.Count(); i++)
            {
                UI_CommonlbKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(CommonKnobMouseWheelChange);
            }

            for (int i = 0; i < UI_Switchbutton.Count(); i++)
            {
                UI_Switchbutton[i].Click += new System.EventHandler(VerChanStatueChange);
            }

            for (int i = 0; i < UI_MathFFTRefSwitchbutton.Count(); i++)
            {
                UI_MathFFTRefSwitchbutton[i].Click += new System.EventHandler(MathFFTRefStatueChange);
            }

            for (int i = 0; i < UI_ChanVerOffsetKnob.Count(); i++)
            {
                
                // All offset knobs share one wheel handler and one click handler, so the handlers
                // must work out which channel fired from the sender.
                UI_ChanVerOffsetKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(VerChanOffsetKnobMouseWheelChange);
                UI_ChanVerOffsetKnob[i].Click += new System.EventHandler(VerChanOffsetKnobClickEvent);

            }

            for (int i = 0; i < UI_ChanVerScaleKnob.Count(); i++)
            {
                // The knob value is an index into the scale table. Every knob takes its range from
                // the CH1 table, so a table of 10 entries gives a range of 0 to 9, moving one
                // entry per step.
                UI_ChanVerScaleKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(VerChanScaleKnobMouseWheelChange);
                UI_ChanVerScaleKnob[i].StepValue = 1;
                UI_ChanVerScaleKnob[i].MaxValue = RPS.MVerChan1Scale.Count - 1;
                UI_ChanVerScaleKnob[i].MinValue = 0;
            }

            for (int i = 0; i < UI_HorTimeBaseOffsetKnob.Count(); i++)
            {
                UI_HorTimeBaseOffsetKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(HorTimeBaseOffsetKnobMouseWheelChange);
                UI_HorTimeBaseOffsetKnob[i].Click += new System.EventHandler(HorTimeBasebKnobClickEvent);
            }

            for (int i = 0; i < UI_HorTimeBaseScaleKnob.Count(); i++)
            {
                // As with the vertical knobs, the horizontal scale knob value indexes
                // RPS.MHorScale, limited to 0 through Count - 1.
                UI_HorTimeBaseScaleKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(HorTimeBaseScaleKnobMouseWheelChange);
                UI_HorTimeBaseScaleKnob[i].StepValue = 1;
                UI_HorTimeBaseScaleKnob[i].MaxValue = RPS.MHorScale.Count - 1;
                UI_HorTimeBaseScaleKnob[i].MinValue = 0;
            }

            for (int i = 0; i < UI_TirgLevellbKnob.Count(); i++)
            {
                // The trigger level knob takes a wheel handler and a click handler. It is the only
                // trigger knob, and it sits in slot 0.
                UI_TirgLevellbKnob[i].MouseWheel += new System.Windows.Forms.MouseEventHandler(TriggLevelbKnobMouseWheelChange);
                UI_TirgLevellbKnob[i].Click += new System.EventHandler(TriggLevelbKnobClickEvent);

                
            }


            // All twelve measurement checkbox groups (frequency through Vpp) feed the single
            // MeasCheckStateChange handler. That handler must tell the measurement type and the
            // source apart from the sender.
            for (int i = 0; i < UI_FreqCheckBox.Count(); i++)
            {
                UI_FreqCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_AmplCheckBox.Count(); i++)
            {
                UI_AmplCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }



            for (int i = 0; i < UI_DutyCheckBox.Count(); i++)
            {
                UI_DutyCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_PwidCheckBox.Count(); i++)
            {
                UI_PwidCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_NwidCheckBox.Count(); i++)
            {
                UI_NwidCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_RiseCheckBox.Count(); i++)
            {
                UI_RiseCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_FallCheckBox.Count(); i++)
            {
                UI_FallCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }


            for (int i = 0; i < UI_VavgCheckBox.Count(); i++)
            {
                UI_VavgCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_MaxCheckBox.Count(); i++)
            {
                UI_MaxCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_MinCheckBox.Count(); i++)
            {
                UI_MinCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_RmsCheckBox.Count(); i++)
            {
                UI_RmsCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }

            for (int i = 0; i < UI_VppCheckBox.Count(); i++)
            {
                UI_VppCheckBox[i].CheckedChanged += new System.EventHandler(MeasCheckStateChange);
            }
           



            #endregion


            #region 初始化界面背景颜色等
           
            for (int i = 0; i < UI_Switchbutton.Count(); i++)
            {

                // Both branches assign the stored flag, so the net effect is Checked =
                // RPS.MCurrSwitchButtonStatue[i] for each channel button.
                if (RPS.MCurrSwitchButtonStatue[i])
                {
                    UI_Switchbutton[i].Checked = true;
                }
                else
                {
                    UI_Switchbutton[i].Checked = RPS.MCurrSwitchButtonStatue[i];
                }
            }

            for (int i = 0; i < UI_MathFFTRefSwitchbutton.Count(); i++)
            {

                // This copies the stored Math, FFT and Ref switch states onto the three buttons in
                // the same way. Slots 0, 1 and 2 match the order in which the buttons were stored.
                if (RPS.MCurrMathFFTRefSwitchButtonStatue[i])
                {
                    UI_MathFFTRefSwitchbutton[i].Checked = true;
                }
                else
                {
                    UI_MathFFTRefSwitchbutton[i].Checked = RPS.MCurrMathFFTRefSwitchButtonStatue[i];
                }
            }
            
            // The Tag of every offset knob is set to 0 in its own loop before any range refresh
            // runs, so the refresh always starts from a zeroed Tag.
            for (int i = 0; i < UI_ChanVerOffsetKnob.Count(); i++)
            {
                UI_ChanVerOffsetKnob[i].Tag = 0;
            }
            for (int i = 0; i < UI_ChanVerOffsetKnob.Count(); i++)
            {
                // This recomputes each offset knob's range from that channel's current vertical
                // scale, once for each channel.
                VerScaleChangeRefreshOffsetKnobRange(i);
            }                           

            // The horizontal offset knob follows the same order: its Tag is zeroed first, then the
            // refresh calls follow.
            for (int i = 0; i < UI_HorTimeBaseOffsetKnob.Count(); i++)
            {
                UI_HorTimeBaseOffsetKnob[i].Tag = 0;
            }
            for (int i = 0; i < UI_HorTimeBaseOffsetKnob.Count(); i++)
            {
                // For each horizontal offset knob, HorScaleChangeRefreshHorOffsetUIControls runs
                // with the knob index and a second argument of 8.
                HorScaleChangeRefreshHorOffsetUIControls(i, 8);
            }

            for (int i = 0; i < UI_HorTimeBaseOffsetKnob.Count(); i++)
            {
                HorScaleChangeRefreshHorOffsetUIControls(i, 8);
            }
            

            for (int i = 0; i < UI_TirgLevellbKnob.Count(); i++)
            {
                // The trigger knob Tag is zeroed before the trigger controls are refreshed just
                // below.
                UI_TirgLevellbKnob[i].Tag = 0;
            } 
     
            // This runs once with both arguments 0, after the vertical offset ranges are set, so
            // the trigger controls reflect the vertical state that has just been applied.
            VerScaleAndOffsetChangeRefreshTrigUIControls(0, 0);

                     

            //自动测量

            for (int i = 0; i < RPS.MCurrStatefreqCheckBox.Count(); i++)
            {
                // The RPS flag is forced to false first and the checkbox is then set from it, so
                // the stored state and the UI agree with every measurement off. Each loop is
                // bounded by the RPS array length, so every UI array must have at least that many
                // slots; three are filled above. CheckedChanged fires only for boxes that were
                // checked.
                RPS.MCurrStatefreqCheckBox[i] = false;
                UI_FreqCheckBox[i].Checked = RPS.MCurrStatefreqCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStateamplCheckBox.Count(); i++)
            {
                RPS.MCurrStateamplCheckBox[i] = false;
                UI_AmplCheckBox[i].Checked = RPS.MCurrStateamplCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatedutyCheckBox.Count(); i++)
            {
                RPS.MCurrStatedutyCheckBox[i] = false;
                UI_DutyCheckBox[i].Checked = RPS.MCurrStatedutyCheckBox[i];
            }
            for (int i = 0; i < RPS.MCurrStatepwidCheckBox.Count(); i++)
            {
                RPS.MCurrStatepwidCheckBox[i] = false;
                UI_PwidCheckBox[i].Checked = RPS.MCurrStatepwidCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatenwidCheckBox.Count(); i++)
            {
                RPS.MCurrStatenwidCheckBox[i] = false;
                UI_NwidCheckBox[i].Checked = RPS.MCurrStatenwidCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStateriseCheckBox.Count(); i++)
            {
                RPS.MCurrStateriseCheckBox[i] = false;
                
                UI_RiseCheckBox[i].Checked = RPS.MCurrStateriseCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatefallCheckBox.Count(); i++)
            {
                RPS.MCurrStatefallCheckBox[i] = false;
                UI_FallCheckBox[i].Checked = RPS.MCurrStatefallCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatevavgCheckBox.Count(); i++)
            {
                RPS.MCurrStatevavgCheckBox[i] = false;
                
                UI_VavgCheckBox[i].Checked = RPS.MCurrStatevavgCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatemaxCheckBox.Count(); i++)
            {
                RPS.MCurrStatemaxCheckBox[i] = false;
                UI_MaxCheckBox[i].Checked = RPS.MCurrStatemaxCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStateminCheckBox.Count(); i++)
            {
                RPS.MCurrStateminCheckBox[i] = false;
                UI_MinCheckBox[i].Checked = RPS.MCurrStateminCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatermsCheckBox.Count(); i++)
            {
                RPS.MCurrStatermsCheckBox[i] = false;
                UI_RmsCheckBox[i].Checked = RPS.MCurrStatermsCheckBox[i];
            }

            for (int i = 0; i < RPS.MCurrStatevppCheckBox.Count(); i++)
            {
                RPS.MCurrStatevppCheckBox[i] = false;
                UI_VppCheckBox[i].Checked = RPS.MCurrStatevppCheckBox[i];
            }


    

            
        
            #endregion

        }
        #endregion




        #region 初始化界面使用的物理设备状态
        /// <summary>
        /// This requests the horizontal scale and then the horizontal offset from the device, using
        /// string command keys passed exactly as written.
        /// </summary>
        private void InitializeHorUsedState()
        {
           GetDSProperty("DS_HOR_GET_SCALe");
           GetDSProperty("DS_HOR_GET_OFFSET");

        }

        /// <summary>
        /// This requests the channel state for CH1 and then CH2, with the same command and one call
        /// per channel.
        /// </summary>
        private void InitializeVerUsedState()
        {
            
           
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
                 

        }

        #endregion
       



        #region 整理界面控件显示状态
        /// <summary>
        /// This sequence makes the knob visible and pins the form to the right edge of the working
        /// area. It then loads the vertical and horizontal device state, saves the display style,
        /// sends the data length, and finally shows the CH1 menu.
        /// </summary>
        private void InitializeUserViewControls()
        {

#region 根据主机背后、前面板、子父界面等临时传进来状态信息，进行主机UI进行定制

            ComKnob.Visible = true;
            
            // The working area excludes the taskbar, so the form aligns with the usable screen
            // edge and not the raw screen edge.
            int ScreenW = Screen.GetWorkingArea(this).Width;
            int ScreenH = Screen.GetWorkingArea(this).Height;

            // For example, a working width of 1920 and a form width of 600 give a Left of 1320. A
            // form height of 800 gives a Top of 20.
            this.Left = ScreenW - this.Width;
            this.Top = this.Height / 40;
          
            InitializeVerUsedState();
            InitializeHorUsedState();
            // The display style is captured before DSTouchScreenInit sends any settings, so the
            // snapshot holds the style the screen had at start-up.
            SetSaveFirstStyle();
            DSTouchScreenInit();

          
                // This opens the menu entry named CH1 from the channel 1 menu tree list, so
                // channel 1's menu is the one shown first.
                ShowMenuItemByName(RPS.MDispVerChan1MenuTreeList, "CH1");




#endregion
        }

        private void DSTouchScreenInit()
        {
           

            // This tells the device the number of display data points for CH1, sent as a decimal
            // string built from TekTBS1Para.DisDataLen.
            SetDSProperty("DS_WAVE_DATA_PARA", "CH1", TekTBS1Para.DisDataLen.ToString());

        }


        /// <summary>
        /// New arrays are allocated on each call, so a call replaces the previous snapshot and does
        /// not merge with it. UI_M_colors keeps 18 colours in fixed slots 0 to 17. UI_M_istyle
        /// keeps the title size in slot 0 and the line alpha in slot 1. UI_M_fstyle keeps the title
        /// position.
        /// </summary>
        private void SetSaveFirstStyle()
        {
            UI_M_colors = new Color[18];
            UI_M_istyle = new int[2];
            UI_M_istyle[0] = DSTouchScreen.m_titleSize;
            UI_M_fstyle = DSTouchScreen.m_titlePosition;
            UI_M_colors[0] = DSTouchScreen.m_titleColor;
            UI_M_colors[1] = DSTouchScreen.m_titleBorderColor;
            UI_M_colors[2] = DSTouchScreen.m_backColorL;
            UI_M_colors[3] = DSTouchScreen.m_backColorH;
            UI_M_colors[4] = DSTouchScreen.m_coordinateLineColor;
            UI_M_colors[5] = DSTouchScreen.m_coordinateStringColor;
            UI_M_colors[6] = DSTouchScreen.m_coordinateStringTitleColor;
            UI_M_istyle[1] = DSTouchScreen.m_iLineShowColorAlpha;
            UI_M_colors[7] = DSTouchScreen.m_iLineShowColor;
            UI_M_colors[8] = DSTouchScreen.m_GraphBackColor;
            UI_M_colors[9] = DSTouchScreen.m_ControlItemBackColor;
            UI_M_colors[10] = DSTouchScreen.m_ControlButtonBackColor;
            UI_M_colors[11] = DSTouchScreen.m_ControlButtonForeColorL;
            UI_M_colors[12] = DSTouchScreen.m_ControlButtonForeColorH;
            UI_M_colors[13] = DSTouchScreen.m_DirectionBackColor;
            UI_M_colors[14] = DSTouchScreen.m_DirectionForeColor;
            UI_M_colors[15] = DSTouchScreen.m_BigXYBackColor;
            UI_M_colors[16] = DSTouchScreen.m_BigXYButtonBackColor;
            UI_M_colors[17] = DSTouchScreen.m_BigXYButtonForeColor;
        }

        /// <summary>
        /// This clears all five x/y buffer pairs and the screen's pixels before anything else, so
        /// traces from an earlier setup are not drawn again after the axes change.
        /// </summary>
        private void DSWaveDisplayInit(DSScreenPara para)
        {

            UI_x1.Clear(); UI_y1.Clear(); UI_x2.Clear();
            UI_y2.Clear(); UI_x3.Clear(); UI_y3.Clear();
            UI_x4.Clear(); UI_y4.Clear();
            UI_trig_x5.Clear(); UI_trig_y5.Clear();
            DSTouchScreen.f_ClearAllPix();

            // The x axis spans 0 to para.DisDataLen sample positions and the y axis spans 0 to
            // 255. For example, a DisDataLen of 2500 maps the samples across 0 to 2500.
            DSTouchScreen.f_setReXY(0, para.DisDataLen, 0, 255);

            // These set the number of grid divisions on each axis from the screen parameters,
            // after the range has been set.
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;

            // Trace 1 is loaded with f_LoadOnePix and traces 2 to 4 and the trigger trace are
            // added with f_AddPix, in this order. The lists are passed by ref, so the screen works
            // on these same buffer fields.
            DSTouchScreen.f_LoadOnePix(ref UI_x1, ref UI_y1, System.Drawing.Color.Yellow, 1);
            DSTouchScreen.f_AddPix(ref UI_x2, ref UI_y2, System.Drawing.Color.DeepSkyBlue, 1);
            DSTouchScreen.f_AddPix(ref UI_x3, ref UI_y3, System.Drawing.Color.FromArgb(255, 192, 255), 1);
            DSTouchScreen.f_AddPix(ref UI_x4, ref UI_y4, System.Drawing.Color.DodgerBlue, 1);
            DSTouchScreen.f_AddPix(ref UI_trig_x5, ref UI_trig_y5, System.Drawing.Color.FromArgb(248, 128, 0), 1);
                               
        }
        #endregion




    }
}

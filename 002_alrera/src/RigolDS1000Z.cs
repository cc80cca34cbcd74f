/*
 * Declares the controls of a front-panel form and intercepts window system commands, so that the
 * caption's maximize action switches between two fixed layouts instead of maximizing the window.
 * WndProc reads and flips a shared flag, StateMaxMin, on every maximize command. When the flag is
 * true, the form and six inner containers shrink to their MinimumSize values. Otherwise they grow
 * to their MaximumSize values. Each switch also moves the form toward the right edge of the
 * screen's working area and slightly below the top. Other messages, including the other system
 * commands, pass to the standard Form handling.
 */
using System.Security.Permissions;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using LBSoft.IndustrialCtrls.Knobs;
using LBSoft.IndustrialCtrls.Buttons;
namespace alrera
{
	public partial class RigolDS1000Z: System.Windows.Forms.Form
	{
		Color[] m_colors;		
		float m_fstyle;
		int[] m_istyle;
		string session;
		string describe;
		private alrera.DSCursor UI_DSCursor;
		private System.Windows.Forms.StatusStrip StatusControlStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Button MeasRefreshButton;
		private System.Windows.Forms.Button AutoButton;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox HorTimeBaseComboBox;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob Hor_IbKnob;
		/// <summary>
		/// WndProc resizes Trig_GroupBox, Hor_GroupBox, Ver_GroupBox and Menu_GroupBox between
		/// their MinimumSize and MaximumSize. Those two properties therefore act as the compact and
		/// enlarged layout sizes for each box, not only as limits.
		/// </summary>
		private System.Windows.Forms.GroupBox Trig_GroupBox;
		private System.Windows.Forms.GroupBox Hor_GroupBox;
		private System.Windows.Forms.GroupBox Ver_GroupBox;
		private System.Windows.Forms.GroupBox Menu_GroupBox;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button RunStopButton;
		private System.Windows.Forms.Button ClearButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton UtilityButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton DisplayButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton CursorButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton StorageButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton AcquireButton;
		private LBSoft.IndustrialCtrls.Buttons.LBButton MeasureButton;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Holds one tab page per input channel, CH1 through CH4. Each page declares the same set
		/// of controls: a vertical knob, scale, coupling, bandwidth limit, input impedance, ratio
		/// and invert combo boxes, an offset text box and a switch button. A change to one
		/// channel's set usually has a counterpart in the other three.
		/// </summary>
		private System.Windows.Forms.TabControl Vertical_Channel_tabControl;
		private System.Windows.Forms.TabPage CH1_tabPage;
		private System.Windows.Forms.TabPage CH2_tabPage;
		/// <summary>
		/// MeasDisplay_GroupBox is the sixth container that WndProc toggles between its MinimumSize
		/// and MaximumSize along with the touch-screen panel and the four other group boxes.
		/// </summary>
		private System.Windows.Forms.GroupBox MeasDisplay_GroupBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TabControl Measure_Channel_tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox ShortCutGroupBox;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob CH1VerlbKnob;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox CH1CouplingComboBox;
		private System.Windows.Forms.ComboBox CH1BWLimitComboBox;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox CH1ImpInputComboBox;
		private System.Windows.Forms.ComboBox CH1RatioComboBox;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.ComboBox CH1VerScaleComboBox;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob CH2VerlbKnob;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox CH2CouplingComboBox;
		private System.Windows.Forms.ComboBox CH2BWLimitComboBox;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox CH2ImpInputComboBox;
		private System.Windows.Forms.ComboBox CH2RatioComboBox;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label85;
		private System.Windows.Forms.ComboBox CH2VerScaleComboBox;
		private System.Windows.Forms.ComboBox TrigSweepComboBox;
		private System.Windows.Forms.ComboBox TrigSlopeComboBox;
		private System.Windows.Forms.ComboBox TrigSourceComboBox;
		private System.Windows.Forms.ComboBox TrigTypeComboBox;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.Label label87;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob Trig_lbKnob;
		private System.Windows.Forms.TabPage tabPage5;
		private SwitchButton CH1SwitchButton;
		private SwitchButton CH2SwitchButton;
		private System.Windows.Forms.Button SingleButton;
		private System.Windows.Forms.TextBox CH1OffsetTextBox;
		private System.Windows.Forms.TextBox CH2OffsetTextBox;
		private System.Windows.Forms.ComboBox CH1InvertComboBox;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.ComboBox CH2InvertComboBox;
		private System.Windows.Forms.Label label105;
		private System.Windows.Forms.TextBox TrigOffsetTextBox;
		/// <summary>
		/// Each measurement set (CH1 to CH4 and Math1) has twelve quantities. Each quantity pairs a
		/// check box with a text box of matching name, such as CH1FreqCheckBox with CH1FreqTextBox,
		/// and a label. Adding a quantity means adding all three controls to every set.
		/// </summary>
		private System.Windows.Forms.TextBox CH1MaxTextBox;
		private System.Windows.Forms.TextBox CH1DutyTextBox;
		private System.Windows.Forms.TextBox CH1AmplTextBox;
		private System.Windows.Forms.CheckBox CH1AmplCheckBox;
		private System.Windows.Forms.CheckBox CH1DutyCheckBox;
		private System.Windows.Forms.CheckBox CH1MaxCheckBox;
		private System.Windows.Forms.CheckBox CH1FreqCheckBox;
		private System.Windows.Forms.CheckBox CH1RiseCheckBox;
		private System.Windows.Forms.CheckBox CH1MinCheckBox;
		private System.Windows.Forms.CheckBox CH1PwidCheckBox;
		private System.Windows.Forms.CheckBox CH1FallCheckBox;
		private System.Windows.Forms.CheckBox CH1VavgCheckBox;
		private System.Windows.Forms.CheckBox CH1NwidCheckBox;
		private System.Windows.Forms.CheckBox CH1VppCheckBox;
		private System.Windows.Forms.CheckBox CH1RmsCheckBox;
		private System.Windows.Forms.TextBox CH1VavgTextBox;
		private System.Windows.Forms.TextBox CH1FallTextBox;
		private System.Windows.Forms.TextBox CH1PwidTextBox;
		private System.Windows.Forms.TextBox CH1RmsTextBox;
		private System.Windows.Forms.TextBox CH1VppTextBox;
		private System.Windows.Forms.TextBox CH1NwidTextBox;
		private System.Windows.Forms.TextBox CH1MinTextBox;
		private System.Windows.Forms.TextBox CH1RiseTextBox;
		private System.Windows.Forms.TextBox CH1FreqTextBox;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox CH2MaxTextBox;
		private System.Windows.Forms.TextBox CH2DutyTextBox;
		private System.Windows.Forms.TextBox CH2AmplTextBox;
		private System.Windows.Forms.CheckBox CH2AmplCheckBox;
		private System.Windows.Forms.CheckBox CH2DutyCheckBox;
		private System.Windows.Forms.CheckBox CH2MaxCheckBox;
		private System.Windows.Forms.CheckBox CH2FreqCheckBox;
		private System.Windows.Forms.CheckBox CH2RiseCheckBox;
		private System.Windows.Forms.CheckBox CH2MinCheckBox;
		private System.Windows.Forms.CheckBox CH2PwidCheckBox;
		private System.Windows.Forms.CheckBox CH2FallCheckBox;
		private System.Windows.Forms.CheckBox CH2VavgCheckBox;
		private System.Windows.Forms.CheckBox CH2NwidCheckBox;
		private System.Windows.Forms.CheckBox CH2VppCheckBox;
		private System.Windows.Forms.CheckBox CH2RmsCheckBox;
		private System.Windows.Forms.TextBox CH2VavgTextBox;
		private System.Windows.Forms.TextBox CH2FallTextBox;
		private System.Windows.Forms.TextBox CH2PwidTextBox;
		private System.Windows.Forms.TextBox CH2RmsTextBox;
		private System.Windows.Forms.TextBox CH2VppTextBox;
		private System.Windows.Forms.TextBox CH2NwidTextBox;
		private System.Windows.Forms.TextBox CH2MinTextBox;
		private System.Windows.Forms.TextBox CH2RiseTextBox;
		private System.Windows.Forms.TextBox CH2FreqTextBox;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		/// <summary>
		/// Math1 repeats the same twelve quantity pairs as the channel sets, under the Math1
		/// prefix.
		/// </summary>
		private System.Windows.Forms.TextBox Math1MaxTextBox;
		private System.Windows.Forms.TextBox Math1DutyTextBox;
		private System.Windows.Forms.TextBox Math1AmplTextBox;
		private System.Windows.Forms.CheckBox Math1AmplCheckBox;
		private System.Windows.Forms.CheckBox Math1DutyCheckBox;
		private System.Windows.Forms.CheckBox Math1MaxCheckBox;
		private System.Windows.Forms.CheckBox Math1FreqCheckBox;
		private System.Windows.Forms.CheckBox Math1RiseCheckBox;
		private System.Windows.Forms.CheckBox Math1MinCheckBox;
		private System.Windows.Forms.CheckBox Math1PwidCheckBox;
		private System.Windows.Forms.CheckBox Math1FallCheckBox;
		private System.Windows.Forms.CheckBox Math1VavgCheckBox;
		private System.Windows.Forms.CheckBox Math1NwidCheckBox;
		private System.Windows.Forms.CheckBox Math1VppCheckBox;
		private System.Windows.Forms.CheckBox Math1RmsCheckBox;
		private System.Windows.Forms.TextBox Math1VavgTextBox;
		private System.Windows.Forms.TextBox Math1FallTextBox;
		private System.Windows.Forms.TextBox Math1PwidTextBox;
		private System.Windows.Forms.TextBox Math1RmsTextBox;
		private System.Windows.Forms.TextBox Math1VppTextBox;
		private System.Windows.Forms.TextBox Math1NwidTextBox;
		private System.Windows.Forms.TextBox Math1MinTextBox;
		private System.Windows.Forms.TextBox Math1RiseTextBox;
		private System.Windows.Forms.TextBox Math1FreqTextBox;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label102;
		private System.Windows.Forms.Label label103;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob lCommonlbKnob;
		/// <summary>
		/// Of the six containers WndProc resizes, this panel is the only one that is not a group
		/// box. Like the group boxes, its MinimumSize and MaximumSize serve as its compact and
		/// enlarged sizes.
		/// </summary>
		private System.Windows.Forms.Panel DSTouchScreen_Panel;
		private UserForm DSTouchScreen;
		private System.Windows.Forms.TextBox HorOffsetTextBoxNew;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox CH3MaxTextBox;
		private System.Windows.Forms.TextBox CH3DutyTextBox;
		private System.Windows.Forms.TextBox CH3AmplTextBox;
		private System.Windows.Forms.CheckBox CH3AmplCheckBox;
		private System.Windows.Forms.CheckBox CH3DutyCheckBox;
		private System.Windows.Forms.CheckBox CH3MaxCheckBox;
		private System.Windows.Forms.CheckBox CH3FreqCheckBox;
		private System.Windows.Forms.CheckBox CH3RiseCheckBox;
		private System.Windows.Forms.CheckBox CH3MinCheckBox;
		private System.Windows.Forms.CheckBox CH3PwidCheckBox;
		private System.Windows.Forms.CheckBox CH3FallCheckBox;
		private System.Windows.Forms.CheckBox CH3VavgCheckBox;
		private System.Windows.Forms.CheckBox CH3NwidCheckBox;
		private System.Windows.Forms.CheckBox CH3VppCheckBox;
		private System.Windows.Forms.CheckBox CH3RmsCheckBox;
		private System.Windows.Forms.TextBox CH3VavgTextBox;
		private System.Windows.Forms.TextBox CH3FallTextBox;
		private System.Windows.Forms.TextBox CH3PwidTextBox;
		private System.Windows.Forms.TextBox CH3RmsTextBox;
		private System.Windows.Forms.TextBox CH3VppTextBox;
		private System.Windows.Forms.TextBox CH3NwidTextBox;
		private System.Windows.Forms.TextBox CH3MinTextBox;
		private System.Windows.Forms.TextBox CH3RiseTextBox;
		private System.Windows.Forms.TextBox CH3FreqTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TextBox CH4MaxTextBox;
		private System.Windows.Forms.TextBox CH4DutyTextBox;
		private System.Windows.Forms.TextBox CH4AmplTextBox;
		private System.Windows.Forms.CheckBox CH4AmplCheckBox;
		private System.Windows.Forms.CheckBox CH4DutyCheckBox;
		private System.Windows.Forms.CheckBox CH4MaxCheckBox;
		private System.Windows.Forms.CheckBox CH4FreqCheckBox;
		private System.Windows.Forms.CheckBox CH4RiseCheckBox;
		private System.Windows.Forms.CheckBox CH4MinCheckBox;
		private System.Windows.Forms.CheckBox CH4PwidCheckBox;
		private System.Windows.Forms.CheckBox CH4FallCheckBox;
		private System.Windows.Forms.CheckBox CH4VavgCheckBox;
		private System.Windows.Forms.CheckBox CH4NwidCheckBox;
		private System.Windows.Forms.CheckBox CH4VppCheckBox;
		private System.Windows.Forms.CheckBox CH4RmsCheckBox;
		private System.Windows.Forms.TextBox CH4VavgTextBox;
		private System.Windows.Forms.TextBox CH4FallTextBox;
		private System.Windows.Forms.TextBox CH4PwidTextBox;
		private System.Windows.Forms.TextBox CH4RmsTextBox;
		private System.Windows.Forms.TextBox CH4VppTextBox;
		private System.Windows.Forms.TextBox CH4NwidTextBox;
		private System.Windows.Forms.TextBox CH4MinTextBox;
		private System.Windows.Forms.TextBox CH4RiseTextBox;
		private System.Windows.Forms.TextBox CH4FreqTextBox;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.TabPage CH3_tabPage;
		private System.Windows.Forms.ComboBox CH3VerScaleComboBox;
		private System.Windows.Forms.ComboBox CH3InvertComboBox;
		private System.Windows.Forms.ComboBox CH3CouplingComboBox;
		private System.Windows.Forms.ComboBox CH3BWLimitComboBox;
		private System.Windows.Forms.ComboBox CH3ImpInputComboBox;
		private System.Windows.Forms.ComboBox CH3RatioComboBox;
		private SwitchButton CH3SwitchButton;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.TextBox CH3OffsetTextBox;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob CH3VerlbKnob;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.TabPage CH4_tabPage;
		private System.Windows.Forms.ComboBox CH4VerScaleComboBox;
		private System.Windows.Forms.ComboBox CH4InvertComboBox;
		private System.Windows.Forms.ComboBox CH4CouplingComboBox;
		private System.Windows.Forms.ComboBox CH4BWLimitComboBox;
		private System.Windows.Forms.ComboBox CH4ImpInputComboBox;
		private System.Windows.Forms.ComboBox CH4RatioComboBox;
		private SwitchButton CH4SwitchButton;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.TextBox CH4OffsetTextBox;
		private LBSoft.IndustrialCtrls.Knobs.LBKnob CH4VerlbKnob;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.GroupBox CursorDisValueGroupBox;
		private System.Windows.Forms.Label Mult_AX_BX_Label;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.Label AY_BY_Label;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label AX_BX_Label;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label AX_Label;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label BX_Label;
		private System.Windows.Forms.Label AY_Label;
		private System.Windows.Forms.Label BY_Label;
		private System.Windows.Forms.GroupBox CursorDisCtrlGroupBox;
		private System.Windows.Forms.Label label82;
		private System.Windows.Forms.ComboBox CursorSourceComboBox;
		private System.Windows.Forms.RadioButton ABYRadioButton;
		private System.Windows.Forms.RadioButton BYRadioButton;
		private System.Windows.Forms.RadioButton AYRadioButton;
		private System.Windows.Forms.RadioButton ABXRadioButton;
		private System.Windows.Forms.RadioButton BXRadioButton;
		private System.Windows.Forms.RadioButton AXRadioButton;
		private System.Windows.Forms.Button DSMeas2Screen;
		private System.Windows.Forms.Button DSMeas1Screen;
		private System.Windows.Forms.Button DSScreen;
		
		/// <summary>
		/// Runs for every message sent to the form. It handles and consumes only a system command
		/// whose masked identifier equals SC_MAXIMIZE. Because that branch returns before
		/// base.WndProc, Windows never performs its own maximize for that command, so the caption
		/// button, a double-click on the caption and the system menu item all trigger the layout
		/// switch instead.
		/// </summary>
		protected override void WndProc(ref Message m)
    	{
			// WM_SYSCOMMAND carries commands from the caption buttons, the system menu and keys
			// such as Alt+F4. The command identifier travels in WParam.
			if (m.Msg == WM_SYSCOMMAND)   
      		{   
      			// Win32 reserves the low four bits of a system command's wParam for its own use,
      			// so they are masked off before the comparison. For example, a wParam of 0xF032
      			// masks to 0xF030. ToInt64 reads the IntPtr the same way in 32-bit and 64-bit
      			// processes.
      			if ((m.WParam.ToInt64() & 0xFFF0) == SC_MAXIMIZE)
      			{
      				// True means the enlarged layout is showing and this command shrinks it. False
      				// means the compact layout is showing and this command enlarges it. The flag
      				// is flipped before any resizing, so after the branch it describes the layout
      				// now on screen.
      				if(StateMaxMin)
      				{
      					StateMaxMin = false;
						// The inner containers take their compact sizes before the form itself
						// shrinks on the last line of this branch. Because a control clamps Size
						// into its MinimumSize to MaximumSize range, assigning MinimumSize lands
						// exactly on the lower bound.
						this.DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MinimumSize.Width, DSTouchScreen_Panel.MinimumSize.Height);
	      				this.Menu_GroupBox.Size = new Size(Menu_GroupBox.MinimumSize.Width, Menu_GroupBox.MinimumSize.Height);
	      				this.Ver_GroupBox.Size = new Size(Ver_GroupBox.MinimumSize.Width, Ver_GroupBox.MinimumSize.Height);
	      				this.Hor_GroupBox.Size = new Size(Hor_GroupBox.MinimumSize.Width, Hor_GroupBox.MinimumSize.Height);
	      				this.Trig_GroupBox.Size = new Size(Trig_GroupBox.MinimumSize.Width, Trig_GroupBox.MinimumSize.Height);
	      				this.MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MinimumSize.Width, MeasDisplay_GroupBox.MinimumSize.Height);
                        // The working area is the part of the screen not covered by docked
                        // taskbars, for the display holding most of the form. Only its Width is
                        // used for placement.
                        int w = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
        				int h = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
						// this.Width is still the width before the form shrinks at the end of this
						// branch. For example, a working area 1920 wide and a current form width
						// of 1400 put Left at 520.
						this.Left = w - this.Width;
        				// Top is a fortieth of the current height, using integer division. A
        				// height of 900 gives 22, and any height under 40 gives 0.
        				this.Top = this.Height/40;
	      				// Changing Size keeps the form's top-left corner fixed, so the Left and
	      				// Top values set above stay as they are while the form shrinks to its
	      				// MinimumSize.
	      				this.Size = new Size(this.MinimumSize.Width, this.MinimumSize.Height);
      				}
      				else
      				{
      					// Enlarging mirrors the compact branch: the flag is set first, then the
      					// containers grow, then the form is placed and resized.
      					StateMaxMin = true;
						// Each container grows to its MaximumSize. Those values need to be real
						// non-empty sizes. WinForms treats an empty MaximumSize as "no limit", and
						// copying that empty size into Size here would give the container zero
						// width and height.
						this.DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MaximumSize.Width, DSTouchScreen_Panel.MaximumSize.Height);
	      				this.Menu_GroupBox.Size = new Size(Menu_GroupBox.MaximumSize.Width, Menu_GroupBox.MaximumSize.Height);
	      				this.Ver_GroupBox.Size = new Size(Ver_GroupBox.MaximumSize.Width, Ver_GroupBox.MaximumSize.Height);
	      				this.Hor_GroupBox.Size = new Size(Hor_GroupBox.MaximumSize.Width, Hor_GroupBox.MaximumSize.Height);
	      				this.Trig_GroupBox.Size = new Size(Trig_GroupBox.MaximumSize.Width, Trig_GroupBox.MaximumSize.Height);
	      				this.MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MaximumSize.Width, MeasDisplay_GroupBox.MaximumSize.Height);
                        // Left uses the enlarged width, so the enlarged form's right edge meets the
                        // right side of the screen.
                        int w = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
        				int h = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                        // For example, a working area 1920 wide and a MaximumSize width of 1400
                        // put Left at 520. The enlarged form then spans X from 520 up to 1920.
                        this.Left = w - this.MaximumSize.Width;
        				// Top is based on the height before enlargement, because Size changes only
        				// on the next line. A compact height of 600 gives a Top of 15.
        				this.Top = this.Height/40;
	      				// Applied after Left and Top, so the form grows to the right and downward
	      				// from the corner placed above. The form's own MaximumSize must also be
	      				// non-empty for the same reason given for the containers.
	      				this.Size = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
      				}
      				// Returning here skips base.WndProc, so the message is consumed. Without this
      				// return, Windows would also maximize the window after the custom resize and
      				// cover the layout just applied.
      				return;   
      			}
      			// This block and the two that follow are empty. Restore, minimize and close
      			// therefore continue to base.WndProc and keep the standard Form behavior,
      			// including the FormClosing and FormClosed events for close.
      			if (m.WParam.ToInt64() == SC_RESTORE )
      			{
      			}
      			if (m.WParam.ToInt64() == SC_MINIMIZE)   
      			{   
      			}   
      			if (m.WParam.ToInt64() == SC_CLOSE)   
      			{   
      			} 
    		}   
    	// Every message except the handled maximize command reaches the default handling here.
    	// Skipping this call would stop the form from painting, moving, activating and closing
    	// normally.
    	base.WndProc(ref m);
		}
	}
}

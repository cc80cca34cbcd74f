/*
 * Turns the palette's toggle buttons into a tool name and tells subscribers when it changes. Every
 * button's CheckedChanged is wired to one handler, which maps the button's control name to a tool
 * string, stores it in ToolSelection and raises ToolSelectionChanged with that string as the
 * sender. SetToolSelection works in the other direction: it checks the matching button, and that
 * button's CheckedChanged then updates ToolSelection and notifies subscribers through the same
 * handler. Subscribers must read the tool from sender, because the EventArgs passed is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Forms
{
    /// <summary>
    /// 工具栏
    /// </summary>
    public partial class ToolBox : Form
    {
        /// <summary>
        /// 选定工具状态改变事件
        /// </summary>
        public delegate void ToolSelectionChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 选定工具状态改变事件
        /// </summary>
        public event ToolSelectionChangedEventHandler ToolSelectionChanged;

        /// <summary>
        /// 选定工具状态
        /// </summary>
        public string ToolSelection = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolBox()
        {
            // Builds the buttons and subscribes each one to radioButton1_CheckedChanged. No button
            // starts checked, so ToolSelection stays empty until the user clicks a tool or
            // SetToolSelection runs.
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all tool buttons. Dispatch uses the control's Name, so renaming a button in
        /// the designer without changing its case label here makes clicks on it fall into the
        /// default branch.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to RadioButton controls, as the
            // designer does.
            string name = ((RadioButton)sender).Name;
            // Checking one button in the panel unchecks the previous one, and both raise
            // CheckedChanged. Returning for the unchecked one makes each switch notify once. For
            // example, going from Pointer to Line gives an ignored event for Pointer and then
            // ToolSelection = "Line".
            if (!((RadioButton)sender).Checked) return;
            switch (name)
            {
                case "radioButton_Pointer":
                    ToolSelection = "Pointer";
                    break;
                case "radioButton_rectangle":
                    ToolSelection = "Rectangle";
                    break;
                case "radioButton_line":
                    ToolSelection = "Line";
                    break;
                case "radioButton_ellipse":
                    ToolSelection = "Ellipse";
                    break;
                case "radioButton_tri":
                    ToolSelection = "Tri";
                    break;
                case "radioButton_pencil":
                    ToolSelection = "Pencil";
                    break;
                case "radioButton_text":
                    ToolSelection = "Text";
                    break;
                case "radioButton_cmpt":
                    ToolSelection = "Cmpt";
                    break;
                case "radioButton_footer":
                    ToolSelection = "Footer";
                    break;
                case "radioButton_Bezier":
                    ToolSelection = "Bezier";
                    break;
                case "radioButton_resistor":
                    ToolSelection = "Resistor";
                    break;
                case "radioButton_capacitor":
                    ToolSelection = "Capacitor";
                    break;
                case "radioButton_diode":
                    ToolSelection = "Diode";
                    break;
                case "radioButton_direct":
                    ToolSelection = "Direct";
                    break;
                case "radioButton_GND":
                    ToolSelection = "GND";
                    break;
                case "radioButton_LED":
                    ToolSelection = "LED";
                    break;
                case "radioButton_Inductor":
                    ToolSelection = "Inductor";
                    break;
                case "radioButton_NMOS":
                    ToolSelection = "NMOS";
                    break;
                case "radioButton_NPN":
                    ToolSelection = "NPN";
                    break;
                case "radioButton_PMOS":
                    ToolSelection = "PMOS";
                    break;
                case "radioButton_PNP":
                    ToolSelection = "PNP";
                    break;
                case "radioButton_power":
                    ToolSelection = "Power";
                    break;
                // An unmatched name leaves ToolSelection at its previous value, but the event
                // below is still raised.
                default:
                    break;
            }
            // The tool string is passed as sender and the EventArgs is null, so subscribers should
            // cast sender to string and not read e.
            if (ToolSelectionChanged!=null)
            ToolSelectionChanged(ToolSelection, null);

        }


        /// <summary>
        /// 设置工具栏当前选择状态
        /// </summary>
        public void SetToolSelection(string tool)
        {
            // Selecting a button here goes through radioButton1_CheckedChanged, so ToolSelection
            // and the event follow from it. When the requested button is already checked, its
            // Checked value does not change, and neither ToolSelection nor the event is touched.
            switch (tool)
            {
                case "Pointer":
                    radioButton_Pointer.Checked = true;
                    break;
                case "Ellipse":
                    radioButton_ellipse.Checked = true;
                    break;
                case "Rectangle":
                    radioButton_rectangle.Checked = true;
                    break;
                case "Line":
                    radioButton_line.Checked = true;
                    break;
                case "Tri":
                    radioButton_tri.Checked = true;
                    break;
                case "Pencil":
                    radioButton_pencil.Checked = true;
                    break;
                case "Cmpt":
                    radioButton_cmpt.Checked = true;
                    break;
                case "Footer":
                    radioButton_footer.Checked = true;
                    break;
                case "Bezier":
                    radioButton_Bezier.Checked = true;
                    break;
                case "Resistor":
                    radioButton_resistor.Checked = true;
                    break;
                case "Capacitor":
                    radioButton_capacitor.Checked = true;
                    break;
                case "Diode":
                    radioButton_diode.Checked = true;
                    break;
                case "GND":
                    radioButton_GND.Checked = true;
                    break;
                case "LED":
                    radioButton_LED.Checked = true;
                    break;
                case "Inductor":
                    radioButton_Inductor.Checked = true;
                    break;
                case "NMOS":
                    break;
                case "NPN":
                    radioButton_NPN.Checked = true;
                    break;
                case "PMOS":
                    break;
                case "PNP":
                    radioButton_PNP.Checked = true;
                    break;
                case "Direct":
                    radioButton_direct.Checked = true;
                    break;
                case "Power":
                    radioButton_power.Checked = true;
                    break;
                // Any unknown or empty tool name falls back to the Pointer button.
                default:
                    radioButton_Pointer.Checked = true;
                    break;
            }
        }
    }
}

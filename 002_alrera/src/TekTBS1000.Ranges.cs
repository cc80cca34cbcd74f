/*
 * Translates oscilloscope settings between the numeric strings used in instrument commands and the
 * labels shown on the form, and works out the allowed range and step of the trigger-level,
 * vertical-offset and horizontal-offset knobs. The lookup methods share one convention: a fun
 * selector picks the direction of the lookup, the string result comes back through
 * controlOrUIPara, and the returned table index is -1 when nothing matches. GetTrigOffsetRange and
 * GetVerOffsetRange take a ratio label and pass it to their lowercase helpers. Those helpers turn
 * the scale and ratio labels into command numbers through GetVerScaleForControlOrUI and
 * GetRatioForControlOrUI with fun 2, then multiply them. Separate refresh methods write knob
 * limits. The trigger knob gets fixed values, the vertical-offset knob takes its values from
 * RPS.GetVerOffsetRange, and the horizontal-offset knob is scaled from the timebase table; the
 * vertical refreshes run through Invoke on the form's thread.
 */
namespace alrera
{
    using eboxcore.util;
    using LBSoft.IndustrialCtrls.Knobs;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class TekTBS1000 : Form
    {
        // 为了区分命令返回和界面设置的索引值，统一取控制命令返回的索引值
         int GetHorScaleForControlOrUI(int index, string cmdResult, string UIResult, out string controlOrUIPara, int fun)
        {

            // GetHorScaleTimeBase below replaces both empty arrays with two parallel tables, in
            // which one index names the same timebase in command form and in label form.
            string[] ControlTineBase = new string[] { };
            string[] UITineBase = new string[] { };
            controlOrUIPara = "";
            // Each call builds fresh copies of both tables, so no lookup shares array state with
            // another.
            GetHorScaleTimeBase(out ControlTineBase, out UITineBase); ;

            // fun 0 maps an index straight to the command string without checking it, so an index
            // outside 0 to 34 throws IndexOutOfRangeException instead of returning -1.
            if (fun == 0)
            {
                controlOrUIPara = ControlTineBase[index];
                return index;
            }

            //根据命令的返回值返回索引值
            if (fun == 1)
            {
                string tempCmdResult = "";
                // fun 1 first passes cmdResult through InstrumentCovert.MeasDataToDoubleRetString,
                // and searches the table only when that reports "ok"; any other result falls
                // through to the -1 return.
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out tempCmdResult) == "ok")
                {
                    for (int i = 0; i < ControlTineBase.Count(); i++)
                    {
                        if (Convert.ToDouble(tempCmdResult) == Convert.ToDouble(ControlTineBase[i]))
                        {
                              // The matching label comes from the same index, e.g. index 16 gives
                              // "1ms".
                              controlOrUIPara = UITineBase[i];
                            return i;
                        }
                    }
                }
            }

            //根据命令的返回值返回索引值
            if (fun == 2)
            {
                // fun 2 uses the same numeric match as fun 1 but returns the table's own command
                // string, so a reply such as 1E-3 comes back in table form as "0.001".
                string tempCmdResult = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out tempCmdResult) == "ok")
                {
                    for (int i = 0; i < ControlTineBase.Count(); i++)
                    {
                        if (Convert.ToDouble(tempCmdResult) == Convert.ToDouble(ControlTineBase[i]))
                        {
                            controlOrUIPara = ControlTineBase[i];
                            return i;
                        }
                    }
                }

            }

            //根据界面的返回值返回索引值
            if (fun == 3)
            {
                string tempUIResult = "";
                // fun 3 and fun 4 read UIResult rather than cmdResult, and go on only after
                // InstrumentCovert.MeasDataToCheckError reports "ok".
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out tempUIResult) == "ok")
                {
                    for (int i = 0; i < UITineBase.Count(); i++)
                    {
                        // The match is substring containment, so a label inside longer text still
                        // matches. The first label found in table order wins, e.g. "500ms" gives
                        // index 24.
                        if (tempUIResult.Contains(UITineBase[i]))
                        {
                            controlOrUIPara = UITineBase[i];
                            return i;
                        }
                    }
                }

            }

            //根据命令方式返回索引值
            if (fun == 4)
            {
                // fun 4 matches the label as fun 3 does but returns the command string in the same
                // position, e.g. "1ms" gives "0.001".
                string tempUIResult = "";
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out tempUIResult) == "ok")
                {
                    for (int i = 0; i < UITineBase.Count(); i++)
                    {
                        if (tempUIResult.Contains(UITineBase[i]))
                        {
                            controlOrUIPara = ControlTineBase[i];
                            return i;
                        }
                    }
                }

            }
            // Reached for an unknown fun value, a failed check or an unmatched value, and
            // controlOrUIPara is then "".
            return -1;

        }

        /*
        * 输入: 线性单位对应的索引值: index
        * 输出: 控制命令的值或界面UI对应的值: controlOrUIPara
        * fun=0:输入索引值，返回控制命令所用的值
        * fun=1:输入命令的值，返回线性单位在UI上的索引值
        * fun=2:输入命令的值，返回线性单位在命令上的索引值
        * */
         int GetRatioForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // Callers get "" alongside a -1 return.
            controlOrUIPara = "";
            // Parallel tables of eight entries each, in which index i pairs a probe ratio number
            // with its label ending in X.
            string[] RatioParaG = new string[] { "0.2", "1", "2", "5", "10", "50", "100", "1000" };
            string[] RatioParaI = new string[] { "0.2X", "1X", "2X", "5X", "10X", "50X", "100X", "1000X" };
            // fun 0 indexes the table directly and throws for any index outside 0 to 7.
            if (fun == 0)
            {
                controlOrUIPara = RatioParaG[index];
                return index;
            }
            if (fun == 1)
            {
                for (int i = 0; i < RatioParaG.Count(); i++)
                {
                    // Exact string equality, unlike the Contains matching of the impedance and
                    // scale lookups. "10" matches index 4, but "10.0" or "10 " with a trailing
                    // space does not.
                    if (cmdResult == RatioParaG[i])
                    {
                        controlOrUIPara = RatioParaI[i];
                        return i;
                    }
                }
            }
            else if (fun == 2)
            {
                for (int i = 0; i < RatioParaG.Count(); i++)
                {
                    if (cmdResult == RatioParaI[i])
                    {
                        controlOrUIPara = RatioParaG[i];
                        return i;
                    }
                }
            }
            // Also returned for any fun value other than 0, 1 and 2.
            return -1;
        }

        /* 输入: 阻抗对应的索引值: index
        * 输出: 控制命令的值或界面UI对应的值: controlOrUIPara
        * fun=0:输入索引值，返回控制命令所用的值
        * fun=1:输入命令的值，返回阻抗在UI上对应的值
        * */
         void GetImpInputForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            // Paired command tokens and display labels: index 0 is the one-megohm input and index
            // 1 the fifty-ohm input.
            string[] Imp = new string[] { "OMEG", "FIFT" };
            string[] ImpUI = new string[] { "1MΩ", "50Ω" };
            // The method returns nothing, so a failed lookup shows only as an empty
            // controlOrUIPara. fun 0 throws for any index other than 0 or 1.
            if (fun == 0)
            {
                controlOrUIPara = Imp[index];
            }
            if (fun == 1)
            {
                for (int i = 0; i < Imp.Count(); i++)
                {
                    // Containment lets a longer reply such as "FIFTy", or one with trailing
                    // characters, still match "FIFT". The break keeps the first token found.
                    if (cmdResult.Contains(Imp[i]))
                    {
                        controlOrUIPara = ImpUI[i];
                        break;
                    }
                }

            }
        }

        // 获取Vers/Div对应的索引值，阻抗，Div_Ratio默认值，命令应送值。
         int GetVerScaleForControlOrUI(string imp, string ratio, int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            // ImpChangeRefreshScale fills both tables from the impedance and ratio, so one index
            // can name a different scale under another impedance or probe.
            string[] ControlVersDiv = new string[] { };
            string[] UIVersDiv = new string[] { };
            ImpChangeRefreshScale(imp, ratio, out ControlVersDiv, out UIVersDiv);
            // fun 0 indexes the command table directly, and an index past its end throws.
            if (fun == 0)
            {
                controlOrUIPara = ControlVersDiv[index];
                return index;
            }
            if (fun == 1)
            {
                for (int i = 0; i < ControlVersDiv.Count(); i++)
                {
                    // Containment match: the first entry in table order found inside cmdResult
                    // wins. If one entry is a substring of another, the table order decides which
                    // index comes back.
                    if (cmdResult.Contains(ControlVersDiv[i]))
                    {
                        controlOrUIPara = UIVersDiv[i];
                        return i;
                    }
                }
            }
            else if (fun == 2)
            {
                // fun 2 looks for a display label inside cmdResult and returns the matching
                // command string. The range helpers call it this way to turn the selected scale
                // label into a number.
                for (int i = 0; i < ControlVersDiv.Count(); i++)
                {
                    if (cmdResult.Contains(UIVersDiv[i]))
                    {
                        controlOrUIPara = ControlVersDiv[i];
                        return i;
                    }
                }
            }
            // -1 when nothing matches or fun is not 0, 1 or 2; the range helpers stop on it.
            return -1;
        }
        /// <summary>
        /// Works out the trigger knob's range for one scale, ratio and offset. step is pox times
        /// the scale's command value times the probe number, and the limits are five times step/pox
        /// either side of zero, shifted by minus offset. A failed lookup prints a console message
        /// and returns with all three outputs at 0.
        /// </summary>
        private void getTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            // With pox at 0.2, 1/pox is 5, so max = 25 * step - offset, which is the same as 5 *
            // scale * ratio - offset.
            double pox = 0.2;
            // 阻抗为50
            string tempScale = "";
            // Under fun 2 the index argument plays no part. scale must contain a display label,
            // and tempScale receives its command value.
            int indexScaleControl = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out tempScale, 2);
            if (indexScaleControl == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }
            string tempRatio = "";
            //correspondRatio是10倍探头实际输出的值，串口命令要送的值
            int correspondRatio = GetRatioForControlOrUI(0, ratio, out tempRatio, 2);
            if (correspondRatio == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }
            // tempScale comes from the command table of ImpChangeRefreshScale and tempRatio from
            // the ratio table, e.g. "10" for "10X", so the arithmetic uses command numbers, not
            // display labels.
            double DtempScale = Convert.ToDouble(tempScale);
            double DtempRatio = Convert.ToDouble(tempRatio);
            // The impedance may arrive as the command token, the longer reply form or the display
            // label. Any other value skips both branches and leaves all outputs at 0.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Every case computes the same step, so the switch only decides which scale
                // indices get a step at all: 0 to 9 for 50Ω. At a higher index step stays 0, and
                // max and min both come out as -offset.
                switch (indexScaleControl)
                {
                    case 0:
                        // 串回是10，放大后是1,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 1:

                        // 串回是20，放大后是2,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 2:

                        // 串回是50，放大后是5,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 3:

                        // 串回是100，放大后是10,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 4:

                        // 串回是200，放大后是20,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 5:

                        // 串回是500，放大后是50,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 6:

                        // 串回是1000，放大后是100,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 7:

                        // 串回是2000，放大后是200,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 8:

                        // 串回是5000，放大后是500,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 9:

                        // 串回是10000，放大后是1000,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                }
                // Worked example: scale command "0.5", ratio "10X" and offset 2 give step 0.2 *
                // 0.5 * 10 = 1, max 5 * 5 * 1 - 2 = 23 and min -25 - 2 = -27.
                max = (5) * (1 / pox) * step - offset;
                min = (-5) * (1 / pox) * step - offset;
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // The 1MΩ scale table reaches index 12, so cases 0 to 12 set the step here. A
                // higher index leaves step at 0.
                switch (indexScaleControl)
                {
                    case 0:
                        // 串回是10，放大后是1,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 1:

                        // 串回是20，放大后是2,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 2:

                        // 串回是50，放大后是5,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 3:

                        // 串回是100，放大后是10,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 4:

                        // 串回是200，放大后是20,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 5:

                        // 串回是500，放大后是50,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 6:

                        //串回是1000，放大后是100,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 7:

                        // 串回是2000，放大后是200,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 8:

                        // 串回是5000，放大后是500,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 9:

                        // 串回是10000，放大后是1000,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 10:

                        // 串回是20000，放大后是2000,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 11:

                        // 串回是50000，放大后是5000,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;
                    case 12:

                        // 串回是100000，放大后是10000,应位于设置值附近
                        step = pox * DtempScale * DtempRatio;
                        break;

                }
                // Same formula as the 50Ω branch; the impedance only changes which scale indices
                // produce a nonzero step.
                max = (5) * (1 / pox) * step - offset;
                min = (-5) * (1 / pox) * step - offset;
            }
        }

        // 根据对应探头和输出阻抗获取Trig Offset范围
        // imp命令格式OMEG,FIFT
        // scale命令格
        // 串回是10，放大后是1的值是10
        // 串回是20，放大后是2的值是20
        // 串回是50，放大后是5的值是50
        // 串回是100，放大后是10的值是100
        // 串回是200，放大后是20的值是200
        // 串回是500，放大后是50的值是500
        // 串回是1000，放大后是100的值是1000
        // 串回是2000，放大后是200的值是2000
        // 串回是5000，放大后是500的值是5000
        // 串回是10000，放大后是1000的值是10000
        // 串回是20000，放大后是2000的值是20000
        // 串回是50000，放大后是5000的值是50000
        // 串回是100000，放大后是10000的值是100000

        // ratio命令格式0.2, 1, 2, 5, 10, 50, 100, 1000
        // offset命令最大值
        // 获取Trigger范围
        private void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            // The outputs start at 0 and stay there when imp or ratio is not one of the listed
            // spellings.
            max = 0;
            min = 0;
            step = 0;
            // Both impedance branches switch over the same 21 ratio labels and call the same
            // helper with the arguments unchanged. The ratio therefore only decides whether the
            // helper runs at all.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // 探头0.01,纵轴刻度0.01,实际送值0.01*100
                // 探头0.01,纵轴刻度0.02,实际送值0.02*100
                // 探头0.01,纵轴刻度0.05,实际送值0.05*100
                // 探头0.01,纵轴刻度0.1,实际送值0.1*100
                // 探头0.01,纵轴刻度0.2,实际送值0.2*100
                // 探头0.01,纵轴刻度0.5,实际送值0.5*100
                // 探头0.01,纵轴刻度1,实际送值1*100
                // 探头0.01,纵轴刻度2,实际送值2*100
                // 探头0.01,纵轴刻度5,实际送值5*10
                // 探头0.01,纵轴刻度10,实际送值10*10
                // 探头0.01,纵轴刻度20,实际送值20*10
                // 探头0.01,纵轴刻度50,实际送值50*10
                // 探头0.01,纵轴刻度100,实际送值100*10
                // 探头0.01,纵轴刻度200,实际送值200*10
                // 探头0.01,纵轴刻度500,实际送值500*10
                // 探头0.01,纵轴刻度1000,实际送值1000*10
                // 探头0.01,纵轴刻度2000,实际送值2000*10
                // 探头0.01,纵轴刻度5000,实际送值5000*10
                // 探头0.01,纵轴刻度10000,实际送值10000*10
                // 探头0.01,纵轴刻度20000,实际送值20000*10
                // 探头0.01,纵轴刻度50000,实际送值50000*10
                // 串回是10，放大后是1的值是10
                // 串回是20，放大后是2的值是20
                // 串回是50，放大后是5的值是50
                // 串回是100，放大后是10的值是100
                // 串回是200，放大后是20的值是200
                // 串回是500，放大后是50的值是500
                // 串回是1000，放大后是100的值是1000
                // 串回是2000，放大后是200的值是2000
                // 串回是5000，放大后是500的值是5000
                // 串回是10000，放大后是1000的值是10000
                // 串回是20000，放大后是2000的值是20000
                // 串回是50000，放大后是5000的值是50000
                // 串回是100000，放大后是10000的值是100000
                switch (ratio)
                {
                    // Labels listed here that the ratio table lacks, such as this one, pass the
                    // switch but come back from the helper as zeros after its console message.
                    case "0.01X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.02X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.05X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "100X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "200X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "500X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "1000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // 探头0.01,纵轴刻度0.01,实际送值0.01*100
                // 探头0.01,纵轴刻度0.02,实际送值0.02*100
                // 探头0.01,纵轴刻度0.05,实际送值0.05*100
                // 探头0.01,纵轴刻度0.1,实际送值0.1*100
                // 探头0.01,纵轴刻度0.2,实际送值0.2*100
                // 探头0.01,纵轴刻度0.5,实际送值0.5*100
                // 探头0.01,纵轴刻度1,实际送值1*100
                // 探头0.01,纵轴刻度2,实际送值2*100
                // 探头0.01,纵轴刻度5,实际送值5*10
                // 探头0.01,纵轴刻度10,实际送值10*10
                // 探头0.01,纵轴刻度20,实际送值20*10
                // 探头0.01,纵轴刻度50,实际送值50*10
                // 探头0.01,纵轴刻度100,实际送值100*10
                // 探头0.01,纵轴刻度200,实际送值200*10
                // 探头0.01,纵轴刻度500,实际送值500*10
                // 探头0.01,纵轴刻度1000,实际送值1000*10
                // 探头0.01,纵轴刻度2000,实际送值2000*10
                // 探头0.01,纵轴刻度5000,实际送值5000*10
                // 探头0.01,纵轴刻度10000,实际送值10000*10
                // 探头0.01,纵轴刻度20000,实际送值20000*10
                // 探头0.01,纵轴刻度50000,实际送值50000*10
                // 串回是10，放大后是1的值是10
                // 串回是20，放大后是2的值是20
                // 串回是50，放大后是5的值是50
                // 串回是100，放大后是10的值是100
                // 串回是200，放大后是20的值是200
                // 串回是500，放大后是50的值是500
                // 串回是1000，放大后是100的值是1000
                // 串回是2000，放大后是200的值是2000
                // 串回是5000，放大后是500的值是5000
                // 串回是10000，放大后是1000的值是10000
                // 串回是20000，放大后是2000的值是20000
                // 串回是50000，放大后是5000的值是50000
                // 串回是100000，放大后是10000的值是100000
                switch (ratio)
                {
                    // Same routing as the 50Ω branch; the helper itself applies the 1MΩ index
                    // range.
                    case "0.01X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.02X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.05X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "100X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "200X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "500X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "1000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                }
            }
        }
        // 根据阻抗和/DIV和衰减的改变刷新界面上的tring控件
        private void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index)
        {

            chx = 0;
            // Invoke runs the delegate on the form's thread and blocks the caller until it
            // finishes, so this may be called from a worker thread. On the form's own thread it
            // runs inline.
            this.Invoke(new Action(delegate
            {
                // The trigger knob gets fixed limits of -5 to 5 with a step of 0.5, not values
                // from GetTrigOffsetRange.
                float trigMax = 5;
                float trigMin = -5;
                float trigStep = (float)0.5;
                UI_TirgLevellbKnob[chx].MaxValue = trigMax;
                UI_TirgLevellbKnob[chx].MinValue = trigMin;
                UI_TirgLevellbKnob[chx].StepValue = trigStep;

                // VerScaleChanged then receives RPS's current scale and offset selections for the
                // same channel slot.
                VerScaleChanged(RPS.MCurrverScaleComboBox[chx], RPS.MCurrverOffsetComboBox[chx]);
            }));
        }
        /// <summary>
        /// Works out the vertical-offset knob range. step is pox times the scale's command value
        /// times the probe number. The limit is a fixed multiple of the probe number, chosen by the
        /// band the scale index falls in. There is no offset input, so the range is symmetric about
        /// 0. A failed lookup returns zeros after a console message.
        /// </summary>
        private void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {

            max = 0;
            min = 0;
            step = 0;
            // pox 0.1 makes the step a tenth of scale times ratio, e.g. a scale command of 2 with
            // "10X" gives 0.1 * 2 * 10 = 2.
            double pox = 0.1;
            // 阻抗为50
            string tempScale = "";
            // fun 2 turns the scale label into its command string and the scale index that sets
            // the band below.
            int indexScaleControl = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out tempScale, 2);
            if (indexScaleControl == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }
            string tempRatio = "";
            //correspondRatio是10倍探头实际输出的值，串口命令要送的值
            int correspondRatio = GetRatioForControlOrUI(0, ratio, out tempRatio, 2);
            if (correspondRatio == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }
            double DtempScale = Convert.ToDouble(tempScale);
            double DtempRatio = Convert.ToDouble(tempRatio);
            // Accepts the same three impedance spellings as the trigger helper; any other value
            // leaves the outputs at 0.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // 50Ω bands: indices 0 to 6 allow plus or minus 1 times the ratio, and 7 to 9
                // allow plus or minus 4 times the ratio. An index above 9 leaves all three outputs
                // at 0.
                if ((0 <= indexScaleControl) && (indexScaleControl <= 6))
                {
                    max = 1 * DtempRatio;
                    min = -1 * DtempRatio;
                    switch (indexScaleControl)
                    {
                        case 0:
                            // 串回是10，放大后是1,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 1:

                            // 串回是20，放大后是2,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 2:

                            // 串回是50，放大后是5,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 3:

                            // 串回是100，放大后是10,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 4:

                            // 串回是200，放大后是20,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 5:

                            // 串回是500，放大后是50,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 6:

                            // 串回是1000，放大后是100,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;

                    }
                }
                if ((7 <= indexScaleControl) && (indexScaleControl <= 9))
                {
                    // e.g. index 8 with "10X" gives limits of 40 and -40.
                    max = 4 * DtempRatio;
                    min = -4 * DtempRatio;
                    switch (indexScaleControl)
                    {
                        case 7:
                            // 串回是2000，放大后是200,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 8:

                            // 串回是5000，放大后是500,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 9:

                            // 串回是10000，放大后是1000,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                    }
                }

            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // 1MΩ bands: indices 0 to 5 give plus or minus 1 times the ratio, 6 to 7 give 30
                // times, and 8 to 12 give 100 times. Beyond 12 the outputs stay 0.
                if ((0 <= indexScaleControl) && (indexScaleControl <= 5))
                {
                    max = 1 * DtempRatio;
                    min = -1 * DtempRatio;
                    switch (indexScaleControl)
                    {
                        case 0:
                            // 串回是10，放大后是1,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 1:

                            // 串回是20，放大后是2,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 2:

                            // 串回是50，放大后是5,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 3:

                            // 串回是100，放大后是10,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 4:

                            // 串回是200，放大后是20,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 5:

                            // 串回是500，放大后是50,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                    }
                }
                if ((6 <= indexScaleControl) && (indexScaleControl <= 7))
                {
                    // e.g. "10X" at index 7 gives limits of 300 and -300, and a scale command of 2
                    // gives a step of 0.1 * 2 * 10 = 2.
                    max = 30 * DtempRatio;
                    min = -30 * DtempRatio;
                    switch (indexScaleControl)
                    {
                        case 6:
                            // 串回是1000，放大后是100,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 7:

                            // 串回是2000，放大后是200,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                    }
                }
                if ((8 <= indexScaleControl) && (indexScaleControl <= 12))
                {
                    // e.g. "1X" at index 10 gives limits of 100 and -100.
                    max = 100 * DtempRatio;
                    min = -100 * DtempRatio;
                    switch (indexScaleControl)
                    {
                        case 8:
                            // 串回是5000，放大后是500,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 9:

                            // 串回是10000，放大后是1000,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 10:

                            // 串回是20000，放大后是2000,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 11:

                            // 串回是50000，放大后是5000,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                        case 12:

                            // 串回是100000，放大后是10000,应位于设置值附近
                            step = pox * DtempScale * DtempRatio;
                            break;
                    }
                }
            }
        }
        // 获取垂直坐标偏移量范围
        private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            // The outputs stay 0 for an unlisted impedance or ratio label.
            max = 0;
            min = 0;
            step = 0;
            // All 21 labels call the same helper with unchanged arguments, so the switch only
            // filters which ratio labels are passed on.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // 探头0.01,纵轴刻度0.01,实际送值0.01*100
                // 探头0.01,纵轴刻度0.02,实际送值0.02*100
                // 探头0.01,纵轴刻度0.05,实际送值0.05*100
                // 探头0.01,纵轴刻度0.1,实际送值0.1*100
                // 探头0.01,纵轴刻度0.2,实际送值0.2*100
                // 探头0.01,纵轴刻度0.5,实际送值0.5*100
                // 探头0.01,纵轴刻度1,实际送值1*100
                // 探头0.01,纵轴刻度2,实际送值2*100
                // 探头0.01,纵轴刻度5,实际送值5*10
                // 探头0.01,纵轴刻度10,实际送值10*10
                // 探头0.01,纵轴刻度20,实际送值20*10
                // 探头0.01,纵轴刻度50,实际送值50*10
                // 探头0.01,纵轴刻度100,实际送值100*10
                // 探头0.01,纵轴刻度200,实际送值200*10
                // 探头0.01,纵轴刻度500,实际送值500*10
                // 探头0.01,纵轴刻度1000,实际送值1000*10
                // 探头0.01,纵轴刻度2000,实际送值2000*10
                // 探头0.01,纵轴刻度5000,实际送值5000*10
                // 探头0.01,纵轴刻度10000,实际送值10000*10
                // 探头0.01,纵轴刻度20000,实际送值20000*10
                // 探头0.01,纵轴刻度50000,实际送值50000*10
                // 串回是10，放大后是1的值是10
                // 串回是20，放大后是2的值是20
                // 串回是50，放大后是5的值是50
                // 串回是100，放大后是10的值是100
                // 串回是200，放大后是20的值是200
                // 串回是500，放大后是50的值是500
                // 串回是1000，放大后是100的值是1000
                // 串回是2000，放大后是200的值是2000
                // 串回是5000，放大后是500的值是5000
                // 串回是10000，放大后是1000的值是10000
                // 串回是20000，放大后是2000的值是20000
                // 串回是50000，放大后是5000的值是50000
                // 串回是100000，放大后是10000的值是100000
                switch (ratio)
                {
                    // Labels the ratio table lacks, such as this one, reach the helper and come
                    // back as zeros after its console message.
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // 探头0.01,纵轴刻度0.01,实际送值0.01*100
                // 探头0.01,纵轴刻度0.02,实际送值0.02*100
                // 探头0.01,纵轴刻度0.05,实际送值0.05*100
                // 探头0.01,纵轴刻度0.1,实际送值0.1*100
                // 探头0.01,纵轴刻度0.2,实际送值0.2*100
                // 探头0.01,纵轴刻度0.5,实际送值0.5*100
                // 探头0.01,纵轴刻度1,实际送值1*100
                // 探头0.01,纵轴刻度2,实际送值2*100
                // 探头0.01,纵轴刻度5,实际送值5*10
                // 探头0.01,纵轴刻度10,实际送值10*10
                // 探头0.01,纵轴刻度20,实际送值20*10
                // 探头0.01,纵轴刻度50,实际送值50*10
                // 探头0.01,纵轴刻度100,实际送值100*10
                // 探头0.01,纵轴刻度200,实际送值200*10
                // 探头0.01,纵轴刻度500,实际送值500*10
                // 探头0.01,纵轴刻度1000,实际送值1000*10
                // 探头0.01,纵轴刻度2000,实际送值2000*10
                // 探头0.01,纵轴刻度5000,实际送值5000*10
                // 探头0.01,纵轴刻度10000,实际送值10000*10
                // 探头0.01,纵轴刻度20000,实际送值20000*10
                // 探头0.01,纵轴刻度50000,实际送值50000*10
                // 串回是10，放大后是1的值是10
                // 串回是20，放大后是2的值是20
                // 串回是50，放大后是5的值是50
                // 串回是100，放大后是10的值是100
                // 串回是200，放大后是20的值是200
                // 串回是500，放大后是50的值是500
                // 串回是1000，放大后是100的值是1000
                // 串回是2000，放大后是200的值是2000
                // 串回是5000，放大后是500的值是5000
                // 串回是10000，放大后是1000的值是10000
                // 串回是20000，放大后是2000的值是20000
                // 串回是50000，放大后是5000的值是50000
                // 串回是100000，放大后是10000的值是100000
                switch (ratio)
                {
                    // Same routing as the 50Ω branch; the helper applies the 1MΩ bands.
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                }
            }
        }
        // Ver/div改变后刷新Ver range大小
        private void VerScaleChangeRefreshOffsetKnobRange(int chx)
        {

            // chx indexes UI_ChanVerOffsetKnob, RPS.TekChan and both RPS combo-box arrays, so it
            // must be in range for each. Invoke runs the work on the form's thread and waits for
            // it.
            this.Invoke(new Action(delegate
            {
                float TekVerOffsetMax = 5f;
                float TekVerOffsetMin = -5f;
                float TekVerOffsetKStep = (float)0.2;
                // This is RPS's own GetVerOffsetRange, taking the channel's selected index rather
                // than the string arguments of the method above. Its out arguments replace the
                // three starting values before the knob is written.
                RPS.GetVerOffsetRange(RPS.TekChan[chx].MSelectedIndex, out TekVerOffsetMax, out TekVerOffsetMin, out TekVerOffsetKStep);

                // Max, min and step are set before VerScaleChanged is called, so the new range is
                // already on the knob when it runs.
                UI_ChanVerOffsetKnob[chx].MaxValue = TekVerOffsetMax;
                UI_ChanVerOffsetKnob[chx].MinValue = TekVerOffsetMin;
                UI_ChanVerOffsetKnob[chx].StepValue = TekVerOffsetKStep;

                VerScaleChanged(RPS.MCurrverScaleComboBox[chx], RPS.MCurrverOffsetComboBox[chx]);
            }));
        }
        /// <summary>
        /// Supplies the horizontal timebase as two parallel arrays of 35 entries: seconds as
        /// command strings and display labels. Index 0 is 5 ns, index 16 is 1 ms and index 34 is
        /// 1000 s.
        /// </summary>
        private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase)
        {
            ControlTineBase = new string[] { };
            UITineBase = new string[] { };
            // 串口提供的命令时间
            string[] ControlTineBase1 = new string[]
            {
               
                "0.000000005", "0.00000001", "0.00000002", "0.00000005",
                "0.0000001", "0.0000002", "0.0000005", "0.000001", "0.000002", "0.000005",
                "0.00001", "0.00002", "0.00005",
                "0.0001", "0.0002", "0.0005",
                "0.001", "0.002", "0.005", "0.01", "0.02",
                "0.05", "0.1", "0.2", "0.5",
                "1", "2", "5", "10", "20", "50", "100", "200", "500", "1000"
            };
            // UI提供的命令时间
            string[] UITineBase1 = new string[]
            {   "5ns",
                "10ns", "20ns", "50ns",
                "100ns", "200ns", "500ns", "1us", "2us", "5us",
                "10us", "20us", "50us",
                "100us", "200us", "500us",
                "1ms", "2ms", "5ms", "10ms", "20ms",
                "50ms", "100ms", "200ms", "500ms",
                "1s", "2s", "5s", "10s", "20s", "50s", "100s", "200s", "500s", "1ks"
            };
            // Each caller gets its own arrays, and editing one has no effect on what later calls
            // return.
            ControlTineBase = (string[])ControlTineBase1.Clone();
            UITineBase = (string[])UITineBase1.Clone();
        }
        // 刷新Tine base改变时UI上Horizontal Offset的range
        private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index)
        {
            // Step factor: the horizontal-offset knob moves by half of the selected timebase value
            // per step.
            double C8bitScreen = 0.5;

            string[] temContorScale = new string[] { };
            string[] temUIScale = new string[] { };
            // index selects the timebase and must be 0 to 34, or the array access below throws.
            GetHorScaleTimeBase(out temContorScale, out temUIScale);
            // The limits are asymmetric, 500 timebase values above zero and 5 below. Index 16
            // ("0.001") gives max 0.5, min -0.005 and step 0.0005.
            double max = 500 * Convert.ToDouble(temContorScale[index]);
            double min = -5 * Convert.ToDouble(temContorScale[index]);
            // The knob receives these values narrowed to float, and is written on the calling
            // thread without the Invoke the vertical refresh methods use.
            double step = C8bitScreen * Convert.ToDouble(temContorScale[index]);
            // 刷新Horizontal offset Knob
            // Tine base改变后刷新Horizontal offset的step

            UI_HorTimeBaseOffsetKnob[chx].MaxValue = (float)max;
            UI_HorTimeBaseOffsetKnob[chx].MinValue = (float)min;
            UI_HorTimeBaseOffsetKnob[chx].StepValue = (float)step;
        }
        // Tine base改变后刷新Horizontal offset
        private void HorScaleChangeRefreshUIHorOffset(int chx)
        {
        }
    }
}

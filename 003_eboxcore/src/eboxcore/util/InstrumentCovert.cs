/*
 * Converts comma-separated pseudo-commands such as "DSFreq,CH1" into vendor command templates with
 * mapped parameter lists, or into short card byte frames, and turns instrument replies back into
 * numbers and prefixed unit text. PseudoCmdConvert and its measurement twin look the name up in a
 * static command table, pick the vendor column and pass each parameter through ParaSubConvert;
 * ParaConvert can then splice such a list into placeholders in order. Reply text goes through
 * MeasDataToDouble, which the status-string wrappers share, and the formatters scale by SI prefix
 * before RemoveZero trims digits. Image helpers re-encode screenshots or expand run-length pixels,
 * and GetUnitChangeEvt chains CompareUnit with GetNewResultValue.
 */
using eboxcore.model;
using static eboxcore.model.EquipControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace eboxcore.util
{
    /// <summary>
    /// Static helpers that turn pseudo-commands into vendor commands and card frames, parse and
    /// scale measured values and units, and compress or decode instrument screenshots. Vendor keys
    /// are compared upper-cased: TEK, RIGOL, SIGLENT, KEYSIGHT and EVDENIA.
    /// </summary>
    public class InstrumentCovert
    {
        #region

        #region 伪指令参数替换
        /// <summary>
        /// 伪指令参数替换
        /// </summary>
        /// <param name="source"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string ParaSumAdd(string source, List<string> list)
        {
            string abc = "";

            // Field 0 of source is the pseudo-command name and fields 1 onward are its parameters.
            // Only list.Count is read from list: it decides how many parameters (0 to 4) are
            // joined back with commas. Example: source "DSFreq,CH1,X" with a two-item list gives
            // "CH1,X". A count above 4 leaves the result empty. A count larger than the number of
            // parameters in source throws IndexOutOfRangeException when paralist is indexed past
            // its end.
            string[] paralist = source.Split(',');

            switch (list.Count)
            {
                case 0:
                    abc = "";
                    break;

                case 1:
                    abc = paralist[1];
                    break;

                case 2:
                    abc = paralist[1] + "," + paralist[2];
                    break;

                case 3:
                    abc = paralist[1] + "," + paralist[2] + "," + paralist[3];
                    break;
                case 4:
                    abc = paralist[1] + "," + paralist[2] + "," + paralist[3] + "," + paralist[4];
                    break;
            }
            return abc;
        }

        /// <summary>
        /// 参数替换
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="pseudoCmd"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        public static string ParaSubConvert(string factory, string pseudoCmd, string para)
        {
            // Vendor and parameter are upper-cased, so "ch1", "Ch1" and "CH1" all match the same
            // branch. The returned spellings keep their mixed case, such as CHANnel1 or SOURce2,
            // and are never upper-cased.
            string paratmp = para.ToUpper();

            string factoryitem = factory.ToUpper();

            string funItem = null;

            string retValue = null;

            // The family prefix is three characters when the name contains an underscore anywhere
            // and two otherwise. Example: "DSFreq" gives "DS", and "DS_Freq" gives "DS_". A name
            // like "DSFreq_A" gives "DSF", which matches no family, so the method returns null. A
            // name shorter than the prefix length makes Substring throw
            // ArgumentOutOfRangeException.
            if (pseudoCmd.Contains("_"))
            {
                //DS_
                funItem = pseudoCmd.ToUpper().Substring(0, 3);
            }
            else
            {
                //DS
                funItem = pseudoCmd.ToUpper().Substring(0, 2);
            }

            // Inside each family the vendor must equal one of the five listed names exactly after
            // upper-casing. A vendor outside the list, or a token the vendor's table does not
            // list, leaves retValue null.
            if (funItem.Equals("DS_") || funItem.Equals("DS"))
            {
                switch (factoryitem)
                {
                    // TEK accepts both the CHn and the CHANn spelling for channels 1 to 4 and
                    // returns CHn for both. Example: "chan3" gives "CH3".
                    case "TEK":
                        if (paratmp.Equals("CH1"))
                        {
                            retValue = "CH1";
                        }
                        else if (paratmp.Equals("CH2"))
                            retValue = "CH2";
                        else if (paratmp.Equals("CH3"))
                            retValue = "CH3";
                        else if (paratmp.Equals("CH4"))
                            retValue = "CH4";
                        else if (paratmp.Equals("CHAN1"))
                            retValue = "CH1";
                        else if (paratmp.Equals("CHAN2"))
                            retValue = "CH2";
                        else if (paratmp.Equals("CHAN3"))
                            retValue = "CH3";
                        else if (paratmp.Equals("CHAN4"))
                            retValue = "CH4";
                        break;

                    // RIGOL turns both channel spellings into CHANneln. It also passes MATH, FFT
                    // and LA through unchanged and expands the pair token "CHAN1-CHAN2" into
                    // "CHANnel1,CHANnel2". That result contains a comma, so it becomes two items
                    // once the command text is joined.
                    case "RIGOL":

                        if (paratmp.Equals("CH1"))
                        {
                            retValue = "CHANnel1";
                        }
                        else if (paratmp.Equals("CH2"))
                            retValue = "CHANnel2";
                        else if (paratmp.Equals("CH3"))
                            retValue = "CHANnel3";
                        else if (paratmp.Equals("CH4"))
                            retValue = "CHANnel4";
                        else if (paratmp.Equals("CHAN1"))
                            retValue = "CHANnel1";
                        else if (paratmp.Equals("CHAN2"))
                            retValue = "CHANnel2";
                        else if (paratmp.Equals("CHAN3"))
                            retValue = "CHANnel3";
                        else if (paratmp.Equals("CHAN4"))
                            retValue = "CHANnel4";
                        else if (paratmp.Equals("MATH"))
                            retValue = "MATH";
                        else if (paratmp.Equals("FFT"))
                            retValue = "FFT";
                        else if (paratmp.Equals("LA"))
                            retValue = "LA";
                        else if (paratmp.Equals("CHAN1-CHAN2"))
                            retValue = "CHANnel1,CHANnel2";

                        break;

                    // SIGLENT shortens both channel spellings to Cn. Example: "CHAN2" gives "C2".
                    case "SIGLENT":

                        if (paratmp.Equals("CH1"))
                        {
                            retValue = "C1";
                        }
                        else if (paratmp.Equals("CH2"))
                            retValue = "C2";
                        else if (paratmp.Equals("CH3"))
                            retValue = "C3";
                        else if (paratmp.Equals("CH4"))
                            retValue = "C4";
                        else if (paratmp.Equals("CHAN1"))
                            retValue = "C1";
                        else if (paratmp.Equals("CHAN2"))
                            retValue = "C2";
                        else if (paratmp.Equals("CHAN3"))
                            retValue = "C3";
                        else if (paratmp.Equals("CHAN4"))
                            retValue = "C4";
                        break;

                    // KEYSIGHT has no table. retValue stays null, and PseudoCmdConvert then keeps
                    // the raw parameter text.
                    case "KEYSIGHT":
                        break;

                    // EVDENIA gives the three spellings different targets. CHn becomes CHANneln,
                    // MCHn becomes CHn, and CHANn becomes ACQuiren. Example: "CHAN1" gives
                    // "ACQuire1", not "CHANnel1".
                    case "EVDENIA":
                        if (paratmp.Equals("CH1"))
                        {
                            retValue = "CHANnel1";
                        }
                        else if (paratmp.Equals("CH2"))
                            retValue = "CHANnel2";
                        else if (paratmp.Equals("CH3"))
                            retValue = "CHANnel3";
                        else if (paratmp.Equals("CH4"))
                            retValue = "CHANnel4";
                        else if (paratmp.Equals("MCH1"))
                            retValue = "CH1";
                        else if (paratmp.Equals("MCH2"))
                            retValue = "CH2";
                        else if (paratmp.Equals("MCH3"))
                            retValue = "CH3";
                        else if (paratmp.Equals("MCH4"))
                            retValue = "CH4";
                        else if (paratmp.Equals("CHAN1"))
                            retValue = "ACQuire1";
                        else if (paratmp.Equals("CHAN2"))
                            retValue = "ACQuire2";
                        else if (paratmp.Equals("CHAN3"))
                            retValue = "ACQuire3";
                        else if (paratmp.Equals("CHAN4"))
                            retValue = "ACQuire4";
                        break;
                }
            }
            else if (funItem.Equals("DG_") || funItem.Equals("DG"))
            {
                // DG tokens come in OUTn, SOURn and CHn spellings, and only channels 1 and 2 are
                // listed. Any other channel number is not mapped and returns null.
                switch (factoryitem)
                {
                    // TEK and RIGOL use the same table. OUTn keeps the OUTPut form, while SOURn
                    // and CHn both become SOURcen. Example: "ch2" gives "SOURce2".
                    case "TEK":
                        if (paratmp.Equals("OUT1"))
                        {
                            retValue = "OUTPut1";
                        }
                        else if (paratmp.Equals("OUT2"))
                            retValue = "OUTPut2";
                        else if (paratmp.Equals("SOUR1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("SOUR2"))
                            retValue = "SOURce2";
                        else if (paratmp.Equals("CH1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("CH2"))
                            retValue = "SOURce2";

                        break;

                    case "RIGOL":
                        if (paratmp.Equals("OUT1"))
                        {
                            retValue = "OUTPut1";
                        }
                        else if (paratmp.Equals("OUT2"))
                            retValue = "OUTPut2";
                        else if (paratmp.Equals("SOUR1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("SOUR2"))
                            retValue = "SOURce2";
                        else if (paratmp.Equals("CH1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("CH2"))
                            retValue = "SOURce2";
                        break;

                    // SIGLENT collapses all three spellings to Cn. Example: "OUT2" and "SOUR2"
                    // both give "C2".
                    case "SIGLENT":
                        if (paratmp.Equals("CH1"))
                        {
                            retValue = "C1";
                        }
                        else if (paratmp.Equals("CH2"))
                            retValue = "C2";
                        else if (paratmp.Equals("SOUR1"))
                            retValue = "C1";
                        else if (paratmp.Equals("SOUR2"))
                            retValue = "C2";
                        else if (paratmp.Equals("OUT1"))
                            retValue = "C1";
                        else if (paratmp.Equals("OUT2"))
                            retValue = "C2";
                        break;

                    case "KEYSIGHT":
                        break;

                    // EVDENIA matches the TEK and RIGOL table and adds the two pulse tokens
                    // "OUTPPULSE" and "SOURPULSE", which map to their mixed-case forms.
                    case "EVDENIA":
                        if (paratmp.Equals("OUT1"))
                        {
                            retValue = "OUTPut1";
                        }
                        else if (paratmp.Equals("OUT2"))
                            retValue = "OUTPut2";
                        else if (paratmp.Equals("SOUR1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("SOUR2"))
                            retValue = "SOURce2";
                        else if (paratmp.Equals("CH1"))
                            retValue = "SOURce1";
                        else if (paratmp.Equals("CH2"))
                            retValue = "SOURce2";
                        else if (paratmp.Equals("OUTPPULSE"))
                            retValue = "OUTPutpulse";
                        else if (paratmp.Equals("SOURPULSE"))
                            retValue = "SOURcepulse";
                        break;
                }
            }
            else if (funItem.Equals("DM_") || funItem.Equals("DM"))
            {
                // The DM and DP families list the five vendors, but no case sets retValue. Every
                // parameter of these commands returns null, so callers keep the raw text.
                switch (factoryitem)
                {
                    case "TEK":
                        break;

                    case "RIGOL":
                        break;

                    case "SIGLENT":
                        break;

                    case "KEYSIGHT":
                        break;

                    case "EVDENIA":
                        break;
                }
            }
            else if (funItem.Equals("DP_") || funItem.Equals("DP"))
            {
                switch (factoryitem)
                {
                    case "TEK":
                        break;

                    case "RIGOL":
                        break;

                    case "SIGLENT":
                        break;

                    case "KEYSIGHT":
                        break;

                    case "EVDENIA":
                        break;
                }
            }

            // Null means "no mapping". Callers use it as the signal to keep the original token.
            return retValue;
        }

        #endregion 参数替换

        /// <summary>
        /// 按顺序用参数列表替换占位符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="oldStr"></param>
        /// <param name="newStr"></param>
        /// <returns></returns>
        public static string ParaConvert(string str, string oldStr, List<string> newStr)
        {
            // Replaces the occurrences of oldStr in str, left to right, with the items of newStr
            // in order. Example: str "SET ?,?", oldStr "?" and the list ["CH1","5"] give "SET
            // CH1,5". If str has more placeholders than the list has items, the extra placeholders
            // stay as they are. If the list has more items than str has placeholders, the loop
            // stops at the first missing match and ignores the rest.
            StringBuilder sb = new StringBuilder();
            int index = 0;
            int lastIndex = 0;

            // Without any placeholder, the input string itself is returned and no builder text is
            // produced.
            if (str.IndexOf(oldStr) == -1)
            {
                return str;
            }
            else
            {
                for (int i = 0; i < newStr.Count; i++)
                {
                    // The search runs on the original str and resumes just past the previous
                    // placeholder. Replacement text that itself contains oldStr is therefore never
                    // searched again.
                    index = str.IndexOf(oldStr, index);
                    if (index == -1)
                        break;

                    // Copies the literal text between the previous placeholder and this one, then
                    // the replacement item. lastIndex marks where the next literal segment starts.
                    sb.Append(str.Substring(lastIndex, index - lastIndex));
                    sb.Append(newStr[i]);
                    index += oldStr.Length;
                    lastIndex = index;
                }
                // Appends everything after the last replaced placeholder, including any
                // placeholders left unreplaced.
                sb.Append(str.Substring(lastIndex));
                return sb.ToString();
            }
        }

        #region

        /// <summary>
        /// 伪指令转换为Ebox指令
        /// </summary>
        /// <param name="pseudoCmd"></param>
        /// <returns></returns>
        public static string PseudoCmdConvert(string factory, string oldStr, out List<string> list)
        {
            string RetStr = null;

            // The out list is always a fresh instance, even when no command matches. Callers can
            // therefore read list.Count without a null check.
            list = new List<string>();

            // Field 0 is the pseudo-command name and each later field is one parameter. Empty
            // fields, such as the one left by a trailing comma, are kept as empty parameters.
            string[] cmdPara = oldStr.Split(',');

            // Takes the first table row whose mPseudoCmd column equals the name, compared with ==.
            // Rows are indexed by column name, and each vendor's template sits in its own column.
            var metherCmd = PseudoCmdManager.CmdManagerList.FirstOrDefault(t => t["mPseudoCmd"] == cmdPara[0]);
            if (metherCmd != null)
            {
                list.Clear();

                // Picks the vendor's template column. An unknown vendor leaves RetStr null while
                // the parameter list below is still filled.
                switch (factory.ToUpper())
                {
                    case "TEK":

                        RetStr = metherCmd["mTekCmd"];
                        break;

                    case "RIGOL":

                        RetStr = metherCmd["mRigolCmd"];
                        break;

                    case "SIGLENT":

                        RetStr = metherCmd["mSiglentCmd"];
                        break;

                    case "KEYSIGHT":
                        RetStr = metherCmd["mKeysightCmd"];
                        break;

                    case "EVDENIA":

                        RetStr = metherCmd["mEvdeniaCmd"];
                        break;
                }

                #region 参数替换

                // Maps each parameter with ParaSubConvert, using the full command name to choose
                // the family, and keeps the raw text when no mapping exists. The list thus has one
                // entry per parameter in input order. Example: factory "RIGOL" and "DSFreq,CH1"
                // give list ["CHANnel1"] plus the RIGOL template.
                for (int i = 1; i < cmdPara.Count(); i++)
                {
                    string paraval = ParaSubConvert(factory, cmdPara[0], cmdPara[i]);

                    if (paraval == null)
                    {
                        list.Add(cmdPara[i]);
                    }
                    else
                    {
                        list.Add(paraval);
                    }
                }

                #endregion 参数替换
            }
            else
            {
                // Unknown command name: the template is null and the list is empty.
                RetStr = null;
                list.Clear();
            }

            return RetStr;
        }

        /// <summary>
        /// 伪指令转换为Ebox指令
        /// </summary>
        /// <param name="pseudoCmd"></param>
        /// <returns></returns>
        public static string MeasPseudoCmdConvert(string factory, string oldStr, out List<string> list)
        {
            string RetStr = null;

            list = new List<string>();

            string[] cmdPara = oldStr.Split(',');

            // Same steps as PseudoCmdConvert, but the lookup uses
            // MeasPseudoCmdManager.CmdManagerList. The same name can therefore resolve to a
            // different template here.
            var metherCmd = MeasPseudoCmdManager.CmdManagerList.FirstOrDefault(t => t["mPseudoCmd"] == cmdPara[0]);
            if (metherCmd != null)
            {
                list.Clear();

                switch (factory.ToUpper())
                {
                    case "TEK":

                        RetStr = metherCmd["mTekCmd"];
                        break;

                    case "RIGOL":

                        RetStr = metherCmd["mRigolCmd"];
                        break;

                    case "SIGLENT":

                        RetStr = metherCmd["mSiglentCmd"];
                        break;

                    case "KEYSIGHT":
                        RetStr = metherCmd["mKeysightCmd"];
                        break;

                    case "EVDENIA":

                        RetStr = metherCmd["mEvdeniaCmd"];
                        break;
                }

                #region 参数替换

                // Parameters map exactly as in PseudoCmdConvert. Tokens without a mapping are
                // copied unchanged.
                for (int i = 1; i < cmdPara.Count(); i++)
                {
                    string paraval = ParaSubConvert(factory, cmdPara[0], cmdPara[i]);

                    if (paraval == null)
                    {
                        list.Add(cmdPara[i]);
                    }
                    else
                    {
                        list.Add(paraval);
                    }
                }

                #endregion 参数替换
            }
            else
            {
                RetStr = null;
                list.Clear();
            }

            return RetStr;
        }

        /// <summary>
        /// 伪指令转换为Ebox指令
        /// </summary>
        /// <param name="pseudoCmd"></param>
        /// <returns></returns>
        public static string MeasPseudoCmdUnit(string factory, string oldStr)
        {
            string RetStr = null;

            string[] cmdPara = oldStr.Split(',');

            // Uses the same measurement table as MeasPseudoCmdConvert but returns the vendor's
            // unit column instead of the command. Parameters after the name are split off but not
            // used.
            var metherCmd = MeasPseudoCmdManager.CmdManagerList.FirstOrDefault(t => t["mPseudoCmd"] == cmdPara[0]);
            if (metherCmd != null)
            {
                // Null for an unmatched command or an unknown vendor. The result is whatever the
                // table row holds for that vendor.
                switch (factory.ToUpper())
                {
                    case "TEK":

                        RetStr = metherCmd["mTekUnit"];
                        break;

                    case "RIGOL":

                        RetStr = metherCmd["mRigolUnit"];
                        break;

                    case "SIGLENT":

                        RetStr = metherCmd["mSiglentUnit"];
                        break;

                    case "KEYSIGHT":
                        RetStr = metherCmd["mKeysightUnit"];
                        break;

                    case "EVDENIA":

                        RetStr = metherCmd["mEvdeniaUnit"];
                        break;
                }
            }
            else
            {
                RetStr = null;
            }

            return RetStr;
        }

        /// <summary>
        /// 伪指令转换为Ebox卡指令
        /// </summary>
        /// <param name="pseudoCmd"></param>
        /// <returns></returns>
        public static byte[] CovertPseudoCmdToCardCmd(int packItem, int packSize, string keyCode, out bool retCmdType)
        {
            // retCmdType is set to false for every named measurement case and to true only for the
            // four image requests. Unknown names also leave it false.
            retCmdType = false;//false Card指令

            List<byte> cmdList = new List<byte>();
            byte[] cmd = cmdList.ToArray();

            byte channel = 0x00;

            #region

            // keyCode must be "name,channel". A keyCode without a comma throws
            // IndexOutOfRangeException on cmdPara[1], which is read before the empty-name check.
            string[] cmdPara = keyCode.Split(',');

            string pseItem = cmdPara[0];

            // The channel token must be exactly CH1 to CH4, because the switch is case-sensitive.
            // Any other text, including "ch1" or "CHAN1", leaves the channel byte at 0x00.
            switch (cmdPara[1])
            {
                case "CH1":

                    channel = 0x01;
                    break;

                case "CH2":

                    channel = 0x02;
                    break;

                case "CH3":

                    channel = 0x03;
                    break;

                case "CH4":

                    channel = 0x04;
                    break;
            }

            #endregion

            // An empty name gives an empty frame. This is reached only when keyCode still has a
            // comma, for example ",CH1".
            if (pseItem == "")
                return new byte[0];

            // Names that have a case but add no bytes (DSVavg, DSMax, DSMin, all DM and DP names,
            // DGPeriod, DGHlevel, DGLlevel and DGRms) return an empty array. Unknown names return
            // an empty array as well.
            switch (cmdPara[0])
            {
                case "DSFreq":

                    // Every DS frame has three bytes: 0x60, the channel byte and a byte that
                    // selects the measurement. Example: "DSAmpl,CH2" gives {0x60, 0x02, 0x03}.
                    cmdList.Add(0x60);//帧类型
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x01);//value[0]
                    retCmdType = false;
                    break;

                case "DSAmpl":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x03);
                    retCmdType = false;
                    break;

                case "DSDuty":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x07);
                    retCmdType = false;
                    break;

                case "DSPwid":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x08);
                    retCmdType = false;
                    break;

                case "DSNwid":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x09);
                    retCmdType = false;
                    break;

                case "DSRise":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x0b);
                    retCmdType = false;
                    break;

                case "DSFall":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x0c);
                    retCmdType = false;
                    break;

                case "DSVavg":
                    retCmdType = false;
                    break;

                case "DSMax":
                    retCmdType = false;
                    break;

                case "DSMin":
                    retCmdType = false;
                    break;

                case "DSRms":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x0e);
                    retCmdType = false;
                    break;

                case "DSPkpk":

                    cmdList.Add(0x60);
                    cmdList.Add(channel);
                    cmdList.Add(0x02);
                    retCmdType = false;
                    break;

                case "DMAdc":
                    retCmdType = false;
                    break;

                case "DMAac":
                    retCmdType = false;
                    break;

                case "DMVdc":
                    retCmdType = false;
                    break;

                case "DMVac":
                    retCmdType = false;
                    break;

                case "DMDiode":
                    retCmdType = false;
                    break;

                case "DMPeriod":
                    retCmdType = false;
                    break;

                case "DMFreq":
                    retCmdType = false;
                    break;

                case "DMRes":
                    retCmdType = false;
                    break;

                case "DMCap":
                    retCmdType = false;
                    break;

                case "DMTemp":
                    retCmdType = false;
                    break;

                case "DGType":

                    // Every DG frame has four bytes: 0x67, a fixed 0x02, the channel byte and an
                    // operation byte. Example: "DGFreq,CH1" gives {0x67, 0x02, 0x01, 0x02}.
                    cmdList.Add(0x67);//帧类型
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x07); //操作类型

                    retCmdType = false;
                    break;

                case "DGFreq":

                    cmdList.Add(0x67);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x02);
                    retCmdType = false;
                    break;

                case "DGAmpl":

                    cmdList.Add(0x67);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x03);
                    retCmdType = false;
                    break;

                case "DGOffset":

                    cmdList.Add(0x67);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x04);
                    retCmdType = false;
                    break;

                case "DGPhase":

                    cmdList.Add(0x67);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x05);
                    retCmdType = false;
                    break;

                case "DGPeriod":
                    retCmdType = false;
                    break;

                case "DGDuty":

                    cmdList.Add(0x67);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    cmdList.Add(channel);//设备数 同一个类型设备通道数
                    cmdList.Add(0x06);
                    retCmdType = false;
                    break;

                case "DGHlevel":
                    retCmdType = false;
                    break;

                case "DGLlevel":
                    retCmdType = false;
                    break;

                case "DGRms":
                    retCmdType = false;
                    break;

                case "DPVset":
                    retCmdType = false;
                    break;

                case "DPAset":
                    retCmdType = false;
                    break;

                case "DPOutV":
                    retCmdType = false;
                    break;

                case "DPOutA":
                    retCmdType = false;
                    break;

                case "DPOutW":
                    retCmdType = false;
                    break;

                case "DSImage"://示波器帧类型

                    // Image requests are two bytes: 0x61 and a fixed byte per family (0x01 DS,
                    // 0x02 DG, 0x03 DM, 0x04 DP). The channel byte is not added, so "DSImage,CH3"
                    // and "DSImage,CH1" give the same frame.
                    cmdList.Add(0x61);
                    cmdList.Add(0x01);//设备数 同一个类型设备通道数
                    retCmdType = true;
                    break;

                case "DGImage"://信号发生器帧类型

                    cmdList.Add(0x61);
                    cmdList.Add(0x02);//设备数 同一个类型设备通道数
                    retCmdType = true;
                    break;

                case "DMImage"://万用表帧类型

                    cmdList.Add(0x61);
                    cmdList.Add(0x03);//设备数 同一个类型设备通道数
                    retCmdType = true;
                    break;

                case "DPImage":

                    cmdList.Add(0x61);//电源帧类型
                    cmdList.Add(0x04); //设备数 同一个类型设备通道数
                    retCmdType = true;
                    break;
            }

            return cmdList.ToArray();
        }

        /// <summary>
        /// 数据转换double
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static bool MeasDataToDouble(string strData, out double Data)
        {
            // Data is 0 on every path that returns false, so callers never see a partly parsed
            // value.
            Data = 0;
            bool flag = false;

            // Newlines are removed and every lower-case e becomes E before the marker tests. The
            // 9.9E37 checks then match replies written with either case.
            strData = strData.Replace("\n", ""); strData = strData.Replace("e", "E");

            // Rejects empty text and any reply that contains, as a substring, one of the 9.9E37
            // sentinel forms, "E+37", "No", "Error", "*", "#9" or one of the listed message texts.
            // Such replies return false without parsing. Because Contains matches substrings,
            // "None" (which holds "No") and "5.1E+37" (which holds "E+37") are rejected as well.
            if (strData != null && strData.Length > 0 && !(strData.Contains("9.9E37") || strData.Contains("9.9E+37") || strData.Contains("9.9E-37") || strData.Contains("-9.9E37") || strData.Contains("-9.9E+37") || strData.Contains("-9.9E-37") || strData.Contains("+9.9E37") || strData.Contains("+9.9E+37") || strData.Contains("+9.9E-37") || strData.Contains("No") || strData.Contains("Error") || strData.Contains("mEasurE Error") || strData.Contains("*") || strData.Contains("#9") || strData.Contains("E+37")|| strData.Contains("命令发送失败") || strData.Contains("不能识别")))
            {
                try
                {
                    double retData = Convert.ToDouble(strData);
                    // A parsed value equal to 9.9e37 or 9.9e-37 is also treated as an invalid
                    // reading. This catches spellings such as "99E36" that the text tests above
                    // miss.
                    if (retData == 9.9e37 || retData == 9.9e37 || retData == 9.9e-37)
                    {
                        Data = 0;
                        return false;
                    }
                    decimal FData = 0.0M;

                    if (strData.Contains("E+") || strData.Contains("E-"))
                    {
                        FData = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
                        Data = Convert.ToDouble(FData);
                        flag = true;
                    }
                    else
                    {
                        Data = Convert.ToDouble(strData);
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;
                }

                return flag;
            }
            else
            {
                Data = 0;
                return false;
            }
        }

        /// <summary>
        /// 入口方法
        /// </summary>
        /// <param name="flag">true  转double  false 不转 去换行符</param>
        /// <param name="strData"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static bool MeasDataToDoubleString(bool flag, string strData, out string Data)
        {
            // Data starts empty, so a caller that ignores the result never receives null from this
            // method.
            Data = "";
            bool rett = false; double valueTmp = 0d;
            // When flag is false only newlines are removed, and the result is true for any
            // non-null input; no number check is made.
            if (flag == false)
            {
                Data = strData.Replace("\n", "");
                rett = true;
            }
            else
            {
                // With flag true the reply goes through MeasDataToDouble. On success Data is the
                // number printed again by Convert.ToString in the current culture. Example:
                // "1.20E+01\n" gives "12". On failure Data is the raw reply, newline included, and
                // the result is false.
                rett = MeasDataToDouble(strData, out valueTmp);

                if (rett)
                {
                    Data = Convert.ToString(valueTmp);
                    rett = true;
                }
                else
                {
                    Data = strData;
                    rett = false;
                }
            }

            return rett;
        }

        /// <summary>
        /// 数据转换（取数接口不需要去单位 单值）
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="Data"></param>
        /// <returns>MeasError Ok</returns>
        public static string MeasDataToDoubleRetString(string strData, out string Data)
        {
            // Turns the bool from the parsing path into the status text "ok" or "MeasError". Data
            // holds the reformatted number or, on failure, the raw reply.
            Data = "";
            if (MeasDataToDoubleString(true, strData, out Data))
            {
                return "ok";
            }
            else
            {
                return "MeasError";
            }
        }

        /// <summary>
        /// 数据转换（查数类接口不需要转double 需要去除换行符）
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="Data"></param>
        /// <returns>MeasError Ok</returns>
        public static string MeasDataToCheckError(string strData, out string Data)
        {
            // Uses the non-parsing path, so any non-null reply returns "ok" with only its newlines
            // removed. Error replies are not detected here.
            Data = "";
            if (MeasDataToDoubleString(false, strData, out Data))
            {
                return "ok";
            }
            else
            {
                return "MeasError";
            }
        }

        /// <summary>
        /// 测量值转整数，成功返回"ok"
        /// </summary>
        public static string MeasDataToCheckInt(string strData, out int Data)
        {
            // Data stays 0 when parsing fails.
            Data = 0;
            double value;
            if (MeasDataToDouble(strData, out value))
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties to even: 2.5 gives 2
                // and 3.5 gives 4. A value outside the int range throws OverflowException, and
                // nothing catches it in this method.
                Data = Convert.ToInt32(value);
                return "ok";
            }
            return "MeasError";
        }

        /// <summary>
        /// 测量值转数值字符串，成功返回"ok"
        /// </summary>
        public static string MeasDataToCheckString(string strData, out string Data)
        {
            // Gives the same result as MeasDataToDoubleRetString: the parsed number text with
            // "ok", or the raw reply with "MeasError".
            return MeasDataToDoubleString(true, strData, out Data) ? "ok" : "MeasError";
        }

        #endregion

        #endregion

        #region 数值格式转换

        /// <summary>
        /// 数值格式转换 8位有效数字
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string MeasDataToG8Unit(double val, string unit)
        {
            if (val.Equals(""))
                return "";

            string retString = null;

            // Chooses the SI prefix from the magnitude, scales in decimal, formats to 8
            // significant digits and trims trailing zeros with RemoveZero. Example: 1234567 with
            // "Hz" gives 1.234567 and "1.234567MHz"; -0.0025 with "V" gives "-2.5mV". Magnitudes
            // below 1E-6, including 0, give "0" plus the unit. Values of 1E9 and above stay in the
            // M range. NaN, infinity or values beyond decimal's range make Convert.ToDecimal
            // throw.
            if (Math.Abs(val) >= 1E+6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G8")) + "M" + unit;
            }
            else if (Math.Abs(val) >= 1E+3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G8")) + "k" + unit;
            }
            else if (Math.Abs(val) >= 1E+0)
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G8")) + unit;
            }
            else if (Math.Abs(val) >= 1E-3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G8")) + "m" + unit;
            }
            else if (Math.Abs(val) >= 1E-6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G8")) + "u" + unit;
            }
            else
                retString = "0" + unit;

            return retString;
        }

        /// <summary>
        /// 数值格式转换 4位有效数字
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string MeasDataToG4Unit(double val, string unit)
        {
            if (val.Equals(""))
                return "";

            string retString = null;

            // Same prefix ranges as MeasDataToG8Unit, but with 4 significant digits. Example:
            // 12346 with "Hz" gives 12.346, which rounds to "12.35kHz". Values below 1E-6 give "0"
            // plus the unit.
            if (Math.Abs(val) >= 1E+6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G4")) + "M" + unit;
            }
            else if (Math.Abs(val) >= 1E+3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G4")) + "k" + unit;
            }
            else if (Math.Abs(val) >= 1E+0)
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G4")) + unit;
            }
            else if (Math.Abs(val) >= 1E-3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G4")) + "m" + unit;
            }
            else if (Math.Abs(val) >= 1E-6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G4")) + "u" + unit;
            }
            else
                retString = "0" + unit;

            return retString;
        }

        /// <summary>
        /// 数值格式转换 3位有效数字
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string MeasDataToG3Unit(double val, string unit)
        {
            if (val.Equals(""))
                return "";

            string retString = null;

            // Same as the other formatters with 3 significant digits, plus a nano range for 1E-9
            // up to 1E-6. Example: 4.7E-8 with "F" gives 47 and "47nF". Only magnitudes below 1E-9
            // become "0" plus the unit.
            if (Math.Abs(val) >= 1E+6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G3")) + "M" + unit;
            }
            else if (Math.Abs(val) >= 1E+3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G3")) + "k" + unit;
            }
            else if (Math.Abs(val) >= 1E+0)
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G3")) + unit;
            }
            else if (Math.Abs(val) >= 1E-3)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G3")) + "m" + unit;
            }
            else if (Math.Abs(val) >= 1E-6)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G3")) + "u" + unit;
            }
            else if (Math.Abs(val) >= 1E-9)
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000000).ToString("G3")) + "n" + unit;
            }
            else
                retString = "0" + unit;

            return retString;
        }

        /// <summary>
        /// 数值格式转换 2位有效数字
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string MeasDataToG2Unit(double val, string unit)
        {
            if (val.Equals(""))
                return "";

            string retString = null;

            // Same prefix ranges as MeasDataToG8Unit, but with 2 significant digits through
            // ToG2Plain. Example: 1234 with "V" gives 1.234, then "1.2" and "1.2kV"; 150 gives
            // "150V", not exponent text.
            if (Math.Abs(val) >= 1E+6)
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) / 1000000)) + "M" + unit;
            }
            else if (Math.Abs(val) >= 1E+3)
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) / 1000)) + "k" + unit;
            }
            else if (Math.Abs(val) >= 1E+0)
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val))) + unit;
            }
            else if (Math.Abs(val) >= 1E-3)
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) * 1000)) + "m" + unit;
            }
            else if (Math.Abs(val) >= 1E-6)
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) * 1000000)) + "u" + unit;
            }
            else
                retString = "0" + unit;

            return retString;
        }
        /// <summary>
        /// 数值格式转换  已知标准单位
        /// </summary>
        /// <param name="val"></param>
        /// <param name="unit"></param>
        /// <param name="stdUnit"></param>
        /// <returns></returns>
        public static string MeasDataToG2StandardUnit(double val, string unit,string stdUnit)
        {
            if (val.Equals(""))
                return "";
            if (unit == "")
                return "";
            if (stdUnit == "")
                return "";
            string retString = null;
            // The prefix is whatever remains of unit after every occurrence of stdUnit is removed.
            // val is scaled by that known prefix instead of one chosen from the magnitude.
            // Example: unit "mV", stdUnit "V" and val 0.0123 give 12.3, which G2 turns into "12".
            // The result carries no unit text. Any leftover other than M, k, m, u or nothing gives
            // an empty string.
            string tmpS = unit.Replace(stdUnit, "");

            // Upper-case M means mega and lower-case m means milli, so these comparisons must stay
            // case-sensitive.
            if (tmpS.Equals("M"))
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) / 1000000));
            }
            else if (tmpS.Equals("k"))
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) / 1000));
            }
            else if (tmpS.Equals(""))
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val)));
            }
            else if (tmpS.Equals("m"))
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) * 1000));
            }
            else if (tmpS.Equals("u"))
            {
                retString = RemoveZero(ToG2Plain(Convert.ToDecimal(val) * 1000000));
            }
            else
                retString = "";

            return retString;
        }
        /// <summary>
        /// 数值格式转换  已知标准单位
        /// </summary>
        /// <param name="val"></param>
        /// <param name="unit"></param>
        /// <param name="stdUnit"></param>
        /// <returns></returns>
        public static string MeasDataToG3StandardUnit(double val, string unit, string stdUnit)
        {
            if (val.Equals(""))
                return "";
            if (unit == "")
                return "";
            if (stdUnit == "")
                return "";
            string retString = null;
            // Same as MeasDataToG2StandardUnit with 3 significant digits, formatted directly.
            // Example: unit "ms", stdUnit "s" and val 0.012345 give 12.345 and "12.3". Prefixes
            // outside M, k, m and u give "".
            string tmpS = unit.Replace(stdUnit, "");

            if (tmpS.Equals("M"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G3"));
            }
            else if (tmpS.Equals("k"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G3"));
            }
            else if (tmpS.Equals(""))
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G3"));
            }
            else if (tmpS.Equals("m"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G3"));
            }
            else if (tmpS.Equals("u"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G3"));
            }
            else
                retString = "";

            return retString;
        }
        /// <summary>
        /// 数值格式转换  已知标准单位
        /// </summary>
        /// <param name="val"></param>
        /// <param name="unit"></param>
        /// <param name="stdUnit"></param>
        /// <returns></returns>
        public static string MeasDataToG4StandardUnit(double val, string unit, string stdUnit)
        {
            if (val.Equals(""))
                return "";
            if (unit == "")
                return "";
            if (stdUnit == "")
                return "";
            string retString = null;
            // Same as the other StandardUnit variants with 4 significant digits. Example: unit
            // "kHz", stdUnit "Hz" and val 12346 give 12.346 and "12.35".
            string tmpS = unit.Replace(stdUnit, "");

            if (tmpS.Equals("M"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G4"));
            }
            else if (tmpS.Equals("k"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G4"));
            }
            else if (tmpS.Equals(""))
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G4"));
            }
            else if (tmpS.Equals("m"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G4"));
            }
            else if (tmpS.Equals("u"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G4"));
            }
            else
                retString = "";

            return retString;
        }
        /// <summary>
        /// 数值格式转换  已知标准单位 8位
        /// </summary>
        /// <param name="val"></param>
        /// <param name="unit"></param>
        /// <param name="stdUnit"></param>
        /// <returns></returns>
        public static string MeasDataToG8StandardUnit(double val, string unit, string stdUnit)
        {
            if (val.Equals(""))
                return "";
            if (unit == "")
                return "";
            if (stdUnit == "")
                return "";
            string retString = null;
            // Same as the other StandardUnit variants with 8 significant digits. Example: unit
            // "uA", stdUnit "A" and val 0.0000125 give 12.5 and "12.5".
            string tmpS = unit.Replace(stdUnit, "");

            if (tmpS.Equals("M"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000000).ToString("G8"));
            }
            else if (tmpS.Equals("k"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) / 1000).ToString("G8"));
            }
            else if (tmpS.Equals(""))
            {
                retString = RemoveZero((Convert.ToDecimal(val)).ToString("G8"));
            }
            else if (tmpS.Equals("m"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000).ToString("G8"));
            }
            else if (tmpS.Equals("u"))
            {
                retString = RemoveZero((Convert.ToDecimal(val) * 1000000).ToString("G8"));
            }
            else
                retString = "";

            return retString;
        }

        private static string ToG2Plain(decimal d)
        {
            // G2 formatting switches to exponent notation once a value has more integer digits
            // than two. Example: 150 gives "1.5E+02". Parsing that text back as decimal and
            // printing it plainly gives "150", so the value stays readable before zeros are
            // trimmed.
            return decimal.Parse(d.ToString("G2"), System.Globalization.NumberStyles.Float).ToString();
        }

        private static string RemoveZero(string val)
        {
            // Null and empty text are returned unchanged.
            if (val == null || val.Equals(""))
                return val;
            // Zeros are trimmed only when the text has a '.', so integers such as "100" keep their
            // zeros. Text whose culture writes a comma as the decimal separator has no '.' and is
            // returned unchanged.
            int index = val.IndexOf('.');
            if (index == -1)
            {
                return val;
            }
            else
            {
                // Removes trailing zeros and then a trailing dot. Example: "12.500" gives "12.5"
                // and "3.0" gives "3".
                while (val.EndsWith("0"))
                {
                    val = val.Substring(0, val.Length - 1);
                }
                if (val.EndsWith("."))
                    val = val.Substring(0, val.Length - 1);

                return val;
            }
        }

        public static string RemoveUnit(string value)
        {
            if (value == "")
                return "";

            string retValue = String.Empty;
            // The text is upper-cased and % and ° signs are removed before matching. The returned
            // number or text is therefore upper-case too.
            value = value.ToUpper().Replace("%", "").Replace("°", "");

            // Matches only a leading number in exponent form: optional signs, digits, an optional
            // fraction, one letter and then an integer. Example: "1.5E-3V" gives "1.5E-3". "12MV"
            // does not match because no digit follows M, and "12.5" does not match because no
            // letter follows; both are returned whole.
            Regex r = new Regex(@"^[+-]*\d+\.?\d*[A-Z][+-]*\d+");

            if (r.IsMatch(value))
            {
                MatchCollection mlist = r.Matches(value);

                // The ^ anchor allows at most one match, so this loop appends a single value.
                for (int i = 0; i < mlist.Count; i++)
                {
                    retValue += mlist[i];
                }
            }
            else
            {
                retValue = value;
            }
            return retValue;
        }

        public static string GetUnit(string value)
        {
            if (value == "")
                return "";
            value = value.ToUpper();
            // The unit is whatever is left after RemoveUnit's numeric part is removed. Example:
            // "1.5e-3%" gives "%", because only RemoveUnit's own copy loses the % sign. When
            // RemoveUnit matches nothing it returns the whole text, so "12mV" gives "".
            string tmpstr = RemoveUnit(value);
            value = value.Replace(tmpstr, "");

            return value;
        }

        #endregion

        #region 数据处理

        /// <summary>
        /// 类型检查
        /// </summary>
        public static string CheckDataValid(string value)
        {
            if (value == null || value == "" || value.Length == 0)
                return "";
            else
            {
                // Trims newline characters from both ends and then NUL characters from both ends,
                // each in one pass.
                value = value.Trim("\n".ToCharArray()).Trim("\0".ToCharArray());
                // Accepts only an optional sign, digits, an optional dot and more digits. "12",
                // "-3.5" and "7." pass. "1E3", ".5" and "1,5" give empty text.
                if (!Regex.IsMatch(value, @"^[+-]?\d+[.]?\d*$"))
                {
                    return "";
                }

                return value;
            }
        }

        #endregion

        #region

        #region 压缩图片

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimestamp()
        {
            System.DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Both the epoch and Now are taken as local times. A tick is 100 ns, so dividing the
            // difference by 10000 gives milliseconds.
            long Timestamp = (System.DateTime.Now.Ticks - time.Ticks) / 10000;
            return Timestamp;
        }

        /// <summary>
        /// 压缩图片至指定大小 
        /// </summary>
        /// 质量系数
        /// <param name="data">原图片字节流</param>
        /// <param name="quality">质量压缩系数(1L~99L)值越大越清楚粒度越小</param>
        /// <returns>返回图片字节</returns>
        public static byte[] RigolCompressionImage(byte[] data, long quality)
        {
            // An empty input gives an empty array; a null input throws on data.Length.
            if (data.Length == 0)
                return new byte[0];

            long[] qualitys = new long[1];
            qualitys[0] = quality;

            MemoryStream ms = new MemoryStream(data);
            // Image.FromStream runs before the try, so bytes that are not an image throw to the
            // caller instead of giving an empty array. The source stream must stay open while the
            // image is in use.
            Image Initimage = Image.FromStream(ms);

            ImageFormat tFormat = Initimage.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            MemoryStream SaveStream = new MemoryStream();
            // The quality value goes into a single Encoder.Quality parameter, which only the JPEG
            // save path uses.
            EncoderParameter epa = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
            // Searches the codec list for the entry whose FormatDescription is "JPEG". If none is
            // found, the image is saved in its original format and the quality setting is ignored.
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
            ImageCodecInfo jpegICIinfo = null;
            try
            {
                ep.Param[0] = epa;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                // With a JPEG codec the output is JPEG whatever the input format was. A PNG
                // screenshot therefore comes back as JPEG bytes.
                if (jpegICIinfo != null)
                    Initimage.Save(SaveStream, jpegICIinfo, ep);
                else
                    Initimage.Save(SaveStream, tFormat);
                // Copies the saved bytes from the start of the stream into an array of the
                // stream's length. The encoder objects and the image are released before the array
                // is returned.
                byte[] l = new byte[SaveStream.Length];
                SaveStream.Position = 0;
                SaveStream.Read(l, 0, l.Length);
                SaveStream.Close();
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return l;
            }
            catch
            {
                // Any failure while encoding releases the same objects and returns an empty array
                // instead of throwing.
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return new byte[0];
            }
        }

        /// <summary>
        /// 压缩图片至指定大小 
        /// </summary>
        /// 质量系数
        /// <param name="data">原图片字节流</param>
        /// <param name="quality">质量压缩系数(1L~99L)值越大越清楚粒度越小</param>
        /// <returns>返回图片字节</returns>
        public static byte[] SiglentCompressionImage(byte[] data, long quality)
        {
            // Same steps as RigolCompressionImage. Empty input gives an empty array, and
            // undecodable bytes throw from FromStream.
            if (data.Length == 0)
                return new byte[0];

            long[] qualitys = new long[1];
            qualitys[0] = quality;

            MemoryStream ms = new MemoryStream(data);
            Image Initimage = Image.FromStream(ms);

            ImageFormat tFormat = Initimage.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            MemoryStream SaveStream = new MemoryStream();
            EncoderParameter epa = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
            ImageCodecInfo jpegICIinfo = null;
            try
            {
                ep.Param[0] = epa;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                if (jpegICIinfo != null)
                    Initimage.Save(SaveStream, jpegICIinfo, ep);
                else
                    Initimage.Save(SaveStream, tFormat);
                byte[] l = new byte[SaveStream.Length];
                SaveStream.Position = 0;
                SaveStream.Read(l, 0, l.Length);
                SaveStream.Close();
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return l;
            }
            catch
            {
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return new byte[0];
            }
        }

        /// <summary>
        /// 压缩图片至指定大小 
        /// </summary>
        /// 质量系数
        /// <param name="data">原图片字节流</param>
        /// <param name="quality">质量压缩系数(1L~99L)值越大越清楚粒度越小</param>
        /// <returns>返回图片字节</returns>
        public static byte[] TekCompressionImage(byte[] data, long quality)
        {
            // Same steps as RigolCompressionImage. Encoding failures give an empty array.
            if (data.Length == 0)
                return new byte[0];

            long[] qualitys = new long[1];
            qualitys[0] = quality;

            MemoryStream ms = new MemoryStream(data);
            Image Initimage = Image.FromStream(ms);

            ImageFormat tFormat = Initimage.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            MemoryStream SaveStream = new MemoryStream();
            EncoderParameter epa = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
            ImageCodecInfo jpegICIinfo = null;
            try
            {
                ep.Param[0] = epa;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                if (jpegICIinfo != null)
                    Initimage.Save(SaveStream, jpegICIinfo, ep);
                else
                    Initimage.Save(SaveStream, tFormat);
                byte[] l = new byte[SaveStream.Length];
                SaveStream.Position = 0;
                SaveStream.Read(l, 0, l.Length);
                SaveStream.Close();
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return l;
            }
            catch
            {
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return new byte[0];
            }
        }

        /// <summary>
        /// 压缩图片至指定大小 
        /// </summary>
        /// 质量系数
        /// <param name="data">原图片字节流</param>
        /// <param name="quality">质量压缩系数(1L~99L)值越大越清楚粒度越小</param>
        /// <returns>返回图片字节</returns>
        public static byte[] KeysightCompressionImage(byte[] data, long quality)
        {
            // Same steps as RigolCompressionImage. The output is JPEG when a JPEG codec is found.
            if (data.Length == 0)
                return new byte[0];

            long[] qualitys = new long[1];
            qualitys[0] = quality;

            MemoryStream ms = new MemoryStream(data);
            Image Initimage = Image.FromStream(ms);

            ImageFormat tFormat = Initimage.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            MemoryStream SaveStream = new MemoryStream();
            EncoderParameter epa = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
            ImageCodecInfo jpegICIinfo = null;
            try
            {
                ep.Param[0] = epa;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                if (jpegICIinfo != null)
                    Initimage.Save(SaveStream, jpegICIinfo, ep);
                else
                    Initimage.Save(SaveStream, tFormat);
                byte[] l = new byte[SaveStream.Length];
                SaveStream.Position = 0;
                SaveStream.Read(l, 0, l.Length);
                SaveStream.Close();
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return l;
            }
            catch
            {
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return new byte[0];
            }
        }

        /// <summary>
        /// 压缩图片至指定大小 
        /// </summary>
        /// 质量系数
        /// <param name="data">原图片字节流</param>
        /// <param name="quality">质量压缩系数(1L~99L)值越大越清楚粒度越小</param>
        /// <returns>返回图片字节</returns>
        public static byte[] EvdeniaCompressionImage(byte[] data, long quality)
        {
            // Same steps as RigolCompressionImage. Decoded RLE pixel data is raw RGB, not an image
            // file, so it cannot be passed here directly.
            if (data.Length == 0)
                return new byte[0];

            long[] qualitys = new long[1];
            qualitys[0] = quality;

            MemoryStream ms = new MemoryStream(data);
            Image Initimage = Image.FromStream(ms);

            ImageFormat tFormat = Initimage.RawFormat;
            EncoderParameters ep = new EncoderParameters();
            MemoryStream SaveStream = new MemoryStream();
            EncoderParameter epa = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageDecoders();
            ImageCodecInfo jpegICIinfo = null;
            try
            {
                ep.Param[0] = epa;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                if (jpegICIinfo != null)
                    Initimage.Save(SaveStream, jpegICIinfo, ep);
                else
                    Initimage.Save(SaveStream, tFormat);
                byte[] l = new byte[SaveStream.Length];
                SaveStream.Position = 0;
                SaveStream.Read(l, 0, l.Length);
                SaveStream.Close();
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return l;
            }
            catch
            {
                if (epa != null)
                    epa.Dispose();
                if (ep != null)
                    ep.Dispose();
                if (Initimage != null)
                    Initimage.Dispose();
                return new byte[0];
            }
        }

        #endregion

        /// <summary>
        /// 检查Ebox 是否有效
        /// </summary>
        /// <returns></returns>
        public static bool CheckEboxVaild()
        {
            // Returns true when DM.Ebox is set. Otherwise it passes the message below with
            // MessageState.ERROR to DM.PubMessage and returns false.
            if (DM.Ebox == null)
            {
                DM.PubMessage("Box已掉线，请检查您的网络!", MessageState.ERROR);
                return false;
            }
            else
            {
                return true;
            }
        }

        #region

        #region 压缩波形数组
        /// <summary>
        /// 压缩波形数组
        /// </summary>
        /// <param name="yVector"></param>
        /// <returns></returns>
        public static byte[] TekCompressWaveData(byte[] yVector)
        {
            // Always returns exactly 2000 samples chosen by position, with no averaging. Example:
            // 10000 inputs give a step of 5 and indices 0, 5, ..., 9995. 4500 inputs give a step
            // of 2, so the last index read is 3998 and the tail is dropped. 1000 inputs read index
            // i*1000/2000, so each input appears twice.
            int orgLen = yVector.Length;
            int compLen = 2000;
            byte[] compYVector = new byte[compLen];
            // Integer division: with fewer than 2000 samples the step is 0, so the output points
            // are spread proportionally over the input instead. An empty input throws.
            int samplestep = orgLen / compLen;

            for (int i = 0; i < compLen; ++i)
            {
                compYVector[i] = yVector[samplestep > 0 ? samplestep * i : i * orgLen / compLen];
            }
            return compYVector;
        }
        #endregion

        #region 获取图片格式
        /// <summary>
        /// 获取图片格式
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetImageFormat(Image img)
        {
            string retStr = null;

            // Compares RawFormat with the four known formats. Any other format, such as TIFF or
            // ICO, returns null.
            if (img.RawFormat.Equals(ImageFormat.Jpeg))
            {
                retStr = "jpg";
            }
            else if (img.RawFormat.Equals(ImageFormat.Gif))
            {
                retStr = "gif";
            }
            else if (img.RawFormat.Equals(ImageFormat.Png))
            {
                retStr = "png";
            }
            else if (img.RawFormat.Equals(ImageFormat.Bmp))
            {
                retStr = "bmp";
            }

            return retStr;
        }

        /// <summary>
        /// 获取图片格式
        /// </summary>
        /// <param name="imgdata"></param>
        /// <returns></returns>
        public static string GetImageFormat(byte[] imgdata)
        {
            string retStr = null;

            // Null or empty data returns null without trying to decode.
            if (imgdata == null || imgdata.Length == 0)
                return retStr;

            System.IO.MemoryStream stream = new System.IO.MemoryStream(imgdata);
            // FromStream runs before the try, so invalid image bytes throw to the caller. Inside
            // the try only RawFormat is read, and finally disposes both stream and image.
            System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
            try
            {
                if (img.RawFormat.Equals(ImageFormat.Jpeg))
                {
                    retStr = "jpg";
                }
                else if (img.RawFormat.Equals(ImageFormat.Gif))
                {
                    retStr = "gif";
                }
                else if (img.RawFormat.Equals(ImageFormat.Png))
                {
                    retStr = "png";
                }
                else if (img.RawFormat.Equals(ImageFormat.Bmp))
                {
                    retStr = "bmp";
                }
            }
            catch
            {
            }
            finally
            {
                stream.Dispose();
                img.Dispose();
            }
            return retStr;
        }

        #endregion

        #region 吉时利2182回放数据转换


        /// <summary>
        /// 吉时利2182回放数据转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int[] TwoBytesToInt(byte[] data)
        {
            // Writes the input length to the console on every call.
            Console.WriteLine("data:" + data.Length);

            List<int> lst = new List<int>();

            // Reads consecutive byte pairs as signed 16-bit values in the machine's byte order,
            // which is little-endian on common platforms. Example: {0x34, 0x12} gives 0x1234 =
            // 4660, and {0xFF, 0xFF} gives -1. An odd length throws on data[i + 1], which is why
            // EvdeniaRleDecodeImage drops a final odd byte first.
            for (int i = 0; i < data.Length; i += 2)
            {
                byte[] bs = new byte[2];
                bs[0] = data[i];
                bs[1] = data[i + 1];
                lst.Add(BitConverter.ToInt16(bs, 0));
            }

            return lst.ToArray();
        }

        /// <summary>
        /// 吉时利2182回放数据转换
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        private static byte[] RGB565ToRGB24(int[] buff)
        {
            // Each 16-bit RGB565 value becomes three bytes in R, G, B order, so the output is
            // three times the input length.
            byte[] retData = new byte[buff.Length * 3];
            for (int i = 0, j = 0; i < buff.Length; i++, j += 3)
            {
                int v1 = buff[i];
                // Red is the top 5 bits, green the middle 6 and blue the low 5. Each is shifted
                // left to fill 8 bits, leaving the low bits zero. Example: 0xFFFF gives {248, 252,
                // 248} and 0xF800 gives {248, 0, 0}. The masks ignore sign extension, so -1 from
                // TwoBytesToInt decodes like 0xFFFF.
                retData[j] = Convert.ToByte((v1 & 0xF800) >> 11);
                retData[j + 1] = Convert.ToByte((v1 & 0x07E0) >> 5);
                retData[j + 2] = Convert.ToByte(v1 & 0x001F);
                retData[j] = (byte)(retData[j] << 3);
                retData[j + 1] = (byte)(retData[j + 1] << 2);
                retData[j + 2] = (byte)(retData[j + 2] << 3);
            }
            return retData;
        }

        /// <summary>
        /// 吉时利2182回放数据转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] EvdeniaRleDecodeImage(byte[] data)
        {
            if (data.Length == 0)
                return new byte[0];

            // dataLen is 1 for an odd byte count, and the last byte is then discarded before
            // decoding.
            int dataLen = data.Length % 2;

            byte[] dataTmp = new byte[0];
            int[] origIntData = new int[0];
            int[] calIntData = new int[0];

            List<int> calIntDataList = new List<int>();

            try
            {
                //奇数截取
                if (dataLen != 0)
                    data = data.Take(data.Length - 1).ToArray();

                //二位字节转换
                origIntData = TwoBytesToInt(data);

                // The 16-bit values come as (count, color) pairs, and each color is repeated count
                // times. Example: bytes {03 00 1F 00} give count 3 and color 0x001F, so three
                // pixels of {0, 0, 248}. A count of zero or less adds nothing.
                for (int i = 0; i < origIntData.Length; i += 2)
                {
                    int icount = origIntData[i];
                    int colorVal = origIntData[i + 1];

                    // An odd number of 16-bit values makes origIntData[i + 1] throw on the last
                    // pair. The catch then returns an empty array, so the whole image is lost, not
                    // just the last run.
                    for (int j = 0; j < icount; j++)
                    {
                        calIntDataList.Add(colorVal);
                    }
                }

                calIntData = calIntDataList.ToArray();

                // The output is raw RGB24 bytes with no header, width or height. The caller must
                // know the image size to use them.
                return RGB565ToRGB24(calIntData);
            }
            catch
            {
                return new byte[0];
            }
        }


        #endregion

        #endregion

        #region

        public static string GetValueSplitAmplValueUnit(string strdata)
        {
            string val = "";
            try
            {
                // Removes the voltage suffixes by successive Replace calls. MV, kV, nV, uV and mV
                // are removed before the bare V, because removing V first would leave the prefix
                // letter behind. Example: "12.5mV" gives "12.5". Replace removes matches anywhere
                // in the text, and a null input lands in the catch and gives "".
                val = strdata.Replace("MV", "").Replace("kV", "").Replace("nV", "").Replace("uV", "").Replace("mV", "").Replace("V", "");
            }
            catch
            {
                val = "";
            }

            return val;
        }

        public static string GetUnitSplitAmplValueUnit(string strdata)
        {
            string unit = "";
            try
            {
                // Returns the first listed unit found anywhere in the text, with case-sensitive
                // checks, so "MV" and "mV" differ. Example: "12mV" gives "mV". Text without any
                // listed unit, even "3.3", gives "V".
                unit = strdata.Contains("MV") ? "MV" : strdata.Contains("kV") ? "kV" : strdata.Contains("nV")
                    ? "nV" : strdata.Contains("uV") ? "uV" : strdata.Contains("mV") ? "mV" : "V";
            }
            catch
            {
                unit = "";
            }

            return unit;
        }

        public static string GetValueSplitTimeValueUnit(string strdata)
        {
            string val = "";
            try
            {
                // Removes the time suffixes, prefixed ones first, so that removing "s" does not
                // leave their prefix letters. Example: "500us" gives "500". A null input gives "".
                val = strdata.Replace("ks", "").Replace("ps", "").Replace("ns", "").Replace("us", "").Replace("ms", "").Replace("s", "");
            }
            catch
            {
                val = "";
            }

            return val;
        }

        public static string GetUnitSplitTimeValueUnit(string strdata)
        {
            string unit = "";
            try
            {
                // Picks the first listed time unit found in the text. Example: "20ns" gives "ns".
                // Text without any listed unit gives "s".
                unit = strdata.Contains("ks") ? "ks" : strdata.Contains("ps") ? "ps" : strdata.Contains("ns")
                    ? "ns" : strdata.Contains("us") ? "us" : strdata.Contains("ms") ? "ms" : "s";
            }
            catch
            {
                unit = "";
            }

            return unit;
        }

        public static void HorVerUnitChange(double v, string u, out double newV, out string newU)
        {

            // The outputs start as the inputs, so anything not handled passes through unchanged.
            // Only units containing "s" are rescaled: when |v| is at least 1000, the value is
            // divided by 1000 and the prefix moves up one step. Example: 2500 "us" gives 2.5 "ms".
            // 1500000 "ns" gives 1500 "us", because each call moves one step only.
            newV = v;
            newU = u;

            if (u.Contains("s"))
            {
                // ps, ns, us and ms are checked before the bare "s", since each of them also contains
                // "s".
                if (u.Contains("ps") && Math.Abs(v) >= 1000)
                {
                    newV = v * (double)1 / (double)1000;
                    newU = "ns";
                }
                else if (u.Contains("ns") && Math.Abs(v) >= 1000)
                {
                    newV = v * (double)1 / (double)1000;
                    newU = "us";
                }
                else if (u.Contains("us") && Math.Abs(v) >= 1000)
                {
                    newV = v * (double)1 / (double)1000;
                    newU = "ms";
                }
                else if (u.Contains("ms") && Math.Abs(v) >= 1000)
                {
                    newV = v * (double)1 / (double)1000;
                    newU = "s";
                }
                else if (u.Contains("s") && Math.Abs(v) >= 1000)
                {
                    newV = v * (double)1 / (double)1000;
                    newU = "ks";
                }
            }
        }

        public static void ChangeToSameUnit(double vSacle, string uSacle, double voffset, string uoffset, out double newV, out string newU)
        {
            // Adds voffset to vSacle after converting the offset into the scale's unit, and the
            // result keeps the scale's unit. Example: 200 "mV" with 0.5 "V" gives 200 + 500 = 700
            // "mV". 1 "V" with 250 "mV" gives 1.25 "V". When no pair matches, such as a unit
            // without V or "kV", newV stays vSacle and the offset is not added.
            newV = vSacle;
            newU = uSacle;

            if (uSacle.Contains("V") && uoffset.Contains("V"))
            {
                // Prefixed units are matched with Contains, while the bare volt must equal "V"
                // exactly, so "Vdc" or "V " do not count as plain volts.
                if (uSacle.Contains("nV") && uoffset.Contains("nV"))
                {
                    newV = vSacle + voffset;
                    newU = "nV";
                }
                else if (uSacle.Contains("nV") && uoffset.Contains("uV"))
                {
                    newV = vSacle + voffset * 1 * 1000;
                    newU = "nV";
                }
                else if (uSacle.Contains("nV") && uoffset.Contains("mV"))
                {
                    newV = vSacle + voffset * 1 * 1000 * 1000;
                    newU = "nV";
                }
                else if (uSacle.Contains("nV") && uoffset == "V")
                {
                    newV = vSacle + voffset * 1 * 1000 * 1000 * 1000;
                    newU = "nV";
                }

                // The four groups are separate if-chains. Each one needs a different scale prefix,
                // so for a normal unit string only one group sets the outputs.
                if (uSacle.Contains("uV") && uoffset.Contains("nV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000;
                    newU = "uV";
                }
                else if (uSacle.Contains("uV") && uoffset.Contains("uV"))
                {
                    newV = vSacle + voffset * 1 * 1;
                    newU = "uV";
                }
                else if (uSacle.Contains("uV") && uoffset.Contains("mV"))
                {
                    newV = vSacle + voffset * 1 * 1000;
                    newU = "uV";
                }
                else if (uSacle.Contains("uV") && uoffset == "V")
                {
                    newV = vSacle + voffset * 1 * 1000 * 1000;
                    newU = "uV";
                }

                if (uSacle.Contains("mV") && uoffset.Contains("nV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000 / 1000;
                    newU = "mV";
                }
                else if (uSacle.Contains("mV") && uoffset.Contains("uV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000;
                    newU = "mV";
                }
                else if (uSacle.Contains("mV") && uoffset.Contains("mV"))
                {
                    newV = vSacle + voffset * 1 * 1;
                    newU = "mV";
                }
                else if (uSacle.Contains("mV") && uoffset == "V")
                {
                    newV = vSacle + voffset * 1 * 1000;
                    newU = "mV";
                }

                // With a plain-volt scale the offset is divided down to volts. Example: 2 "V" with
                // 500 "mV" gives 2.5 "V".
                if (uSacle == "V" && uoffset.Contains("nV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000 / 1000 / 1000;
                    newU = "V";
                }
                else if (uSacle == "V" && uoffset.Contains("uV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000 / 1000;
                    newU = "V";
                }
                else if (uSacle == "V" && uoffset.Contains("mV"))
                {
                    newV = vSacle + voffset * (double)1 / 1000;
                    newU = "V";
                }
                else if (uSacle == "V" && uoffset == "V")
                {
                    newV = vSacle + voffset * 1;
                    newU = "V";
                }
            }


        }

        public static void CompareUnit(string val1, string val2, out bool result, out string retValue)
        {
            // result says whether val1's unit differs from val2, compared case-insensitively after
            // "rms" and newlines are removed. retValue is the standard spelling of val1's unit,
            // picked from its suffix. When the units are equal, result stays false and retValue
            // keeps the raw val2.
            result = false;
            retValue = val2;
            // An empty or null val1 returns at once with result true and an empty retValue, and no
            // comparison is made.
            if (val1 == null || val1 == string.Empty)
            {
                result = true;
                retValue = "";
                return;
            }

            // Removing "rms" lets "mVrms" compare equal to "mV", so a difference in that suffix
            // alone is not reported as a unit change.
            val1 = val1.Replace("rms", "").Replace("\n", "");

            // An empty or null val2 sets result true and retValue empty but does not return. The
            // suffix checks below run against "" and overwrite both whenever val1's unit is
            // recognised.
            if (val2 == null || val2 == string.Empty)
            {
                result = true;
                retValue = "";
            }

            val2 = (val2 ?? "").Replace("rms", "").Replace("\n", "");

            // Within each family the prefixed suffixes are tested before the bare one, for example
            // ps, ns, us, ms and ks before "s", since EndsWith("s") would also match them. The
            // first matching branch wins, so this order must be kept when units are added.
            if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ps"))
            {
                result = true;
                retValue = "ps";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ns"))
            {
                result = true;
                retValue = "ns";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("us"))
            {
                result = true;
                retValue = "us";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ms"))
            {
                result = true;
                retValue = "ms";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ks"))
            {
                result = true;
                retValue = "ks";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("s"))
            {
                result = true;
                retValue = "s";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uv"))
            {
                result = true;
                retValue = "uV";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mv"))
            {
                result = true;
                retValue = "mV";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("kv"))
            {
                result = true;
                retValue = "kV";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("v"))
            {
                result = true;
                retValue = "V";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ua"))
            {
                result = true;
                retValue = "uA";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ma"))
            {
                result = true;
                retValue = "mA";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("a"))
            {
                result = true;
                retValue = "A";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("pf"))
            {
                result = true;
                retValue = "pF";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("nf"))
            {
                result = true;
                retValue = "nF";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uf"))
            {
                result = true;
                retValue = "uF";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mf"))
            {
                result = true;
                retValue = "mF";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("f"))
            {
                result = true;
                retValue = "F";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("kw"))
            {
                result = true;
                retValue = "kW";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mw"))
            {
                result = true;
                retValue = "mW";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("w"))
            {
                result = true;
                retValue = "W";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("ghz"))
            {
                result = true;
                retValue = "GHz";
            }
            else if (val1.ToLower() != val2.ToLower() && (val1.ToLower().EndsWith("mhz") && val1.Contains("M")))
            {
                // Lower-casing makes mega-hertz and milli-hertz look the same, so the original
                // val1 is checked for "M" or "m". A text containing "M" anywhere is taken as MHz
                // first.
                result = true;
                retValue = "MHz";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("khz"))
            {
                result = true;
                retValue = "kHz";
            }
            else if (val1.ToLower() != val2.ToLower() && (val1.ToLower().EndsWith("mhz") && val1.Contains("m")))
            {
                // Reached only when val1 has no "M", so "mHz" gives milli-hertz here.
                result = true;
                retValue = "mHz";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uhz"))
            {
                result = true;
                retValue = "uHz";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("hz"))
            {
                result = true;
                retValue = "Hz";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uaac"))
            {
                result = true;
                retValue = "uAac";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("maac"))
            {
                result = true;
                retValue = "mAac";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("aac"))
            {
                result = true;
                retValue = "Aac";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uadc"))
            {
                result = true;
                retValue = "uAdc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("madc"))
            {
                result = true;
                retValue = "mAdc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("adc"))
            {
                result = true;
                retValue = "Adc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mvac"))
            {
                result = true;
                retValue = "mVac";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uvac"))
            {
                result = true;
                retValue = "uVac";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("vac"))
            {
                result = true;
                retValue = "Vac";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mvdc"))
            {
                result = true;
                retValue = "mVdc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uvdc"))
            {
                result = true;
                retValue = "uVdc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("vdc"))
            {
                result = true;
                retValue = "Vdc";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("°"))
            {
                result = true;
                retValue = "°";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("℃"))
            {
                result = true;
                retValue = "℃";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("%"))
            {
                result = true;
                retValue = "%";
            }

            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("uvpp"))
            {
                result = true;
                retValue = "uVpp";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("mvpp"))
            {
                result = true;
                retValue = "mVpp";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("kvpp"))
            {
                result = true;
                retValue = "kVpp";
            }
            else if (val1.ToLower() != val2.ToLower() && val1.ToLower().EndsWith("vpp"))
            {
                result = true;
                retValue = "Vpp";
            }
        }

        public static void GetNewResultValue(string val, string unit, out string newResult)
        {
            // newResult stays null for missing input, for readings containing "overload" or
            // "error" in any case, and for text that does not parse as a number.
            newResult = null;

            if (val == null || unit == null || val == string.Empty)
                return;

            if (val.ToLower().Contains("overload"))
                return;

            if (val.ToLower().Contains("error"))
                return;

            // Lower-cases the reading and removes "rms" and then the unit text. Example:
            // "1.5mVrms" with unit "mV" gives "1.5".
            string tmp = val.ToLower().Replace("rms", "");

            if (unit != "")
                tmp = tmp.Replace(unit.ToLower(), "");

            double tmpV = 0;

            try
            {
                // After parsing, the number is taken as base units and converted into the prefixed
                // unit, chosen by the unit's first letter with a case-sensitive check. p, n, u and
                // m multiply; k, M and G divide. Example: "0.0015" with "ms" gives 1.5, and "2500"
                // with "kHz" gives 2.5. Units without a listed prefix, such as "V", leave the
                // number unchanged.
                tmpV = Convert.ToDouble(tmp);

                if (unit.StartsWith("p"))
                    tmpV = tmpV * 1000 * 1000 * 1000 * 1000;
                else if (unit.StartsWith("n"))
                    tmpV = tmpV * 1000 * 1000 * 1000;
                else if (unit.StartsWith("u"))
                    tmpV = tmpV * 1000 * 1000;
                else if (unit.StartsWith("m"))
                    tmpV = tmpV * 1000;
                else if (unit.StartsWith("k"))
                    tmpV = tmpV / 1000;
                else if (unit.StartsWith("M"))
                    tmpV = tmpV / 1000 / 1000;
                else if (unit.StartsWith("G"))
                    tmpV = tmpV / 1000 / 1000 / 1000;
                // The value goes through decimal and is printed with up to 12 decimals and no
                // trailing zeros, so there is no exponent notation. Example: 1.5E-07 prints as
                // "0.00000015". Values beyond decimal's range throw, and the catch gives null.
                decimal decD = Convert.ToDecimal(decimal.Parse(tmpV.ToString(), System.Globalization.NumberStyles.Float));
                newResult = decD.ToString("0.############");
            }
            catch
            {
                newResult = null;
            }
        }

        public static void GetUnitChangeEvt(string factory, string getValue, string techUnit, string userUnit, out string getNewValue, out string newUnit)
        {
            // An unknown factory leaves the value null and the unit empty.
            getNewValue = null;
            newUnit = "";

            // Only the exact lower-case text "9.9e37" is caught here. It returns a null value with
            // the instrument unit; other spellings go through the vendor branches.
            if (getValue == "9.9e37")
            {
                newUnit = techUnit;
                return;
            }

            // The vendor match uses Contains on the upper-cased factory, tested in this order, so
            // for example "RIGOL-DS" is treated as RIGOL. For every named vendor branch: if
            // CompareUnit finds techUnit and userUnit differ, the reading is converted into
            // techUnit's unit; otherwise it is returned as is. newUnit is then set to techUnit.
            if (factory.ToUpper().Contains("SIGLENT"))
            {
                bool retFlag = false;

                // newUnit here receives CompareUnit's canonical form of techUnit, which chooses
                // the scale factor passed to GetNewResultValue next.
                InstrumentCovert.CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                if (retFlag == true)
                {
                    // Example: techUnit "mV", userUnit "V" and getValue "0.0123" make CompareUnit
                    // return true and "mV". GetNewResultValue then gives "12.3", and newUnit
                    // becomes "mV". A null techUnit leads to an empty unit, so the value is only
                    // parsed and reformatted.
                    InstrumentCovert.GetNewResultValue(getValue, newUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    // Same unit on both sides: the raw reading is returned unchanged, and it is
                    // not parsed.
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
            else if (factory.ToUpper().Contains("RIGOL"))
            {
                // The RIGOL, TEK, KEYSIGHT and EVDENIA branches repeat the SIGLENT steps. Only the
                // initial retFlag differs, and CompareUnit overwrites it.
                bool retFlag = true;

                CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                if (retFlag == true)
                {
                    GetNewResultValue(getValue, newUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
            else if (factory.ToUpper().Contains("TEK"))
            {
                bool retFlag = true;

                CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                if (retFlag == true)
                {
                    GetNewResultValue(getValue, newUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
            else if (factory.ToUpper().Contains("KEYSIGHT"))
            {
                bool retFlag = true;

                CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                if (retFlag == true)
                {
                    GetNewResultValue(getValue, newUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
            else if (factory.ToUpper().Contains("EVDENIA"))
            {
                bool retFlag = true;

                CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                if (retFlag == true)
                {
                    GetNewResultValue(getValue, newUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
            else if (factory.ToUpper().Contains("CARD"))
            {
                // The CARD branch needs a non-null techUnit, and it scales by userUnit instead of
                // by CompareUnit's result.
                bool retFlag = false;

                if (techUnit != null)
                {
                    retFlag = true;

                    CompareUnit(techUnit, userUnit, out retFlag, out newUnit);

                    // Example: getValue "0.5" with userUnit "mA" gives "500", returned with
                    // techUnit as the unit.
                    GetNewResultValue(getValue, userUnit, out getNewValue);

                    newUnit = techUnit;

                    return;
                }
                else
                {
                    getNewValue = getValue;

                    newUnit = techUnit;

                    return;
                }
            }
        }

        #endregion

        #endregion
    }
}

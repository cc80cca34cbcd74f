/*
 * Turns raw oscilloscope data into display and control state for a two-channel form. The two
 * refresh methods take a byte trace and convert it to screen coordinates. They keep the converted
 * copy in DSWaveData, fill a point list for plotting and place the channel's level label from the
 * first samples. The two reply handlers walk a batch of semicolon-separated reply records and pick
 * a branch by command name. Each branch copies the parsed value into a cached Curr* array and the
 * matching UI_* control, then calls helpers that refresh dependent controls. Both handlers write
 * the same caches and controls, so the last record processed for a setting decides what is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eboxsocket;
using eboxcore.util;
namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        //通道1波形刷新
        void refreshCh1Wave(byte[] data, int dataLen)
        {
            // The guard checks the caller's length, not the converted array. Traces shorter than
            // 20 bytes are dropped and leave x1, y1 and the plot as they were. The later reads of
            // data[2] to data[4] assume the converted trace has at least five entries.
            if (dataLen < 20)
                return;
            // newdata is the same array reference as data, not a copy. data is then reassigned to
            // the converted result, so the caller's array is only handed to ConvertDispCoord.
            byte[] newdata = data;
            // Both point lists are cleared before refilling, so each call replaces the plotted
            // trace instead of appending to it.
            x1.Clear();
            y1.Clear();
            // The screen-coordinate trace is stored in DSWaveData before alignment; only the
            // aligned copy below is plotted.
            DSWaveData.MCH1ScreenData = data = ConvertDispCoord(newdata);
            data = ConvertDispDataAlign(data);
            // The first two and last two entries are skipped and x is shifted to start at zero. An
            // aligned trace of 104 bytes gives 100 points, x from 0 to 99 and y from data[2] to
            // data[101].
            for (int i = 2; i < data.Length - 2; i++)
            {
                x1.Add(i - 2);
                y1.Add(data[i]);
            }
            // The x range is set to the full aligned length and the y range to the display limits
            // in TekTBS2Para before the graph is redrawn.
            DSTouchScreen.f_setReXY(0f, data.Length, TekTBS2Para.DisYMinValue, TekTBS2Para.DisYMaxValue);
            DSTouchScreen.f_Graph_Refresh();
            // The label height comes from the mean of the first three plotted samples. The byte
            // sum is an int and dividing by 3f keeps the fraction, so 100, 101 and 105 give 102.
            float average = (data[2] + data[3] + data[4]) / 3f;
            // Clamping the average to 235 keeps the position value from dropping below 1 -
            // 235/255, about 0.078. The lower clamp makes 1 the largest value.
            if (average >= 235f)
                average = 235f;
            if (average <= 0f)
                average = 0f;
            // The position is a 0 to 1 fraction inverted from the byte scale, so a larger sample
            // gives a smaller value. An average of 102 gives 1 - 102/255 = 0.6.
            DSTouchScreen.m_SySCH1LableDispPosition = 1f - average / 255f;
            DSTouchScreen.f_Left_Refresh();
        }

        //通道2波形刷新
        void refreshCh2Wave(byte[] data, int dataLen)
        {
            // Same steps as refreshCh1Wave, but on x2, y2, MCH2ScreenData and the channel 2 label
            // position. A change to one method's scaling or clamping needs the same change in the
            // other to keep the two labels consistent.
            if (dataLen < 20)
                return;
            byte[] newdata = data;
            x2.Clear();
            y2.Clear();
            // As for channel 1, the converted trace is kept before alignment, here in
            // MCH2ScreenData.
            DSWaveData.MCH2ScreenData = data = ConvertDispCoord(newdata);
            data = ConvertDispDataAlign(data);
            for (int i = 2; i < data.Length - 2; i++)
            {
                x2.Add(i - 2);
                y2.Add(data[i]);
            }
            DSTouchScreen.f_setReXY(0f, data.Length, TekTBS2Para.DisYMinValue, TekTBS2Para.DisYMaxValue);
            DSTouchScreen.f_Graph_Refresh();
            float average = (data[2] + data[3] + data[4]) / 3f;
            if (average >= 235f)
                average = 235f;
            if (average <= 0f)
                average = 0f;
            DSTouchScreen.m_SySCH2LableDispPosition = 1f - average / 255f;
            DSTouchScreen.f_Left_Refresh();
        }

        /// <summary>
        /// Handles a batch of reply records. Each record holds at least four semicolon-separated
        /// fields: a status field, the command name, a channel token such as "CH2", and the reply
        /// text. It covers the channel switch, horizontal scale and offset, and every vertical
        /// setting. Records are processed in list order, so a later reply for the same setting
        /// overwrites an earlier one.
        /// </summary>
        void processDGMessageFromScpi(List<string> MeasList)
        {
            for (int i = 0; i < MeasList.Count(); i++)
            {
                // Split keeps empty fields, so "0;DS_VER_GET_COUP;CH1;AC" gives four fields. A
                // record whose status passes but has fewer than four fields throws
                // IndexOutOfRangeException when field 3 is read.
                string[] sSceData = MeasList[i].Split(';');
                // A record is used only when its status text contains the digit 0 anywhere and its
                // reply text, in any letter case, has no "ERROR". All other records are skipped
                // with no change of state.
                if (sSceData[0].Contains("0") && !sSceData[3].ToUpper().Contains("ERROR"))
                {
                    // Command names are matched exactly, including mixed-case suffixes such as
                    // "SCALe". An unknown name reaches default and is ignored.
                    switch (sSceData[1])
                    {
                        case ("DS_GET_CHAN"):
                            {
                                string strFinal = "";
                                // The channel token becomes a zero-based index: "CH2" loses "CH",
                                // parses as 2 and gives 1. A token that is not CH followed by a
                                // number makes Convert.ToInt16 throw a FormatException.
                                int CHint = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                string tmpFunState = "";
                                // MeasDataToCheckError reports "MeasError" or "ok" and puts the
                                // usable reply text in strFinal. Any other state falls through
                                // both branches and leaves the switch as it was.
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrSwitchButtonStatue[CHint] = false;
                                    UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                }
                                if (tmpFunState == "ok")
                                {
                                    // Any ok reply containing "1" turns the channel on; every
                                    // other ok reply, such as "0", turns it off.
                                    if (strFinal.Contains("1"))
                                    {
                                        CurrSwitchButtonStatue[CHint] = true;
                                        UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                    }
                                    else
                                    {
                                        CurrSwitchButtonStatue[CHint] = false;
                                        UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                    }
                                }

                                // The label flags are read from the switch after the update, so
                                // they match it even when the state was neither error nor ok. Only
                                // channels 1 and 2 have labels. The CH3 and CH4 flags are cleared
                                // on every channel reply before the left panel is redrawn.
                                if (CHint == 0)
                                    DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[CHint].Checked;
                                if (CHint == 1)
                                    DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[CHint].Checked;
                                DSTouchScreen.m_SySisDispCH3Lable = false;
                                DSTouchScreen.m_SySisDispCH4Lable = false;
                                DSTouchScreen.f_Left_Refresh();
                                break;
                            }
                        // The timebase is one shared setting, so this case ignores field 2 and
                        // always uses index 0 of the horizontal arrays and controls.
                        case ("DS_HOR_GET_SCALe"):
                            {
                                string strFinal = "";
                                // For the timebase, MeasDataToDoubleRetString does the error check
                                // and numeric parse in one call and returns the number as text in
                                // strFinal.
                                string tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(sSceData[3], out strFinal);
                                int CHint = 0;
                                if (tmpFunState == "MeasError")
                                {
                                    // On error the combo shows zero seconds in G3 unit form, and
                                    // HorTrigRefScale keeps its previous value.
                                    CurrHorTimeBaseComBox[CHint] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horTimeBaseComboBox[CHint].Text = CurrHorTimeBaseComBox[CHint];
                                }
                                if (tmpFunState == "ok")
                                {
                                    // HorTrigRefScale keeps the numeric scale, while the combo
                                    // gets the same value formatted with the "s" unit.
                                    HorTrigRefScale = Convert.ToDouble(strFinal);
                                    CurrHorTimeBaseComBox[CHint] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "s");
                                    UI_horTimeBaseComboBox[CHint].Text = CurrHorTimeBaseComBox[CHint];
                                }
                                string s2CurrHorTimeBaseCollection = "";
                                // The reply text is looked up in the timebase list to get the
                                // combo item index that the offset refresh needs. This lookup runs
                                // after both branches, so it also sees strFinal from an error
                                // reply.
                                int iCurrHorTimeBaseComBoxItemIndex = GetHorScaleForControlOrUI(0, strFinal, "", out s2CurrHorTimeBaseCollection, 1);
                                // An unknown timebase leaves just this case; later replies in
                                // this batch are still handled.
                                if (iCurrHorTimeBaseComBoxItemIndex == -1)
                                    break;
                                // With a known index the steps always run in this order: offset
                                // controls, then the offset display, then the cursor measurements.
                                HorScaleChangeRefreshHorOffsetUIControls(0, iCurrHorTimeBaseComBoxItemIndex);
                                HorScaleChangeRefreshUIHorOffset(CHint);
                                UpdateCursorMeasValue();
                                break;
                            }
                        // Like the scale case, the horizontal offset always uses index 0.
                        // CurrHorRollValue keeps the numeric offset as a float and
                        // CurrHorTimeBaseOffset keeps the formatted text.
                        case ("DS_HOR_GET_OFFSET"):
                            {
                                string strFinal = "";
                                string tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(sSceData[3], out strFinal);
                                int CHint = 0;
                                if (tmpFunState == "MeasError")
                                {
                                    CurrHorRollValue[CHint] = (float)Convert.ToDouble(0);
                                    CurrHorTimeBaseOffset[CHint] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horOffsetTextBox[CHint].Text = CurrHorTimeBaseOffset[CHint];
                                }
                                if (tmpFunState == "ok")
                                {
                                    CurrHorRollValue[CHint] = (float)Convert.ToDouble(strFinal);
                                    CurrHorTimeBaseOffset[CHint] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "s");
                                    UI_horOffsetTextBox[CHint].Text = CurrHorTimeBaseOffset[CHint];
                                }
                                // HorScaleChanged runs on every accepted offset reply, error or
                                // not. It reads both values back from the controls, so it pairs
                                // the current timebase text with the new offset text.
                                HorScaleChanged(UI_horTimeBaseComboBox[CHint].Text, UI_horOffsetTextBox[CHint].Text);
                                break;
                            }
                        // The reply is checked for an error first and parsed as a number only if
                        // it passed. tmpFunState therefore holds the result of the last stage that
                        // ran.
                        case ("DS_VER_GET_SCALe"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                string ret_str = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out ret_str);
                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ret_str, out strFinal);
                                // Unlike the horizontal cases, this update goes through
                                // Control.Invoke, which blocks the caller until the delegate
                                // finishes on the form's UI thread. The lambda reads tmpFunState
                                // and strFinal as they stand after parsing.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        // On error only the cached scale is reset to "100mV". The
                                        // combo's text, Tag and item list keep their previous
                                        // values.
                                        CurrverScaleComboBox[itemChx] = "100mV";
                                    }
                                    if (tmpFunState == "ok")
                                    {
                                        string s2CurrCH1VerScaleCollection = "";
                                        // The cache and the combo Tag hold the raw numeric reply.
                                        // The shown text comes from GetVerScaleForControlOrUI,
                                        // using the channel's cached impedance and the probe ratio
                                        // read from the ratio combo at this moment.
                                        CurrverScaleComboBox[itemChx] = strFinal;
                                        UI_verScaleComboBox[itemChx].Tag = strFinal;
                                        CurrRatioComboBox[itemChx] = this.UI_ratioComboBox[itemChx].Text;
                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strFinal, out s2CurrCH1VerScaleCollection, 1);
                                        UI_verScaleComboBox[itemChx].Text = s2CurrCH1VerScaleCollection;
                                        // The vertical controls for this channel are refreshed
                                        // before its trigger controls.
                                        VerScaleChangeRefreshUIControls(itemChx, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                }
                    ));
                                break;
                            }
                        case ("DS_VER_GET_OFFSET"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                string ret_str = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out ret_str);
                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ret_str, out strFinal);
                                // As in the scale case, the update is marshalled to the UI thread
                                // with Invoke after both parse stages.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        // On error the cached offset becomes "0V" and the roll
                                        // value 0, but the offset text box keeps its text and Tag.
                                        CurrverOffsetComboBox[itemChx] = "0V";
                                        CurrVerRollValue[itemChx] = 0;
                                    }
                                    if (tmpFunState == "ok")
                                    {
                                        // The text box Tag holds the offset as a double and its
                                        // Text shows the value formatted in volts.
                                        // CurrVerRollValue keeps it again as a float, which
                                        // CaleTrigZeroLevel takes as input.
                                        UI_verOffsetTextBox[itemChx].Tag = Convert.ToDouble(strFinal);
                                        UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "V");
                                        CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                        CaleTrigZeroLevel(itemChx, CurrVerRollValue[itemChx]);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                    // VerScaleChanged runs for every accepted offset reply,
                                    // including errors, with the scale and offset texts as
                                    // currently shown.
                                    VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);
                                }
                    ));
                                break;
                            }
                        // The coupling text is copied as received into both the cache and the
                        // combo. On error only the cache becomes "DC".
                        case ("DS_VER_GET_COUP"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrCouplingComboBox[itemChx] = "DC";
                                }
                                if (tmpFunState == "ok")
                                {
                                    CurrCouplingComboBox[itemChx] = strFinal;
                                    UI_couplingComboBox[itemChx].Text = strFinal;
                                }
                                break;
                            }
                        case ("DS_VER_GET_BW"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                // The numeric parse runs regardless of the error check and
                                // overwrites tmpFunState, so only the parse decides the branch
                                // below.
                                tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrBWLimitComboBox[itemChx] = "OFF";
                                }
                                if (tmpFunState == "ok")
                                {
                                    // Bandwidth values map by position to display texts: 100000000
                                    // to "满带宽" and 20000000 to "20M". On error only the cache
                                    // becomes "OFF".
                                    string[] stringList = { "满带宽", "20M" };
                                    string[] scoValue = { "100000000", "20000000" };
                                    for (int j = 0; j < scoValue.Length; j++)
                                    {
                                        // The test asks whether the reply text occurs inside the
                                        // table value, not whether the two are equal; "20000000"
                                        // matches only the second entry. The loop does not stop on
                                        // a hit, so if both entries match the last one wins. With
                                        // no match the combo keeps its text.
                                        if (scoValue[j].Contains(strFinal))
                                        {
                                            CurrBWLimitComboBox[itemChx] = stringList[j];
                                            UI_bwLimitComboBox[itemChx].Text = CurrBWLimitComboBox[itemChx];
                                        }
                                    }
                                }
                                break;
                            }
                        // Here the probe reply is only error-checked, not parsed as a number. The
                        // raw text is cached, and GetRatioForControlOrUI converts it to display
                        // form for the ratio combo.
                        case ("DS_VER_GET_PROBe"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrRatioComboBox[itemChx] = "1X";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal1 = "";
                                    CurrRatioComboBox[itemChx] = strFinal;
                                    GetRatioForControlOrUI(0, strFinal, out strFinal1, 1);
                                    UI_ratioComboBox[itemChx].Text = strFinal1;
                                    string[] s1CurrVerScaleCollection = new string[0];
                                    string[] s2CurrVerScaleCollection = new string[0];
                                    // The scale choices depend on the probe ratio, so the scale
                                    // combo's item list is rebuilt from the second collection
                                    // returned for impedance "1M" and the new ratio text. The
                                    // first collection is not used.
                                    ImpChangeRefreshScale("1M", strFinal1, out s1CurrVerScaleCollection, out s2CurrVerScaleCollection);
                                    this.UI_verScaleComboBox[itemChx].Items.Clear();
                                    this.UI_verScaleComboBox[itemChx].Items.AddRange(s2CurrVerScaleCollection);
                                }
                                break;
                            }
                        case ("DS_VER_GET_IMP"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrImpInputComboBox[itemChx] = "1MΩ";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal1 = "";
                                    CurrImpInputComboBox[itemChx] = strFinal;
                                    // The raw impedance text is cached and shown in converted
                                    // form. The refresh then rebuilds the scale choices first,
                                    // then the vertical controls, and finally the trigger
                                    // controls.
                                    GetImpInputForControlOrUI(0, strFinal, out strFinal1, 1);
                                    UI_impInputComboBox[itemChx].Text = strFinal1;
                                    ImpChangeRefreshScaleUIControls(itemChx);
                                    VerScaleChangeRefreshUIControls(itemChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);

                                }
                                break;
                            }
                        // default sits before the invert case, which C# allows. Case order does
                        // not affect matching, so "DS_VER_GET_INVert" is still handled.
                        default:
                            break;
                        case ("DS_VER_GET_INVert"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrInvertComboBox[itemChx] = "OFF";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal0 = "";
                                    CurrInvertComboBox[itemChx] = strFinal;
                                    // Any ok reply containing "0" shows OFF and any other ok reply
                                    // shows ON, while the cache keeps the raw reply text. On error
                                    // only the cache becomes "OFF".
                                    if (strFinal.Contains("0"))
                                    {
                                        strFinal0 = "OFF";
                                    }
                                    else
                                    {
                                        strFinal0 = "ON";
                                    }
                                    UI_verInvertComboBox[itemChx].Text = strFinal0;
                                }
                                break;
                            }
                    }
                }
            }
        }

        //垂直系统参数回复
        void processVerMessageFromScpi(List<string> MeasList)
        {
            // Uses the same record format and acceptance rule as processDGMessageFromScpi, but
            // only for the channel switch and the vertical settings; horizontal replies fall to
            // default. Branches match the other handler except where noted here. Both handlers
            // write the same caches and controls.
            for (int i = 0; i < MeasList.Count(); i++)
            {
                string[] sSceData = MeasList[i].Split(';');
                if (sSceData[0].Contains("0") && !sSceData[3].ToUpper().Contains("ERROR"))
                {
                    switch (sSceData[1])
                    {
                        case ("DS_GET_CHAN"):
                            {
                                string strFinal = "";
                                int CHint = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                string tmpFunState = "";
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrSwitchButtonStatue[CHint] = false;
                                    UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                }
                                if (tmpFunState == "ok")
                                {
                                    if (strFinal.Contains("1"))
                                    {
                                        CurrSwitchButtonStatue[CHint] = true;
                                        UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                    }
                                    else
                                    {
                                        CurrSwitchButtonStatue[CHint] = false;
                                        UI_switchbutton[CHint].Checked = CurrSwitchButtonStatue[CHint];
                                    }
                                    // Only this handler calls SetBeginDSWaveDisplayPara after an
                                    // ok channel reply, whether the channel was turned on or off.
                                    // Error replies skip the call.
                                    SetBeginDSWaveDisplayPara("0", "0", "0");
                                }

                                if (CHint == 0)
                                    DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[CHint].Checked;
                                if (CHint == 1)
                                    DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[CHint].Checked;
                                DSTouchScreen.m_SySisDispCH3Lable = false;
                                DSTouchScreen.m_SySisDispCH4Lable = false;
                                DSTouchScreen.f_Left_Refresh();
                                break;
                            }
                        case ("DS_VER_GET_COUP"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrCouplingComboBox[itemChx] = "DC";
                                }
                                if (tmpFunState == "ok")
                                {
                                    CurrCouplingComboBox[itemChx] = strFinal;
                                    UI_couplingComboBox[itemChx].Text = strFinal;
                                }
                                break;
                            }
                        case ("DS_VER_GET_BW"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                // Both stages run unconditionally here as well, so the numeric
                                // parse alone picks the branch and feeds the substring match
                                // against the bandwidth table.
                                tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrBWLimitComboBox[itemChx] = "OFF";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string[] stringList = { "满带宽", "20M" };
                                    string[] scoValue = { "100000000", "20000000" };
                                    for (int j = 0; j < scoValue.Length; j++)
                                    {
                                        if (scoValue[j].Contains(strFinal))
                                        {
                                            CurrBWLimitComboBox[itemChx] = stringList[j];
                                            UI_bwLimitComboBox[itemChx].Text = CurrBWLimitComboBox[itemChx];
                                        }
                                    }
                                }
                                break;
                            }
                        case ("DS_VER_GET_PROBe"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                string ret_str = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out ret_str);
                                // Unlike the other handler, the probe reply here also goes through
                                // a numeric parse after the error check. The parse runs
                                // unconditionally, so its state alone picks the branch, and
                                // strFinal holds the parsed text that is cached and converted.
                                tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ret_str, out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrRatioComboBox[itemChx] = "1X";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal1 = "";
                                    CurrRatioComboBox[itemChx] = strFinal;
                                    GetRatioForControlOrUI(0, strFinal, out strFinal1, 1);
                                    UI_ratioComboBox[itemChx].Text = strFinal1;
                                    string[] s1CurrVerScaleCollection = new string[0];
                                    string[] s2CurrVerScaleCollection = new string[0];
                                    ImpChangeRefreshScale("1M", strFinal1, out s1CurrVerScaleCollection, out s2CurrVerScaleCollection);
                                    this.UI_verScaleComboBox[itemChx].Items.Clear();
                                    this.UI_verScaleComboBox[itemChx].Items.AddRange(s2CurrVerScaleCollection);
                                }
                                break;
                            }
                        case ("DS_VER_GET_IMP"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                // Impedance handling matches the other handler: the raw text is
                                // cached and converted, then scale choices, vertical controls and
                                // trigger controls are refreshed in that order.
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrImpInputComboBox[itemChx] = "1MΩ";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal1 = "";
                                    CurrImpInputComboBox[itemChx] = strFinal;
                                    GetImpInputForControlOrUI(0, strFinal, out strFinal1, 1);
                                    UI_impInputComboBox[itemChx].Text = strFinal1;
                                    ImpChangeRefreshScaleUIControls(itemChx);
                                    VerScaleChangeRefreshUIControls(itemChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                }
                                break;
                            }
                        case ("DS_VER_GET_INVert"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                // Invert handling matches the other handler: a reply containing
                                // "0" shows OFF, any other ok reply shows ON, and errors only
                                // reset the cache.
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out strFinal);
                                if (tmpFunState == "MeasError")
                                {
                                    CurrInvertComboBox[itemChx] = "OFF";
                                }
                                if (tmpFunState == "ok")
                                {
                                    string strFinal0 = "";
                                    CurrInvertComboBox[itemChx] = strFinal;
                                    if (strFinal.Contains("0"))
                                    {
                                        strFinal0 = "OFF";
                                    }
                                    else
                                    {
                                        strFinal0 = "ON";
                                    }
                                    UI_verInvertComboBox[itemChx].Text = strFinal0;
                                }
                                break;
                            }
                        case ("DS_VER_GET_SCALe"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                string ret_str = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out ret_str);
                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ret_str, out strFinal);
                                // In this handler, too, only the scale and offset updates go
                                // through Invoke; the other vertical cases write the controls on
                                // the calling thread.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        CurrverScaleComboBox[itemChx] = "100mV";
                                    }
                                    if (tmpFunState == "ok")
                                    {
                                        string s2CurrCH1VerScaleCollection = "";
                                        CurrverScaleComboBox[itemChx] = strFinal;
                                        UI_verScaleComboBox[itemChx].Tag = strFinal;
                                        CurrRatioComboBox[itemChx] = this.UI_ratioComboBox[itemChx].Text;
                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strFinal, out s2CurrCH1VerScaleCollection, 1);
                                        UI_verScaleComboBox[itemChx].Text = s2CurrCH1VerScaleCollection;
                                        VerScaleChangeRefreshUIControls(itemChx, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                }
                    ));
                                break;
                            }
                        case ("DS_VER_GET_OFFSET"):
                            {
                                string strFinal = "";
                                string tmpFunState = "";
                                string ret_str = "";
                                int itemChx = Convert.ToInt16(sSceData[2].Replace("CH", "")) - 1;
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(sSceData[3], out ret_str);
                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ret_str, out strFinal);
                                // Both parse stages finish before Invoke, so the lambda only reads
                                // their results.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        CurrverOffsetComboBox[itemChx] = "0V";
                                        CurrVerRollValue[itemChx] = 0;
                                    }
                                    if (tmpFunState == "ok")
                                    {
                                        // As in the other handler, the trigger zero level is
                                        // recomputed here before the trigger controls are
                                        // refreshed.
                                        UI_verOffsetTextBox[itemChx].Tag = Convert.ToDouble(strFinal);
                                        UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "V");
                                        CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                        CaleTrigZeroLevel(itemChx, CurrVerRollValue[itemChx]);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                    // VerScaleChanged runs after both branches, so an error reply
                                    // still triggers it with the unchanged scale and offset texts.
                                    VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);
                                }
                    ));
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }
    }
}

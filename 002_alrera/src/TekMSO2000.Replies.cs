/*
 * Turns batches of semicolon-separated instrument reply records into oscilloscope form state.
 * TekMSO2000ValueChanged handles live replies for channel enable, horizontal and vertical
 * settings. TekMSO2000InitValueChanged handles the same channel-enable and vertical replies when
 * the instrument is first loaded, with no horizontal cases, and also resets the wave display
 * parameters. TekMSO2000ValueChanged01 turns waveform data replies into plotted points and label
 * positions. Each reply sets a Curr* array slot holding the model value and the matching UI_*
 * control for that channel, then calls refresh helpers so dependent controls follow. Records in a
 * list are handled in order, and a record rejected by the error filter changes nothing.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Linq;

using eboxcore;

using eboxcore.util;





namespace alrera
{
    public partial class TekMSO2000 : Form
    {
        /// <summary>
        /// Walks every record in order. Each record is split on ';' into status (field 0), command
        /// name (field 1), channel tag such as "CH2" (field 2) and payload (field 3), so each
        /// record needs at least four fields or the indexing throws. Command names not matched by a
        /// case fall to default and are ignored.
        /// </summary>
        private void TekMSO2000ValueChanged(List<string> list)
        {
            for (int i = 0; i < list.Count(); i++)
            {
                string[] newLists = list[i].Split(new char[] { ';' });
                // A record is accepted only when its status field contains the character '0' and
                // its upper-cased payload has no "ERROR" in it. So "error" in any letter case
                // rejects the record, and that setting is left as it was.
                if (newLists[0].Contains("0") && !newLists[3].ToUpper().Contains("ERROR"))
                {
                    switch (newLists[1])
                    {
                        case "DS_GET_CHAN":
                            {
                                string strResult = "";
                                string strFinal = "";

                                // Turns the channel tag into a zero-based slot. "CH2" loses "CH",
                                // parses to 2, and minus 1 gives slot 1. A tag without a number
                                // after "CH" makes Convert.ToInt16 throw.
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                // The checker's status picks one of the two branches below. A
                                // status other than "ok" or "MeasError" leaves the switch state
                                // untouched, but the label update that follows still runs.
                                strFinal = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                if (strFinal == "MeasError")
                                {
                                    CurrSwitchButtonStatue[itemChx] = false;
                                    UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                }

                                if (strFinal == "ok")
                                {
                                    // Any payload containing the digit 1 counts as enabled, so "1"
                                    // turns the channel on and "0" turns it off.
                                    if (strResult.Contains("1"))
                                    {
                                        CurrSwitchButtonStatue[itemChx] = true;
                                        UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                    }
                                    else
                                    {
                                        CurrSwitchButtonStatue[itemChx] = false;
                                        UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                    }
                                }

                                // Copies the enable state into the touch-screen's per-channel
                                // label flags. Only slots 0 and 1 are copied. The CH3 and CH4
                                // flags are cleared on every reply, then the left label strip is
                                // redrawn.
                                if (itemChx == 0) this.DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                                if (itemChx == 1) this.DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;
                                this.DSTouchScreen.m_SySisDispCH3Lable = false;
                                this.DSTouchScreen.m_SySisDispCH4Lable = false;

                                this.DSTouchScreen.f_Left_Refresh();
                                break;
                            }
                        case "DS_HOR_GET_SCALe":
                            {
                                string strResult = "";
                                string retStatus = "";
                                // The horizontal timebase is shared, so both horizontal replies
                                // always use slot 0 and ignore the channel field.
                                int itemChx = 0;

                                retStatus = InstrumentCovert.MeasDataToDoubleRetString(newLists[3], out strResult);

                                // On a measurement error the timebase box shows zero seconds,
                                // formatted through the same unit helper as a real value.
                                // HorTrigRefScale keeps its previous value.
                                if (retStatus == "MeasError")
                                {
                                    CurrHorTimeBaseComBox[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horTimeBaseComboBox[itemChx].Text = CurrHorTimeBaseComBox[itemChx];
                                }

                                if (retStatus == "ok")
                                {
                                    // HorTrigRefScale holds the raw numeric scale, while the Curr
                                    // and UI copies hold the text formatted with the "s" unit.
                                    HorTrigRefScale = Convert.ToDouble(strResult);
                                    CurrHorTimeBaseComBox[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strResult), "s");
                                    UI_horTimeBaseComboBox[itemChx].Text = CurrHorTimeBaseComBox[itemChx];
                                }

                                string tmpScale = "";
                                // Maps the reported scale to a timebase index for the control.
                                // This runs whatever the status was, so after a measurement error
                                // it receives whatever result string the converter returned.
                                int retflag = GetHorScaleForControlOrUI(itemChx, strResult, "", out tmpScale, 1);

                                // When the scale cannot be mapped, only this record is left;
                                // the records after it in the batch are still handled.
                                if (retflag == -1)
                                    break;

                                // With a valid index, the offset controls, the offset text and the
                                // cursor readouts are recomputed in that order to match the new
                                // scale.
                                HorScaleChangeRefreshHorOffsetUIControls(itemChx, retflag);
                                HorScaleChangeRefreshUIHorOffset(itemChx);
                                UpdateCursorMeasValue();
                            }
                            break;
                        case "DS_HOR_GET_OFFSET":
                            {
                                string strResult = "";
                                string retStatus = "";
                                int itemChx = 0;

                                retStatus = InstrumentCovert.MeasDataToDoubleRetString(newLists[3], out strResult);

                                if (retStatus == "MeasError")
                                {
                                    // CurrHorRollValue holds the offset as a float, while
                                    // CurrHorTimeBaseOffset and the text box hold the
                                    // unit-formatted string. On error both forms are reset to
                                    // zero.
                                    CurrHorRollValue[itemChx] = (float)Convert.ToDouble(0);
                                    CurrHorTimeBaseOffset[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horOffsetTextBox[itemChx].Text = CurrHorTimeBaseOffset[itemChx];
                                }

                                if (retStatus == "ok")
                                {
                                    // On success the float value and the formatted text are both
                                    // built from the same parsed string, so they agree.
                                    CurrHorRollValue[itemChx] = (float)Convert.ToDouble(strResult);
                                    CurrHorTimeBaseOffset[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strResult), "s");
                                    UI_horOffsetTextBox[itemChx].Text = CurrHorTimeBaseOffset[itemChx];
                                }

                                // Re-applies the horizontal setting from the texts now in slot 0's
                                // timebase box and offset box. This runs on every offset reply,
                                // error or not, so the two horizontal controls are always pushed
                                // together.
                                HorScaleChanged(UI_horTimeBaseComboBox[0].Text, UI_horOffsetTextBox[0].Text);
                            }
                            break;
                        case "DS_VER_GET_SCALe":
                            {
                                string strResult = "";
                                string tmpFunState = "";
                                string strScaleValue = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                // Parsing has two stages. The checker extracts the payload value,
                                // and only if it says "ok" is that value parsed as a number, whose
                                // status then replaces the first. So tmpFunState ends as
                                // "MeasError" if either stage failed that way.
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(newLists[3], out strScaleValue);

                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strScaleValue, out strResult);

                                // Control.Invoke runs this block on the thread that owns the form
                                // and waits for it to finish. The lambda uses tmpFunState,
                                // strResult and itemChx as they stand after the parsing above.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        // On error only the model value falls back to 100mV; the
                                        // combo box text and Tag keep their old content.
                                        CurrverScaleComboBox[itemChx] = "100mV";
                                    }

                                    if (tmpFunState == "ok")
                                    {
                                        string retData = "";
                                        CurrverScaleComboBox[itemChx] = strResult;
                                        // The Tag keeps the raw numeric string, while the box's
                                        // Text is replaced just below with the display form.
                                        UI_verScaleComboBox[itemChx].Tag = strResult;

                                        // The probe ratio is read back from the ratio box first.
                                        // The scale-to-text mapping below takes the impedance and
                                        // this ratio to turn the raw scale into display text.
                                        this.CurrRatioComboBox[itemChx] = UI_ratioComboBox[itemChx].Text;

                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strResult, out retData, 1);
                                        UI_verScaleComboBox[itemChx].Text = retData;

                                        // Refreshes this channel's vertical controls and then its
                                        // trigger controls so they follow the new scale.
                                        VerScaleChangeRefreshUIControls(itemChx, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                }));

                            }
                            break;
                        case "DS_VER_GET_OFFSET":
                            {
                                string strResult = "";
                                string tmpFunState = "";
                                string strOffsetValue = "";

                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                tmpFunState = InstrumentCovert.MeasDataToCheckError(newLists[3], out strOffsetValue);

                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strOffsetValue, out strResult);

                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        // On error the model offset becomes 0V and the roll value
                                        // 0. The text box and its Tag keep their old content, so
                                        // the VerScaleChanged call below resends the old box text.
                                        CurrverOffsetComboBox[itemChx] = "0V";
                                        CurrVerRollValue[itemChx] = 0;
                                    }

                                    if (tmpFunState == "ok")
                                    {
                                        // The Tag holds the offset as a double and the Text holds
                                        // it with a "V" unit, so code reading either one sees the
                                        // same value in its own form.
                                        UI_verOffsetTextBox[itemChx].Tag = Convert.ToDouble(strResult);
                                        UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strResult), "V");
                                        CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strResult);

                                        // CaleTrigZeroLevel receives the float offset just stored,
                                        // then the trigger controls are refreshed against it.
                                        this.CaleTrigZeroLevel(itemChx, CurrVerRollValue[itemChx]);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }

                                    // Runs for every outcome and pushes this channel's current
                                    // scale and offset box texts together.
                                    VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);

                                }));
                            }
                            break;
                        case "DS_VER_GET_COUP":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);
                                if (strVerModlLable == "MeasError")
                                {
                                    // On error only the model falls back to DC and the combo box
                                    // keeps its text. On success the payload text is shown as
                                    // received.
                                    CurrCouplingComboBox[itemChx] = "DC";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    CurrCouplingComboBox[itemChx] = strResult;
                                    UI_couplingComboBox[itemChx].Text = strResult;
                                }
                            }
                            break;
                        case "DS_VER_GET_BW":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                // Unlike the scale case, the numeric parse runs even when the
                                // first check failed, and its status alone decides the branch
                                // below. The parsed string replaces strResult in place.
                                strVerModlLable = InstrumentCovert.MeasDataToDoubleRetString(strResult, out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    // The error fallback writes "OFF" to the model only; the combo
                                    // box is not updated.
                                    CurrBWLimitComboBox[itemChx] = "OFF";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    // BWStr and BWValue are parallel arrays: the label at index j
                                    // is chosen when the bandwidth text at index j contains the
                                    // parsed result. For example, a result of "20000000" is
                                    // contained only in the second entry, which gives the label
                                    // "20M".
                                    string[] BWStr = new string[] { "满带宽", "20M" };
                                    string[] BWValue = new string[] { "100000000", "20000000" };

                                    // The loop does not stop at a match, so if both entries
                                    // contain the result, the later label is kept. If neither
                                    // contains it, the model and the box keep their previous
                                    // labels.
                                    for (int j = 0; j < BWValue.Length; j++)
                                    {
                                        if (BWValue[j].Contains(strResult))
                                        {
                                            CurrBWLimitComboBox[itemChx] = BWStr[j];
                                            UI_bwLimitComboBox[itemChx].Text = CurrBWLimitComboBox[itemChx];
                                        }
                                    }
                                }
                            }
                            break;
                        case "DS_VER_GET_PROBe":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    // On error only the model falls back to a 1X ratio, and the
                                    // scale list is left alone.
                                    CurrRatioComboBox[itemChx] = "1X";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    // The model keeps the raw ratio text, while
                                    // GetRatioForControlOrUI maps it to the display text put in
                                    // the ratio box.
                                    CurrRatioComboBox[itemChx] = strResult;
                                    GetRatioForControlOrUI(0, strResult, out value, 1);
                                    UI_ratioComboBox[itemChx].Text = value;

                                    string[] verScaleStr;
                                    string[] verScaleValue;
                                    // Builds the scale choices for a fixed 1M impedance and the
                                    // new ratio. The box's items are then replaced with the value
                                    // list.
                                    ImpChangeRefreshScale("1M", value, out verScaleStr, out verScaleValue);

                                    UI_verScaleComboBox[itemChx].Items.Clear();
                                    UI_verScaleComboBox[itemChx].Items.AddRange(verScaleValue);
                                }

                            }
                            break;
                        case "DS_VER_GET_IMP":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);
                                if (strVerModlLable == "MeasError")
                                {
                                    // The error fallback sets only the model to 1MΩ.
                                    CurrImpInputComboBox[itemChx] = "1MΩ";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    CurrImpInputComboBox[itemChx] = strResult;
                                    // The raw impedance stays in the model and the mapped text
                                    // goes to the box. Then this channel's scale list, vertical
                                    // controls and trigger controls are rebuilt in that order.
                                    GetImpInputForControlOrUI(0, strResult, out value, 1);
                                    UI_impInputComboBox[itemChx].Text = value;

                                    ImpChangeRefreshScaleUIControls(itemChx);
                                    VerScaleChangeRefreshUIControls(itemChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);

                                }
                            }
                            break;
                        case "DS_VER_GET_INVert":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    CurrInvertComboBox[itemChx] = "OFF";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    CurrInvertComboBox[itemChx] = strResult;

                                    // Any payload containing the digit 0 reads as OFF, otherwise
                                    // ON, so "0" gives OFF and "1" gives ON. The model keeps the
                                    // raw payload and the box gets the word.
                                    if (strResult.Contains("0"))
                                    {
                                        value = "OFF";
                                    }
                                    else
                                    {
                                        value = "ON";
                                    }

                                    UI_verInvertComboBox[itemChx].Text = value;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Uses the same record format and error filter as the live handler, with the same
        /// channel-enable and vertical cases. There are no horizontal cases, so horizontal replies
        /// in this list are ignored.
        /// </summary>
        private void TekMSO2000InitValueChanged(List<string> list)
        {
            for (int i = 0; i < list.Count(); i++)
            {
                string[] newLists = list[i].Split(new char[] { ';' });
                if (newLists[0].Contains("0") && !newLists[3].ToUpper().Contains("ERROR"))
                {
                    switch (newLists[1])
                    {
                        case "DS_GET_CHAN":
                            {
                                string strResult = "";
                                string strFinal = "";

                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                strFinal = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                if (strFinal == "MeasError")
                                {
                                    CurrSwitchButtonStatue[itemChx] = false;
                                    UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                }

                                if (strFinal == "ok")
                                {
                                    if (strResult.Contains("1"))
                                    {
                                        CurrSwitchButtonStatue[itemChx] = true;
                                        UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                    }
                                    else
                                    {
                                        CurrSwitchButtonStatue[itemChx] = false;
                                        UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                    }

                                    // Unlike the live handler, a successful enable reply also
                                    // resets the wave display parameters with three "0" arguments
                                    // before the label flags are updated.
                                    SetBeginDSWaveDisplayPara("0", "0", "0");
                                }

                                if (itemChx == 0) this.DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                                if (itemChx == 1) this.DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;
                                this.DSTouchScreen.m_SySisDispCH3Lable = false;
                                this.DSTouchScreen.m_SySisDispCH4Lable = false;

                                this.DSTouchScreen.f_Left_Refresh();
                                break;
                            }
                        case "DS_VER_GET_COUP":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);
                                if (strVerModlLable == "MeasError")
                                {
                                    CurrCouplingComboBox[itemChx] = "DC";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    // Same coupling handling as the live handler: the raw payload
                                    // goes to both the model and the box.
                                    CurrCouplingComboBox[itemChx] = strResult;
                                    UI_couplingComboBox[itemChx].Text = strResult;
                                }
                            }
                            break;
                        case "DS_VER_GET_BW":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                strVerModlLable = InstrumentCovert.MeasDataToDoubleRetString(strResult, out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    CurrBWLimitComboBox[itemChx] = "OFF";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    // Same parallel label and value tables as the live bandwidth
                                    // case. Matching is by substring, and the last matching entry
                                    // wins.
                                    string[] BWStr = new string[] { "满带宽", "20M" };
                                    string[] BWValue = new string[] { "100000000", "20000000" };

                                    for (int j = 0; j < BWValue.Length; j++)
                                    {
                                        if (BWValue[j].Contains(strResult))
                                        {
                                            CurrBWLimitComboBox[itemChx] = BWStr[j];
                                            UI_bwLimitComboBox[itemChx].Text = CurrBWLimitComboBox[itemChx];
                                        }
                                    }
                                }
                            }
                            break;
                        case "DS_VER_GET_PROBe":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);
                                // Here the probe payload is also parsed as a number after the
                                // check, and that second status alone picks the branch. So the
                                // ratio stored and mapped is the parsed form, not the raw text the
                                // live handler uses.
                                strVerModlLable = InstrumentCovert.MeasDataToDoubleRetString(strResult, out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    CurrRatioComboBox[itemChx] = "1X";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    CurrRatioComboBox[itemChx] = strResult;
                                    GetRatioForControlOrUI(0, strResult, out value, 1);
                                    UI_ratioComboBox[itemChx].Text = value;

                                    string[] verScaleStr;
                                    string[] verScaleValue;
                                    // As in the live handler, the scale list is rebuilt for 1M
                                    // impedance and the mapped ratio.
                                    ImpChangeRefreshScale("1M", value, out verScaleStr, out verScaleValue);

                                    UI_verScaleComboBox[itemChx].Items.Clear();
                                    UI_verScaleComboBox[itemChx].Items.AddRange(verScaleValue);
                                }
                            }
                            break;
                        case "DS_VER_GET_IMP":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);
                                if (strVerModlLable == "MeasError")
                                {
                                    CurrImpInputComboBox[itemChx] = "1MΩ";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    CurrImpInputComboBox[itemChx] = strResult;
                                    // Same chain as the live impedance case: box text first, then
                                    // the scale list, vertical controls and trigger controls for
                                    // this channel.
                                    GetImpInputForControlOrUI(0, strResult, out value, 1);
                                    UI_impInputComboBox[itemChx].Text = value;

                                    ImpChangeRefreshScaleUIControls(itemChx);
                                    VerScaleChangeRefreshUIControls(itemChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                }
                            }
                            break;
                        case "DS_VER_GET_INVert":
                            {
                                string strResult = "";
                                string strVerModlLable = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;
                                strVerModlLable = InstrumentCovert.MeasDataToCheckError(newLists[3], out strResult);

                                if (strVerModlLable == "MeasError")
                                {
                                    CurrInvertComboBox[itemChx] = "OFF";
                                }

                                if (strVerModlLable == "ok")
                                {
                                    string value = "";
                                    CurrInvertComboBox[itemChx] = strResult;

                                    // Same mapping as the live handler: a payload containing 0
                                    // gives OFF, anything else ON.
                                    if (strResult.Contains("0"))
                                    {
                                        value = "OFF";
                                    }
                                    else
                                    {
                                        value = "ON";
                                    }

                                    UI_verInvertComboBox[itemChx].Text = value;
                                }
                            }
                            break;
                        case "DS_VER_GET_SCALe":
                            {
                                string strResult = "";
                                string tmpFunState = "";
                                string strScaleValue = "";
                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                tmpFunState = InstrumentCovert.MeasDataToCheckError(newLists[3], out strScaleValue);

                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strScaleValue, out strResult);

                                // The scale update runs on the form's thread through Invoke, using
                                // the values parsed above.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        CurrverScaleComboBox[itemChx] = "100mV";
                                    }

                                    if (tmpFunState == "ok")
                                    {
                                        string retData = "";
                                        CurrverScaleComboBox[itemChx] = strResult;
                                        UI_verScaleComboBox[itemChx].Tag = strResult;

                                        this.CurrRatioComboBox[itemChx] = UI_ratioComboBox[itemChx].Text;

                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strResult, out retData, 1);
                                        UI_verScaleComboBox[itemChx].Text = retData;

                                        VerScaleChangeRefreshUIControls(itemChx, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }
                                }));
                            }
                            break;
                        case "DS_VER_GET_OFFSET":
                            {
                                string strResult = "";
                                string tmpFunState = "";
                                string strOffsetValue = "";

                                int itemChx = Convert.ToInt16(newLists[2].Replace("CH", "")) - 1;

                                tmpFunState = InstrumentCovert.MeasDataToCheckError(newLists[3], out strOffsetValue);

                                if (tmpFunState == "ok")
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strOffsetValue, out strResult);

                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunState == "MeasError")
                                    {
                                        CurrverOffsetComboBox[itemChx] = "0V";
                                        CurrVerRollValue[itemChx] = 0;
                                    }

                                    if (tmpFunState == "ok")
                                    {
                                        UI_verOffsetTextBox[itemChx].Tag = Convert.ToDouble(strResult);
                                        UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strResult), "V");
                                        CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strResult);

                                        // As in the live handler, the first-load path recalculates
                                        // the trigger zero level from the offset.
                                        this.CaleTrigZeroLevel(itemChx, CurrVerRollValue[itemChx]);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                    }

                                    // Runs whether or not the parse succeeded, resending this
                                    // channel's current scale and offset texts.
                                    VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);

                                }));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Here the command name is in field 2, not field 1, and the rejected error text is
        /// DS1000Z.CMDStatusCode.EBOX_RETURN_ERROR upper-cased. A view-wave reply sets the expected
        /// length, and a later data reply for the same channel pair is drawn only if that length is
        /// at least 20.
        /// </summary>
        private void TekMSO2000ValueChanged01(List<string> list)
        {
            // dataLen and data are declared outside the loop, so they carry from one record to the
            // next within a call, then start again at 0 and an empty array on the next call. A
            // data record is drawn only if a view-wave record earlier in the same list set the
            // length.
            int dataLen = 0;

            byte[] newdata;
            byte[] data = new byte[0x00];

            for (int i = 0; i < list.Count(); i++)
            {
                string[] newLists = list[i].Split(new char[]{';'});
                if (newLists[0].Contains("0") && !newLists[3].ToUpper().Contains(DS1000Z.CMDStatusCode.EBOX_RETURN_ERROR.ToUpper()))
                {
                    switch (newLists[2])
                    {
                        case CMD_CONTROLLIST.DS_SET_VIEW_WAVE:
                            // The length comes from field 8, so a view-wave record needs at least
                            // nine fields. A non-numeric value there makes Convert.ToInt32 throw.
                            dataLen = Convert.ToInt32(newLists[8]);
                            break;
                        case CMD_CONTROLLIST.DS_GET_DATA:
                            // Below 20 the data record is skipped without touching the plot or the
                            // label.
                            if (dataLen < 20) break;
                            {
                                newdata = data;
                                this.x1.Clear();
                                this.y1.Clear();
                                // The converted buffer is stored both as the CH1 screen data and
                                // back into data, so the plotting and label steps below read it.
                                DSWaveData.MCH1ScreenData = data = ConvertDispCoord(newdata); // 做格式转换！
                                // The first two and last two bytes are left out of the plotted
                                // points, and x restarts at 0. For a 10-byte buffer, indexes 2 to
                                // 7 give x values 0 to 5, six points with y taken from the byte
                                // values.
                                for (int i1 = 2; i1 < data.Length - 2; i1++)
                                {
                                    this.x1.Add((float)(i1 - 2));
                                    this.y1.Add((float)data[i1]);
                                }
                                // The x range passed is 0 to the full buffer length, and the y
                                // range comes from the display limits in TekMSO2Para; the graph is
                                // then redrawn.
                                DSTouchScreen.f_setReXY(0, data.Length, (double)TekMSO2Para.DisYMinValue, (double)TekMSO2Para.DisYMaxValue);
                                DSTouchScreen.f_Graph_Refresh();

                                // The label height is the mean of bytes 2, 3 and 4, so the buffer
                                // needs at least five bytes. The mean is clamped to 0..235,
                                // divided by 255 and flipped. Bytes 120, 130 and 140 give 130, and
                                // 130/255 ≈ 0.51, so the position is about 0.49. A mean of 250 is
                                // cut to 235, which gives about 0.08.
                                float sumValue = (float)((data[2] + data[3] + data[4]) * 1.0f / 3f);
                                if (sumValue >= 235f)
                                    sumValue = 235;
                                if (sumValue <= 0f)
                                    sumValue = 0;
                                float tmpValue = sumValue / 255f;

                                this.DSTouchScreen.m_SySCH1LableDispPosition = 1 - tmpValue;
                                this.DSTouchScreen.f_Left_Refresh();
                            }
                            break;
                        // The 13 variants repeat the same steps for the second channel. They share
                        // dataLen and feed x2 and y2, MCH2ScreenData and the CH2 label position.
                        case CMD_CONTROLLIST.DS_SET_VIEW_WAVE13:
                            dataLen = Convert.ToInt32(newLists[8]);
                            break;
                        case CMD_CONTROLLIST.DS_GET_DATA13:
                            if (dataLen < 20) break;
                            {
                                newdata = data;
                                this.x2.Clear();
                                this.y2.Clear();
                                // Same conversion and storage as for channel 1, here into the CH2
                                // screen data.
                                DSWaveData.MCH2ScreenData = data = ConvertDispCoord(newdata); // 做格式转换！
                                for (int i2 = 2; i2 < data.Length - 2; i2++)
                                {
                                    this.x2.Add((float)(i2 - 2));
                                    this.y2.Add((float)data[i2]);
                                }
                                DSTouchScreen.f_setReXY(0, data.Length, (double)TekMSO2Para.DisYMinValue, (double)TekMSO2Para.DisYMaxValue);
                                DSTouchScreen.f_Graph_Refresh();

                                // Same clamped mean of bytes 2 to 4 as channel 1, here setting the
                                // CH2 label position.
                                float sumValue = (float)((data[2] + data[3] + data[4]) * 1.0f / 3f);
                                if (sumValue >= 235f)
                                    sumValue = 235;
                                if (sumValue <= 0f)
                                    sumValue = 0;
                                float tmpValue = sumValue / 255f;

                                this.DSTouchScreen.m_SySCH2LableDispPosition = 1 - tmpValue;
                                this.DSTouchScreen.f_Left_Refresh();
                            }
                            break;
                        default:
                        {
                            break;
                        }
                    }
                }
            }

        }
    }
}

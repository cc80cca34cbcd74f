/*
 * Applies queued oscilloscope query replies to the form's state and controls. RefreshStateToUI
 * drains dsQueryCmdResultQueue in snapshots, and on the UI thread it splits each record on ';' and
 * routes it by command name. Each case parses the reply with InstrumentCovert helpers and writes
 * the value into a Curr* state array, usually into the matching UI_* control as well. It then
 * calls the form's refresh methods so that dependent displays (offset, trigger level, cursors)
 * follow. A failed parse stores a default value instead. Horizontal settings use slot 0, and
 * vertical settings use the channel index.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using eboxcore.util;
using eboxsocket;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {
        /// <summary>
        /// Pending reply records, read as fields 0 to 3 after splitting on ';': a status, a command
        /// name, a channel such as "CH2" and the reply text. Every record that passes the status
        /// check needs all four fields.
        /// </summary>
        List<string> dsQueryCmdResultQueue = new List<string>();
        /// <summary>
        /// Called after replies are queued. It returns only when the queue is empty, and all
        /// control updates happen inside Invoke on the UI thread.
        /// </summary>
        void RefreshStateToUI()
        {
            // Looping rather than taking one pass means records added while a snapshot is being
            // applied are handled by the next iteration.
            while (dsQueryCmdResultQueue.Any())
            {
                // The snapshot is taken and the shared list cleared before the UI work, so the
                // delegate iterates a private copy.
                List<string> list = dsQueryCmdResultQueue.ToList();
                dsQueryCmdResultQueue.Clear();
                // Invoke blocks this caller until the whole snapshot has been applied on the
                // thread that owns the form's controls.
                this.Invoke(new Action(delegate()
                {
                    for (int i = 0; i < list.Count(); i++)
                    {
                        // For example, "0;DS_VER_GET_COUP;CH2;AC" gives result[1]
                        // "DS_VER_GET_COUP", result[2] "CH2" and result[3] "AC".
                        string[] result = list[i].Split(new char[] { ';' });
                        // A record is applied only when its first field contains a '0' character;
                        // any other record is skipped without changing state.
                        if (result[0].Contains("0"))
                        {
                            // Replies containing "ERROR" in any letter case are dropped before
                            // parsing, so the state keeps its previous value rather than a
                            // default.
                            if (!result[3].ToUpper().Contains("ERROR"))
                            {
                                // The match is exact and case-sensitive, so a command name queued
                                // with different capitalisation falls through every case and is
                                // ignored.
                                switch (result[1])
                                {
                                    case "DS_GET_CHAN":

                                        string strFinalChan = "";
                                        string errorCodechan = "";

                                        // "CH3" becomes 3 - 1 = 2, a zero-based index into the
                                        // per-channel arrays. The channel text must be "CH" plus a
                                        // number in range, or Convert.ToInt16 or the array access
                                        // throws.
                                        int itemChx = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;

                                        // The check returns "MeasError" or "ok" and passes the
                                        // cleaned reply out. Any other return value leaves the
                                        // switch state unchanged.
                                        errorCodechan = InstrumentCovert.MeasDataToCheckError(result[3], out strFinalChan);
                                        if (errorCodechan == "MeasError")
                                        {
                                            CurrSwitchButtonStatue[itemChx] = false;
                                            UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                        }

                                        if (errorCodechan == "ok")
                                        {
                                            // Any '1' in the cleaned reply turns the channel on.
                                            // Everything else, for example "0", turns it off.
                                            if (strFinalChan.Contains("1"))
                                            {
                                                CurrSwitchButtonStatue[itemChx] = true;
                                                UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                            }
                                            else
                                            {
                                                CurrSwitchButtonStatue[itemChx] = false;
                                                UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                            }

                                            // The display parameters are recomputed only after a
                                            // successful read, once the switch state is final.
                                            SetBeginDSWaveDisplayPara();
                                        }
                                        break;

                                    case "DS_HOR_GET_SCALe":

                                        string strFinalScale = "";
                                        string errorCodeScale = "";

                                        errorCodeScale = InstrumentCovert.MeasDataToDoubleRetString(result[3], out strFinalScale);

                                        // There is a single horizontal timebase, so both the state
                                        // array and the control array are used at index 0.
                                        int item_tmp_timebase = 0;
                                        if (errorCodeScale == "MeasError")
                                        {
                                            // On a parse failure, the combo box shows a zero
                                            // timebase formatted in seconds, and HorTrigRefScale
                                            // keeps its previous value.
                                            CurrHorTimeBaseComBox[item_tmp_timebase] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                            UI_horTimeBaseComboBox[item_tmp_timebase].Text = CurrHorTimeBaseComBox[item_tmp_timebase];
                                        }
                                        if (errorCodeScale == "ok")
                                        {
                                            // HorTrigRefScale holds the numeric scale in seconds,
                                            // while the combo box holds the unit-formatted text of
                                            // the same value.
                                            HorTrigRefScale = Convert.ToDouble(strFinalScale);
                                            CurrHorTimeBaseComBox[item_tmp_timebase] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinalScale), "s");
                                            UI_horTimeBaseComboBox[item_tmp_timebase].Text = CurrHorTimeBaseComBox[item_tmp_timebase];
                                        }

                                        string strHor;
                                        // Runs even when the reply failed, so strFinalScale can
                                        // still be empty here; an index of -1 from the lookup ends
                                        // only this case, so later results in the same snapshot
                                        // are still applied.
                                        int itemHor = GetHorScaleForControlOrUI(0, strFinalScale, "", out strHor, 1);
                                        if (itemHor == -1)
                                            break;
                                        // The matched scale index drives the offset controls
                                        // before the trigger level and cursors are recomputed from
                                        // it.
                                        HorScaleChangeRefreshHorOffsetUIControls(0, itemHor);
                                        //表格模式开启的情况，要连上位机软件同步时间基准刻度
                                        HorScaleChangeRefreshUIHorOffset(item_tmp_timebase);
                                        //让触发电平跟随刻度的改变而改变
                                        CaleTrigZeroLevel(CurrVerRollValue[item_tmp_timebase]);
                                        // The trigger level is redrawn within the first trigger
                                        // knob's current range, so it stays on screen after the
                                        // timebase change.
                                        RefreshTrigLevelDisplay(CurrTrigRollValue[item_tmp_timebase], UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                                        //让光标跟随水平刻度的改变而改变
                                        UpdateCursorMeasValue();

                                        break;

                                    case "DS_HOR_GET_OFFSET":

                                        string strFinalOffset = "";
                                        string errorCodeOffset = "";

                                        // The offset reply goes through the same double parser as
                                        // the scale reply.
                                        errorCodeOffset = InstrumentCovert.MeasDataToDoubleRetString(result[3], out strFinalOffset);

                                        int item_tmp_off = 0;
                                        if (errorCodeOffset == "MeasError")
                                        {
                                            // On a failure, both the numeric roll value and the
                                            // displayed offset text are reset to zero seconds.
                                            CurrHorRollValue[item_tmp_off] = (float)Convert.ToDouble(0);
                                            CurrHorTimeBaseOffset[item_tmp_off] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                            UI_horOffsetTextBox[item_tmp_off].Text = CurrHorTimeBaseOffset[item_tmp_off];
                                        }
                                        if (errorCodeOffset == "ok")
                                        {
                                            CurrHorRollValue[item_tmp_off] = (float)Convert.ToDouble(strFinalOffset);
                                            CurrHorTimeBaseOffset[item_tmp_off] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinalOffset), "s");
                                            
                                            UI_horOffsetTextBox[item_tmp_off].Text = CurrHorTimeBaseOffset[item_tmp_off];
                                        }

                                        // This runs after either outcome and passes the texts
                                        // currently in the controls, so the wave view is updated
                                        // from the displayed values, not the raw reply.
                                        HorScaleChanged(UI_horTimeBaseComboBox[item_tmp_off].Text, UI_horOffsetTextBox[item_tmp_off].Text);
                                        // The horizontal trigger marker follows the stored roll
                                        // value, which is 0 after a failure.
                                        RefreshHorTrigLevelDisplay(CurrHorRollValue[item_tmp_off]);
                                        
                                        break;

                                    case "DS_VER_GET_SCALe":

                                        string strFinal = "";
                                        string tmpFunState = "";

                                        int itemCh = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCode = "";

                                        // Two-stage parse: the error check's out value becomes the
                                        // input to the double parser. strFinal is set only when
                                        // both stages report "ok".
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(result[3], out errorCode);
                                        if (tmpFunState == "ok")
                                            tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(errorCode, out strFinal);
                                        // This already runs inside the outer Invoke on the UI
                                        // thread, so this inner call executes its delegate
                                        // immediately.
                                        this.Invoke(new Action(delegate()
                                        {
                                            if (tmpFunState == "MeasError")
                                            {
                                                // A failed read changes only the stored scale; the
                                                // visible combo box keeps its previous text.
                                                CurrverScaleComboBox[itemCh] = "100mV";
                                            }
                                            if (tmpFunState == "ok")
                                            {
                                                CurrverScaleComboBox[itemCh] = strFinal;
                                                string strOutScale;
                                                // The ratio is read back from the combo box first,
                                                // because the displayed scale is computed from the
                                                // stored impedance and ratio together with the raw
                                                // value.
                                                CurrRatioComboBox[itemCh] = UI_ratioComboBox[itemCh].Text;
                                                // The final argument 1 selects the direction used
                                                // for display, and strOutScale receives the text for
                                                // the combo box.
                                                GetVerScaleForControlOrUI(
                                                    CurrImpInputComboBox[itemCh],
                                                    CurrRatioComboBox[itemCh],
                                                    0,
                                                    strFinal,
                                                    out strOutScale,
                                                    1);
                                                UI_verScaleComboBox[itemCh].Text = strOutScale;
                                                VerScaleChangeRefreshUIControls(itemCh, 0);
                                                // The trigger controls are refreshed after the
                                                // scale, because their range depends on the
                                                // channel's scale and offset.
                                                VerScaleAndOffsetChangeRefreshTrigUIControls(itemCh, 0);
                                            }
                                        }));
                                        break;

                                    case "DS_VER_GET_OFFSET":

                                        string strFinalO = "";
                                        string tmpFunStateO = "";
                                        int itemChO = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCodeO = "";

                                        tmpFunStateO = InstrumentCovert.MeasDataToCheckError(result[3], out errorCodeO);
                                        if (tmpFunStateO == "ok")
                                            tmpFunStateO = InstrumentCovert.MeasDataToDoubleRetString(errorCodeO, out strFinalO);

                                        // The flow matches the vertical scale case: check the
                                        // error first, then parse to a number, and finally apply
                                        // the result on the UI thread.
                                        this.Invoke(new Action(delegate()
                                        {
                                            if (tmpFunStateO == "MeasError")
                                            {
                                                CurrverOffsetComboBox[itemChO] = "0V";
                                                CurrVerRollValue[itemChO] = 0;
                                            }
                                            if (tmpFunStateO == "ok")
                                            {
                                                // The offset text is shown in volts, and the same
                                                // number is stored as the roll value used by the
                                                // trigger calculations.
                                                UI_verOffsetTextBox[itemChO].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinalO), "V");
                                                CurrVerRollValue[itemChO] = (float)Convert.ToDouble(strFinalO);
                                                VerScaleAndOffsetChangeRefreshTrigUIControls(itemChO, 0);
                                            }

                                            // This runs after success or failure and passes the
                                            // current scale and offset texts, so a failed read
                                            // redraws with the old displayed offset.
                                            VerScaleChanged(UI_verScaleComboBox[itemChO].Text, UI_verOffsetTextBox[itemChO].Text);
                                        }));
                                        break;

                                    case "DS_VER_GET_COUP":

                                        string tmpFunStateC = "";

                                        int itemChC = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCodeC = "";

                                        tmpFunStateC = InstrumentCovert.MeasDataToCheckError(result[3], out errorCodeC);
                                        if (tmpFunStateC == "MeasError")
                                        {
                                            // A failed coupling read resets only the stored value
                                            // to "DC"; the combo box is left unchanged.
                                            CurrCouplingComboBox[itemChC] = "DC";

                                        }
                                        if (tmpFunStateC == "ok")
                                        {
                                            // The cleaned reply is stored and shown as is, so the
                                            // combo box text is exactly what the instrument
                                            // returned.
                                            CurrCouplingComboBox[itemChC] = errorCodeC;
                                            UI_couplingComboBox[itemChC].Text = errorCodeC;

                                        }
                                        break;

                                    case "DS_VER_GET_BW":

                                        string tmpFunStateB = "";
                                        int itemChB = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCodeB = "";

                                        tmpFunStateB = InstrumentCovert.MeasDataToCheckError(result[3], out errorCodeB);
                                        if (tmpFunStateB == "MeasError")
                                        {
                                            // As with coupling, only the stored bandwidth limit
                                            // falls back to "OFF" on failure.
                                            CurrBWLimitComboBox[itemChB] = "OFF";
                                        }
                                        if (tmpFunStateB == "ok")
                                        {
                                            CurrBWLimitComboBox[itemChB] = errorCodeB;
                                            UI_bwLimitComboBox[itemChB].Text = errorCodeB;
                                        }
                                        break;

                                    case "DS_VER_GET_PROBe":

                                        string tmpFunStateProbe = "";

                                        int itemChProbe = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCodeProbe = "";

                                        tmpFunStateProbe = InstrumentCovert.MeasDataToCheckError(result[3], out errorCodeProbe);
                                        if (tmpFunStateProbe == "MeasError")
                                        {
                                            CurrRatioComboBox[itemChProbe] = "1X";
                                        }
                                        if (tmpFunStateProbe == "ok")
                                        {
                                            string modifRatio;
                                            // The state keeps the raw probe reply, while the combo
                                            // box gets the form converted by
                                            // GetRatioForControlOrUI in display direction 1.
                                            CurrRatioComboBox[itemChProbe] = errorCodeProbe;
                                            GetRatioForControlOrUI(0,
                                                errorCodeProbe,
                                                out modifRatio, 1);
                                            UI_ratioComboBox[itemChProbe].Text = modifRatio;
                                        }
                                        break;

                                    case "DS_VER_GET_INVert":

                                        string tmpFunStateInvert = "";

                                        int itemChInvert = Convert.ToInt16((result[2].Replace("CH", ""))) - 1;
                                        string errorCodeInvert = "";

                                        tmpFunStateInvert = InstrumentCovert.MeasDataToCheckError(result[3], out errorCodeInvert);
                                        if (tmpFunStateInvert == "MeasError")
                                        {
                                            CurrInvertComboBox[itemChInvert] = "OFF";
                                        }
                                        if (tmpFunStateInvert == "ok")
                                        {
                                            string tmpStr = "";
                                            // The raw reply is stored, but the combo box shows a
                                            // label: a reply containing '0' shows "OFF", and any
                                            // other reply shows "ON".
                                            CurrInvertComboBox[itemChInvert] = errorCodeInvert;

                                            if (errorCodeInvert.Contains("0"))
                                            {
                                                tmpStr = "OFF";
                                            }
                                            else
                                            {
                                                tmpStr = "ON";
                                            }
                                            UI_verInvertComboBox[itemChInvert].Text = tmpStr;

                                        }
                                        break;
                                }
                            }
                        }
                    }
                }));
            }
        }
    }
}

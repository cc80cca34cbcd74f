/*
 * Queues raw instrument query replies and applies them to per-channel setting caches and form
 * controls. Replies are appended with AddDSReturnValues. A polling loop sleeps, then takes the
 * whole queue at once through GetDSRetuenInstruementRetValue, so each reply is handled exactly
 * once. Each semicolon-separated record is dispatched on its second field. A handled record first
 * updates a Curr... cache array indexed by the zero-based channel, then the matching UI_ control,
 * then the refresh helpers that depend on it. CheckDSReturnValueDataThread runs a whole batch on
 * the UI thread in one Invoke. CheckDSReturnValueDataThreadEx parses on its own thread and invokes
 * once per record.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using eboxcore.util;

namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        /// <summary>Poll period (ms) of the reply loop; the query replies wait in dsReturnValues.</summary>
        private int mCheckDSReturnDataThreadTime = 100;
        /// <summary>
        /// Shared queue between the code that adds replies and the polling loop; every access goes
        /// through a lock on the list itself, so both sides must use the two methods below rather
        /// than touching it directly.
        /// </summary>
        private readonly List<string> dsReturnValues = new List<string>();

        /// <summary>
        /// Appends a batch under the lock, keeping the incoming order, so the loop processes
        /// replies in the order they were added.
        /// </summary>
        private void AddDSReturnValues(List<string> list)
        {
            lock (dsReturnValues) dsReturnValues.AddRange(list);
        }

        /// <summary>
        /// Takes a snapshot and clears the queue inside one lock, so a reply added concurrently
        /// lands either in this batch or in the next one, never in both and never lost between copy
        /// and clear. An empty queue yields an empty list, not null.
        /// </summary>
        private List<string> GetDSRetuenInstruementRetValue()
        {
            lock (dsReturnValues)
            {
                // Copy first, then clear; clearing before copying would drop the batch.
                var list = new List<string>(dsReturnValues);
                dsReturnValues.Clear();
                return list;
            }
        }

        /// <summary>
        /// Background loop that applies a whole batch in one UI-thread call, so controls never see
        /// a half-applied batch from this loop.
        /// </summary>
        private void CheckDSReturnValueDataThread()
        {
            // The loop runs until the form is gone. Each pass sleeps first, then processes every
            // reply collected since the last pass on the UI thread.
            while (true)
            {
                // Sleeping at the top means a reply waits up to one full period, 100 ms by
                // default, before it is seen.
                Thread.Sleep(mCheckDSReturnDataThreadTime);
                // A fresh list is taken on each pass, so the lambda below captures this pass's
                // batch and not a later one.
                List<string> list = GetDSRetuenInstruementRetValue();

                // Built on this thread but run on the UI thread by Invoke, so every control write
                // and helper call inside it happens on the thread that owns the form.
                Action checkReturnValues = () =>
                {
                    for (int i = 0; i < list.Count(); i++)
                    {
                        // Records are expected to split into at least four fields: status, command
                        // name, channel such as "CH1", and reply value. Indexes 1 to 3 are read
                        // below.
                        string[] strArray = list[i].Split(';');
                        // The reply is processed only if the first field contains "0" and the
                        // value field has no "ERROR" in any letter case. For example, a value of
                        // "error" skips the record. Records that fail this test are dropped
                        // silently.
                        if (strArray[0].Contains("0") && !strArray[3].ToUpper().Contains("ERROR"))
                        {
                            // Matching on the command name is exact and case-sensitive, including
                            // the mixed casing of names such as "DS_HOR_GET_SCALe". Any name not
                            // listed falls through and is ignored.
                            switch (strArray[1])
                            {
                                #region DS_GET_CHAN

                                // Reflects the channel on/off state in the switch button and in
                                // the touch-screen channel labels.
                                case "DS_GET_CHAN":
                                    {
                                        string tmpFunState = "";
                                        string strFinal = "";
                                        // Turns the channel field into a zero-based array index.
                                        // For example, "CH2" becomes "2", then 2 - 1 = 1. A field
                                        // without a digit throws from Convert.ToInt16.
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        // Produces a state string and the cleaned value. Only the
                                        // states "MeasError" and "ok" are acted on below; any
                                        // other state leaves the cache and the button unchanged.
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                        // An error reply is treated as channel off in both the
                                        // cache and the button.
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrSwitchButtonStatue[itemChx] = false;
                                            UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            // Any value containing "1" counts as on. For example,
                                            // "1" gives true and "0" gives false.
                                            if (strFinal.Contains("1"))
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

                                        // Only the first two channels mirror the switch into the
                                        // touch-screen labels. Labels 3 and 4 are forced off on
                                        // every pass whatever the channel, and the refresh below
                                        // redraws with these values.
                                        if (itemChx == 0)
                                            DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                                        if (itemChx == 1)
                                            DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;
                                        DSTouchScreen.m_SySisDispCH3Lable = false;
                                        DSTouchScreen.m_SySisDispCH4Lable = false;
                                        DSTouchScreen.f_Left_Refresh();
                                        break;

                                    }
                                #endregion
                                #region DS_HOR_GET_SCALe

                                // Updates the timebase display from a horizontal scale reply and
                                // then re-derives the controls that depend on the timebase.
                                case "DS_HOR_GET_SCALe":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        // Converts the reply to a numeric string in strFinal.
                                        // strFinal is reused below for the index lookup, even when
                                        // the state is not "ok".
                                        tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strArray[3], out strFinal);
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        if (tmpFunState == "MeasError")
                                        {
                                            // On error the timebase shows 0 seconds, formatted the
                                            // same way as a real value, so the combobox never
                                            // keeps stale text.
                                            CurrHorTimeBaseComBox[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                            UI_horTimeBaseComboBox[itemChx].Text = CurrHorTimeBaseComBox[itemChx];
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            // The value is formatted in seconds by
                                            // MeasDataToG3Unit, and the same text goes to both the
                                            // cache and the combobox.
                                            CurrHorTimeBaseComBox[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "s");
                                            UI_horTimeBaseComboBox[itemChx].Text = CurrHorTimeBaseComBox[itemChx];
                                        }
                                        string strUiTimeBase = "";
                                        // Looks up the position of this timebase in the list known
                                        // to the UI. A result of -1 means the value is not in that
                                        // list.
                                        int idItem = GetHorScaleForControlOrUI(0, strFinal, "", out strUiTimeBase, 1);
                                        // With no matching entry, the offset controls and cursor
                                        // values are left as they were rather than refreshed
                                        // against an unknown index.
                                        if (idItem == -1)
                                            break;
                                        // Order matters here: offset controls are rebuilt for the
                                        // new scale index first, then the channel's offset
                                        // display, then cursor readouts, which depend on both.
                                        HorScaleChangeRefreshHorOffsetUIControls(0, idItem);
                                        HorScaleChangeRefreshUIHorOffset(itemChx);
                                        UpdateCursorMeasValue();
                                        break;

                                    }
                                #endregion
                                #region DS_HOR_GET_OFFSET

                                // Stores the horizontal offset both as a float for internal
                                // calculations and as unit text for the textbox.
                                case "DS_HOR_GET_OFFSET":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strArray[3], out strFinal);
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        if (tmpFunState == "MeasError")
                                        {
                                            // An error resets the numeric offset to 0 and shows 0
                                            // seconds, keeping the float and the text in
                                            // agreement.
                                            CurrHorRollValue[itemChx] = (float)Convert.ToDouble(0);
                                            CurrHorTimeBaseOffset[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                            UI_horOffsetTextBox[itemChx].Text = CurrHorTimeBaseOffset[itemChx];
                                        }
                                        if (tmpFunState == "ok")
                                        {
                                            // The float holds the raw seconds value. For example,
                                            // "0.002" gives 0.002f, while the textbox gets the
                                            // unit-formatted text of the same number.
                                            CurrHorRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                            CurrHorTimeBaseOffset[itemChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "s");
                                            UI_horOffsetTextBox[itemChx].Text = CurrHorTimeBaseOffset[itemChx];
                                        }
                                        // Runs for every outcome and reads back what the controls
                                        // now show, so a reply in any other state re-applies the
                                        // existing timebase and offset text.
                                        HorScaleChanged(UI_horTimeBaseComboBox[itemChx].Text, UI_horOffsetTextBox[itemChx].Text);
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_SCALe

                                // Vertical scale reply. It is parsed in two stages: first an error
                                // check, then conversion to a numeric string.
                                case "DS_VER_GET_SCALe":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);


                                        // The numeric conversion runs only on a clean value, and
                                        // its state replaces the first one. A conversion failure
                                        // therefore reaches the handler below as that new state.
                                        if (tmpFunState == "ok")
                                            tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);

                                        // This loop is already on the UI thread, and
                                        // Control.Invoke called on the owning thread runs the
                                        // delegate directly, so this is a synchronous call here.
                                        this.Invoke((Action)(() =>
                                        {
                                            if (tmpFunState == "MeasError")
                                            {
                                                // On error only the cache falls back to 100 mV. The
                                                // scale combobox keeps its current text.
                                                CurrverScaleComboBox[itemChx] = "100mV";
                                            }

                                            if (tmpFunState == "ok")
                                            {
                                                string strUiScale = "";
                                                CurrverScaleComboBox[itemChx] = strFinal;
                                                // The probe ratio is re-read from its combobox
                                                // before the lookup, because the displayed scale
                                                // depends on impedance and ratio. Reordering these
                                                // lines would compute the text with a stale ratio.
                                                CurrRatioComboBox[itemChx] = UI_ratioComboBox[itemChx].Text;
                                                // Converts the raw scale into the text for the
                                                // combobox, using the cached impedance and the
                                                // just-synced ratio.
                                                GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strFinal, out strUiScale, 1);
                                                UI_verScaleComboBox[itemChx].Text = strUiScale;
                                                // Scale controls are refreshed before the trigger
                                                // controls, which depend on both scale and offset.
                                                VerScaleChangeRefreshUIControls(itemChx, 0);
                                                VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                            }

                                        }));
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_OFFSET

                                // Vertical offset reply. It uses the same two-stage parse as the
                                // scale reply.
                                case "DS_VER_GET_OFFSET":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);

                                        if (tmpFunState == "ok")
                                            tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);
                                        this.Invoke((Action)(() =>
                                        {
                                            // On error the cache and the numeric offset go to
                                            // zero, but the textbox keeps its text, so
                                            // VerScaleChanged below still sees the old offset
                                            // text.
                                            if (tmpFunState == "MeasError")
                                            {
                                                CurrverOffsetComboBox[itemChx] = "0V";
                                                CurrVerRollValue[itemChx] = 0;
                                            }

                                            if (tmpFunState == "ok")
                                            {
                                                // The offset is shown in volts through
                                                // MeasDataToG3Unit, and the float keeps the raw
                                                // value for calculations.
                                                UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "V");
                                                CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                                VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                            }

                                            // Runs for every outcome, using whatever scale and
                                            // offset text the controls hold after the branches
                                            // above.
                                            VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);
                                        }));
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_COUP

                                // Coupling reply. The value is copied to the combobox unchanged,
                                // so it must match the combobox wording.
                                case "DS_VER_GET_COUP":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                        // On error only the cache falls back to "DC", and the
                                        // combobox keeps its text.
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
                                #endregion

                                #region DS_VER_GET_BW

                                // Bandwidth limit reply. It follows the same pattern as coupling,
                                // with "OFF" as the error fallback.
                                case "DS_VER_GET_BW":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);

                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrBWLimitComboBox[itemChx] = "OFF";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            CurrBWLimitComboBox[itemChx] = strFinal;
                                            UI_bwLimitComboBox[itemChx].Text = strFinal;
                                        }
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_PROBe

                                // Probe ratio reply. The cache keeps the raw value, and the
                                // combobox gets a converted text.
                                case "DS_VER_GET_PROBe":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                        if (tmpFunState == "MeasError")
                                        {
                                            // The error fallback is "1X" in the cache only.
                                            CurrRatioComboBox[itemChx] = "1X";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string str1XUnit = "";
                                            CurrRatioComboBox[itemChx] = strFinal;
                                            // Maps the raw ratio to its display text through the
                                            // out parameter; the return value is not used.
                                            GetRatioForControlOrUI(0, strFinal, out str1XUnit, 1);
                                            UI_ratioComboBox[itemChx].Text = str1XUnit;
                                        }
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_IMP

                                // Input impedance reply. Impedance affects which scale values
                                // apply, so a change triggers scale and trigger refreshes.
                                case "DS_VER_GET_IMP":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                        if (tmpFunState == "MeasError")
                                        {
                                            // The error fallback is "1MΩ" in the cache only. No
                                            // refresh runs on error.
                                            CurrImpInputComboBox[itemChx] = "1MΩ";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string strUiImp = "";
                                            CurrImpInputComboBox[itemChx] = strFinal;
                                            // Converts the raw impedance into the combobox text.
                                            GetImpInputForControlOrUI(0, strFinal, out strUiImp, 1);
                                            UI_impInputComboBox[itemChx].Text = strUiImp;
                                            // The scale choices are rebuilt for the new impedance
                                            // first, then the scale controls, then the trigger
                                            // controls, each step relying on the one before.
                                            ImpChangeRefreshScaleUIControls(itemChx);
                                            VerScaleChangeRefreshUIControls(itemChx, 0);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }
                                        break;
                                    }
                                #endregion
                                #region DS_VER_GET_INVert

                                // Invert reply. The cache keeps the raw value, while the combobox
                                // shows ON or OFF.
                                case "DS_VER_GET_INVert":
                                    {
                                        string strFinal = "";
                                        string tmpFunState = "";
                                        int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                        tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);

                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrInvertComboBox[itemChx] = "OFF";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string strUiInvert = "";
                                            CurrInvertComboBox[itemChx] = strFinal;
                                            // Any value containing "0" reads as OFF, and anything
                                            // else reads as ON. For example, "0" gives OFF and "1"
                                            // gives ON.
                                            if (strFinal.Contains("0"))
                                            {
                                                strUiInvert = "OFF";
                                            }
                                            else
                                            {
                                                strUiInvert = "ON";
                                            }
                                            UI_verInvertComboBox[itemChx].Text = strUiInvert;
                                        }
                                        break;
                                    }
                                    #endregion
                            }
                        }
                    }
                };
                // An empty batch skips the UI call entirely, so idle passes cost no cross-thread
                // round trip.
                if (list.Count == 0) continue;
                try
                {
                    // Invoke blocks this thread until the whole batch has been applied, so the
                    // next sleep starts only after the UI work is done.
                    this.Invoke(checkReturnValues);
                }
                catch (InvalidOperationException)
                {
                    return; // the form was closed
                }
            }
        }

        /// <summary>
        /// This loop has the same record handling, but horizontal replies are not handled here.
        /// Each case updates the controls on the UI thread through Invoke.
        /// </summary>
        private void CheckDSReturnValueDataThreadEx()
        {
            // Unlike the first loop, this one has no empty-batch check and no exit path; it relies
            // on the per-record Invoke calls below.
            while (true)
            {
                // Same polling period and draining as the first loop, with the same atomic
                // snapshot-and-clear.
                Thread.Sleep(mCheckDSReturnDataThreadTime);
                List<string> list = GetDSRetuenInstruementRetValue();
                // Records are parsed on this background thread, and only the control updates are
                // marshalled. A horizontal reply taken from the queue here is discarded, because
                // the switch has no case for it.
                for (int i = 0; i < list.Count(); i++)
                {

                    // The same four-field layout applies here: status, command, channel and value.
                    string[] strArray = list[i].Split(';');

                    // The same acceptance test as the first loop: the status contains "0" and the
                    // value has no "ERROR".
                    if (strArray[0].Contains("0") && !strArray[3].ToUpper().Contains("ERROR"))
                    {
                        switch (strArray[1])
                        {
                            #region DS_GET_CHAN
                            case "DS_GET_CHAN":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    // Each case captures its own parsed locals, so a closure never
                                    // sees values from another record. Invoke blocks until the
                                    // update has run.
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrSwitchButtonStatue[itemChx] = false;
                                            UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            if (strFinal.Contains("1"))
                                            {
                                                CurrSwitchButtonStatue[itemChx] = true;
                                                UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                            }
                                            else
                                            {
                                                CurrSwitchButtonStatue[itemChx] = false;
                                                UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                            }
                                            // Unlike the first loop, a successful channel reply
                                            // here also resets the waveform display parameters
                                            // with three "0" arguments. This happens after the
                                            // button is set and before the labels are copied.
                                            SetBeginDSWaveDisplayPara("0", "0", "0");
                                        }

                                        // As in the first loop, labels 3 and 4 are always forced
                                        // off, and only channels 1 and 2 follow their switch.
                                        if (itemChx == 0)
                                            DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                                        if (itemChx == 1)
                                            DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;
                                        DSTouchScreen.m_SySisDispCH3Lable = false;
                                        DSTouchScreen.m_SySisDispCH4Lable = false;
                                        DSTouchScreen.f_Left_Refresh();
                                    }));
                                    break;

                                }
                            #endregion

                            #region DS_VER_GET_COUP
                            // The parse runs off the UI thread; only the cache and combobox writes
                            // are marshalled.
                            case "DS_VER_GET_COUP":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    // Same rule as before: the error fallback touches only the
                                    // cache, and "ok" copies the raw value into the combobox.
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrCouplingComboBox[itemChx] = "DC";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            CurrCouplingComboBox[itemChx] = strFinal;
                                            UI_couplingComboBox[itemChx].Text = strFinal;
                                        }
                                    }));
                                    break;
                                }
                            #endregion

                            #region DS_VER_GET_BW
                            // Bandwidth limit handling, identical to the first loop but with its
                            // own Invoke per record.
                            case "DS_VER_GET_BW":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    this.Invoke((Action)(() =>
                                    {


                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrBWLimitComboBox[itemChx] = "OFF";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            CurrBWLimitComboBox[itemChx] = strFinal;
                                            UI_bwLimitComboBox[itemChx].Text = strFinal;
                                        }
                                    }));
                                    break;
                                }
                            #endregion
                            #region DS_VER_GET_PROBe

                            // Probe ratio handling, identical to the first loop, with the
                            // conversion run on the UI thread.
                            case "DS_VER_GET_PROBe":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrRatioComboBox[itemChx] = "1X";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string str1XUnit = "";
                                            CurrRatioComboBox[itemChx] = strFinal;
                                            GetRatioForControlOrUI(0, strFinal, out str1XUnit, 1);
                                            UI_ratioComboBox[itemChx].Text = str1XUnit;
                                        }
                                    }));
                                    break;
                                }
                            #endregion
                            #region DS_VER_GET_IMP
                            // Impedance handling. The refresh order matters as before: impedance
                            // first, then scale choices, scale controls and trigger controls.
                            case "DS_VER_GET_IMP":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrImpInputComboBox[itemChx] = "1MΩ";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string strUiImp = "";
                                            CurrImpInputComboBox[itemChx] = strFinal;
                                            GetImpInputForControlOrUI(0, strFinal, out strUiImp, 1);
                                            UI_impInputComboBox[itemChx].Text = strUiImp;
                                            // These helpers touch controls, so they stay inside
                                            // the invoked delegate rather than after it.
                                            ImpChangeRefreshScaleUIControls(itemChx);
                                            VerScaleChangeRefreshUIControls(itemChx, 0);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }
                                    }));
                                    break;
                                }
                            #endregion
                            #region DS_VER_GET_INVert

                            // Invert handling. A value containing "0" means OFF, and otherwise ON.
                            case "DS_VER_GET_INVert":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    this.Invoke((Action)(() =>
                                    {

                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrInvertComboBox[itemChx] = "OFF";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string strUiInvert = "";
                                            CurrInvertComboBox[itemChx] = strFinal;
                                            // Shows the raw reply as ON or OFF text in the
                                            // combobox.
                                            if (strFinal.Contains("0"))
                                            {
                                                strUiInvert = "OFF";
                                            }
                                            else
                                            {
                                                strUiInvert = "ON";
                                            }
                                            UI_verInvertComboBox[itemChx].Text = strUiInvert;
                                        }
                                    }));
                                    break;
                                }
                            #endregion
                            #region DS_VER_GET_SCALe

                            // Vertical scale reply. Both parse stages run here on the background
                            // thread before marshalling.
                            case "DS_VER_GET_SCALe":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);
                                    // A conversion failure replaces the "ok" state, so neither
                                    // branch in the delegate runs unless that failure state is
                                    // "MeasError".
                                    if (tmpFunState == "ok")
                                        tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);

                                    // Reads the ratio combobox and writes the scale combobox, so
                                    // this must run on the UI thread. The ratio is synced before
                                    // the lookup, as in the first loop.
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrverScaleComboBox[itemChx] = "100mV";
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            string strUiScale = "";
                                            CurrverScaleComboBox[itemChx] = strFinal;
                                            CurrRatioComboBox[itemChx] = UI_ratioComboBox[itemChx].Text;
                                            GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strFinal, out strUiScale, 1);
                                            UI_verScaleComboBox[itemChx].Text = strUiScale;
                                            VerScaleChangeRefreshUIControls(itemChx, 0);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }

                                    }));
                                    break;
                                }
                            #endregion
                            #region DS_VER_GET_OFFSET

                            // Vertical offset reply, parsed in two stages off the UI thread.
                            case "DS_VER_GET_OFFSET":
                                {
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    int itemChx = (Convert.ToInt16(strArray[2].Replace("CH", "")) - 1);
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(strArray[3], out strFinal);

                                    // Only a clean value is converted to a number; otherwise the
                                    // error-check state is kept.
                                    if (tmpFunState == "ok")
                                        tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(strFinal, out strFinal);
                                    this.Invoke((Action)(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrverOffsetComboBox[itemChx] = "0V";
                                            CurrVerRollValue[itemChx] = 0;
                                        }

                                        if (tmpFunState == "ok")
                                        {
                                            UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "V");
                                            CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }

                                        // Runs for every outcome with the current control text.
                                        // After an error the offset textbox still shows its
                                        // earlier value.
                                        VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);
                                    }));
                                    break;
                                }
                                #endregion
                        }
                    }
                }
            }
        }
    }
}

/*
 * Turns batches of instrument reply records into the form's per-channel settings and the controls
 * that show them. Both handlers deserialise a string list, then on the UI thread split each record
 * on ';'. A record is skipped unless its code field contains "0" and its reply has no "ERROR";
 * otherwise it is dispatched on its function name. The channel text "CHn" becomes index n-1 into
 * the Curr* arrays, which store the settings, and into the UI_* control arrays, which display
 * them. Each reply is checked through InstrumentCovert, which yields a status: on "ok" the value
 * is stored, shown and dependent controls are refreshed, while on "MeasError" a default is stored
 * instead. MsgReadCfgTextFun also accepts ON/OFF text, a FULL or numeric bandwidth and numeric
 * probe and impedance replies, and has no horizontal cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eboxcore;
using eboxcore.util;

namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// Static, so one instance is built at type initialisation and shared by every
        /// EvdeniaGDS1102 form; its arguments are used as they stand.
        /// </summary>
        static DSScreenPara EvdeniaGDS1Para = new DSScreenPara(0, 1000, -26214, 26213, 10F, 8F);

        //消息线程返回函数
        /// <summary>
        /// Applies the reply lines of one 610 request (resp.Data, a MsgPack list of
        /// "rc;FUNC;params;reply") to the controls.
        /// </summary>
        private void MsgReadCfgFun(object sender, eboxsocket.tcp.TCPMessage e)
        {
            // The parse runs on the socket thread. Only the control updates below are marshalled
            // to the UI thread.
            List<string> list = e.Data.Deserialize<List<string>>();
            // Control.Invoke is synchronous, so the socket thread waits here until every record in
            // the batch has been applied. An exception thrown inside the delegate is rethrown on
            // the socket thread and ends the rest of the batch.
            this.Invoke(new Action(() =>
            {
                // Records are applied in list order, so a later record for the same channel and
                // setting overwrites an earlier one. Some cases also read control text written by
                // an earlier record.
                for (int i = 0; i < list.Count(); i++)
                {
                    // Fields are _s[0] code, _s[1] function name, _s[2] channel parameter and
                    // _s[3] reply. A record with fewer than four fields throws
                    // IndexOutOfRangeException at the test below.
                    string[] _s = list[i].Split(';');
                    // 0.ToString() is "0", and the test is a substring match, so codes "0" and
                    // "10" both pass while "1" does not. The ERROR check is case-insensitive
                    // because the reply is upper-cased first.
                    if (_s[0].Contains(0.ToString()) && !_s[3].ToUpper().Contains("ERROR"))
                    {

                        // The match is exact and case-sensitive, mixed-case names included. Any
                        // function name not listed here is ignored without effect.
                        switch (_s[1])
                        {
                            case "DS_GET_CHAN":
                                String itemGetState;
                                string tmpGetState = "";
                                // Example: "CH2" becomes "2", then 2, then index 1. Text that is
                                // not a number makes Convert.ToInt16 throw, and "CH0" gives -1,
                                // which fails at the first array access.
                                int itenChxGet = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                // Only the statuses "MeasError" and "ok" are acted on. Any other
                                // status leaves the stored state and the switch untouched, but the
                                // label flags below are still rewritten from the switch.
                                tmpGetState = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetState);

                                // A reply that fails validation shows the channel as switched off.
                                if (tmpGetState == "MeasError")
                                {
                                    CurrSwitchButtonStatue[itenChxGet] = false;
                                    UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];

                                }

                                if (tmpGetState == "ok")
                                {
                                    // Substring test: a reply of "1" switches the channel on, and
                                    // anything without a '1' switches it off.
                                    if (itemGetState.Contains("1"))
                                    {

                                        CurrSwitchButtonStatue[itenChxGet] = true;
                                        UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];
                                    }
                                    else
                                    {
                                        CurrSwitchButtonStatue[itenChxGet] = false;
                                        UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];
                                    }
                                    // The capture card's wave refresh (611) follows the channel states.
                                    SetBeginDSWaveDisplayPara("0", "0", "0");
                                }
                                // Only channels 0 and 1 have label flags here. The CH3, CH4, math
                                // and FFT flags are cleared on every channel record, whatever its
                                // index.
                                if (itenChxGet == 0) DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itenChxGet].Checked;
                                if (itenChxGet == 1) DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itenChxGet].Checked;
                                DSTouchScreen.m_SySisDispCH3Lable = false;
                                DSTouchScreen.m_SySisDispCH4Lable = false;
                                DSTouchScreen.m_SySisDispMathLable = false;
                                DSTouchScreen.m_SySisDispFFTLable = false;
                                // Redraws the touch screen's left-side labels from the flags just
                                // set.
                                DSTouchScreen.f_Left_Refresh();
                                break;

                            // Horizontal time base. The stored text and the combo box text are
                            // kept equal in both branches.
                            case "DS_HOR_GET_SCALe":
                                String itemHorGetScale;
                                string tmpGetHorScale = InstrumentCovert.MeasDataToDoubleRetString(_s[3], out itemHorGetScale);
                                int itenChxHorScale = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                if (tmpGetHorScale == "MeasError")
                                {
                                    // On "MeasError" a zero time base is formatted with unit "s"
                                    // and shown instead.
                                    CurrHorTimeBaseComBox[itenChxHorScale] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horTimeBaseComboBox[itenChxHorScale].Text = CurrHorTimeBaseComBox[itenChxHorScale];
                                }
                                if (tmpGetHorScale == "ok")
                                {

                                    // The reply's number of seconds is formatted with unit "s" for
                                    // the combo box.
                                    CurrHorTimeBaseComBox[itenChxHorScale] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(itemHorGetScale), "s");
                                    UI_horTimeBaseComboBox[itenChxHorScale].Text = CurrHorTimeBaseComBox[itenChxHorScale];
                                }

                                String tmpHorGetScaleToUI;
                                // This still runs with the raw reply when it was a measurement
                                // error. A return value of -1 ends only this case, so later
                                // records in the batch are still applied.
                                int retStatueGetHorScale = GetHorScaleForControlOrUI(0, itemHorGetScale, "", out tmpHorGetScaleToUI, 1);
                                if (retStatueGetHorScale == -1) break;
                                // The value returned by GetHorScaleForControlOrUI is passed on, so
                                // the offset controls follow the scale just received.
                                HorScaleChangeRefreshHorOffsetUIControls(0, retStatueGetHorScale);
                                // Then the offset text for this channel is refreshed from the new
                                // scale.
                                HorScaleChangeRefreshUIHorOffset(itenChxHorScale);
                                break;
                            // Horizontal offset: the float in CurrHorRollValue and the text in
                            // CurrHorTimeBaseOffset are set from the same reply.
                            case "DS_HOR_GET_OFFSET":
                                String itemHorGetOffset;
                                string tmpGetHorOffset = "";
                                tmpGetHorOffset = InstrumentCovert.MeasDataToDoubleRetString(_s[3], out itemHorGetOffset);
                                int itenChxHorOffset = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                if (tmpGetHorOffset == "MeasError")
                                {
                                    // On "MeasError" both the float and the text are reset to zero
                                    // seconds, so they stay consistent.
                                    CurrHorRollValue[itenChxHorOffset] = (float)Convert.ToDouble(0);
                                    CurrHorTimeBaseOffset[itenChxHorOffset] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                    UI_horOffsetTextBox[itenChxHorOffset].Text = CurrHorTimeBaseOffset[itenChxHorOffset];
                                }
                                if (tmpGetHorOffset == "ok")
                                {

                                    CurrHorRollValue[itenChxHorOffset] = (float)Convert.ToDouble(itemHorGetOffset);
                                    CurrHorTimeBaseOffset[itenChxHorOffset] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(itemHorGetOffset), "s");
                                    UI_horOffsetTextBox[itenChxHorOffset].Text = CurrHorTimeBaseOffset[itenChxHorOffset];
                                }
                                // Runs on every status and reads both texts back from the
                                // controls. A scale record earlier in the same batch is therefore
                                // already reflected here.
                                HorScaleChanged(UI_horTimeBaseComboBox[itenChxHorOffset].Text, UI_horOffsetTextBox[itenChxHorOffset].Text);
                                break;

                            // Vertical scale is validated in two stages: the error check, then a
                            // numeric parse that runs only if the check passed.
                            case "DS_VER_GET_SCALe":
                                String strFinalGetVerScale = "";
                                int itemChxGetVerScale;
                                String tmpFunStateGetVerScale = "";
                                String itemGetVerScale;
                                itemChxGetVerScale = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpFunStateGetVerScale = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetVerScale);
                                // The numeric parse overwrites the status, so a reply that passes
                                // the error check but is not numeric can still end as "MeasError".
                                if (tmpFunStateGetVerScale == "ok") tmpFunStateGetVerScale = InstrumentCovert.MeasDataToDoubleRetString(itemGetVerScale, out strFinalGetVerScale);
                                // Already on the UI thread here, so this nested Invoke runs the
                                // delegate at once, and record order is kept.
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunStateGetVerScale == "MeasError")
                                    {
                                        // Only the stored scale falls back to "100mV"; the combo
                                        // box keeps its previous text.
                                        CurrverScaleComboBox[itemChxGetVerScale] = "100mV";
                                    }
                                    if (tmpFunStateGetVerScale == "ok")
                                    {
                                        string strVScaleGet;
                                        CurrverScaleComboBox[itemChxGetVerScale] = strFinalGetVerScale;
                                        // The ratio is reread from the combo box before
                                        // conversion, so a probe record earlier in the batch
                                        // affects this scale.
                                        CurrRatioComboBox[itemChxGetVerScale] = UI_ratioComboBox[itemChxGetVerScale].Text;
                                        // The displayed scale is derived from the raw value
                                        // together with the channel's impedance and probe ratio.
                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChxGetVerScale], CurrRatioComboBox[itemChxGetVerScale], 0,
                                            strFinalGetVerScale, out strVScaleGet, 1);
                                        UI_verScaleComboBox[itemChxGetVerScale].Text = strVScaleGet;
                                        // Vertical scale and trigger controls are refreshed only
                                        // after the new scale text is in place.
                                        VerScaleChangeRefreshUIControls(itemChxGetVerScale, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChxGetVerScale, 0);
                                    }
                                }));
                                break;
                            // Vertical offset uses the same two-stage check as the vertical scale.
                            case "DS_VER_GET_OFFSET":
                                String strFinalGetVerOffset = "";
                                int itemChxGetVerOffset;
                                String tmpFunStateGetVerOffset = "";
                                String itemGetVerOffset;
                                itemChxGetVerOffset = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpFunStateGetVerOffset = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetVerOffset);
                                if (tmpFunStateGetVerOffset == "ok") tmpFunStateGetVerOffset = InstrumentCovert.MeasDataToDoubleRetString(itemGetVerOffset, out strFinalGetVerOffset);
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunStateGetVerOffset == "MeasError")
                                    {
                                        // On "MeasError" the stored text and the float are reset,
                                        // but the offset text box keeps what it showed.
                                        CurrverOffsetComboBox[itemChxGetVerOffset] = "0V";
                                        CurrVerRollValue[itemChxGetVerOffset] = 0;
                                    }
                                    if (tmpFunStateGetVerOffset == "ok")
                                    {
                                        // The text box shows the value formatted with unit "V",
                                        // and CurrVerRollValue keeps the same number as a float.
                                        UI_verOffsetTextBox[itemChxGetVerOffset].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinalGetVerOffset), "V");
                                        CurrVerRollValue[itemChxGetVerOffset] = (float)Convert.ToDouble(strFinalGetVerOffset);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChxGetVerOffset, 0);
                                    }
                                    // Runs on both statuses with the texts currently in the
                                    // controls, so a scale record earlier in the batch is
                                    // included.
                                    VerScaleChanged(UI_verScaleComboBox[itemChxGetVerOffset].Text, UI_verOffsetTextBox[itemChxGetVerOffset].Text);
                                }));
                                break;
                            // Coupling: on "ok" the reply text is stored and shown as it is, with
                            // no mapping.
                            case "DS_VER_GET_COUP":
                                String itemGetCoup;
                                string tmpGetCoup = "";
                                int itenChxGetCoup = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetCoup = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetCoup);
                                if (tmpGetCoup == "MeasError")
                                {
                                    // On "MeasError" only the stored value becomes "DC"; the combo
                                    // box is left as it was.
                                    CurrCouplingComboBox[itenChxGetCoup] = "DC";
                                }
                                if (tmpGetCoup == "ok")
                                {
                                    CurrCouplingComboBox[itenChxGetCoup] = itemGetCoup;
                                    UI_couplingComboBox[itenChxGetCoup].Text = itemGetCoup;
                                }
                                break;
                            // Bandwidth limit: the reply text is stored and shown unchanged on
                            // "ok", and "OFF" is stored on "MeasError".
                            case "DS_VER_GET_BW":
                                String itemGetBW;
                                string tmpGetBW = "";
                                int itenChxGetBW = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetBW = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetBW);
                                if (tmpGetBW == "MeasError")
                                {
                                    CurrBWLimitComboBox[itenChxGetBW] = "OFF";
                                }
                                if (tmpGetBW == "ok")
                                {
                                    CurrBWLimitComboBox[itenChxGetBW] = itemGetBW;
                                    UI_bwLimitComboBox[itenChxGetBW].Text = itemGetBW;
                                }
                                break;
                            // Probe ratio: the raw reply is stored, and GetRatioForControlOrUI
                            // turns it into the combo box text.
                            case "DS_VER_GET_PROBe":
                                String itemGetProbe;
                                string tmpGetProbe = "";
                                int itenChxGetPorbe = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetProbe = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetProbe);
                                if (tmpGetProbe == "MeasError")
                                {
                                    // On "MeasError" only the stored ratio falls back to "1X".
                                    CurrRatioComboBox[itenChxGetPorbe] = "1X";
                                }
                                if (tmpGetProbe == "ok")
                                {
                                    String strRatioGet;
                                    CurrRatioComboBox[itenChxGetPorbe] = itemGetProbe;
                                    GetRatioForControlOrUI(0, itemGetProbe, out strRatioGet, 1);
                                    UI_ratioComboBox[itenChxGetPorbe].Text = strRatioGet;
                                }
                                break;
                            // Impedance: the raw reply is stored, and its display text comes from
                            // GetImpInputForControlOrUI.
                            case "DS_VER_GET_IMP":
                                String itemGetImp;
                                string tmpGetImp = "";
                                int itenChxGetImp = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetImp = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetImp);
                                if (tmpGetImp == "MeasError")
                                {
                                    // On "MeasError" only the stored value falls back to "1MΩ"; no
                                    // refresh follows.
                                    CurrImpInputComboBox[itenChxGetImp] = "1MΩ";
                                }
                                if (tmpGetImp == "ok")
                                {
                                    String strImpGet;
                                    CurrImpInputComboBox[itenChxGetImp] = itemGetImp;
                                    GetImpInputForControlOrUI(0, itemGetImp, out strImpGet, 1);
                                    UI_impInputComboBox[itenChxGetImp].Text = strImpGet;
                                    // The combo box is set before the scale list, vertical scale
                                    // and trigger controls are refreshed, in that order.
                                    ImpChangeRefreshScaleUIControls(itenChxGetImp);
                                    VerScaleChangeRefreshUIControls(itenChxGetImp, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itenChxGetImp, 0);
                                }
                                break;
                            // Invert: the raw reply is stored and mapped to "OFF" or "ON" for
                            // display.
                            case "DS_VER_GET_INVert":
                                String itemGetInvert;
                                string tmpGetInvert = "";
                                int itenChxGetInvert = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetInvert = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetInvert);
                                if (tmpGetInvert == "MeasError")
                                {
                                    CurrInvertComboBox[itenChxGetInvert] = "OFF";
                                }
                                if (tmpGetInvert == "ok")
                                {
                                    String strInvert;
                                    CurrInvertComboBox[itenChxGetInvert] = itemGetInvert;
                                    // Substring test: a reply of "0" shows OFF, and a reply with
                                    // no '0' at all, such as "1", shows ON.
                                    if (itemGetInvert.Contains("0"))
                                    {
                                        strInvert = "OFF";
                                    }
                                    else
                                    {
                                        strInvert = "ON";
                                    }
                                    UI_verInvertComboBox[itenChxGetInvert].Text = strInvert;
                                }
                                break;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Handles the same record layout and filter as MsgReadCfgFun, but for replies in text
        /// form. Channel state may be ON or OFF, bandwidth may be FULL or a number of hertz, and
        /// probe and impedance replies are parsed as numbers. The horizontal cases are not handled
        /// here.
        /// </summary>
        private void MsgReadCfgTextFun(object sender, eboxsocket.tcp.TCPMessage e)
        {
            List<string> list = e.Data.Deserialize<List<string>>();
            this.Invoke(new Action(() =>
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    string[] _s = list[i].Split(';');
                    // Same substring filter as above: any code containing '0' passes, and any
                    // reply containing "ERROR" in any case is skipped.
                    if (_s[0].Contains("0") && !_s[3].ToUpper().Contains("ERROR"))
                    {
                        switch (_s[1])
                        {
                            case "DS_GET_CHAN":
                                String itemGetState;
                                string tmpGetState = "";
                                // Example: "CH1" gives index 0.
                                int itenChxGet = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetState = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetState);
                                if (tmpGetState == "MeasError")
                                {
                                    CurrSwitchButtonStatue[itenChxGet] = false;
                                    UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];
                                }
                                if (tmpGetState == "ok")
                                {
                                    // "1" or "ON" switches the channel on, and "0" or "OFF"
                                    // switches it off. A reply matching neither leaves the switch
                                    // as it was, but the wave refresh below still runs.
                                    if (itemGetState.Contains("1") || itemGetState.Contains("ON"))
                                    {
                                        CurrSwitchButtonStatue[itenChxGet] = true;
                                        UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];
                                    }
                                    else if (itemGetState.Contains("0") || itemGetState.Contains("OFF"))
                                    {
                                        CurrSwitchButtonStatue[itenChxGet] = false;
                                        UI_switchbutton[itenChxGet].Checked = CurrSwitchButtonStatue[itenChxGet];
                                    }
                                    SetBeginDSWaveDisplayPara("0", "0", "0");
                                }
                                // As in MsgReadCfgFun, only channels 0 and 1 set a label flag, and
                                // the other four flags are cleared on every channel record.
                                if (itenChxGet == 0) DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itenChxGet].Checked;
                                if (itenChxGet == 1) DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itenChxGet].Checked;
                                DSTouchScreen.m_SySisDispCH3Lable = false;
                                DSTouchScreen.m_SySisDispCH4Lable = false;
                                DSTouchScreen.m_SySisDispMathLable = false;
                                DSTouchScreen.m_SySisDispFFTLable = false;
                                DSTouchScreen.f_Left_Refresh();
                                break;
                            // Coupling text is stored and shown as received on "ok"; on
                            // "MeasError" only the stored value becomes "DC".
                            case "DS_VER_GET_COUP":
                                String itemGetCoup;
                                string tmpGetCoup = "";
                                int itenChxGetCoup = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetCoup = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetCoup);
                                if (tmpGetCoup == "MeasError")
                                {
                                    CurrCouplingComboBox[itenChxGetCoup] = "DC";
                                }
                                if (tmpGetCoup == "ok")
                                {
                                    CurrCouplingComboBox[itenChxGetCoup] = itemGetCoup;
                                    UI_couplingComboBox[itenChxGetCoup].Text = itemGetCoup;
                                }
                                break;
                            // Bandwidth may arrive as FULL or as a frequency in hertz that is
                            // mapped to a preset.
                            case "DS_VER_GET_BW":
                                String itemGetBW;
                                String strFinalGetBW = "";
                                string tmpGetBW = "";
                                int itenChxGetBW = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetBW = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetBW);
                                // FULL is tested on the checked text before any status test. It
                                // sets the full-bandwidth label in both the stored value and the
                                // combo box.
                                if (itemGetBW.Contains("FULL"))
                                {
                                    CurrBWLimitComboBox[itenChxGetBW] = "全带宽";
                                    UI_bwLimitComboBox[itenChxGetBW].Text = "全带宽";
                                }
                                else
                                {
                                    // Numeric parse only after a passed check; its result replaces
                                    // the status.
                                    if (tmpGetBW == "ok") tmpGetBW = InstrumentCovert.MeasDataToDoubleRetString(itemGetBW, out strFinalGetBW);
                                    if (tmpGetBW == "MeasError")
                                    {
                                        CurrBWLimitComboBox[itenChxGetBW] = "OFF";
                                    }
                                    if (tmpGetBW == "ok")
                                    {
                                        // Exact comparison: a reply that parses to 2e7 shows "20M"
                                        // and one that parses to 1e8 shows "100M". Any other
                                        // value, such as 2.5e7, changes neither the stored value
                                        // nor the combo box.
                                        if (Convert.ToDouble(strFinalGetBW) == 20000000)
                                        {
                                            CurrBWLimitComboBox[itenChxGetBW] = "20M";
                                            UI_bwLimitComboBox[itenChxGetBW].Text = "20M";
                                        }
                                        else if (Convert.ToDouble(strFinalGetBW) == 100000000)
                                        {
                                            CurrBWLimitComboBox[itenChxGetBW] = "100M";
                                            UI_bwLimitComboBox[itenChxGetBW].Text = "100M";
                                        }
                                    }
                                }
                                break;
                            // Probe ratio is read as a number here.
                            case "DS_VER_GET_PROBe":
                                String itemGetProbe;
                                String strFinalGetProbe;
                                string tmpGetProbe = "";
                                int itenChxGetPorbe = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetProbe = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetProbe);
                                // The status used below comes from the numeric parse of the
                                // checked text. The stored ratio is the parsed string, not the raw
                                // reply.
                                tmpGetProbe = InstrumentCovert.MeasDataToDoubleRetString(itemGetProbe, out strFinalGetProbe);
                                if (tmpGetProbe == "MeasError")
                                {
                                    CurrRatioComboBox[itenChxGetPorbe] = "1X";
                                }
                                if (tmpGetProbe == "ok")
                                {
                                    String strRatioGet;
                                    CurrRatioComboBox[itenChxGetPorbe] = strFinalGetProbe;
                                    // The parsed ratio is converted to the combo box text.
                                    GetRatioForControlOrUI(0, strFinalGetProbe, out strRatioGet, 1);
                                    UI_ratioComboBox[itenChxGetPorbe].Text = strRatioGet;
                                }
                                break;
                            // Impedance is also parsed as a number, and the numeric parse sets the
                            // status used below.
                            case "DS_VER_GET_IMP":
                                String itemGetImp;
                                String strFinalGetImp;
                                string tmpGetImp = "";
                                int itenChxGetImp = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetImp = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetImp);
                                tmpGetImp = InstrumentCovert.MeasDataToDoubleRetString(itemGetImp, out strFinalGetImp);
                                if (tmpGetImp == "MeasError")
                                {
                                    CurrImpInputComboBox[itenChxGetImp] = "1MΩ";
                                }
                                if (tmpGetImp == "ok")
                                {
                                    String strImpGet;
                                    CurrImpInputComboBox[itenChxGetImp] = itemGetImp;
                                    GetImpInputForControlOrUI(0, strFinalGetImp, out strImpGet, 1);
                                    UI_impInputComboBox[itenChxGetImp].Text = "1MΩ";
                                    // The refreshes run in the same order as in MsgReadCfgFun:
                                    // scale list, then vertical scale, then trigger.
                                    ImpChangeRefreshScaleUIControls(itenChxGetImp);
                                    VerScaleChangeRefreshUIControls(itenChxGetImp, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(itenChxGetImp, 0);
                                }
                                break;
                            // Invert accepts digits or words.
                            case "DS_VER_GET_INVert":
                                String itemGetInvert;
                                string tmpGetInvert = "";
                                int itenChxGetInvert = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpGetInvert = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetInvert);
                                if (tmpGetInvert == "MeasError")
                                {
                                    CurrInvertComboBox[itenChxGetInvert] = "OFF";
                                }
                                if (tmpGetInvert == "ok")
                                {
                                    String strInvert;
                                    CurrInvertComboBox[itenChxGetInvert] = itemGetInvert;
                                    // "0" or "OFF" shows OFF; any other ok reply, such as "1" or
                                    // "ON", shows ON.
                                    if (itemGetInvert.Contains("0") || itemGetInvert.Contains("OFF"))
                                    {
                                        strInvert = "OFF";
                                    }
                                    else
                                    {
                                        strInvert = "ON";
                                    }
                                    UI_verInvertComboBox[itenChxGetInvert].Text = strInvert;
                                }
                                break;
                            // Same two-stage check, nested Invoke and ratio reread as the vertical
                            // scale case in MsgReadCfgFun.
                            case "DS_VER_GET_SCALe":
                                String strFinalGetVerScale = "";
                                int itemChxGetVerScale;
                                String tmpFunStateGetVerScale = "";
                                String itemGetVerScale;
                                itemChxGetVerScale = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpFunStateGetVerScale = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetVerScale);
                                if (tmpFunStateGetVerScale == "ok") tmpFunStateGetVerScale = InstrumentCovert.MeasDataToDoubleRetString(itemGetVerScale, out strFinalGetVerScale);
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunStateGetVerScale == "MeasError")
                                    {
                                        // Only the stored scale falls back to "100mV"; the control
                                        // is not changed.
                                        CurrverScaleComboBox[itemChxGetVerScale] = "100mV";
                                    }
                                    if (tmpFunStateGetVerScale == "ok")
                                    {
                                        string strVScaleGet;
                                        CurrverScaleComboBox[itemChxGetVerScale] = strFinalGetVerScale;
                                        // The ratio is taken from the combo box, which a probe
                                        // record earlier in the batch may have just set.
                                        CurrRatioComboBox[itemChxGetVerScale] = UI_ratioComboBox[itemChxGetVerScale].Text;
                                        GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChxGetVerScale], CurrRatioComboBox[itemChxGetVerScale], 0,
                                            strFinalGetVerScale, out strVScaleGet, 1);
                                        UI_verScaleComboBox[itemChxGetVerScale].Text = strVScaleGet;
                                        VerScaleChangeRefreshUIControls(itemChxGetVerScale, 0);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChxGetVerScale, 0);
                                    }
                                }));
                                break;
                            // Same handling as the vertical offset case above. VerScaleChanged
                            // runs on every status with the current control texts.
                            case "DS_VER_GET_OFFSET":
                                String strFinalGetVerOffset = "";
                                int itemChxGetVerOffset;
                                String tmpFunStateGetVerOffset = "";
                                String itemGetVerOffset;
                                itemChxGetVerOffset = Convert.ToInt16(_s[2].Replace("CH", "")) - 1;
                                tmpFunStateGetVerOffset = InstrumentCovert.MeasDataToCheckError(_s[3], out itemGetVerOffset);
                                if (tmpFunStateGetVerOffset == "ok") tmpFunStateGetVerOffset = InstrumentCovert.MeasDataToDoubleRetString(itemGetVerOffset, out strFinalGetVerOffset);
                                this.Invoke(new Action(() =>
                                {
                                    if (tmpFunStateGetVerOffset == "MeasError")
                                    {
                                        // Reset of the stored offset text and the float only; the
                                        // text box is left unchanged.
                                        CurrverOffsetComboBox[itemChxGetVerOffset] = "0V";
                                        CurrVerRollValue[itemChxGetVerOffset] = 0;
                                    }
                                    if (tmpFunStateGetVerOffset == "ok")
                                    {
                                        // The offset is shown with unit "V" and kept as a float
                                        // for the roll value.
                                        UI_verOffsetTextBox[itemChxGetVerOffset].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinalGetVerOffset), "V");
                                        CurrVerRollValue[itemChxGetVerOffset] = (float)Convert.ToDouble(strFinalGetVerOffset);
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChxGetVerOffset, 0);
                                    }
                                    VerScaleChanged(UI_verScaleComboBox[itemChxGetVerOffset].Text, UI_verOffsetTextBox[itemChxGetVerOffset].Text);
                                }));
                                break;
                        }
                    }
                }
            }));
        }
    }


}

/*
 * Applies the oscilloscope's read-back replies to the form's per-channel state and its controls.
 * Each of the two methods walks a list of records separated by semicolons and skips records that
 * fail the status or ERROR check. It then dispatches on the command key, updating a Curr* array
 * entry and the matching UI_* control for the channel named in the record. Reply text passes
 * through InstrumentCovert helpers whose status string is compared against "ok" and "MeasError";
 * on "MeasError" the Curr* entry gets a fixed default. ChannelSwitch_Gets_UI also handles the
 * horizontal timebase scale and offset, while ChannelSwitch_Gets_UITelemetry handles only the
 * channel switch and vertical settings, and it also calls SetBeginDSWaveDisplayPara after a
 * successful channel read. Vertical scale and offset updates run through Invoke and read ratio and
 * impedance state left by earlier records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eboxcore;
using eboxcore.util;

namespace alrera
{
    /// <summary>
    /// RigolDS2000是用户实现个性需求界面以及和数据控制接口的关键类
    /// </summary>
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// 通过通信获取通道个数信息，在UI和仪器显示几种方式上用
        /// </summary>
        /// <param name="instrumentConfigFile_Value"></param>
        private void ChannelSwitch_Gets_UI(List<string> instrumentConfigFile_Value)
        {
            // Records are processed in list order, each on its own; an empty list does nothing.
            // Later records can depend on state written by earlier ones, e.g. the vertical scale
            // case reads the probe ratio and input impedance currently held for that channel.
            for (int i = 0; i < instrumentConfigFile_Value.Count(); i++)
            {
                // A record is expected to hold at least four ';'-separated fields: a status field,
                // a command key, a channel name such as CH1, and the reply text. If the first
                // field contains '0' but there are fewer than four fields, valueField[3] throws
                // IndexOutOfRangeException, which ends the whole loop.
                string[] valueField = instrumentConfigFile_Value[i].Split(';');
                // Both tests are substring tests: a first field of '10' also passes, and a
                // lower-case 'error' in the reply is still caught because the text is upper-cased
                // first. A skipped record leaves all channel state unchanged.
                if (valueField[0].Contains("0") && !valueField[3].ToUpper().Contains("ERROR"))
                {
                    // Keys are matched exactly and case-sensitively, including the mixed-case
                    // endings such as SCALe and PROBe; any other key falls to default and is
                    // ignored.
                    switch (valueField[1])
                    {
                        case "DS_GET_CHAN":
                            string returnStr = "";
                            string tmpFunState = "";
                            // The channel index comes from stripping 'CH' and subtracting one, so
                            // 'CH2' gives 2 - 1 = 1. Text that is not a number after stripping
                            // makes Convert.ToInt16 throw FormatException, and the index must fall
                            // within the Curr* and UI_* arrays.
                            int itemChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;

                            // MeasDataToCheckError yields a status string and the cleaned reply in
                            // returnStr. Only 'MeasError' and 'ok' are acted on, so any other
                            // status leaves the switch state as it was.
                            tmpFunState = InstrumentCovert.MeasDataToCheckError(valueField[3], out returnStr);
                            if (tmpFunState == "MeasError")
                            {
                                // On an error the channel is shown as off; the cached state and
                                // the switch button are always set together, so they stay equal.
                                CurrSwitchButtonStatue[itemChx] = false;
                                UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                            }

                            if (tmpFunState == "ok")
                            {
                                // Any returned text containing '1' counts as on: a reply of '1'
                                // turns the channel on, and '0' turns it off.
                                if (returnStr.Contains("1")) // 确保ms界面上通道时显示的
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

                            // Only channels 1 and 2 feed the touch screen labels, each taken from
                            // the button just set. This step runs whatever the status was, so on
                            // an unrecognised status the label mirrors the button's previous
                            // state.
                            if (itemChx == 0)
                                DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                            if (itemChx == 1)
                                DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;

                            // Labels for channels 3 and 4 are cleared on every DS_GET_CHAN record,
                            // and then the left panel is redrawn, once per record.
                            DSTouchScreen.m_SySisDispCH3Lable = false;
                            DSTouchScreen.m_SySisDispCH4Lable = false;
                            DSTouchScreen.f_Left_Refresh();
                            break;

                        case "DS_HOR_GET_SCALe":
                            string scaleValueTmp = "";
                            // The reply is parsed as a number into scaleValueTmp. Both handled
                            // outcomes write the cached timebase and the combo box text together,
                            // so the control reflects what was stored.
                            string measDataToDoubleRetStr = InstrumentCovert.MeasDataToDoubleRetString(valueField[3], out scaleValueTmp);
                            int horChx= Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            if (measDataToDoubleRetStr == "MeasError")
                            {
                                // On error the timebase is set to zero seconds, formatted by
                                // MeasDataToG3Unit, rather than keeping the old value.
                                CurrHorTimeBaseComBox[horChx] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");             // 容错
                                UI_horTimeBaseComboBox[horChx].Text = CurrHorTimeBaseComBox[horChx];
                            }
                            if (measDataToDoubleRetStr == "ok")
                            {
                                CurrHorTimeBaseComBox[horChx] =
                                    InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(scaleValueTmp), "s");
                                UI_horTimeBaseComboBox[horChx].Text = CurrHorTimeBaseComBox[horChx];
                            }
                            string tmpStrForScale = "";
                            // The index returned here drives the refreshes below. The call runs
                            // after either outcome with the current scaleValueTmp, and a result of
                            // -1 ends the case before any refresh, leaving the offset controls and
                            // cursor readings as they were.
                            int indexForHorScale = GetHorScaleForControlOrUI(0, scaleValueTmp, "", out tmpStrForScale, 1);
                            // 移动更新提示框信息。
                            if (indexForHorScale == -1)
                                break;
                       
                            // The offset controls are refreshed for the new index first, then the
                            // offset text for this channel, and only then are the cursor
                            // measurement values recomputed.
                            HorScaleChangeRefreshHorOffsetUIControls(0, indexForHorScale);
                            HorScaleChangeRefreshUIHorOffset(horChx);
                            UpdateCursorMeasValue();
                            break;

                        case "DS_HOR_GET_OFFSET":
                            string horValueTmp = "";
                            // The offset reply is kept in two forms: as a float in
                            // CurrHorRollValue and as unit-formatted text in
                            // CurrHorTimeBaseOffset, which is also written to the offset text box.
                            string measDataToString = InstrumentCovert.MeasDataToDoubleRetString(valueField[3], out horValueTmp);
                            int chxOffset= Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            if (measDataToString == "MeasError")
                            {
                                // On error both forms are reset to zero, so the numeric cache and
                                // the text cache keep matching.
                                CurrHorRollValue[chxOffset] = (float)Convert.ToDouble(0);// 容错
                                CurrHorTimeBaseOffset[chxOffset] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");
                                UI_horOffsetTextBox[chxOffset].Text = CurrHorTimeBaseOffset[chxOffset];
                            }
                            if (measDataToString == "ok")
                            {
                                CurrHorRollValue[chxOffset] = (float)Convert.ToDouble(horValueTmp);
                                CurrHorTimeBaseOffset[chxOffset] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(horValueTmp), "s");
                                UI_horOffsetTextBox[chxOffset].Text = CurrHorTimeBaseOffset[chxOffset];
                            }
                            // HorScaleChanged receives the texts now in the timebase combo box and
                            // the offset box, so a DS_HOR_GET_SCALe record earlier in the list
                            // decides which timebase is passed. It runs after every outcome,
                            // including an unrecognised status.
                            HorScaleChanged(UI_horTimeBaseComboBox[chxOffset].Text, UI_horOffsetTextBox[chxOffset].Text);// 为了存储UI部分数据不会在第一次建立连接的时候清空
                            break;

                        case "DS_VER_GET_SCALe":
                            string scaleTrig = "";
                            string tmpFunVerScale = "";
                            string verScaleValue = "";
                            // The scale reply goes through two stages: the error check, and then
                            // numeric parsing only when the check passed. The parse status
                            // replaces the first, so 'MeasError' from either stage selects the
                            // error branch.
                            int verScaleChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunVerScale = InstrumentCovert.MeasDataToCheckError(valueField[3], out verScaleValue);
                            if (tmpFunVerScale == "ok")
                                tmpFunVerScale = InstrumentCovert.MeasDataToDoubleRetString(verScaleValue, out scaleTrig);

                            // Invoke runs the delegate on the form's UI thread and waits for it to
                            // finish before the loop continues. The delegate reads the captured
                            // locals, which are all set before the call.
                            Invoke(new Action(delegate()
                            {
                                if (tmpFunVerScale == "MeasError")
                                {
                                    // On error only the cached scale is reset to 100mV; the combo
                                    // box text and the dependent controls are left untouched.
                                    CurrverScaleComboBox[verScaleChx] = "100mV";
                                }
                                if (tmpFunVerScale == "ok")
                                {
                                    CurrverScaleComboBox[verScaleChx] = scaleTrig;
                                    // The cached probe ratio is refreshed from the ratio combo box
                                    // text at this moment. It is then passed with the cached
                                    // impedance to GetVerScaleForControlOrUI, which returns the
                                    // display text for the numeric scale.
                                    CurrRatioComboBox[verScaleChx] = UI_ratioComboBox[verScaleChx].Text;
                                    string tmpStrForVerScale = "";
                                    GetVerScaleForControlOrUI(CurrImpInputComboBox[verScaleChx], CurrRatioComboBox[verScaleChx], 0, scaleTrig, out tmpStrForVerScale, 1);
                                    UI_verScaleComboBox[verScaleChx].Text = tmpStrForVerScale;

                                    // The vertical controls for this channel are refreshed first,
                                    // then the trigger-related controls for the same channel.
                                    VerScaleChangeRefreshUIControls(verScaleChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(verScaleChx, 0);
                                }// 当通道打开时，取得当前电压档位值，然后更新界面显示控件
                            }));
                        break;
                      
                        case "DS_VER_GET_OFFSET":
                            string tmpFunVerOffset = "";
                            string verOffsetValue = "";
                            string verOffsetTrig = "";
                            // As with the scale, the offset reply is error-checked and then
                            // parsed, and the later status decides the branch taken inside Invoke.
                            int verOffsetChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunVerOffset = InstrumentCovert.MeasDataToCheckError(valueField[3], out verOffsetValue);
                            if (tmpFunVerOffset == "ok")
                                tmpFunVerOffset = InstrumentCovert.MeasDataToDoubleRetString(verOffsetValue, out verOffsetTrig);

                            Invoke(new Action(delegate()
                            {
                                if (tmpFunVerOffset == "MeasError")
                                {
                                    // On error the cached offset text becomes 0V and the numeric
                                    // offset 0, but the text box keeps its old content, and that
                                    // old content is what VerScaleChanged then receives.
                                    CurrverOffsetComboBox[verOffsetChx] = "0V";
                                    CurrVerRollValue[verOffsetChx] = 0;
                                }
                                if (tmpFunVerOffset == "ok")
                                {
                                    // The text box gets the formatted voltage while
                                    // CurrVerRollValue keeps the same value as a float;
                                    // CurrverOffsetComboBox is not changed in this branch.
                                    UI_verOffsetTextBox[verOffsetChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(verOffsetTrig), "V");
                                    CurrVerRollValue[verOffsetChx] = (float)Convert.ToDouble(verOffsetTrig);

                                    VerScaleAndOffsetChangeRefreshTrigUIControls(verOffsetChx, 0);
                                }
                                // VerScaleChanged runs after every outcome, inside the same
                                // Invoke, with the scale and offset texts currently on screen.
                                VerScaleChanged(UI_verScaleComboBox[verOffsetChx].Text, UI_verOffsetTextBox[verOffsetChx].Text);
                            }));
                            break;
                       
                        case "DS_VER_GET_COUP":
                            string tmpFunCoupling = "";
                            string tmpStrGearCoup = "";
                            // The coupling, bandwidth, probe, impedance and invert replies follow
                            // one pattern. On error only the cache gets a default, and on success
                            // both the cache and the control are updated; these cases write
                            // controls without Invoke.
                            int curChxCoup = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunCoupling = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearCoup);
                            if (tmpFunCoupling == "MeasError")
                            {
                                CurrCouplingComboBox[curChxCoup] = "DC";
                            }
                            if (tmpFunCoupling == "ok")
                            {
                                // The cleaned coupling reply is used directly as the display text,
                                // with no translation.
                                CurrCouplingComboBox[curChxCoup] = tmpStrGearCoup;
                                UI_couplingComboBox[curChxCoup].Text = tmpStrGearCoup;
                            }
                            break;

                        case "DS_VER_GET_BW":
                            string tmpFunBand = "";
                            string tmpStrGearBand = "";
                            int curChxBand = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunBand = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearBand);
                            if (tmpFunBand == "MeasError")
                            {
                                CurrBWLimitComboBox[curChxBand] = "OFF";
                            }
                            if (tmpFunBand == "ok")
                            {
                                // The bandwidth limit text is likewise cached and shown exactly as
                                // received.
                                CurrBWLimitComboBox[curChxBand] = tmpStrGearBand;
                                UI_bwLimitComboBox[curChxBand].Text = tmpStrGearBand;
                            }
                            break;
                       
                        case "DS_VER_GET_PROBe":
                            string tmpStrGearRatio = "";
                            string tmpFunRatio = "";
                            int curChxRatio = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunRatio = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearRatio);
                            if (tmpFunRatio == "MeasError")
                            {
                                CurrRatioComboBox[curChxRatio] = "1X";
                            }
                            if (tmpFunRatio == "ok")
                            {
                                string tmpStrGearForRatioUIControls = "";
                                // The cache keeps the instrument's raw ratio text, while
                                // GetRatioForControlOrUI produces the text shown in the combo box.
                                // The vertical scale case later reads the combo box text, not this
                                // cache.
                                CurrRatioComboBox[curChxRatio] = tmpStrGearRatio;
                                GetRatioForControlOrUI(0, tmpStrGearRatio, out tmpStrGearForRatioUIControls, 1);
                                UI_ratioComboBox[curChxRatio].Text = tmpStrGearForRatioUIControls;
                            }
                            break;
                       
                        case "DS_VER_GET_IMP":
                            string tmpStrGearImp = "";
                            string tmpFunImp = "";
                            int curChxImp = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunImp = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearImp);
                            if (tmpFunImp == "MeasError")
                            {
                                // On error the impedance cache falls back to 1MΩ and no control is
                                // refreshed.
                                CurrImpInputComboBox[curChxImp] = "1MΩ";
                            }
                            if (tmpFunImp == "ok")
                            {
                                string tmpStrGearForImpInputUIControls = "";
                                // The raw reply is cached, and the combo box shows the text
                                // produced by GetImpInputForControlOrUI. The scale controls are
                                // then refreshed for the new impedance, followed by the same
                                // vertical and trigger refreshes used in the scale case.
                                CurrImpInputComboBox[curChxImp] = tmpStrGearImp;
                                GetImpInputForControlOrUI(0, tmpStrGearImp, out tmpStrGearForImpInputUIControls, 1);
                                UI_impInputComboBox[curChxImp].Text = tmpStrGearForImpInputUIControls;
                                // 在开启信号后要更新界面，像CompothersUIEvents.cs中的Imp_SelectedIndexChanged事件调用该方法更新界面
                                ImpChangeRefreshScaleUIControls(curChxImp);
                                VerScaleChangeRefreshUIControls(curChxImp, 0);
                                VerScaleAndOffsetChangeRefreshTrigUIControls(curChxImp, 0);
                            }
                            break;
                       
                        case "DS_VER_GET_INVert":
                            string tmpStrValue4Invert = "";
                            string tmpFunValue4Invert = "";
                            int curChx4Invert = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunValue4Invert = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrValue4Invert);
                            if (tmpFunValue4Invert == "MeasError")
                            {
                                CurrInvertComboBox[curChx4Invert] = "OFF";
                            }
                            if (tmpFunValue4Invert == "ok")
                            {
                                string tmpStrGear4Invert = "";
                                // The raw reply is cached, while the combo box shows OFF for any
                                // text containing '0' and ON otherwise; a reply of '1' therefore
                                // shows ON.
                                CurrInvertComboBox[curChx4Invert] = tmpStrValue4Invert;
                                if (tmpStrValue4Invert.Contains("0"))
                                {
                                    tmpStrGear4Invert = "OFF";
                                }
                                else
                                {
                                    tmpStrGear4Invert = "ON";
                                }
                                UI_verInvertComboBox[curChx4Invert].Text = tmpStrGear4Invert;
                            }
                            break;

                        // Keys this method does not handle are ignored without error.
                        default:
                            break;
                        
                    }
                }
            }
        }

        /// <summary>
        /// DS 窗口:方式通信获取数据得到的通道模式的值，然后赋给遥测界面的
        /// </summary>
        /// <param name="instrumentConfigFile_Value"></param>
        private void ChannelSwitch_Gets_UITelemetry(List<string> instrumentConfigFile_Value)
        {
            // Walks the same record format with the same skip rules as ChannelSwitch_Gets_UI but
            // has no horizontal timebase cases, so DS_HOR_GET_SCALe and DS_HOR_GET_OFFSET records
            // fall to default here.
            for (int i = 0; i < instrumentConfigFile_Value.Count(); i++)
            {
                string[] valueField = instrumentConfigFile_Value[i].Split(';');
                // A record is processed only if its first field contains '0' and its reply text
                // has no ERROR in any letter case.
                if (valueField[0].Contains("0") && !valueField[3].ToUpper().Contains("ERROR"))
                {
                    switch (valueField[1])
                    {
                        case "DS_GET_CHAN":
                            string returnStr = "";
                            string tmpFunState = "";
                            // Same channel derivation as in the other method: 'CH1' gives 1 - 1 =
                            // 0.
                            int itemChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;

                            tmpFunState = InstrumentCovert.MeasDataToCheckError(valueField[3], out returnStr);
                            if (tmpFunState == "MeasError")
                            {
                                CurrSwitchButtonStatue[itemChx] = false;
                                UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                            }

                            if (tmpFunState == "ok")
                            {
                                // Any returned text containing '1' counts as on; anything else
                                // counts as off.
                                if (returnStr.Contains("1")) // 确保ms界面上通道时显示的
                                {
                                    CurrSwitchButtonStatue[itemChx] = true;
                                    UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                }
                                else
                                {
                                    CurrSwitchButtonStatue[itemChx] = false;
                                    UI_switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx];
                                }
                                // SetBeginDSWaveDisplayPara is called, with three '0' arguments,
                                // only after a successful channel read; an error leaves it
                                // uncalled. It runs once for each such record, so two channel
                                // records call it twice.
                                SetBeginDSWaveDisplayPara("0", "0", "0");
                            }

                            // The channel 1 and 2 labels follow the button state after every
                            // outcome, as in the other method.
                            if (itemChx == 0)
                                DSTouchScreen.m_SySisDispCH1Lable = UI_switchbutton[itemChx].Checked;
                            if (itemChx == 1)
                                DSTouchScreen.m_SySisDispCH2Lable = UI_switchbutton[itemChx].Checked;

                            // Channels 3 and 4 are always shown as off, and the left panel is
                            // redrawn for each channel record.
                            DSTouchScreen.m_SySisDispCH3Lable = false;
                            DSTouchScreen.m_SySisDispCH4Lable = false;
                            DSTouchScreen.f_Left_Refresh();
                            break;

                        // The vertical cases below repeat those of ChannelSwitch_Gets_UI in a
                        // different order within the switch. The order of records in the list, not
                        // of the cases, decides what runs first.
                        case "DS_VER_GET_COUP":
                            string tmpFunCoupling = "";
                            string tmpStrGearCoup = "";
                            int curChxCoup = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunCoupling = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearCoup);
                            if (tmpFunCoupling == "MeasError")
                            {
                                CurrCouplingComboBox[curChxCoup] = "DC";
                            }
                            if (tmpFunCoupling == "ok")
                            {
                                CurrCouplingComboBox[curChxCoup] = tmpStrGearCoup;
                                UI_couplingComboBox[curChxCoup].Text = tmpStrGearCoup;
                            }
                            break;

                        case "DS_VER_GET_BW":
                            string tmpFunBand = "";
                            string tmpStrGearBand = "";
                            int curChxBand = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunBand = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearBand);
                            if (tmpFunBand == "MeasError")
                            {
                                CurrBWLimitComboBox[curChxBand] = "OFF";
                            }
                            if (tmpFunBand == "ok")
                            {
                                CurrBWLimitComboBox[curChxBand] = tmpStrGearBand;
                                UI_bwLimitComboBox[curChxBand].Text = tmpStrGearBand;
                            }
                            break;

                        case "DS_VER_GET_PROBe":
                            string tmpStrGearRatio = "";
                            string tmpFunRatio = "";
                            int curChxRatio = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunRatio = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearRatio);
                            if (tmpFunRatio == "MeasError")
                            {
                                CurrRatioComboBox[curChxRatio] = "1X";
                            }
                            if (tmpFunRatio == "ok")
                            {
                                string tmpStrGearForRatioUIControls = "";
                                CurrRatioComboBox[curChxRatio] = tmpStrGearRatio;
                                // The combo box shows the converted ratio text, which the scale
                                // case later reads back.
                                GetRatioForControlOrUI(0, tmpStrGearRatio, out tmpStrGearForRatioUIControls, 1);
                                UI_ratioComboBox[curChxRatio].Text = tmpStrGearForRatioUIControls;
                            }
                            break;

                        case "DS_VER_GET_IMP":
                            string tmpStrGearImp = "";
                            string tmpFunImp = "";
                            int curChxImp = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunImp = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrGearImp);
                            if (tmpFunImp == "MeasError")
                            {
                                CurrImpInputComboBox[curChxImp] = "1MΩ";
                            }
                            if (tmpFunImp == "ok")
                            {
                                string tmpStrGearForImpInputUIControls = "";
                                CurrImpInputComboBox[curChxImp] = tmpStrGearImp;
                                // The impedance display text comes from GetImpInputForControlOrUI,
                                // while the cache keeps the raw reply.
                                GetImpInputForControlOrUI(0, tmpStrGearImp, out tmpStrGearForImpInputUIControls, 1);
                                UI_impInputComboBox[curChxImp].Text = tmpStrGearForImpInputUIControls;
                                // 在开启信号后要更新界面，像CompothersUIEvents.cs中的Imp_SelectedIndexChanged事件调用该方法更新界面
                                ImpChangeRefreshScaleUIControls(curChxImp);
                                VerScaleChangeRefreshUIControls(curChxImp, 0);
                                VerScaleAndOffsetChangeRefreshTrigUIControls(curChxImp, 0);
                            }
                            break;

                        case "DS_VER_GET_INVert":
                            string tmpStrValue4Invert = "";
                            string tmpFunValue4Invert = "";
                            int curChx4Invert = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunValue4Invert = InstrumentCovert.MeasDataToCheckError(valueField[3], out tmpStrValue4Invert);
                            if (tmpFunValue4Invert == "MeasError")
                            {
                                CurrInvertComboBox[curChx4Invert] = "OFF";
                            }
                            if (tmpFunValue4Invert == "ok")
                            {
                                string tmpStrGear4Invert = "";
                                CurrInvertComboBox[curChx4Invert] = tmpStrValue4Invert;
                                // Any reply containing '0' shows OFF; anything else shows ON.
                                if (tmpStrValue4Invert.Contains("0"))
                                {
                                    tmpStrGear4Invert = "OFF";
                                }
                                else
                                {
                                    tmpStrGear4Invert = "ON";
                                }
                                UI_verInvertComboBox[curChx4Invert].Text = tmpStrGear4Invert;
                            }
                            break;

                        // Whether this record sees a new ratio and impedance depends on its
                        // position in the list relative to the probe and impedance records.
                        case "DS_VER_GET_SCALe":
                            string scaleTrig = "";
                            string tmpFunVerScale = "";
                            string verScaleValue = "";
                            int verScaleChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunVerScale = InstrumentCovert.MeasDataToCheckError(valueField[3], out verScaleValue);
                            if (tmpFunVerScale == "ok")
                                tmpFunVerScale = InstrumentCovert.MeasDataToDoubleRetString(verScaleValue, out scaleTrig);

                            // Invoke blocks until the UI thread has applied the update, so the
                            // next record sees the new combo box text.
                            Invoke(new Action(delegate()
                            {
                                if (tmpFunVerScale == "MeasError")
                                {
                                    CurrverScaleComboBox[verScaleChx] = "100mV";
                                }
                                if (tmpFunVerScale == "ok")
                                {
                                    CurrverScaleComboBox[verScaleChx] = scaleTrig;
                                    CurrRatioComboBox[verScaleChx] = UI_ratioComboBox[verScaleChx].Text;
                                    string tmpStrForScale = "";
                                    // The display text is built from the current impedance cache
                                    // and the ratio just copied from the combo box.
                                    GetVerScaleForControlOrUI(CurrImpInputComboBox[verScaleChx], CurrRatioComboBox[verScaleChx], 0, scaleTrig, out tmpStrForScale, 1);
                                    UI_verScaleComboBox[verScaleChx].Text = tmpStrForScale;

                                    VerScaleChangeRefreshUIControls(verScaleChx, 0);
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(verScaleChx, 0);
                                }// 当通道打开时，取得当前电压档位值，然后更新界面显示控件
                            }));
                            break;


                        case "DS_VER_GET_OFFSET":
                            string tmpFunVerOffset = "";
                            string verOffsetValue = "";
                            string verOffsetTrig = "";
                            int verOffsetChx = Convert.ToInt16(valueField[2].Replace("CH", "")) - 1;
                            tmpFunVerOffset = InstrumentCovert.MeasDataToCheckError(valueField[3], out verOffsetValue);
                            if (tmpFunVerOffset == "ok")
                                tmpFunVerOffset = InstrumentCovert.MeasDataToDoubleRetString(verOffsetValue, out verOffsetTrig);

                            // Offset handling matches the other method: the status from the later
                            // stage chooses the branch, and VerScaleChanged runs afterwards in
                            // every case.
                            Invoke(new Action(delegate()
                            {
                                if (tmpFunVerOffset == "MeasError")
                                {
                                    CurrverOffsetComboBox[verOffsetChx] = "0V";
                                    CurrVerRollValue[verOffsetChx] = 0;
                                }
                                if (tmpFunVerOffset == "ok")
                                {
                                    UI_verOffsetTextBox[verOffsetChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(verOffsetTrig), "V");
                                    CurrVerRollValue[verOffsetChx] = (float)Convert.ToDouble(verOffsetTrig);

                                    VerScaleAndOffsetChangeRefreshTrigUIControls(verOffsetChx, 0);
                                }
                                // The texts passed are whatever the scale combo box and offset box
                                // hold after this update, including old offset text after an
                                // error.
                                VerScaleChanged(UI_verScaleComboBox[verOffsetChx].Text, UI_verOffsetTextBox[verOffsetChx].Text);
                            }));
                            break;

                        // Unhandled keys, including the horizontal ones, are ignored without
                        // error.
                        default:
                            break;
                    }
                }
            }
        }
  }
}

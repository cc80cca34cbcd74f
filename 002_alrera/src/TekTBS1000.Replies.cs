/*
 * Applies a batch of oscilloscope query replies to the form's stored instrument state (RPS) and
 * its controls. Each reply string holds ';'-separated fields: a status, a command name, a channel
 * such as CH1, and the reply text. The command name picks a handler that parses the reply through
 * InstrumentCovert. The handler stores the parsed value, or a fixed default when parsing reports
 * MeasError, then refreshes the dependent displays. Horizontal scale and offset replies always use
 * index 0, while vertical and channel-state replies use the channel named in the reply. Replies
 * are applied in list order, so a later reply for the same setting overwrites an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using eboxcore;
using eboxcore.util;


namespace alrera
{
    public partial class TekTBS1000 : Form
    {

        /// <summary>
        /// Walks every reply in the list and dispatches on its command name. Each entry must have
        /// at least four fields, because field 3 is read before the command is matched.
        /// </summary>
        private void AsyncReadDSONormalWaveData( List<string> list )
         {
             // Entries are independent. An exception thrown while handling one entry, such as a
             // bad channel number, leaves the remaining entries unprocessed, because nothing here
             // catches it.
             for(int i=0;i<list.Count;i++)
            {
                // The fields are taken positionally: [0] status, [1] command name, [2] channel,
                // [3] reply text.
                string [ ] analyData = list[i].Split(new char[]{';'});
                
                // A first field containing the character '0' anywhere counts as accepted, so both
                // "0" and "10" pass. Other entries are skipped.
                if(analyData[0].Contains("0"))
                {
                    // Replies containing ERROR in any letter case are dropped whole. In that case
                    // no default is written, and the previous state stays.
                    if (!analyData[3].ToUpper().Contains("ERROR"))
                    {
                        // The match is exact and case-sensitive, so the mixed-case names below
                        // must arrive exactly as written. Unknown commands do nothing.
                        switch (analyData[1])                     
                        {
                            case "DS_GET_CHAN":
                                string tmpStr4 = "";
                                string tmpFunState3 = "";
                                
                                // Turns the channel field into a zero-based index, for example
                                // "CH3" gives 2. A field without a number after CH makes
                                // Convert.ToInt16 throw.
                                int tmpChannelNo6 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                // MeasDataToCheckError returns a state string, "ok" or
                                // "MeasError", and puts the reply text in the out parameter. Other
                                // states leave the switch untouched.
                                tmpFunState3 = InstrumentCovert.MeasDataToCheckError(analyData[3], out tmpStr4);

                                // On a parse error, the channel is shown as switched off rather
                                // than left in an unknown state.
                                if (tmpFunState3 == "MeasError")
                                {
                                    RPS.MCurrSwitchButtonStatue[tmpChannelNo6] = false;

                                    UI_Switchbutton[tmpChannelNo6].Checked = RPS.MCurrSwitchButtonStatue[tmpChannelNo6]; 
                                }
                                else if (tmpFunState3 == "ok")
                                {
                                    // Any '1' in the reply turns the channel on, for example "1"
                                    // or "ON 1". Anything else turns it off.
                                    if (tmpStr4.Contains("1"))
                                    {
                                        RPS.MCurrSwitchButtonStatue[tmpChannelNo6] = true;

                                        UI_Switchbutton[tmpChannelNo6].Checked = RPS.MCurrSwitchButtonStatue[tmpChannelNo6];
                                    }
                                    else
                                    {
                                        RPS.MCurrSwitchButtonStatue[tmpChannelNo6] = false;

                                        UI_Switchbutton[tmpChannelNo6].Checked = RPS.MCurrSwitchButtonStatue[tmpChannelNo6];                                   
                                    }

                                    // Display parameters are recomputed only after a successful
                                    // channel reply, not after an error.
                                    SetBeginDSWaveDisplayPara();
                                }

                                break;
                                
                            // The horizontal time base is global, so it is stored at channel index
                            // 0 only.
                            case "DS_HOR_GET_SCALe":

                                string tmpResult1 = "";
                                string tmpFunState2 = "";

                                // Converts the reply to a numeric string in tmpResult1. That
                                // string also feeds GetHorScaleForControlOrUI below, whichever
                                // state comes back.
                                tmpFunState2 = InstrumentCovert.MeasDataToDoubleRetString(analyData[3], out tmpResult1);

                                int tmpChannelNo = 0;
                                if (tmpFunState2 == "MeasError")
                                {
                                    // On error, the label falls back to a zero time base,
                                    // formatted in seconds by MeasDataToG3Unit.
                                    RPS.MCurrHorTimeBaseComBox[tmpChannelNo] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");

                                    UI_HorScaleTextLable[tmpChannelNo].Text = "M " + RPS.MCurrHorTimeBaseComBox[tmpChannelNo];
                                }
                                else if (tmpFunState2 == "ok")
                                {
                                    // HorTrigRefScale keeps the raw seconds value, and the knob
                                    // lookup below compares against it.
                                    HorTrigRefScale = Convert.ToDouble(tmpResult1);

                                    RPS.MCurrHorTimeBaseComBox[tmpChannelNo] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(tmpResult1), "s");

                                    UI_HorScaleTextLable[tmpChannelNo].Text = "M " + RPS.MCurrHorTimeBaseComBox[tmpChannelNo];

                                    // The time base knob stands at this time base in its own table (RPS.MHorScale).
                                    int horIndex = RPS.MHorScale.FindIndex(s => Convert.ToDouble(s.clickCmd.Split(',').Last()) == HorTrigRefScale);
                                    // The knob moves only on an exact double match with the last
                                    // comma field of an entry's clickCmd. For example, a reply of
                                    // 1E-3 matches a command ending in ",0.001". With no match,
                                    // both the knob and its stored roll value keep their previous
                                    // values.
                                    if (horIndex >= 0) UI_HorTimeBaseScaleKnob[tmpChannelNo].Value = RPS.MCurrHorScaleRollValue[tmpChannelNo] = horIndex;
                                }

                                string RetScaleUnit = "";
                                // A return of -1 means the scale was not recognised. In that case
                                // the offset and trigger refreshes below are skipped.
                                int CheckHorLabelNum = GetHorScaleForControlOrUI(tmpChannelNo, tmpResult1, "", out RetScaleUnit, 1);
                                if (CheckHorLabelNum == -1)
                                    break;
                                //Refresh Ofset ComboBox Items
                                HorScaleChangeRefreshHorOffsetUIControls(tmpChannelNo, CheckHorLabelNum);

                                //Refresh Horizontal Array Offset Data
                                HorScaleChangeRefreshUIHorOffset(tmpChannelNo);

                                // The trigger zero level depends on the current vertical offset
                                // and the new time base. It is recomputed before the trigger level
                                // display is redrawn from the trigger knob's range.
                                CaleTrigZeroLevel(RPS.MCurrVerOffsetRollValue[tmpChannelNo]);

                                //Refresh Trg Distance
                                RefreshTrigLevelDisplay(RPS.MCurrTrigRollValue[tmpChannelNo], UI_TirgLevellbKnob[tmpChannelNo].MaxValue, UI_TirgLevellbKnob[tmpChannelNo].MinValue);
                                break;
                            // The horizontal offset is also global and is kept at index 0. The
                            // roll value stores the raw seconds, and the combo text stores the
                            // formatted form.
                            case "DS_HOR_GET_OFFSET":

                                string tmpResult2 = "";
                                string tmpFunState1 = "";

                                tmpFunState1 = InstrumentCovert.MeasDataToDoubleRetString(analyData[3], out tmpResult2);

                                int tmpChannelNo1 = 0;
                                if (tmpFunState1 == "MeasError")
                                {
                                    // On error, both the roll value and the text are reset to
                                    // zero, so the two stay consistent.
                                    RPS.MCurrHorOffsetRollValue[tmpChannelNo1] = (float)Convert.ToDouble(0);

                                    RPS.MCurrHorTimeBaseOffset[tmpChannelNo1] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble("0"), "s");

                                    UI_HorOffsetTextLable[0].Text = "M " + RPS.MCurrHorTimeBaseOffset[tmpChannelNo1];
                                }
                                else if (tmpFunState1 == "ok")
                                {
                                    RPS.MCurrHorOffsetRollValue[tmpChannelNo1] = (float)Convert.ToDouble(tmpResult2);
                                    
                                    RPS.MCurrHorTimeBaseOffset[tmpChannelNo1] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(tmpResult2), "s");

                                    UI_HorOffsetTextLable[0].Text = "M " + RPS.MCurrHorTimeBaseOffset[tmpChannelNo1];

                                }

                                // Runs whatever the parse state was, passing the stored scale and
                                // offset texts, so the horizontal view is redrawn from the values
                                // now stored.
                                HorScaleChanged(RPS.MCurrHorTimeBaseComBox[tmpChannelNo1], RPS.MCurrHorTimeBaseOffset[tmpChannelNo1]);

                                // The horizontal trigger marker is positioned from the numeric
                                // offset roll value, not from the text.
                                RefreshHorTrigLevelDisplay(RPS.MCurrHorOffsetRollValue[tmpChannelNo1]);
                                break;

                            // Parsing happens in two stages. First the error check extracts the
                            // reply text, then it is converted to a number string. The second
                            // stage's state replaces the first one's.
                            case "DS_VER_GET_SCALe":

                                string strFinal = "";
                                string tmpFunState = "";
                                string AnalyzeResult = "";
                                
                                // The same "CHn" minus one indexing as the channel reply is used,
                                // for example "CH1" gives 0.
                                int itemChx = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;
                                
                                tmpFunState = InstrumentCovert.MeasDataToCheckError(analyData[3], out AnalyzeResult);
                                
                                if (tmpFunState == "ok")
                                {
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(AnalyzeResult, out strFinal);
                                }

                                // The state change and control updates run inside Invoke on the
                                // form's UI thread. Invoke waits for them to finish before the
                                // next list entry is read.
                                this.Invoke(new Action(delegate()
                                {
                                    // A failed read shows 100mV as a default scale, but the knob,
                                    // label and trigger controls are not refreshed for it.
                                    if (tmpFunState == "MeasError")
                                    {
                                        //Show Default Value
                                        RPS.MCurrverScaleComboBox[itemChx] = "100mV";
                                    }
                                    
                                    if (tmpFunState == "ok")
                                    {
                                        string MVerScaleRetUnit = "";

                                        //Value Confirm
                                        RPS.MCurrverScaleComboBox[itemChx] = strFinal;

                                        //Get V/div Of This Scale
                                        GetVerScaleForControlOrUI(RPS.MCurrImpInputComboBox[itemChx], RPS.MCurrRatioComboBox[itemChx], 0, strFinal, out MVerScaleRetUnit, 1);                                                                                

                                        // The V/div knob and its label stand at this V/div in the knob's own table
                                        // (UI_VerChanScale; the index GetVerScaleForControlOrUI returns is into its impedance table).
                                        int verIndex = UI_VerChanScale[itemChx].FindIndex(s => Convert.ToDouble(s.clickCmd.Split(',').Last()) == Convert.ToDouble(strFinal));
                                        // The knob and label move only on an exact numeric match
                                        // between the reply and a table entry. Otherwise they keep
                                        // their previous position and text.
                                        if (verIndex >= 0)
                                        {
                                            UI_ChanVerScaleKnob[itemChx].Value = verIndex;
                                            UI_VerChanTextLable[itemChx].Text = UI_VerChanScale[itemChx][verIndex].Text;
                                        }

                                        // The offset knob's range depends on the V/div, so it is
                                        // refreshed before the trigger controls are repositioned
                                        // against it.
                                        VerScaleChangeRefreshOffsetKnobRange(itemChx);
                                        
                                        //Refresh UI Controls - + <>  Trig<> Location
                                        VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);

                                    }
                            }));
                                                                           
                                break;

                            // The same two-stage parse and UI-thread update as the vertical scale,
                            // applied to the channel's vertical offset.
                            case "DS_VER_GET_OFFSET":
                                
                                string strFinal4 = "";
                                string tmpFunState8 = "";
                                string AnalyzeResult4 = "";

                                int itemChx4 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                tmpFunState8 = InstrumentCovert.MeasDataToCheckError(analyData[3], out AnalyzeResult4);
                                
                                if (tmpFunState8 == "ok")
                                {
                                    tmpFunState8 = InstrumentCovert.MeasDataToDoubleRetString(AnalyzeResult4, out strFinal4);
                                }

                                this.Invoke(new Action(delegate()
                           {
                               // On error, the offset falls back to zero, stored both as the "0V"
                               // text and as a zero roll value. The position label is left
                               // unchanged.
                               if (tmpFunState8 == "MeasError")
                               {
                                   RPS.MCurrverOffsetComboBox[itemChx4] = "0V";
                                   RPS.MCurrVerOffsetRollValue[itemChx4] = 0;

                               }
                               if (tmpFunState8 == "ok")
                               {
                                   // The roll value keeps the raw number, and the combo text
                                   // stores the unit-formatted form of it.
                                   RPS.MCurrVerOffsetRollValue[itemChx4] = (float)Convert.ToDouble(strFinal4);

                                   RPS.MCurrverOffsetComboBox[itemChx4] = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal4), "V");

                                   // G4 keeps four significant digits, for example 0.123456
                                   // becomes "0.1235".
                                   string tmpPosionString2 = RPS.MCurrVerOffsetRollValue[itemChx4].ToString("G4");
                                   
                                   // The label shows the channel name (as the offset knob writes it),
                                   // followed by the channel's first offset control text, the value and "div".
                                   UI_VerChanPosionLabel.Text = "CH" + (itemChx4 + 1) + " " + UI_VerChanOffset[itemChx4][0].Text + tmpPosionString2 + "div";

                                   //Refresh UI Controls - + <>  Trig<> Location
                                   VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx4, 0);
                               }

                           }));


                                break;

                            // On error, the coupling falls back to DC. Otherwise the reply text is
                            // stored as it was returned, with no mapping.
                            case "DS_VER_GET_COUP":
                                string tmpStr6 = "";
                                string tmpFunState6 = "";

                                int tmpChannelNo7 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                tmpFunState6 = InstrumentCovert.MeasDataToCheckError(analyData[3], out tmpStr6);

                                // Only this handler's coupling value is stored. No control is
                                // refreshed here.
                                if (tmpFunState6 == "MeasError")
                                {
                                    RPS.MCurrCouplingComboBox[tmpChannelNo7] = "DC";
                                }
                                else if (tmpFunState6 == "ok")
                                {
                                    RPS.MCurrCouplingComboBox[tmpChannelNo7] = tmpStr6; 
                                }

                                break;

                            // The bandwidth limit takes the reply text as is, and falls back to
                            // OFF when parsing fails.
                            case "DS_VER_GET_BW":
                                string tmpStr7 = "";
                                string tmpFunState7 = "";

                                int tmpChannelNo8 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                tmpFunState7 = InstrumentCovert.MeasDataToCheckError(analyData[3], out tmpStr7);

                                if (tmpFunState7 == "MeasError")
                                {
                                    RPS.MCurrBWLimitComboBox[tmpChannelNo8] = "OFF";
                                }
                                else if (tmpFunState7 == "ok")
                                {
                                    RPS.MCurrBWLimitComboBox[tmpChannelNo8] = tmpStr7; 
                                     
                                }
                                

                                break;

                            // The probe ratio falls back to 1X on error. After a successful read,
                            // the ratio text is also passed to GetRatioForControlOrUI with a first
                            // argument of 0.
                            case "DS_VER_GET_PROBe":
                                string tmpStr = "";
                                string tmpFunState4 = "";

                                int tmpChannelNo9 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                tmpFunState4 = InstrumentCovert.MeasDataToCheckError(analyData[3],out tmpStr);

                                if (tmpFunState4 == "MeasError")
                                {
                                    RPS.MCurrRatioComboBox[tmpChannelNo9] = "1X";

                                }
                                else if (tmpFunState4 == "ok")
                                {
                                    string outUnit = "";

                                    RPS.MCurrRatioComboBox[tmpChannelNo9] = tmpStr;

                                    GetRatioForControlOrUI(0, tmpStr, out outUnit, 1);
                                }
                                break;

                            // The invert setting falls back to OFF on error. After a successful
                            // read, the raw reply text is stored in the invert combo.
                            case "DS_VER_GET_INVert":
                                string tmpStr1 = "";
                                string tmpFunState5 = "";

                                int tmpChannelNo10 = Convert.ToInt16(analyData[2].Replace("CH", "")) - 1;

                                tmpFunState5 = InstrumentCovert.MeasDataToCheckError(analyData[3], out tmpStr1);

                                if (tmpFunState5 == "MeasError")
                                {
                                    RPS.MCurrInvertComboBox[tmpChannelNo10] = "OFF";
                                }
                                else if (tmpFunState5 == "ok")
                                {
                                    string tmpInvStr = "";
                                    RPS.MCurrInvertComboBox[tmpChannelNo10] = tmpStr1;
                                    
                                    if (tmpStr1.Contains("0"))
                                    {
                                        tmpInvStr = "OFF";
                                    }
                                    else
                                    {
                                        tmpInvStr = "ON";
                                    }                                    
                                }
                                

                                break;

                        }
                    }
                   
                }
            }
         }
         //End Asynchronously Read DSO Normal Wave Data


    }
}

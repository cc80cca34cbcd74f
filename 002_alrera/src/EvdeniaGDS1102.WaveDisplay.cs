/*
 * Decodes one received waveform packet, a dictionary of byte arrays keyed "WaveCmd", "WavePara",
 * "WaveCH1Data" and "WaveCH2Data", and redraws the channel traces. The command text decides which
 * channel blocks run. Each block parses "name,value" pairs into that channel's parameter
 * dictionary and turns vertical position and scale into an integer offset. If data is present and
 * the channel's switch is on, it clamps the samples, places the channel label and refills the
 * point collections on the UI thread before asking DSTouchScreen to repaint. Closing the form
 * detaches the receive handler.
 */
using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// 显示示波数据
        /// </summary>
        private void DisplayReceiveWaveDate(Dictionary<string, byte[]> wave)
        {

            try
            {
                // A packet without "WaveCmd" throws KeyNotFoundException here, which the catch
                // below only logs.
                string sendCMD = Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);

                // The two channel checks are independent ifs, so a command naming both channels
                // runs both blocks in order.
                if (sendCMD.Contains("CHAN1"))
                {
                    // Parameters arrive as ';'-separated "name,value" fragments, e.g. "Vertical
                    // Scale,0.5;Vertical Position,0.1".
                    string[] paraStr = Encoding.GetEncoding("utf-8").GetString(wave["WavePara"]).Split(';');
                    for (int i = 0; i < paraStr.Length; i++)
                    {
                        string[] paraVal = paraStr[i].Split(',');
                        // Fragments without a comma, including the empty one after a trailing ';',
                        // are skipped. Text after a second comma is ignored.
                        if (paraVal.Length < 2)
                        {
                            continue;
                        }
                        // The dictionary is never cleared here, so keys from earlier packets
                        // persist and a repeated key keeps the last value.
                        DSWaveData.MCh1Para[paraVal[0]] = paraVal[1];
                    }

                    double V_Scale = 1;
                    double V_Pos = 0;

                    if (!DSWaveData.MCh1Para.ContainsKey("Vertical Scale") || !DSWaveData.MCh1Para.ContainsKey("Vertical Position"))
                        return;

                    bool bol_scale = InstrumentCovert.MeasDataToDouble(DSWaveData.MCh1Para["Vertical Scale"], out V_Scale);
                    bool bol_Pos = InstrumentCovert.MeasDataToDouble(DSWaveData.MCh1Para["Vertical Position"], out V_Pos);
                    if (!(bol_scale && bol_Pos))
                        return;
                    // Converts the position into screen units at 6553.5 per scale division. For
                    // example, position 0.5 with scale 1 gives 3276.75, truncated by the int cast
                    // to 3276.
                    int ch1Pos = (int)(6553.5 * ((V_Pos * 1.0) / V_Scale));
                    if (wave.Keys.Contains("WaveCH1Data") && CurrSwitchButtonStatue[(int)ChannelNum.CHANNEL1])
                    {
                        byte[] ch1Data = wave["WaveCH1Data"];
                        // The screen data is stored before drawing, and the clamp loop below edits
                        // this same array in place.
                        DSWaveData.MCH1ScreenData = InstrumentCovert.TwoBytesToInt(ch1Data);
                        int[] intData = DSWaveData.MCH1ScreenData;
                        int dataLen = DSWaveData.MCH1ScreenData.Length;
                        if (ch1Data != null)
                        {
                            // Invoke runs the block on the form's UI thread and blocks the caller
                            // until it finishes.
                            this.Invoke(new Action(() =>
                            {
                                // Fewer than 20 samples leaves the previous trace and label
                                // untouched.
                                if (dataLen < 20)
                                {
                                    return;
                                }

                                for (int i = 0; i < intData.Length; i++)
                                {
                                    // Keeps every sample two units inside the display limits so
                                    // the trace never sits on the border.
                                    if (intData[i] >= EvdeniaGDS1Para.DisYMaxValue)
                                        intData[i] = EvdeniaGDS1Para.DisYMaxValue - 2;
                                    if (intData[i] <= EvdeniaGDS1Para.DisYMinValue)
                                        intData[i] = EvdeniaGDS1Para.DisYMinValue + 2;
                                }

                                // Averages samples 2 to 4, adds the offset and expresses the
                                // result as a fraction of the display range. An average at the
                                // midpoint of the range gives 0.5.
                                float ch1LabelPos = (float)(Math.Abs((intData[2] + intData[3] + intData[4]) *1.0 / 3 + ch1Pos - EvdeniaGDS1Para.DisYMinValue) / Math.Abs(EvdeniaGDS1Para.DisYMaxValue - EvdeniaGDS1Para.DisYMinValue));
                                // The stored label position is the complement of that fraction. A
                                // fraction of 0.25 stores 0.75.
                                DSTouchScreen.m_SySCH1LableDispPosition = 1 - ch1LabelPos;
                                DSTouchScreen.f_Left_Refresh();
                                x1.Clear();
                                y1.Clear();
                                
                                // Drops two samples at each end and numbers x from zero. With 20
                                // samples, points are indexed 2 to 17, giving x values 0 to 15.
                                for (int i = 2; i < dataLen - 2; i++)
                                {
                                    x1.Add(i - 2);
                                    y1.Add(intData[i] + ch1Pos);
                                }

                                DSTouchScreen.f_Graph_Refresh();
                            }));
                           
                        }
                    }
                    else
                    {
                        // When channel data is missing or the channel is switched off, the trace
                        // is emptied and repainted blank.
                        this.Invoke(new Action(() =>
                        {                                
                            x1.Clear();
                            y1.Clear();
                            DSTouchScreen.f_Graph_Refresh();
                        }));
                        
                    }
                }


                if (sendCMD.Contains("CHAN2"))
                {
                    string[] paraStr = Encoding.GetEncoding("utf-8").GetString(wave["WavePara"]).Split(';');
                    for (int i = 0; i < paraStr.Length; i++)
                    {
                        string[] paraVal = paraStr[i].Split(',');
                        if (paraVal.Length < 2)
                        {
                            continue;
                        }

                        DSWaveData.MCh2Para[paraVal[0]] = paraVal[1];
                    }

                    double V_Scale = 1;
                    double V_Pos = 0;
                    // Unlike channel 1, missing scale or position keys only skip this block
                    // instead of returning.
                    if (DSWaveData.MCh2Para.ContainsKey("Vertical Scale") && DSWaveData.MCh2Para.ContainsKey("Vertical Position"))
                    {
                        bool bol_scale = InstrumentCovert.MeasDataToDouble(DSWaveData.MCh2Para["Vertical Scale"], out V_Scale);
                        bool bol_Pos = InstrumentCovert.MeasDataToDouble(DSWaveData.MCh2Para["Vertical Position"], out V_Pos);
                        if (!(bol_scale && bol_Pos))
                            return;
                        // Same scaling as channel 1: offset = 6553.5 × position / scale, truncated
                        // toward zero.
                        int ch2Pos = (int)(6553.5 * ((V_Pos * 1.0) / V_Scale));

                        if (wave.Keys.Contains("WaveCH2Data") && CurrSwitchButtonStatue[(int)ChannelNum.CHANNEL2])
                        {
                            byte[] ch2Data = wave["WaveCH2Data"];
                            DSWaveData.MCH2ScreenData = InstrumentCovert.TwoBytesToInt(ch2Data);

                            int[] intData = DSWaveData.MCH2ScreenData;
                            int dataLen = DSWaveData.MCH2ScreenData.Length;
                            if (ch2Data != null)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    // The same 20-sample minimum applies before the label and
                                    // trace are touched.
                                    if (dataLen < 20)
                                    {
                                        return;
                                    }

                                    for (int i = 0; i < intData.Length; i++)
                                    {
                                        if (intData[i] >= EvdeniaGDS1Para.DisYMaxValue)
                                            intData[i] = EvdeniaGDS1Para.DisYMaxValue - 2;
                                        if (intData[i] <= EvdeniaGDS1Para.DisYMinValue)
                                            intData[i] = EvdeniaGDS1Para.DisYMinValue + 2;
                                    }


                                    // Label fraction from the mean of samples 2 to 4 plus the
                                    // channel 2 offset, measured within the display range.
                                    float ch2LabelPos = (float)(Math.Abs((intData[2] + intData[3] + intData[4]) * 1.0 / 3 + ch2Pos - EvdeniaGDS1Para.DisYMinValue) / Math.Abs(EvdeniaGDS1Para.DisYMaxValue - EvdeniaGDS1Para.DisYMinValue));
                                    DSTouchScreen.m_SySCH2LableDispPosition = 1 - ch2LabelPos;
                                    DSTouchScreen.f_Left_Refresh();
                                    x2.Clear();
                                    y2.Clear(); 
                                    // Plots samples 2 through dataLen-3 shifted by the channel 2
                                    // offset, with x starting at zero.
                                    for (int i = 2; i < dataLen - 2; i++)
                                    {
                                        x2.Add(i-2);
                                        y2.Add(intData[i] +ch2Pos);
                                    }
                                    DSTouchScreen.f_Graph_Refresh();

                                }));
                            }
                        }
                        else
                        {
                            // Clears channel 2's points when its data is absent or its switch
                            // state is off.
                            this.Invoke(new Action(() =>
                            {
                                x2.Clear();
                                y2.Clear();
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                           
                        }
                    }
                    
                }
            }
            catch (Exception ex )
            {
                // Any failure, such as a missing "WavePara" key or a malformed packet, is written
                // to the console and the rest of the packet is dropped.
                Console.WriteLine(ex.Message);
            }
        }


        private void EvdeniaGDS1102_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The handler is removed first so that no further packets reach ReceiveWaveDate after
            // the form has closed.
            DM.ReceiveDSWaveDataEvent -= ReceiveWaveDate;
            SetEndDSWaveDisplayPara();
        }
    }
}

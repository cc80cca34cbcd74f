/*
 * Sends periodic refresh requests for the instrument kinds DS, DG, DM and DP, choosing a
 * per-vendor path from the factory strings held in the static EquipControl settings. For DS and DG
 * it builds a MsgPack map with Factory, Address and CmdList entries. It wraps that map in a
 * TCPMessage addressed with DM.Ebox.Id and sends it through DM.MessageContext. Each send is gated
 * on DM.IsStopRefresh, the kind's IsRefresh flag, a non-empty address and the kind's interval
 * dividing DM.TimerCount. The DM and DP paths only write a console line. The class keeps no state
 * of its own between calls.
 */
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System.Collections.Generic;
using System;
using System.Timers;

namespace eboxinstrument
{
    public class UserTask
    {
        public string Name { get; set; }

        public DateTime ExecTime { get; set; }

        /// <summary>
        /// Runs four independent if/else chains in a fixed order, DS, DG, DM and DP, so one call
        /// can trigger work for every kind. Within a chain, at most one vendor branch runs, and a
        /// factory string matching none of the four vendor names does nothing for that kind.
        /// </summary>
        public void Work()
        {
            try
            {
                // Matching is a case-insensitive substring test checked in order, so "rigol
                // ds1000" hits the RIGOL branch, and a string containing both "RIGOL" and "TEK"
                // also goes to RIGOL because that test comes first.
                if (EquipControl.CurrDSFactory.ToUpper().Contains("RIGOL"))
                {
                    RigolRefreshDS();
                }
                else if (EquipControl.CurrDSFactory.ToUpper().Contains("TEK"))
                {
                    TekRefreshDS();
                }
                else if (EquipControl.CurrDSFactory.ToUpper().Contains("KEYSIGHT"))
                {
                    KeysightRefreshDS();
                }
                else if (EquipControl.CurrDSFactory.ToUpper().Contains("SIGLENT"))
                {
                    SiglentRefreshDS();
                }

                // The DG chain runs even when the DS chain matched nothing, using its own factory
                // string.
                if (EquipControl.CurrDGFactory.ToUpper().Contains("RIGOL"))
                {
                    RigolRefreshDG();

                }
                else if (EquipControl.CurrDGFactory.ToUpper().Contains("TEK"))
                {
                    TekRefreshDG();
                }
                else if (EquipControl.CurrDGFactory.ToUpper().Contains("KEYSIGHT"))
                {
                    KeysightRefreshDG();
                }
                else if (EquipControl.CurrDGFactory.ToUpper().Contains("SIGLENT"))
                {
                    SiglentRefreshDG();
                }

                // Same vendor test for the DM factory; every vendor branch here ends in the same
                // RefreshDM call.
                if (EquipControl.CurrDMFactory.ToUpper().Contains("RIGOL"))
                {
                    RigolRefreshDM();
                }
                else if (EquipControl.CurrDMFactory.ToUpper().Contains("TEK"))
                {
                    TekRefreshDM();
                }
                else if (EquipControl.CurrDMFactory.ToUpper().Contains("KEYSIGHT"))
                {
                    KeysightRefreshDM();
                }
                else if (EquipControl.CurrDMFactory.ToUpper().Contains("SIGLENT"))
                {
                    SiglentRefreshDM();
                }

                // Every DP vendor branch ends in RefreshDP, so the vendor choice does not change
                // the outcome here.
                if (EquipControl.CurrDPFactory.ToUpper().Contains("RIGOL"))
                {
                    this.RigolRefreshDP();
                }
                else if (EquipControl.CurrDPFactory.ToUpper().Contains("TEK"))
                {
                    TekRefreshDP();
                }
                else if (EquipControl.CurrDPFactory.ToUpper().Contains("KEYSIGHT"))
                {
                    KeysightRefreshDP();
                }
                else if (EquipControl.CurrDPFactory.ToUpper().Contains("SIGLENT"))
                {
                    SiglentRefreshDP();
                }
            }
            catch (System.Exception e)
            {
                // Any exception escaping a branch, such as ToUpper on a null factory string, skips
                // all later kinds for this call and only prints the stack trace.
                System.Console.WriteLine("ERR" + e.StackTrace);
            }
        }
        /// <summary>
        /// Requests waveform data for each enabled DS source with request code 514, one message per
        /// source.
        /// </summary>
        private void RefreshDSWave()
        {
            // The interval gate fires only on ticks that are multiples of CurrDSTime. For example,
            // with CurrDSTime 3, TimerCount 0, 3 and 6 send, while 1, 2, 4 and 5 do not. Each flag
            // counts as set when its string contains "1".
            if (DM.IsStopRefresh && EquipControl.IsRefreshDS.Contains("1") && EquipControl.CurrDSAddress != "" && (DM.TimerCount % EquipControl.CurrDSTime) == 0)
            {
                string CurrCH = "";
                Dictionary<string, byte[]> map = new Dictionary<string, byte[]>();
                Dictionary<string, List<string>> map1 = new Dictionary<string, List<string>>();

                // Factory and Address stay fixed for every per-source message. Only CmdList is
                // replaced before each send.
                map1["Factory"] = new List<string> { EquipControl.CurrDSFactory };

                map1["Address"] = new List<string> { EquipControl.CurrDSAddress };

                map["Address"] = System.Text.Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSAddress);
                map["Factory"] = System.Text.Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSFactory);
                // Sources are checked independently, so with CH1, CH3 and FFT enabled, three
                // separate 514 messages go out in the order CH1, CH3, FFT.
                if (EquipControl.CurrDSCH1State.Contains("1"))
                {
                    CurrCH = "CHAN1";
                    // The command pair first selects the source and then asks for its data, so the
                    // order within the list matters.
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,CHAN1", "DS_WAVE_DATA" };
                    // Validity is re-checked before every send, so a state change between sources
                    // can stop later messages in the same tick.
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        // map1 is serialized at this point, so each message carries only the
                        // CmdList set just above, even though the same dictionary is reused.
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        // If MessageContext is null, the message is dropped silently and no error
                        // reaches Work.
                        DM.MessageContext?.Send(message);
                    }
                }
                if (EquipControl.CurrDSCH2State.Contains("1"))
                {
                    CurrCH = "CHAN2";
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,CHAN2", "DS_WAVE_DATA" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
                if (EquipControl.CurrDSCH3State.Contains("1"))
                {
                    CurrCH = "CHAN3";
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,CHAN3", "DS_WAVE_DATA" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
                if (EquipControl.CurrDSCH4State.Contains("1"))
                {
                    CurrCH = "CHAN4";
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,CHAN4", "DS_WAVE_DATA" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
                if (EquipControl.CurrDSMathState.Contains("1"))
                {
                    CurrCH = "MATH";
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,MATH", "DS_WAVE_DATA" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
                if (EquipControl.CurrDSFFTState.Contains("1"))
                {
                    CurrCH = "FFT";
                    map1["CmdList"] = new List<string> { "DS_WAVE_SOUR,FFT", "DS_WAVE_DATA" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 514, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
            }
        }
        /// <summary>
        /// Asks for a single screen capture of the DS instrument with request code 515, under the
        /// same gate as the waveform path.
        /// </summary>
        private void RefreshDSImage()
        {
            if (DM.IsStopRefresh && EquipControl.IsRefreshDS.Contains("1") && EquipControl.CurrDSAddress != "" && (DM.TimerCount % EquipControl.CurrDSTime) == 0)
            {
                Dictionary<string, byte[]> map = new Dictionary<string, byte[]>();
                Dictionary<string, List<string>> map1 = new Dictionary<string, List<string>>();
                // Failures while building or sending are caught here, so Work still goes on to the
                // DG, DM and DP chains.
                try
                {
                    map1["Factory"] = new List<string> { EquipControl.CurrDSFactory };
                    map1["Address"] = new List<string> { EquipControl.CurrDSAddress };
                    map1["CmdList"] = new List<string> { "DS_SCREEN" };
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 515, MsgPackUtils.Serialize(map1));

                        DM.MessageContext?.Send(message);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rigol, Keysight and Tek DS instruments use the per-source waveform request, while
        /// Siglent uses the screen capture request.
        /// </summary>
        private void RigolRefreshDS()
        {
            RefreshDSWave();
        }
        private void KeysightRefreshDS()
        {
            RefreshDSWave();
        }
        private void SiglentRefreshDS()
        {
            RefreshDSImage();
        }
        private void TekRefreshDS()
        {
            RefreshDSWave();
        }

        /// <summary>
        /// Sends one DG_SCREEN command with request code 524, gated by the DG flag, address and
        /// CurrDGTime interval instead of the DS ones.
        /// </summary>
        private void RefreshDGImage()
        {
            if (DM.IsStopRefresh && EquipControl.IsRefreshDG.Contains("1") && EquipControl.CurrDGAddress != "" && (DM.TimerCount % EquipControl.CurrDGTime) == 0)
            {
                Dictionary<string, byte[]> map = new Dictionary<string, byte[]>();
                Dictionary<string, List<string>> map1 = new Dictionary<string, List<string>>();
                try
                {
                    map1["Factory"] = new List<string> { EquipControl.CurrDGFactory };
                    map1["Address"] = new List<string> { EquipControl.CurrDGAddress };
                    map1["CmdList"] = new List<string> { "DG_SCREEN" };
                    // As on the DS side, a failed validity check skips the send without raising
                    // anything.
                    if (InstrumentCovert.CheckEboxVaild())
                    {
                        TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 524, MsgPackUtils.Serialize(map1));
                        DM.MessageContext?.Send(message);
                    }
                }
                catch
                {
                }
            }
        }
        private void RefreshDGPara()
        {
            if (DM.IsStopRefresh && EquipControl.IsRefreshDG.Contains("1") && EquipControl.CurrDGAddress != "" && (DM.TimerCount % EquipControl.CurrDGTime) == 0)
            {
            }
        }
        /// <summary>
        /// Rigol, Keysight and Siglent DG instruments share the screen request path.
        /// </summary>
        private void RigolRefreshDG()
        {
            RefreshDGImage();
        }
        private void KeysightRefreshDG()
        {
            RefreshDGImage();
        }
        private void SiglentRefreshDG()
        {
            RefreshDGImage();
        }
        private void TekRefreshDG()
        {
            RefreshDGPara();
        }
        /// <summary>
        /// Unlike DS and DG, this gate has no TimerCount interval check, so the console line is
        /// written on every Work call while the conditions hold.
        /// </summary>
        private void RefreshDM()
        {
            if (DM.IsStopRefresh && EquipControl.IsRefreshDM.Contains("1") && EquipControl.CurrDMAddress != "")
            {
                Console.WriteLine("DM");
            }
        }
        private void RigolRefreshDM()
        {
            RefreshDM();
        }
        private void KeysightRefreshDM()
        {
            RefreshDM();
        }
        private void SiglentRefreshDM()
        {
            RefreshDM();
        }
        private void TekRefreshDM()
        {
            RefreshDM();
        }

        /// <summary>
        /// The gate matches RefreshDM, using the DP flag and address with no interval check.
        /// </summary>
        private void RefreshDP()
        {
            if (DM.IsStopRefresh && EquipControl.IsRefreshDP.Contains("1") && EquipControl.CurrDPAddress != "")
            {
                Console.WriteLine("DP");
            }
        }
        private void RigolRefreshDP()
        {
            RefreshDP();
        }
        private void KeysightRefreshDP()
        {
            RefreshDP();
        }
        private void SiglentRefreshDP()
        {
            RefreshDP();
        }
        private void TekRefreshDP()
        {
            RefreshDP();
        }
    }
}

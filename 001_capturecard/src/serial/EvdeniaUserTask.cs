/*
 * Periodic job that, when oscilloscope refresh is enabled and the timer count falls on the
 * configured interval, queues waveform-data requests for channel 1 and channel 2 on
 * EvdeniaDSContext. Each request carries the factory, the address and one DS_WAVE_DATA command,
 * serialized with MsgPack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eboxcore.util;
using eboxcore.model;
namespace capturecard.serial
{
    public class EvdeniaUserTask
    {
        public String Name { get; set; }

        public DateTime ExecTime { get; set; }

        public void Work()
        {
            try
            {
                // The modulo gate runs the query only on multiples of CurrDSTime; with a value of
                // 10, counts 30 and 40 query, and 35 does not.
                if (GWDM.IsStopRefresh && GWDM.IsRefreshDS.Contains("1")
					&& GWDM.CurrDSAddress != ""
					&& GWDM.TimerCount % GWDM.CurrDSTime == 0)  //周期性查询
				{
                    String ch = "";
                    Dictionary<String, List<String>> cmd = new Dictionary<string, List<string>>();
                    cmd["Factory"] = new List<string> { GWDM.CurrDSFactory };
                    cmd["Address"] = new List<string> { GWDM.CurrDSAddress };
                    if (GWDM.CurrDSCH1State.Contains("1"))
                    {
                        ch = "CHAN1";
                        // The same dictionary is reused. CmdList is replaced per channel, but each
                        // message is serialized before the next overwrite, so each one names its
                        // own channel.
                        cmd["CmdList"] = new List<string> { "DS_WAVE_DATA," + ch };
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            eboxsocket.tcp.TCPMessage tcpMessage = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, MsgPackUtils.Serialize(cmd), false);
                            EvdeniaDSContext.Instance.AddMsgToSerialQueue(tcpMessage);
                        }
                    }

                    if (GWDM.CurrDSCH2State.Contains("1"))
                    {
                        ch = "CHAN2";
                        cmd["CmdList"] = new List<string> { "DS_WAVE_DATA," + ch};
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            eboxsocket.tcp.TCPMessage tcpMessage = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, MsgPackUtils.Serialize(cmd), false);
                            EvdeniaDSContext.Instance.AddMsgToSerialQueue(tcpMessage);
                        }
                    }

                    if (GWDM.CurrDSCH3State.Contains("1"))
                    {

                    }

					if (GWDM.CurrDSCH4State.Contains("1"))
					{

					}

					if (GWDM.CurrDSMathState.Contains("1"))
					{

					}

					if (GWDM.CurrDSFFTState.Contains("1"))
					{

					}

					if (GWDM.CurrDSLAState.Contains("1"))
					{

					}
				}

			}
			catch (Exception e)
			{

				// Exceptions are only written to the console, with their stack trace.
				System.Console.WriteLine("ERR"+e.StackTrace);
			}
        }
    }
}

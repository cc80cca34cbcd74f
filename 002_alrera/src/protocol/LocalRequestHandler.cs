/*
 * Holds the request handlers that LocalContext finds by TCPAPIAttribute code and calls with the
 * incoming message. Some answer at once through MessageContext.Response, using data from the
 * instrument or the USB device. Others only set MsgWRType, and sometimes MsgIsAutoCmd, then hand
 * the message to LocalContext's instrument queue, whose send loop does the work. A third group
 * passes the message to a serial context's queue, and the state handlers also parse a MessagePack
 * dictionary of KEY,value commands into the shared EquipControl or GWDM fields. The LocalContext
 * property must be set before any queueing handler runs.
 */
using capturecard.serial;
using eboxcore.model;
using eboxinstrument;

using eboxcore.util;
using eboxsocket.tcp;
using eboxusb;


using System;
using System.Collections.Generic;

namespace alrera.protocol
{
    public class LocalRequestHandler
    {
        /// <summary>
        /// Set by LocalContext's constructor; the queueing handlers dereference it.
        /// </summary>
        public LocalContext LocalContext { get; set; }

        [TCPAPIAttribute(400)]
        public void EBoxControl(TCPMessage message)
        {
            // The USB reply string is not inspected; the caller receives a single zero byte.
            string reply = USBContext.Instance.Send(message.Data);

            MessageContext.Instance.Response(message.ParseResponse(new byte[1]));
        }

        [TCPAPIAttribute(410)]
        public void EBoxReturnControl(TCPMessage message)
        {
            // Declared before it is assigned so the lambda can unregister itself once a barcode
            // has been delivered.
            EventHandler handle = null;
            handle = (o, e) =>
            {
                // Each USB report is turned into a hex string and fed to the scan-state parser.
                report reportValue = (report)(object)e;
                USBContext.myState.inputData = USBContext.hid.ByteToHexString(reportValue.reportBuff);
                USBContext.myState.ReadScanGetData();
                // A reply is sent only when parsing ends in NORMAL state with a non-empty result;
                // finalData is then cleared and the listener removed, giving one barcode per
                // request.
                if (USBContext.myState.finalData != null && USBContext.myState.curState == STATE.NORMAL)
                {
                    //当读取到扫描表代码时,开始发送条码
                    if (USBContext.myState.finalData != null)
                    {
                        if (USBContext.myState.finalData != "")
                        {
                            byte[] dstByte = null;
                            USBContext.hid.CheckGetValidIDData(USBContext.myState.finalData, ref dstByte);
                            //发送测量条码值
                            MessageContext.Instance.Response(message.ParseResponse(dstByte));
                            USBContext.myState.finalData = "";
                            USBContext.Instance.UnRegistReceive(handle);
                        }
                    }

                }
            };
            USBContext.Instance.RegistReceive(handle);
            // The listener is registered before sending so a report that arrives right after the
            // send is not missed. If the send result contains "-1", the listener is removed again
            // and no reply is sent.
            if(USBContext.Instance.Send(message.Data).Contains("-1"))
            {
                USBContext.Instance.UnRegistReceive(handle);
            }

        }

        [TCPAPIAttribute(500)]
        public void EBoxSearchControl(TCPMessage message)
        {
            // No MsgWRType is set, so the send loop uses its InstrumentSearch branch. That branch
            // does not set IsPauseRefresh back to true, so auto-refresh polls stay discarded until
            // a type 1–4 command completes.
            DM.IsPauseRefresh = false;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }

        [TCPAPIAttribute(501)]
        public void GetComMeasureControl(TCPMessage message)
        {
            DM.IsPauseRefresh = false;
            // Type 3: a combined measurement and image read, answered through MessageContext.
            message.MsgWRType = 3;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }

        [TCPAPIAttribute(502)]
        public void GetPseudoCmdControl(TCPMessage message)
        {
            // Answered on the dispatch thread; nothing is queued.
            MessageContext.Instance.Response(message.ParseResponse(InstrumentContext.Instance.GetComCmdManagerFormat(message.Data)));
        }

        [TCPAPIAttribute(503)]
        public void GetPseudoCmdResources(TCPMessage message)
        {
            MessageContext.Instance.Response(message.ParseResponse(InstrumentContext.Instance.GetPseudoCmdManagerFormat(message.Data)));
        }

        [TCPAPIAttribute(504)]
        public void GetEvdeniaDrivesResources(TCPMessage message)
        {
            // Reply byte: 0 on success, 255 when the try block throws.
            byte[] returndata =new byte[]{0};

            byte[] dataBytes = message.Data;
            CmdManagerFormat dataList = new CmdManagerFormat();
            List<string> strDS = new List<string>();
            List<string> strDG = new List<string>();
            List<string> strDM = new List<string>();
            List<string> strDP = new List<string>();


            dataList.CmdManagerList = new List<Dictionary<string, string>>();
            dataList.CmdManagerList.Clear();
            // This first deserialize is outside the try, so a payload that fails here escapes to
            // the dispatcher's log and the caller gets no reply; the try repeats the same call.
            dataList = MsgPackUtils.Deserialize<CmdManagerFormat>(dataBytes);
            strDS = new List<string>();
            strDS.Clear();

            try
            {
                dataList.CmdManagerList = new List<Dictionary<string, string>>();
                dataList.CmdManagerList.Clear();
                dataList = MsgPackUtils.Deserialize<CmdManagerFormat>(dataBytes);
                //用物理数据进行分类
                for (int i = 0; i < dataList.CmdManagerList.Count; i++)
                {
                    // One entry can feed several lists, and empty strings are skipped. For
                    // example, {mEvdeniaDS: "A", mEvdeniaDG: ""} adds "A" to the DS list only.
                    if (dataList.CmdManagerList[i].ContainsKey("mEvdeniaDS") == true)
                    {
                        string str = dataList.CmdManagerList[i]["mEvdeniaDS"];
                        if (str != "")
                            strDS.Add(str);
                    }
                    if (dataList.CmdManagerList[i].ContainsKey("mEvdeniaDG") == true)
                    {
                        string str = dataList.CmdManagerList[i]["mEvdeniaDG"];
                        if (str != "")
                            strDG.Add(str);
                    }
                    if (dataList.CmdManagerList[i].ContainsKey("mEvdeniaDM") == true)
                    {
                        string str = dataList.CmdManagerList[i]["mEvdeniaDM"];
                        if (str != "")
                            strDM.Add(str);
                    }
                    if (dataList.CmdManagerList[i].ContainsKey("mEvdeniaDP") == true)
                    {
                        string str = dataList.CmdManagerList[i]["mEvdeniaDP"];
                        if (str != "")
                            strDP.Add(str);
                    }
                }
                // Each of the four contexts receives its list even when that list is empty.
                EvdeniaDSContext.Instance.SetEvdeniaResources(strDS);
                EvdeniaDGContext.Instance.SetEvdeniaResources(strDG);
                EvdeniaDMContext.Instance.SetEvdeniaDMResources(strDM);
                EvdeniaDPContext.Instance.SetEvdeniaDPResources(strDP);
            }
            catch
            {
                returndata = new byte[] { 255 };
            }
            MessageContext.Instance.Response(message.ParseResponse(returndata));
        }


        [TCPAPIAttribute(510)]
        public void EBoxDSStateControl(TCPMessage message)
        {
            // The reply goes out first, built from the instrument's answer to the raw payload; the
            // same payload is then read again as a MessagePack dictionary to update local state.
            MessageContext.Instance.Response(message.ParseResponse(InstrumentContext.Instance.SendCmd(message.Data)));

            Dictionary<string, List<string>> dataList = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(message.Data);
            List<string> strFactory = CmdCommonFormat.GetCmdKeyValue(dataList, "Factory");
            List<string> strAddress = CmdCommonFormat.GetCmdKeyValue(dataList, "Address");
            List<string> strDescribe = CmdCommonFormat.GetCmdKeyValue(dataList, "Describe");
            List<string> strCmdList = CmdCommonFormat.GetCmdKeyValue(dataList, "CmdList");

            Dictionary<string, string> strTemp = new Dictionary<string, string>();
            // Only the first Factory and Address values are used, and an empty list throws here
            // after the reply was already sent.
            EquipControl.CurrDSAddress = strAddress[0];
            EquipControl.CurrDSFactory = strFactory[0];
            // Only a comma split is done, so each CmdList item must hold one KEY,value pair; for
            // example, "time,20" becomes TIME with value 20. An item without a comma throws on
            // tempList[1], and two items with the same upper-cased key make Add throw.
            for (int i = 0; i < strCmdList.Count; i++)
            {
                //指令格式：按";"分割，之后按“，”分割
                string[] tempList = strCmdList[i].Split(',');
                //读取到的值，为状态数据
                strTemp.Add(tempList[0].ToUpper(), tempList[1]);
            }
            //继续刷新标志
            if (strTemp.ContainsKey("REFRESH"))
                EquipControl.IsRefreshDS = strTemp["REFRESH"];
            // Convert.ToInt16 accepts -32768 to 32767; any other text throws, and the channel
            // fields after it are left unchanged.
            if (strTemp.ContainsKey("TIME"))
                EquipControl.CurrDSTime = Convert.ToInt16(strTemp["TIME"]);
            if (strTemp.ContainsKey("CHAN1"))
                EquipControl.CurrDSCH1State = strTemp["CHAN1"];
            if (strTemp.ContainsKey("CHAN2"))
                EquipControl.CurrDSCH2State = strTemp["CHAN2"];
            if (strTemp.ContainsKey("CHAN3"))
                EquipControl.CurrDSCH3State = strTemp["CHAN3"];
            if (strTemp.ContainsKey("CHAN4"))
                EquipControl.CurrDSCH4State = strTemp["CHAN4"];
            if (strTemp.ContainsKey("MATH"))
                EquipControl.CurrDSMathState = strTemp["MATH"];
            if (strTemp.ContainsKey("FFT"))
                EquipControl.CurrDSFFTState = strTemp["FFT"];
            if (strTemp.ContainsKey("LA"))
                EquipControl.CurrDSLAState = strTemp["LA"];


        }

        //DS
        [TCPAPIAttribute(511)]
        public void EBoxDSControl(TCPMessage message)
        {
            // Setting IsPauseRefresh to false stops auto-refresh polls until the send loop
            // finishes this type-1 command and sets it back to true.
            DM.IsPauseRefresh = false;
            message.MsgWRType = 1;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }

        //DS 返回，发送后，多次查询
        [TCPAPIAttribute(512)]
        public void EBoxDSReturnControl(TCPMessage message)
        {
            // Type 2: send, then read further data.
            DM.IsPauseRefresh = false;
            message.MsgWRType = 2;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }

        //DSImage 请求发送指令，读取通道波形
        [TCPAPIAttribute(513)]
        public void EBoxDSReturnWaveImage(TCPMessage message)
        {
            // Type 4: send and read the channel waveform image.
            DM.IsPauseRefresh = false;
            message.MsgWRType = 4;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }


        //硬件刷新
        [TCPAPIAttribute(514)]
        public void EBoxDSRereshWave(TCPMessage message)
        {

            try
            {
                // Type 5, auto: waveform polling that the send loop discards while IsPauseRefresh
                // is false; its result goes to ReceiveDSWaveDataEvent instead of a reply.
                // Exceptions while queueing, such as one from a null LocalContext, are swallowed.
                message.MsgWRType = 5;
                message.MsgIsAutoCmd = true;
                LocalContext.AddMsgToInstrumentMsgQueue(message);
            }
            catch
            {
                return;
            }
        }
        [TCPAPIAttribute(515)]
        public void EBoxDSRereshImage(TCPMessage message)
        {

            try
            {
                // Type 6, auto: image polling delivered to ReceiveDSImageDataEvent.
                message.MsgWRType = 6;
                message.MsgIsAutoCmd = true;
                LocalContext.AddMsgToInstrumentMsgQueue(message);
            }
            catch
            {
                return;
            }
        }

        //保存波形指令
        [TCPAPIAttribute(516)]
        public void EBoxDSMGetWave(TCPMessage message)
        {
            try
            {
                // The same read as code 514, but not marked auto, so it is sent even while refresh
                // is paused.
                message.MsgWRType = 5;
                message.MsgIsAutoCmd = false;
                LocalContext.AddMsgToInstrumentMsgQueue(message);
            }
            catch
            {
                return;
            }
        }

        [TCPAPIAttribute(520)]
        public void EBoxDGStateControl(TCPMessage message)
        {
            // Same flow as code 510 for DG fields; only REFRESH, TIME and RATIO are read from
            // CmdList.
            MessageContext.Instance.Response(message.ParseResponse(InstrumentContext.Instance.SendCmd(message.Data)));

            Dictionary<string, List<string>> dataList = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(message.Data);
            List<string> strFactory = CmdCommonFormat.GetCmdKeyValue(dataList, "Factory");
            List<string> strAddress = CmdCommonFormat.GetCmdKeyValue(dataList, "Address");
            List<string> strDescribe = CmdCommonFormat.GetCmdKeyValue(dataList, "Describe");
            List<string> strCmdList = CmdCommonFormat.GetCmdKeyValue(dataList, "CmdList");

            Dictionary<string, string> strTemp = new Dictionary<string, string>();
            EquipControl.CurrDGAddress = strAddress[0];
            EquipControl.CurrDGFactory = strFactory[0];
            for (int i = 0; i < strCmdList.Count; i++)
            {
                //指令格式：按";"分割，之后按“，”分割
                string[] tempList = strCmdList[i].Split(',');
                //读取到的值，为状态数据
                strTemp.Add(tempList[0].ToUpper(), tempList[1]);
            }
            //继续刷新标志
            if (strTemp.ContainsKey("REFRESH"))
                EquipControl.IsRefreshDG = strTemp["REFRESH"];
            if (strTemp.ContainsKey("TIME"))
                EquipControl.CurrDGTime = Convert.ToInt16(strTemp["TIME"]);
            if (strTemp.ContainsKey("RATIO"))
                EquipControl.CurrDGRatio = Convert.ToInt16(strTemp["RATIO"]);


        }

        //DG
        [TCPAPIAttribute(521)]
        public void EBoxDGControl(TCPMessage message)
        {
            // Types 1, 2 and 4 in these DG handlers mirror DS handlers 511–513.
            DM.IsPauseRefresh = false;
            message.MsgWRType = 1;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }
        //DG_Return
        [TCPAPIAttribute(522)]
        public void EBoxDGReturnControl(TCPMessage message)
        {
            DM.IsPauseRefresh = false;
            message.MsgWRType = 2;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }

        [TCPAPIAttribute(523)]
        public void EBoxDGReturnWaveImage(TCPMessage message)
        {
            DM.IsPauseRefresh = false;
            message.MsgWRType = 4;
            LocalContext.AddMsgToInstrumentMsgQueue(message);
        }
        [TCPAPIAttribute(525)]
        public void EBoxDGRereshPara(TCPMessage message)
        {

            try
            {
                // Type 8: the send loop reads with AutoReadWaveData and passes the result to
                // ReceiveDGParaDataEvent.
                message.MsgWRType = 8;
                message.MsgIsAutoCmd = true;
                LocalContext.AddMsgToInstrumentMsgQueue(message);
            }
            catch
            {
                return;
            }
        }
        [TCPAPIAttribute(524)]
        public void EBoxDGRereshImage(TCPMessage message)
        {

            try
            {
                // Type 7: image polling delivered to ReceiveDGImageDataEvent.
                message.MsgWRType = 7;
                message.MsgIsAutoCmd = true;
                LocalContext.AddMsgToInstrumentMsgQueue(message);
            }
            catch
            {
                return;
            }
        }

        //DM
        [TCPAPIAttribute(530)]
        public void EBoxDMStateControl(TCPMessage message)
        {
        }
        //DM
        [TCPAPIAttribute(531)]
        public void EBoxDMControl(TCPMessage message)
        {
        }
        //DM_Return
        [TCPAPIAttribute(532)]
        public void EBoxDMReturnControl(TCPMessage message)
        {
        }

        //DP
        [TCPAPIAttribute(540)]
        public void EBoxDPStateControl(TCPMessage message)
        {
        }
        /// <summary>
        /// The DM and DP handlers here have empty bodies, so no reply is sent and a pooled request
        /// ends through LocalContext's timeout sweep.
        /// </summary>
        [TCPAPIAttribute(541)]
        public void EBoxDPControl(TCPMessage message)
        {
        }
        [TCPAPIAttribute(542)]
        public void EBoxDPReturnControl(TCPMessage message)
        {
        }

        //Gwins带条码采集卡

        [TCPAPIAttribute(600)]
        public void CardSetGetControl(TCPMessage message)
        {
            // Handed to the capture card's serial queue; no reply is sent from here.
            CardSerialContext.Instance.AddMsgToSerialQueue(message);
        }

        [TCPAPIAttribute(610)]
        public void EBoxEvdeniaDSControl(TCPMessage message)
        {
            // Codes 610, 620, 630 and 640 each hand the message to the queue of the matching
            // Evdenia serial context.
            EvdeniaDSContext.Instance.AddMsgToSerialQueue(message);
        }

        [TCPAPIAttribute(620)]
        public void EBoxEvdeniaDGControl(TCPMessage message)
        {
            EvdeniaDGContext.Instance.AddMsgToSerialQueue(message);
        }
        [TCPAPIAttribute(630)]
        public void EBoxEvdeniaDMControl(TCPMessage message)
        {
            EvdeniaDMContext.Instance.AddMsgToSerialQueue(message);
        }
        [TCPAPIAttribute(640)]
        public void EBoxEvdeniaDPControl(TCPMessage message)
        {
            EvdeniaDPContext.Instance.AddMsgToSerialQueue(message);
        }

        [TCPAPIAttribute(611)]
        public void EBoxEvdeniaDSState(TCPMessage message)
        {
            // Acknowledged with an empty reply before parsing; the same KEY,value parsing as code
            // 510 then fills GWDM's DS fields instead of EquipControl.
            MessageContext.Instance.Response(message.ParseResponse(new byte[] { }));
          
            Dictionary<string, List<string>> dataList = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(message.Data);
            List<string> strFactory = CmdCommonFormat.GetCmdKeyValue(dataList, "Factory");
            List<string> strAddress = CmdCommonFormat.GetCmdKeyValue(dataList, "Address");
            List<string> strDescribe = CmdCommonFormat.GetCmdKeyValue(dataList, "Describe");
            List<string> strCmdList = CmdCommonFormat.GetCmdKeyValue(dataList, "CmdList");

            Dictionary<string, string> strTemp = new Dictionary<string, string>();
            GWDM.CurrDSAddress = strAddress[0];
            GWDM.CurrDSFactory = strFactory[0];
            for (int i = 0; i < strCmdList.Count; i++)
            {
                //指令格式：按";"分割，之后按“，”分割
                string[] tempList = strCmdList[i].Split(',');
                //读取到的值，为状态数据
                strTemp.Add(tempList[0].ToUpper(), tempList[1]);
            }
            //继续刷新标志
            if (strTemp.ContainsKey("REFRESH"))
                GWDM.IsRefreshDS = strTemp["REFRESH"];
            if (strTemp.ContainsKey("TIME"))
                GWDM.CurrDSTime = Convert.ToInt16(strTemp["TIME"]);
            if (strTemp.ContainsKey("CHAN1"))
                GWDM.CurrDSCH1State = strTemp["CHAN1"];
            if (strTemp.ContainsKey("CHAN2"))
                GWDM.CurrDSCH2State = strTemp["CHAN2"];
            if (strTemp.ContainsKey("CHAN3"))
                GWDM.CurrDSCH3State = strTemp["CHAN3"];
            if (strTemp.ContainsKey("CHAN4"))
                GWDM.CurrDSCH4State = strTemp["CHAN4"];
            if (strTemp.ContainsKey("MATH"))
                GWDM.CurrDSMathState = strTemp["MATH"];
            if (strTemp.ContainsKey("FFT"))
                GWDM.CurrDSFFTState = strTemp["FFT"];
            if (strTemp.ContainsKey("LA"))
                GWDM.CurrDSLAState = strTemp["LA"];
        }

        [TCPAPIAttribute(621)]
        public void EBoxEvdeniaDGState(TCPMessage message)
        {
            // Codes 621, 631 and 641 only acknowledge with an empty reply.
            MessageContext.Instance.Response(message.ParseResponse(new byte[] { }));
        }

        [TCPAPIAttribute(631)]
        public void EBoxEvdeniaDMState(TCPMessage message)
        {
            MessageContext.Instance.Response(message.ParseResponse(new byte[] { }));
        }

        [TCPAPIAttribute(641)]
        public void EBoxEvdeniaDPState(TCPMessage message)
        {
            MessageContext.Instance.Response(message.ParseResponse(new byte[] { }));
        }
    }
}

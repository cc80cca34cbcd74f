/*
 * Holds one TCP message exchanged with a box: session id, uuid, type flag byte, sender, receiver,
 * api code and payload. The static ReqMessage and ReqMessageEbox factories build outgoing requests
 * with a fresh uuid and DM.User.Id as sender. ParseResponse turns a received request into a reply
 * with sender and receiver swapped. ToBytes writes all fields into one big-endian frame. The flag
 * bits set by the factories are the ones read back by IsFromUser, IsToBox, IsRequest and
 * IsNeedReponse, so both sides must agree on bit positions.
 */
using eboxcore.model;
using eboxcore.util;
using eboxsocket.util;
using System;
using System.Linq;
using System.Text;

namespace eboxsocket.tcp
{
    public class TCPMessage : eboxcore.message.IMessage
    {

        /// <summary>
        /// Starts at zero, and the seven-argument constructor, every factory and ParseResponse
        /// leave it there, so callers that need a session must set SessionId afterwards.
        /// </summary>
        private long sessionId = 0;
        private string uuid;
        private byte type;
        private int from;
        private int to;
        private Int16 api;
        /// <summary>
        /// Stored apart from data and written unchanged by ToBytes, so it must be updated whenever
        /// Data is replaced, as the ParseResponse overloads do.
        /// </summary>
        private int dataLength;
        private byte[] data;
        private long sendTime;
        public Action<TCPMessage> Response;
        private bool isTimeout = false;

        private int timeout = 10;

        private int msgWRType = 0;  // message write read type 1:write   2:read

        private bool msgIsAutoCmd = false;

        public TCPMessage(long sessionId, string uuid, byte type, int from, int to, Int16 api, int dataLength, byte[] data)
        {
            this.sessionId = sessionId;
            this.uuid = uuid;
            this.type = type;
            this.from = from;
            this.to = to;
            this.api = api;
            this.dataLength = dataLength;
            this.data = data;
        }

        public TCPMessage(string uuid, byte type, int from, int to, Int16 api, int dataLength, byte[] data)
            : this(0, uuid, type, from, to, api, dataLength, data)
        {

        }

        public TCPMessage()
        {

        }


        public string Uuid { get => uuid; set => uuid = value; }
        public byte Type { get => type; set => type = value; }
        public int From { get => from; set => from = value; }
        public int To { get => to; set => to = value; }
        public Int16 Api { get => api; set => api = value; }
        public int DataLength { get => dataLength; set => dataLength = value; }
        public byte[] Data { get => data; set => data = value; }
        public long SendTime { get => sendTime; set => sendTime = value; }
        public bool IsTimeout { get => isTimeout; set => isTimeout = value; }
        public int Timeout { get => timeout; set => timeout = value; }

        /// <summary>
        /// Frame layout is an 8-byte session id, the uuid as UTF-8 with no length prefix, 1 type
        /// byte, 4-byte from, 4-byte to, 2-byte api, 4-byte dataLength, then data. A reader must
        /// know the uuid byte count to locate the later fields, and data must be non-null because
        /// Enumerable.Concat throws on a null sequence.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] sessionIdBytes = BitConverter.GetBytes(SessionId);
            byte[] uuidBytes = Encoding.UTF8.GetBytes(uuid);
            byte[] fromBytes = BitConverter.GetBytes(from);
            byte[] toBytes = BitConverter.GetBytes(to);
            byte[] apiBytes = BitConverter.GetBytes(api);
            byte[] dataLengthBytes = BitConverter.GetBytes(dataLength);
            // 由于大端小端问题，都转为网络字节序
            if (BitConverter.IsLittleEndian)
            {
                // Reversing on little-endian hosts makes each integer big-endian, e.g. api 0x0102
                // is emitted as bytes 01 02 rather than 02 01; uuid and type are byte sequences
                // and need no swap.
                Array.Reverse(sessionIdBytes);
                Array.Reverse(fromBytes);
                Array.Reverse(toBytes);
                Array.Reverse(apiBytes);
                Array.Reverse(dataLengthBytes);
            }
            byte[] res = sessionIdBytes.Concat(uuidBytes)
                .Concat(new byte[] { type })
                .Concat(fromBytes)
                .Concat(toBytes)
                .Concat(apiBytes)
                .Concat(dataLengthBytes)
                .Concat(data).ToArray();
            return res;
        }

        public bool IsFromUser()
        {
            // Bit 5 clear means the message comes from a user; replies from ParseResponse use 0x28
            // (binary 101000), which sets bit 5.
            return ((type >> 5) & 1) == 0;
            
        }

        public bool IsToBox()
        {
            // Bit 4 set marks a message for the box; ReqMessageEbox uses 16 or 17, which set it,
            // while ReqMessage uses 0 or 1, which do not.
            return ((type >> 4) & 1) == 1;
        }

        public bool IsRequest()
        {
            // Bit 3 clear marks a request; 0x28 from ParseResponse sets bit 3, so replies report
            // false.
            return ((type >> 3) & 1) == 0;
        }

        public bool IsNeedReponse()
        {
            // Bit 0 clear means a reply is wanted, which is why the factories use 0 or 16 when one
            // is needed and 1 or 17 when not.
            return (type & 1) == 0;
        }


        /// <summary>
        /// 将请求的数据转换为字符串，方面请求处理时进行据解析
        /// </summary>
        public string DataToString
        {
            get
            {
                // Null data yields an empty string rather than an exception.
                return data == null ? "" : Encoding.UTF8.GetString(data);
            }
        }

        /// <summary>
        /// 连接键，如果key相同，根据数据的方向建立唯一的连接
        /// </summary>
        public long SessionId
        {
            get
            {
                return sessionId;
            }

            set
            {
                sessionId = value;
            }
        }
        public int MsgWRType
        {
            get
            {
                return msgWRType;
            }

            set
            {
                msgWRType = value;
            }
        }

        public bool MsgIsAutoCmd
        {
            get
            {
                return msgIsAutoCmd;
            }

            set
            {
                msgIsAutoCmd = value;
            }
        }

        public static TCPMessage ReqMessage(int to, short api, byte[] data, bool needResponse = true) {
            // Type is 0 when a response is needed and 1 otherwise, leaving every other flag bit
            // clear; data must be non-null because its Length is read.
            return new TCPMessage(UUIDUtil.Guid19(), (byte)(needResponse ? 0:1), Convert.ToInt32(DM.User.Id), to, api, data.Length, data);
        }

        public static TCPMessage ReqMessage(int to, short api, string data, bool needResponse = true)
        {
            return TCPMessage.ReqMessage(to, api, Encoding.UTF8.GetBytes(data), needResponse);
        }

        public static TCPMessage ReqMessage(int to, short api, object data, bool needResponse = true)
        {
            // Strings are encoded directly; any other object is first passed through
            // JsonUtil.toJson.
            if (data is string)
                return TCPMessage.ReqMessage(to, api, Convert.ToString(data), needResponse);
            else
                return TCPMessage.ReqMessage(to, api, JsonUtil.toJson(data, false), needResponse);
        }

        public static TCPMessage ReqMessageEbox(int to, short api, byte[] data, bool isBack = true)
        {
            // isBack true gives type 16 (bit 4 set, bit 0 clear), a request to the box that wants
            // a reply; false gives 17, which wants none.
            return new TCPMessage(UUIDUtil.Guid19(), (byte)(isBack ? 16 : 17), Convert.ToInt32(DM.User.Id), to, api, data.Length, data);
        }

        public static TCPMessage ReqMessageEbox(int to, short api, string data, bool needResponse = true)
        {
            // needResponse is forwarded as isBack, so it selects type 16 or 17 the same way.
            return TCPMessage.ReqMessageEbox(to, api, Encoding.UTF8.GetBytes(data), needResponse);
        }

        public R ToR()
        {
            return JsonUtil.toObj<R>(DataToString);
        }

        /// <summary>
        /// 生成响应消息，移动发送和接收方到uuid上层方法不要复制
        /// </summary>
        /// <returns></returns>
        public TCPMessage ParseResponse()
        {
            // Keeps uuid and api, swaps to and from, and reuses the same data array; this
            // message's data must be non-null since its Length is read, and sessionId restarts at
            // zero.
            return new TCPMessage(uuid, 0x28, to, from, api, data.Length, data);
        }

        /// <summary>
        /// 生成响应消息，移动发送和接收方到uuid上层方法不要复制
        /// </summary>
        /// <param name="data">转为byte数组的string</param>
        /// <returns></returns>
        public TCPMessage ParseResponse(byte[] data)
        {
            // Builds the base reply first, which reads this message's data length, then replaces
            // the payload; null data gives DataLength 0.
            TCPMessage response = ParseResponse();
            response.DataLength = data == null ? 0 : data.Length;
            response.Data = data;
            return response;
        }

        /// <summary>
        /// 生成响应消息，移动发送和接收方到uuid上层方法不要复制
        /// </summary>
        /// <param name="strData">字符串</param>
        /// <returns></returns>
        public TCPMessage ParseResponse(string strData)
        {
            TCPMessage response = ParseResponse();
            // DataLength counts UTF-8 bytes, not characters, e.g. "ab" plus one 3-byte character
            // gives 5.
            response.DataLength = Encoding.UTF8.GetByteCount(strData);
            response.Data = Encoding.UTF8.GetBytes(strData);
            return response;
        }
    }
}

/*
 * Builds a framed message of a 9-byte header (big-endian length, one type byte, big-endian
 * reserved int) followed by the payload, with CR LF appended for requests. The constructors and
 * the Data setter keep Length equal to the payload size and turn a null payload into an empty
 * array.
 */
using System;
using System.Linq;
using System.Text;

namespace capturecard.tcp
{
    public class CardTCPMessage
    {

        byte[] data;
        public Action<CardTCPMessage> Response;
        /// <summary>
        /// data 的长度
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 报线类型，请求、返回、推送（采集盒自动发，采集卡监听报线）
        /// </summary>
        public byte Type { get; set; } = 1;
        public int Reserved { get; set; }
        /// <summary>
        /// 请求数据
        /// </summary>
        public byte[] Data
        {
            get => data; set
            {
                // A null payload becomes an empty array, so Length is 0 and ToBytes can still
                // append it.
                if (value == null) data = new byte[0];
                else data = value;
                Length = data.Length;
            }
        }
        public long CreateTime { get; set; }
        // 通过 Tcp 客户端发送请求的超时时间。默认为 4秒。
        public int Timeout { get; set; } = 4;

        public bool IsTimeout { get; set; } = false;

        public CardTCPMessage(byte type, byte[] data) : this(type, 0, data) { }
        public CardTCPMessage(byte type, int reserved,byte[] data)
        {
            Type = type;
            Reserved = reserved;
            

            if (data == null) data = new byte[0];
            Length = data.Length;
            Data = data;
        }
        public CardTCPMessage(byte type, int reserved, string str)
        {
            Type = type;
            Reserved = reserved;
            byte[] requestData = null;
            if (str != null)
            {
                // ASCII encoding replaces characters outside ASCII with '?', so each character
                // yields exactly one byte.
                requestData = Encoding.ASCII.GetBytes(str);
            }
            if (requestData == null) requestData = new byte[0];
            Length = requestData.Length;
            Data = requestData;
        }


        /// <summary>
        /// Example: Type 1, Reserved 0 and Data "OK" give 00 00 00 02, 01, 00 00 00 00, 4F 4B,
        /// which is 11 bytes.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytesWidth = BitConverter.GetBytes(Length);
            byte[] bytesReversed = BitConverter.GetBytes(Reserved);
            // Reversing only on little-endian hosts makes the header integers big-endian on any
            // machine.
            if (BitConverter.IsLittleEndian)
            {
                
                // 发送前大小都是小端序
                Array.Reverse(bytesWidth);
                Array.Reverse(bytesReversed);
            }
            //*******到这里必须是大端序****************
           

            return bytesWidth.Concat(new byte[] { Type }).Concat(bytesReversed).Concat(Data).ToArray();
            
        }
        public byte[] ToRequestBytes()
        {
            // ToBytes has no terminator, so CR LF is added here after the payload.
            return ToBytes().Concat(new byte[] { 0x0d, 0x0a, }).ToArray();
        }
        /// <summary>
        /// Each of these three checks compares Type with one fixed code, and a Type matching none
        /// of them makes all three false.
        /// </summary>
        public bool IsRequestToCard()
        {
            return Type == 1;
        }
        public bool IsResponseToBox()
        {
            return Type == 4;
        }
        public bool IsRequestFromBox()
        {
            return Type == 3;
        }
        
    }
}

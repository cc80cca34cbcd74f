using alrera.protocol;
using capturecard.tcp;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 采集卡测试（工具栏“采集卡”）：依次发出采集卡的各帧（InstrumentCovert.CovertPseudoCmdToCardCmd）。
    /// 卡指令经 api 600 走 MessageContext，应答为原帧加4字节大端数值；图像请求经采集卡服务（CardTCPContext），
    /// 应答为原帧加图像字节。每幅图像后采集卡请求核对（AA 55 05 字节数 校验和，各取低8位），
    /// 由 RequestCardAction 接收、经 CardTCPContext2 回复算得的两值。运行期间工具按钮不可用，每步与结果经 DM.PubMessage 报告。
    /// </summary>
    public class RunCard
    {
        /// <summary>
        /// 各帧的伪指令（通道1）：示波器测量、信号源参数、四种仪器的图像
        /// </summary>
        private static readonly string[] Steps =
        {
            "DSFreq,CH1", "DSAmpl,CH1", "DSDuty,CH1", "DSPwid,CH1", "DSNwid,CH1", "DSRise,CH1", "DSFall,CH1", "DSRms,CH1", "DSPkpk,CH1",
            "DGType,CH1", "DGFreq,CH1", "DGAmpl,CH1", "DGOffset,CH1", "DGPhase,CH1", "DGDuty,CH1",
            "DSImage,CH1", "DGImage,CH1", "DMImage,CH1", "DPImage,CH1",
        };

        private readonly ToolStripItem item;
        private readonly Form form;
        /// <summary>
        /// 最近一幅图像，采集卡的核对请求按它回复
        /// </summary>
        private byte[] image = new byte[0];
        private bool imageChecked;
        private readonly AutoResetEvent cardRequest = new AutoResetEvent(false);

        public RunCard(ToolStripItem item, Form form)
        {
            this.item = item;
            this.form = form;
        }

        public void Start()
        {
            item.Enabled = false;
            CardTCPContext.Instance.RequestCardAction = AnswerCard;
            CardTCPContext2.Instance.RequestCardAction = AnswerCard;
            // 每次测试重新连接采集卡服务（首次发送时连接），服务重启后旧连接不再可用
            CardTCPContext.Instance.TCPClient.Dispose();
            CardTCPContext2.Instance.TCPClient.Dispose();
            Task.Factory.StartNew(() =>
            {
                string failure;
                try
                {
                    failure = Run();
                }
                catch (Exception e)
                {
                    failure = e.Message;
                }
                if (failure == null)
                    DM.PubMessage("采集卡测试成功", MessageState.INFO);
                else
                    DM.PubMessage("采集卡测试失败：" + failure, MessageState.ERROR);
                form.Invoke(new Action(() => item.Enabled = true));
            });
        }

        /// <summary>
        /// 依次发出各帧；返回失败原因，全部通过时返回 null
        /// </summary>
        private string Run()
        {
            for (int i = 0; i < Steps.Length; i++)
            {
                bool isImage;
                byte[] frame = InstrumentCovert.CovertPseudoCmdToCardCmd(i, Steps.Length, Steps[i], out isImage);
                byte[] reply = isImage ? RequestImage(i, frame) : Command(frame);
                if (reply == null)
                    return Steps[i] + " 无应答";
                if (reply.Length == 2 && reply[0] == 0xFF)
                    return Steps[i] + " 无应答（" + Hex(reply) + "）";
                if (reply.Length < frame.Length + (isImage ? 0 : 4) || !reply.Take(frame.Length).SequenceEqual(frame))
                    return Steps[i] + " 应答不符：" + Hex(reply);
                if (!isImage)
                {
                    DM.PubMessage("采集卡 " + Steps[i] + "：" + reply.Skip(frame.Length).Take(4).Aggregate(0L, (v, b) => v << 8 | b), MessageState.INFO);
                    continue;
                }
                DM.PubMessage("采集卡 " + Steps[i] + "：图像 " + (reply.Length - frame.Length) + " 字节", MessageState.INFO);
                if (!cardRequest.WaitOne(TimeSpan.FromSeconds(2)))
                    return Steps[i] + " 采集卡未请求核对图像";
                if (!imageChecked)
                    return Steps[i] + " 图像核对不一致";
            }
            return null;
        }

        /// <summary>
        /// 卡指令经 api 600：前两字节为应答长度（原帧加4字节数值），标志0（先清串口缓存）
        /// </summary>
        private byte[] Command(byte[] frame)
        {
            int len = frame.Length + 4;
            byte[] data = new byte[] { (byte)(len >> 8), (byte)len, 0, 0 }.Concat(frame).ToArray();
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 600, data);
            TCPMessage resp = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            req.Response += r => { resp = r; done.Set(); };
            MessageContext.Instance.Send(req);
            done.Wait(TimeSpan.FromSeconds(req.Timeout + 1));
            return resp?.Data;
        }

        /// <summary>
        /// 图像请求经采集卡服务（类型3，保留字为步号），应答类型4
        /// </summary>
        private byte[] RequestImage(int step, byte[] frame)
        {
            CardTCPMessage req = new CardTCPMessage(3, step, frame);
            CardTCPMessage resp = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // 图像在应答到达时记下：采集卡的核对请求紧随应答到达
            req.Response = r =>
            {
                if (r != null && r.Data.Length >= frame.Length)
                    image = r.Data.Skip(frame.Length).ToArray();
                resp = r;
                done.Set();
            };
            CardTCPContext.Instance.AddMessage(req);
            done.Wait(TimeSpan.FromSeconds(req.Timeout + 1));
            return resp?.Data;
        }

        /// <summary>
        /// 采集卡请求核对最近一幅图像：AA 55 05 字节数 校验和；回复同样格式的算得值
        /// </summary>
        private void AnswerCard(byte[] request)
        {
            if (request.Length < 5 || request[0] != 0xAA || request[1] != 0x55 || request[2] != 0x05)
            {
                DM.PubMessage("采集卡请求无法识别：" + Hex(request), MessageState.WARN);
                return;
            }
            byte[] answer = { 0xAA, 0x55, 0x05, (byte)image.Length, (byte)image.Sum(b => b) };
            CardTCPContext2.Instance.AddMessage(new CardTCPMessage(2, 0, answer));
            imageChecked = request[3] == answer[3] && request[4] == answer[4];
            DM.PubMessage("采集卡请求 " + Hex(request) + "：已回复 " + Hex(answer), MessageState.INFO);
            cardRequest.Set();
        }

        private static string Hex(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}

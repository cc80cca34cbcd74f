using alrera.protocol;
using alrera.userui;
using capturecard.serial;
using capturecard.tcp;
using eboxcore.model;
using eboxsocket.tcp;
using eboxusb;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.card
{
    /// <summary>
    /// The capture-card stand-in (stubs/serial/card_standin.py: the card on its pty link ttyCard, the card service
    /// on 7366/7367) and the local routing as MainForm joins it: api 600 through LocalContext to CardSerialContext.
    /// The card's port and the service's sockets are process-wide, so those an earlier stand-in left open are dropped
    /// first and these are dropped last: the next message opens the stand-in then running.
    /// </summary>
    public sealed class CardStandIn : IDisposable
    {
        public readonly Process Process;

        public CardStandIn()
        {
            Environment.CurrentDirectory = TestEnv.Dir;
            DropLinks();
            // the service's ports are fixed: a card stand-in of another test run on this machine goes first
            for (int i = 0; i < 120 && Listening(7366); i++) Thread.Sleep(500);
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/serial/card_standin.py"));
            Process = Process.Start(new ProcessStartInfo("python3", "\"" + path + "\"") { UseShellExecute = false, WorkingDirectory = TestEnv.Dir, RedirectStandardOutput = true });
            Assert.NotNull(Process.StandardOutput.ReadLine());
            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.Ebox = new EboxInfo { Id = "1" };
            DM.LoginState = LoginState.OFFLINE;
            MessageContext.Instance.RegistLocalContext(new LocalContext(new USBContext(), CardSerialContext.Instance, new TCPApiHandler(), new LocalRequestHandler()));
            CardSerialContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        private static void DropLinks()
        {
            ((SerialPort)typeof(CardSerialContext).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Close();
            CardTCPContext.Instance.TCPClient.Dispose();
            CardTCPContext2.Instance.TCPClient.Dispose();
        }

        public void Dispose()
        {
            if (!Process.HasExited) Process.Kill();
            Process.WaitForExit();
            File.Delete(Path.Combine(TestEnv.Dir, "ttyCard"));
            DropLinks();
        }
    }

    /// <summary>MainForm's CardTest: RunCard on a shown window's tool item. Needs DISPLAY.</summary>
    public class CardTests : IClassFixture<CardStandIn>
    {
        private readonly CardStandIn card;

        public CardTests(CardStandIn card)
        {
            this.card = card;
        }

        /// <summary>RunCard as CardTest starts it; what it publishes until its tool item is enabled again.</summary>
        private static List<Tuple<string, MessageState>> Run()
        {
            List<Tuple<string, MessageState>> messages = new List<Tuple<string, MessageState>>();
            PubMessageHandler keep = DM.PubMessageEvent;
            DM.PubMessageEvent = (m, s) => { lock (messages) messages.Add(Tuple.Create(m, s)); };
            try
            {
                using (Form form = new Form())
                {
                    ToolStripButton item = new ToolStripButton("采集卡");
                    form.Controls.Add(new ToolStrip(item));
                    form.Show();
                    new RunCard(item, form).Start();
                    Assert.False(item.Enabled);
                    for (int i = 0; i < 1500 && !item.Enabled; i++) { Application.DoEvents(); Thread.Sleep(20); }
                    Assert.True(item.Enabled);
                }
            }
            finally
            {
                DM.PubMessageEvent = keep;
            }
            lock (messages) return messages.ToList();
        }

        [Fact]
        public void RunAgainstTheStandInsReportsSuccess()
        {
            List<Tuple<string, MessageState>> messages = Run();
            Assert.Equal(Tuple.Create("采集卡测试成功", MessageState.INFO), messages.Last());
            List<string> texts = messages.Select(m => m.Item1).ToList();
            // the card's 8 kHz sine of 200 counts peak-peak, measured and as its generator puts it out
            Assert.Contains("采集卡 DSFreq,CH1：8000", texts);
            Assert.Contains("采集卡 DSPkpk,CH1：200", texts);
            Assert.Contains("采集卡 DGFreq,CH1：8000", texts);
            // four images by the card service, each checked by the card's request and answered with the same sums
            Assert.Equal(4, texts.Count(t => t.EndsWith("：图像 256 字节")));
            string[] checks = texts.Where(t => t.StartsWith("采集卡请求 ")).ToArray();
            Assert.Equal(4, checks.Length);
            Assert.All(checks, t => Assert.Equal(t.Substring(6, 14), t.Substring(25)));
        }

        [Fact]
        public void CardPluggedInAfterTheClientStartedIsFound()
        {
            // the serial link was made while no card was plugged in: it holds no port name
            typeof(CardSerialContext).GetField("devPortName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            Assert.Equal(Tuple.Create("采集卡测试成功", MessageState.INFO), Run().Last());
        }

        [Fact]
        public void SilentCardReportsTheFailureAndEnablesTheItem()
        {
            Signal("STOP");
            try
            {
                Assert.Equal(Tuple.Create("采集卡测试失败：DSFreq,CH1 无应答（FF DF）", MessageState.ERROR), Run().Last());
            }
            finally
            {
                Signal("CONT");
            }
        }

        private void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + card.Process.Id).WaitForExit();
        }
    }
}

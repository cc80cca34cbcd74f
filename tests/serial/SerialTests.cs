using alrera.protocol;
using capturecard.serial;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using eboxusb;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ebox.tests.serial
{
    /// <summary>
    /// The GW and capture-card stand-ins (stubs/serial) on the pty links config.ini [SerialPort] names, in the
    /// program folder, and the local message routing as MainForm joins it in local mode: the serial contexts
    /// hand their replies to MessageContext, the pseudo-command table (api 502) and drive.csv (api 504) loaded.
    /// </summary>
    public sealed class SerialStandIns : IDisposable
    {
        private readonly List<Process> processes = new List<Process>();

        public SerialStandIns()
        {
            try
            {
                Init();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Init()
        {
            Environment.CurrentDirectory = TestEnv.Dir;
            Start("gw_standin.py", "ttyGDS", "ttyMFG");
            Start("card_standin.py", "ttyCard");

            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.Ebox = new EboxInfo { Id = "1" };
            DM.LoginState = LoginState.OFFLINE;
            MessageContext.Instance.RegistLocalContext(new LocalContext(new USBContext(), CardSerialContext.Instance, new TCPApiHandler(), new LocalRequestHandler()));
            CardSerialContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
            EvdeniaDSContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
            EvdeniaDGContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
            DM.InstrumentConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instrument") + Path.DirectorySeparatorChar;
            Assert.Equal(new byte[1], SerialTests.Call(502, Table("instrument.csv", "mPseudoCmd")).Data);
            Assert.Equal(new byte[1], SerialTests.Call(504, Table("drive.csv", "mDrive")).Data);
        }

        private void Start(string script, params string[] links)
        {
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/serial", script));
            Process p = Process.Start(new ProcessStartInfo("python3", "\"" + path + "\"") { UseShellExecute = false, WorkingDirectory = TestEnv.Dir, RedirectStandardOutput = true });
            processes.Add(p);
            Assert.NotNull(p.StandardOutput.ReadLine());
            Assert.All(links, l => Assert.True(File.Exists(Path.Combine(TestEnv.Dir, l)), "no link " + l));
        }

        /// <summary>A CSV table as MainForm sends it: each column by its header, MsgPack CmdManagerFormat.</summary>
        private static byte[] Table(string name, string rows)
        {
            Dictionary<string, List<string>> list = CsvHelper.AnalysisCsvByFile(DM.InstrumentConfigPath + name);
            CmdManagerFormat mt = new CmdManagerFormat { CmdManagerList = new List<Dictionary<string, string>>() };
            for (int i = 0; i < list[rows].Count; i++)
                mt.CmdManagerList.Add(list.Keys.ToDictionary(k => k, k => list[k][i]));
            return MsgPackUtils.Serialize(mt);
        }

        public void Dispose()
        {
            // The instruments leave the search with their stand-ins
            EvdeniaDSContext.Instance.SetEvdeniaResources(new List<string>());
            EvdeniaDGContext.Instance.SetEvdeniaResources(new List<string>());
            foreach (Process p in processes) if (!p.HasExited) p.Kill();
            foreach (Process p in processes) p.WaitForExit();
            foreach (string link in new[] { "ttyGDS", "ttyMFG", "ttyCard" }) File.Delete(Path.Combine(TestEnv.Dir, link));
        }
    }

    public class SerialTests : IClassFixture<SerialStandIns>
    {
        /// <summary>One request through MessageContext as the consoles send it, and its reply.</summary>
        internal static TCPMessage Call(short api, byte[] data, int timeout = 10)
        {
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), api, data, true);
            req.Timeout = timeout;
            TCPMessage resp = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            req.Response += r => { resp = r; done.Set(); };
            MessageContext.Instance.Send(req);
            Assert.True(done.Wait((timeout + 5) * 1000), "no reply to api " + api);
            Assert.NotNull(resp);
            return resp;
        }

        private static byte[] Request(string address, params string[] cmds)
        {
            return MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { "Evdenia" } },
                { "Address", new List<string> { address } },
                { "Describe", new List<string> { "" } },
                { "CmdList", cmds.ToList() },
            });
        }

        private static List<string> Replies(short api, string address, params string[] cmds)
        {
            return MsgPackUtils.Deserialize<List<string>>(Call(api, Request(address, cmds)).Data);
        }

        private static double Value(string reply)
        {
            return double.Parse(reply.Split(';')[3], System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void SearchListsTheGwStandIns()
        {
            // api 500: the serial instruments of drive.csv follow the VISA ones, Model_Type_Company_Address_IDN
            string reply = Call(500, Encoding.UTF8.GetBytes("InstrumentSearch")).DataToString;
            string[][] records = reply.Split(';').Where(r => r.Contains("GWINSTEK")).Select(r => r.Split('_')).ToArray();
            Assert.Equal(new[] { "DS", "示波器", "GWINSTEK", "ttyGDS", "GW,GDS-1102B,GES000001,V1.00" }, records[0]);
            Assert.Equal(new[] { "DG", "信号源", "GWINSTEK", "ttyMFG", "GW,MFG-2230,GEM000001,V1.00" }, records[1]);
            Assert.Equal(2, records.Length);
        }

        [Fact]
        public void SilentInstrumentsAreGivenUp()
        {
            // a pty nobody answers on, configured for a USB id of each search list ahead of the stand-ins
            Process silent = Process.Start(new ProcessStartInfo("python3", "-c \"import os,pty,time; m,s=pty.openpty(); os.symlink(os.ttyname(s),'ttySilent'); print(1,flush=True); time.sleep(600)\"") { UseShellExecute = false, WorkingDirectory = TestEnv.Dir, RedirectStandardOutput = true });
            try
            {
                Assert.NotNull(silent.StandardOutput.ReadLine());
                Assert.True(ConfigUtil.Save("SerialPort", "VID_FFFF&PID_0002", "ttySilent"));
                EvdeniaDSContext.Instance.SetEvdeniaResources(new List<string> { "VID_FFFF&PID_0002", "VID_2184&PID_0031" });
                EvdeniaDGContext.Instance.SetEvdeniaResources(new List<string> { "VID_FFFF&PID_0002", "VID_2184&PID_0032" });
                EvdeniaDMContext.Instance.SetEvdeniaDMResources(new List<string> { "VID_FFFF&PID_0002" });
                EvdeniaDPContext.Instance.SetEvdeniaDPResources(new List<string> { "VID_FFFF&PID_0002" });
                // the search gives each silent probe up and still lists the stand-ins
                string reply = Call(500, Encoding.UTF8.GetBytes("InstrumentSearch"), 20).DataToString;
                Assert.Equal(new[] { "ttyGDS", "ttyMFG" }, reply.Split(';').Where(r => r.Contains("GWINSTEK")).Select(r => r.Split('_')[3]));

                // the silent scope's screen comes back blank, its wave read (no reply asked) ends, and the queue goes on
                byte[] bmp = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(Call(610, Request("ttySilent", "DS_SCREEN")).Data)["SCREEN"];
                using (Bitmap img = (Bitmap)Image.FromStream(new MemoryStream(bmp)))
                    Assert.Equal(Color.Black.ToArgb(), img.GetPixel(300, 240).ToArgb());
                MessageContext.Instance.Send(TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, Request("ttySilent", "DS_WAVE_DATA,CHAN1"), false));
                Assert.Equal(new[] { "0;DS_GET_CHAN;CH1;1\n" }, Replies(610, "ttyGDS", "DS_GET_CHAN,CH1"));
            }
            finally
            {
                EvdeniaDSContext.Instance.SetEvdeniaResources(new List<string> { "VID_2184&PID_0031" });
                EvdeniaDGContext.Instance.SetEvdeniaResources(new List<string> { "VID_2184&PID_0032" });
                EvdeniaDMContext.Instance.SetEvdeniaDMResources(new List<string>());
                EvdeniaDPContext.Instance.SetEvdeniaDPResources(new List<string>());
                ConfigUtil.Save("SerialPort", "VID_FFFF&PID_0002", null);
                if (!silent.HasExited) silent.Kill();
                silent.WaitForExit();
                File.Delete(Path.Combine(TestEnv.Dir, "ttySilent"));
            }
        }

        [Fact]
        public void PortOfAUsbIdIsTheConfiguredPathWhileItExists()
        {
            // config.ini [SerialPort] names the stand-in's link; a path that is not there falls back to the USB
            // device search, which finds no such device here
            Assert.Equal("ttyGDS", DevManager.GetPortName("VID_2184&PID_0031"));
            Assert.True(ConfigUtil.Save("SerialPort", "VID_FFFF&PID_0001", "ttyGone"));
            Assert.Equal("", DevManager.GetPortName("VID_FFFF&PID_0001"));
            Assert.Equal(-1, DevManager.GetPortNum("VID_FFFF&PID_0001"));
        }

        [Fact]
        public void PseudoCommandsReachTheGwStandIns()
        {
            // api 610 / 620: settings are written, queries come back as "code;func;params;reply"
            Assert.Empty(Replies(610, "ttyGDS", "DS_VER_SCALe,CH1,0.5", "DS_CHAN,CH2,OFF"));
            Assert.Equal(new[] { "0;DS_VER_GET_SCALe;CH1;5.000E-01\n", "0;DS_GET_CHAN;CH2;0\n" },
                Replies(610, "ttyGDS", "DS_VER_GET_SCALe,CH1", "DS_GET_CHAN,CH2"));
            Replies(610, "ttyGDS", "DS_CHAN,CH2,ON");

            Replies(620, "ttyMFG", "DG_SET_FREQ,SOUR1,2500", "DG_WAVE,SOUR1,SQU");
            Assert.Equal(new[] { "0;DG_GET_FREQ;SOUR1;2.500E+03\n", "0;DG_GET_WAVE;SOUR1;SQU\n" },
                Replies(620, "ttyMFG", "DG_GET_FREQ,SOUR1", "DG_GET_WAVE,SOUR1"));

            // the generator feeds the scope: the scope measures what the generator was set to
            List<string> read = Replies(610, "ttyGDS", "DS_MEAS_FREQ,MCH1", "DS_MEAS_DUTY,MCH1");
            Assert.InRange(Value(read[0]), 2490, 2510);
            Assert.InRange(Value(read[1]), 49, 51);
            Replies(620, "ttyMFG", "DG_SET_FREQ,SOUR1,1000", "DG_WAVE,SOUR1,SIN");
            Replies(610, "ttyGDS", "DS_VER_SCALe,CH1,1");
        }

        [Fact]
        public void RefreshStreamsWaveFrames()
        {
            // api 611 Refresh,1 as EvdeniaGDS1102 sends it: EvdeniaUserTask reads CH1 and pushes api 514 frames
            List<IMessage> frames = new List<IMessage>();
            DM.ReceiveDSWaveDataEvent = m => { lock (frames) frames.Add(m); };
            Assert.Empty(Call(611, Request("ttyGDS", "REFRESH,1", "TIME,2", "CHAN1,1", "CHAN2,0")).Data);
            try
            {
                TCPMessage frame = null;
                for (int i = 0; i < 100 && frame == null; i++, Thread.Sleep(100))
                    lock (frames) frame = (TCPMessage)frames.FirstOrDefault();
                Assert.NotNull(frame);
                Assert.Equal(514, frame.Api);
                var wave = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(frame.Data);
                Assert.Contains("Vertical Scale,1.000E+00;Vertical Position,0.000E+00", Encoding.UTF8.GetString(wave["WavePara"]));
                Assert.Equal("DS_WAVE_DATA,CHAN1", Encoding.UTF8.GetString(wave["WaveCmd"]));
                // 1000 samples of the generator's 2 Vpp sine at 1 V/div: peaks of one division, 6553 counts
                int[] samples = InstrumentCovert.TwoBytesToInt(wave["WaveCH1Data"]);
                Assert.Equal(1000, samples.Length);
                Assert.InRange(samples.Max(), 6500, 6554);
                Assert.InRange(samples.Min(), -6554, -6500);
            }
            finally
            {
                Call(611, Request("ttyGDS", "REFRESH,0"));
            }
        }

        [Fact]
        public void ScreenshotIsDecoded()
        {
            // api 610 DS_SCREEN: the RLE screen becomes an 800x480 image with CH1's yellow and CH2's cyan traces
            byte[] bmp = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(Call(610, Request("ttyGDS", "DS_SCREEN")).Data)["SCREEN"];
            using (Bitmap img = (Bitmap)Image.FromStream(new MemoryStream(bmp)))
            {
                Assert.Equal(new Size(800, 480), img.Size);
                var column = Enumerable.Range(0, 480).Select(y => img.GetPixel(300, y).ToArgb()).ToList();
                Assert.InRange(column.Count(c => c == Color.FromArgb(248, 252, 0).ToArgb()), 1, 60);
                Assert.InRange(column.Count(c => c == Color.FromArgb(0, 252, 248).ToArgb()), 1, 60);
            }
        }

        [Fact]
        public void CardFramesReachTheCard()
        {
            // api 600: Data = expected reply length (2 bytes), flags, unused, then the bytes for the card
            byte[] id = Call(600, new byte[] { 0, 12, 1, 0, 0xAA, 0x55, 1, 0, 0 }).Data;
            Assert.Equal("EBOXCARD", Encoding.ASCII.GetString(id, 3, 8));
            Assert.Equal(new byte[] { 0xAA, 0x55, 2, 7, 42 }, Call(600, new byte[] { 0, 5, 0, 0, 0xAA, 0x55, 2, 7, 42 }).Data);
            // fewer bytes than the card sends: the reply is cut to the length asked for
            Assert.Equal(new byte[] { 0xAA, 0x55, 3, 7 }, Call(600, new byte[] { 0, 4, 0, 0, 0xAA, 0x55, 3, 7, 0 }).Data);
            // a frame the card does not answer: FF DF after 2 s, and the card answers the next one
            Assert.Equal(new byte[] { 0xFF, 0xDF }, Call(600, new byte[] { 0, 4, 0, 0, 1, 2, 3, 4, 5 }).Data);
            Assert.Equal(new byte[] { 0xAA, 0x55, 3, 7, 42 }, Call(600, new byte[] { 0, 5, 1, 0, 0xAA, 0x55, 3, 7, 0 }).Data);
        }
    }
}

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

namespace ebox.tests.visa
{
    /// <summary>
    /// The SCPI instrument stand-in (stubs/scpi) on the ports config.ini [Visa] names, and the local message
    /// routing as MainForm joins it in local mode, with the pseudo-command tables loaded (api 502 / 503).
    /// </summary>
    public sealed class ScpiStandIn : IDisposable
    {
        private readonly Process process;

        public ScpiStandIn()
        {
            _ = TestEnv.Dir;
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/scpi/scpi_standin.py"));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --stdin") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            for (string line = ""; line != "ready"; line = process.StandardOutput.ReadLine())
                if (line == null) throw new InvalidOperationException("the SCPI stand-in did not start (ports 5601-5610 in use?)");

            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.Ebox = new EboxInfo { Id = "1" };
            DM.LoginState = LoginState.OFFLINE;
            MessageContext.Instance.RegistLocalContext(new LocalContext(new USBContext(), CardSerialContext.Instance, new TCPApiHandler(), new LocalRequestHandler()));
            DM.InstrumentConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instrument") + Path.DirectorySeparatorChar;
            Assert.Equal(new byte[1], VisaTests.Call(502, Table("instrument.csv")).Data);
            Assert.Equal(new byte[1], VisaTests.Call(503, Table("measure.csv")).Data);
        }

        /// <summary>A table as MainForm sends it: each CSV column by its header, MsgPack CmdManagerFormat.</summary>
        private static byte[] Table(string name)
        {
            Dictionary<string, List<string>> list = CsvHelper.AnalysisCsvByFile(DM.InstrumentConfigPath + name);
            CmdManagerFormat mt = new CmdManagerFormat { CmdManagerList = new List<Dictionary<string, string>>() };
            for (int i = 0; i < list["mPseudoCmd"].Count; i++)
                mt.CmdManagerList.Add(list.Keys.ToDictionary(k => k, k => list[k][i]));
            return MsgPackUtils.Serialize(mt);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    public class VisaTests : IClassFixture<ScpiStandIn>
    {
        private const string DS1000Z = "USB0::0x1AB1::0x04CE::DS1ZA000001::INSTR";
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";
        private const string TBS1000 = "USB0::0x0699::0x0368::C000007::INSTR";

        /// <summary>One request through MessageContext as the consoles send it, and its reply.</summary>
        internal static TCPMessage Call(short api, byte[] data)
        {
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), api, data, true);
            TCPMessage resp = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            req.Response += r => { resp = r; done.Set(); };
            MessageContext.Instance.Send(req);
            Assert.True(done.Wait(15000), "no reply to api " + api);
            Assert.NotNull(resp);
            return resp;
        }

        private static byte[] Request(string factory, string address, params string[] cmds)
        {
            return MsgPackUtils.Serialize(new Dictionary<string, List<string>>
            {
                { "Factory", new List<string> { factory } },
                { "Address", new List<string> { address } },
                { "Describe", new List<string> { "" } },
                { "CmdList", cmds.ToList() },
            });
        }

        private static List<string> Replies(short api, string factory, string address, params string[] cmds)
        {
            return MsgPackUtils.Deserialize<List<string>>(Call(api, Request(factory, address, cmds)).Data);
        }

        [Fact]
        public void SearchListsTheStandInInstruments()
        {
            // api 500: the reply MainForm.SearchInstrument splits into Model_Type_Company_Address_IDN records
            string reply = Call(500, Encoding.UTF8.GetBytes("InstrumentSearch")).DataToString;
            string[][] records = reply.Split(';').Where(r => r != "").Select(r => r.Split('_')).ToArray();
            Assert.Equal(10, records.Length);
            Assert.All(records, r => Assert.Equal(5, r.Length));
            Assert.Equal(new[] { "DS", "示波器", "RIGOL", DS1000Z, "RIGOL TECHNOLOGIES,DS1104Z,DS1ZA000001,00.04.05.SP2" }, records[0]);
            Assert.Equal("DS DS DS DG DG DS DS DS DS DG", string.Join(" ", records.Select(r => r[0])));
            Assert.Equal("SIGLENT SIGLENT TEKTRONIX", string.Join(" ", records.Skip(4).Take(3).Select(r => r[2])));
            Assert.Contains("MSO2024B", records[8][4]);
        }

        [Fact]
        public void PseudoCommandsSetAndQueryTheInstrument()
        {
            // api 511: settings go out as the vendor's SCPI; api 512: queries come back "err;cmd;params;reply"
            Assert.Equal(new[] { "0:CHANnel2:SCALe 0.5", "0:TIMebase:SCALe 0.0002" },
                Replies(511, "RIGOL", DS1000Z, "DS_VER_SCALe,CH2,0.5", "DS_HOR_SCALe,0.0002"));
            Assert.Equal(new[] { "0;DS_VER_GET_SCALe;CH2;0.5\n", "0;DS_HOR_GET_SCALe;;0.0002\n", "0;DS_GET_CHAN;CH1;1\n" },
                Replies(512, "RIGOL", DS1000Z, "DS_VER_GET_SCALe,CH2", "DS_HOR_GET_SCALe", "DS_GET_CHAN,CH1"));

            // The generator's output reaches the scope: the scope measures what the generator was set to
            Replies(511, "RIGOL", DG4000, "DG_SET_FREQ,SOUR2,5000", "DG_SET_VOLTage,SOUR2,3", "DG_OUTPUT,OUT2,ON");
            List<string> read = Replies(512, "RIGOL", DS1000Z, "DS_MEAS_FREQ,CHAN2", "DS_MEAS_VPP,CHAN2");
            Assert.StartsWith("0;DS_MEAS_FREQ;CHAN2;", read[0]);
            Assert.InRange(double.Parse(read[0].Split(';')[3]), 4990, 5010);
            Assert.InRange(double.Parse(read[1].Split(';')[3]), 2.99, 3.01);

            // Tek: three SCPI parts for one pseudo-command, the query part read back
            read = Replies(512, "TEK", TBS1000, "DS_MEAS_FREQ,CH2");
            Assert.InRange(double.Parse(read.Single().Split(';')[3]), 4990, 5010);
            Replies(511, "RIGOL", DG4000, "DG_OUTPUT,OUT2,OFF");
        }

        [Fact]
        public void RefreshStreamsWaveFrames()
        {
            // api 510 Refresh,1 as the scope consoles send it: UserTask then asks api 514 for each channel on,
            // and the frames reach DM.ReceiveDSWaveDataEvent
            List<IMessage> frames = new List<IMessage>();
            DM.ReceiveDSWaveDataEvent = m => { lock (frames) frames.Add(m); };
            Replies(511, "RIGOL", DS1000Z, "DS_VER_SCALe,CH1,2", "DS_VER_OFFSET,CH1,1");
            Dictionary<string, byte[]> frame = NextFrame(frames, "RIGOL", DS1000Z);
            Assert.Equal("DS_WAVE_SOUR,CHAN1", Encoding.UTF8.GetString(frame["WaveCmd"]));
            byte[] wave = frame["WaveCH1Data"];
            Assert.Equal(1200, wave.Length - 1);
            // no signal on CH1: 0 V at 1 V offset, 2 V/div, 25 counts a division above the centre 127
            Assert.All(wave.Take(1200), b => Assert.Equal(127 + 13, b));

            // Tek: the curve block of the TBS1000 (signed bytes), its header stripped alike
            Assert.Equal(2500, NextFrame(frames, "TEK", TBS1000)["WaveCH1Data"].Length - 1);
        }

        private static Dictionary<string, byte[]> NextFrame(List<IMessage> frames, string factory, string address)
        {
            // a refresh pass still running ends first: a second with no frame (a late one would carry the
            // address asked for next, EquipControl.CurrDSAddress)
            bool quiet;
            do
            {
                lock (frames) frames.Clear();
                Thread.Sleep(1000);
                lock (frames) quiet = frames.Count == 0;
            } while (!quiet);
            Call(510, Request(factory, address, "Refresh,1", "Time,2", "CHAN1,1"));
            try
            {
                for (int i = 0; i < 100; i++, Thread.Sleep(100))
                    lock (frames)
                        foreach (TCPMessage m in frames)
                        {
                            var frame = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(m.Data);
                            if (Encoding.UTF8.GetString(frame["Address"]) == address) return frame;
                        }
                throw new TimeoutException("no wave frame from " + address);
            }
            finally
            {
                Call(510, Request(factory, address, "Refresh,0"));
            }
        }

        [Fact]
        public void ScreenshotsComeBackAsJpeg()
        {
            // api 513 DS_SCREEN: Rigol block, Tek raw hardcopy and Siglent SCDP replies, each re-encoded as JPEG
            foreach (var (factory, address) in new[] { ("RIGOL", DS1000Z), ("TEK", "USB0::0x0699::0x03C4::C000008::INSTR"),
                                                        ("SIGLENT", "USB0::0xF4EC::0xEE3A::SDS2EA0000006::INSTR") })
            {
                byte[] jpeg = Call(513, Request(factory, address, "DS_SCREEN")).Data;
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
                using (Image img = Image.FromStream(new MemoryStream(jpeg)))
                    Assert.Equal(new Size(800, 480), img.Size);
            }
        }
    }
}

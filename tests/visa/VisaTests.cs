using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxinstrument;
using eboxsocket.tcp;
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
    /// <summary>The SCPI instrument stand-in (stubs/scpi) on the ports config.ini [Visa] names, for the whole class.</summary>
    public sealed class ScpiStandIn : IDisposable
    {
        private readonly Process process;

        public ScpiStandIn()
        {
            _ = TestEnv.Dir;
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/scpi/scpi_standin.py"));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            for (string line = ""; line != "ready"; line = process.StandardOutput.ReadLine())
                if (line == null) throw new InvalidOperationException("the SCPI stand-in did not start (ports 5601-5610 in use?)");
            // The tables as MainForm sends them (api 502 / 503), from DM.InstrumentConfigPath
            DM.InstrumentConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instrument") + Path.DirectorySeparatorChar;
            Assert.Equal(new byte[1], InstrumentContext.Instance.GetComCmdManagerFormat(Table("instrument.csv")));
            Assert.Equal(new byte[1], InstrumentContext.Instance.GetPseudoCmdManagerFormat(Table("measure.csv")));
        }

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
        }
    }

    public class VisaTests : IClassFixture<ScpiStandIn>
    {
        private const string DS1000Z = "USB0::0x1AB1::0x04CE::DS1ZA000001::INSTR";
        private const string DG4000 = "USB0::0x1AB1::0x0641::DG4E000004::INSTR";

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

        [Fact]
        public void SearchListsTheStandInInstruments()
        {
            // api 500: the reply MainForm.SearchInstrument splits into Model_Type_Company_Address_IDN records
            string reply = InstrumentContext.Instance.Search().Replace("\n", "");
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
            List<string> sent = MsgPackUtils.Deserialize<List<string>>(InstrumentContext.Instance.SendCmd(
                Request("RIGOL", DS1000Z, "DS_VER_SCALe,CH2,0.5", "DS_HOR_SCALe,0.0002")));
            Assert.Equal(new[] { "0:CHANnel2:SCALe 0.5", "0:TIMebase:SCALe 0.0002" }, sent);
            List<string> read = MsgPackUtils.Deserialize<List<string>>(InstrumentContext.Instance.SendCmdAndMoreRead(
                Request("RIGOL", DS1000Z, "DS_VER_GET_SCALe,CH2", "DS_HOR_GET_SCALe", "DS_GET_CHAN,CH1")));
            Assert.Equal(new[] { "0;DS_VER_GET_SCALe;CH2;0.5\n", "0;DS_HOR_GET_SCALe;;0.0002\n", "0;DS_GET_CHAN;CH1;1\n" }, read);

            // The generator's output reaches the scope: the scope measures what the generator was set to
            InstrumentContext.Instance.SendCmd(Request("RIGOL", DG4000, "DG_SET_FREQ,SOUR2,5000", "DG_SET_VOLTage,SOUR2,3", "DG_OUTPUT,OUT2,ON"));
            read = MsgPackUtils.Deserialize<List<string>>(InstrumentContext.Instance.SendCmdAndMoreRead(
                Request("RIGOL", DS1000Z, "DS_MEAS_FREQ,CHAN2", "DS_MEAS_VPP,CHAN2")));
            Assert.StartsWith("0;DS_MEAS_FREQ;CHAN2;", read[0]);
            Assert.InRange(double.Parse(read[0].Split(';')[3]), 4990, 5010);
            Assert.InRange(double.Parse(read[1].Split(';')[3]), 2.99, 3.01);

            // Tek: three SCPI parts for one pseudo-command, the query part read back
            read = MsgPackUtils.Deserialize<List<string>>(InstrumentContext.Instance.SendCmdAndMoreRead(
                Request("TEK", "USB0::0x0699::0x0368::C000007::INSTR", "DS_MEAS_FREQ,CH2")));
            Assert.InRange(double.Parse(read.Single().Split(';')[3]), 4990, 5010);
            InstrumentContext.Instance.SendCmd(Request("RIGOL", DG4000, "DG_OUTPUT,OUT2,OFF"));
        }

        [Fact]
        public void RefreshStreamsWaveFrames()
        {
            // api 510 Refresh,1 as the scope consoles send it; UserTask then sends api 514, answered as LocalContext does
            List<IMessage> frames = new List<IMessage>();
            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.Ebox = new EboxInfo { Id = "1" };
            DM.MessageContext = new WaveSender();
            DM.ReceiveDSWaveDataEvent = m => { lock (frames) frames.Add(m); };
            InstrumentContext.Instance.SendCmd(Request("RIGOL", DS1000Z, "DS_VER_SCALe,CH1,2", "DS_VER_OFFSET,CH1,1"));
            EquipControl.CurrDSTime = 2;
            EquipControl.CurrDSCH1State = "1";
            Dictionary<string, byte[]> frame = NextFrame(frames, "RIGOL", DS1000Z);
            Assert.Equal("DS_WAVE_SOUR,CHAN1", Encoding.UTF8.GetString(frame["WaveCmd"]));
            Assert.Equal(DS1000Z, Encoding.UTF8.GetString(frame["Address"]));
            byte[] wave = frame["WaveCH1Data"];
            Assert.Equal(1200, wave.Length - 1);
            // no signal on CH1: 0 V at 1 V offset, 2 V/div, 25 counts a division above the centre 127
            Assert.All(wave.Take(1200), b => Assert.Equal(127 + 13, b));

            // Tek: the curve block of the TBS1000 (signed bytes), its header stripped alike
            Assert.Equal(2500, NextFrame(frames, "TEK", "USB0::0x0699::0x0368::C000007::INSTR")["WaveCH1Data"].Length - 1);
        }

        private static Dictionary<string, byte[]> NextFrame(List<IMessage> frames, string factory, string address)
        {
            Thread.Sleep(300); // a refresh pass still running ends first
            EquipControl.CurrDSFactory = factory;
            EquipControl.CurrDSAddress = address;
            lock (frames) frames.Clear();
            EquipControl.IsRefreshDS = "1";
            try
            {
                for (int i = 0; i < 100; i++, Thread.Sleep(100))
                    lock (frames)
                        foreach (TCPMessage m in frames)
                        {
                            var frame = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(m.Data);
                            if (Encoding.UTF8.GetString(frame["Address"]) == EquipControl.CurrDSAddress) return frame;
                        }
                throw new TimeoutException("no wave frame from " + EquipControl.CurrDSAddress);
            }
            finally
            {
                EquipControl.IsRefreshDS = "0";
            }
        }

        /// <summary>What LocalContext does with an api-514 request (MsgWRType 5) until LocalContext joins the build.</summary>
        private class WaveSender : IMessageContext
        {
            public void Send(IMessage msg)
            {
                TCPMessage m = (TCPMessage)msg;
                if (m.Api == 514) DM.ReceiveDSWaveDataEvent(m.ParseResponse(InstrumentContext.Instance.AutoReadWaveData(m.Data)));
            }
        }

        [Fact]
        public void ScreenshotsComeBackAsJpeg()
        {
            // api 513 DS_SCREEN: Rigol block, Tek raw hardcopy and Siglent SCDP replies, each re-encoded as JPEG
            foreach (var (factory, address) in new[] { ("RIGOL", DS1000Z), ("TEK", "USB0::0x0699::0x03C4::C000008::INSTR"),
                                                        ("SIGLENT", "USB0::0xF4EC::0xEE3A::SDS2EA0000006::INSTR") })
            {
                byte[] jpeg = InstrumentContext.Instance.SendAndReadImage(Request(factory, address, "DS_SCREEN"));
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
                using (Image img = Image.FromStream(new MemoryStream(jpeg)))
                    Assert.Equal(new Size(800, 480), img.Size);
            }
        }
    }
}

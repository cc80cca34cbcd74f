using alrera.protocol;
using capturecard.serial;
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using eboxsocket.tcp;
using eboxusb;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ebox.tests.usb
{
    /// <summary>
    /// The E-Box stand-in (stubs/ebox) on a device path of its own, with the two modules of the
    /// sys.db seed at positions 1 and 2 and five more, and the local message routing as MainForm
    /// joins it in local mode.
    /// </summary>
    public sealed class EboxStandIn : IDisposable
    {
        public static readonly long[] Ids = { -4107282860161826559, -7061644215716871679, 0x0E00000000030501, 0x0F00000000030601, 0x1000000000030701, 0x1100000000030801, 0x1200000000030901 };
        public readonly string Device = Path.Combine(Path.GetTempPath(), "ebox-hid-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;
        private readonly string configured;

        public EboxStandIn()
        {
            _ = TestEnv.Dir;
            configured = ConfigUtil.GetValue("Usb", "Device");
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/ebox/ebox_standin.py"));
            string modules = string.Concat(Ids.Select((id, i) => " --module " + (i + 1) + ":" + id));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --device " + Device + modules) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(process.StandardOutput.ReadLine());
            UsbTests.Join(Device);
        }

        /// <summary>What the box holds (the stand-in's state file) once it meets the condition.</summary>
        public JObject State(Func<JObject, bool> until)
        {
            JObject state = null;
            for (int i = 0; i < 50 && (state == null || !until(state)); i++, Thread.Sleep(100))
                state = JObject.Parse(File.ReadAllText(Device + ".json"));
            Assert.True(until(state), state.ToString());
            return state;
        }

        public void Dispose()
        {
            process.Kill();
            File.Delete(Device);
            File.Delete(Device + ".json");
            ConfigUtil.Save("Usb", "Device", configured);
        }
    }

    public class UsbTests : IClassFixture<EboxStandIn>
    {
        private readonly EboxStandIn box;

        public UsbTests(EboxStandIn box)
        {
            this.box = box;
        }

        /// <summary>Points config.ini at the device and registers a new local context, as MainForm does.</summary>
        internal static void Join(string device)
        {
            DM.User = DM.User ?? new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.Ebox = new EboxInfo { Id = "1" };
            DM.LoginState = LoginState.OFFLINE;
            ConfigUtil.Save("Usb", "Device", device);
            MessageContext.Instance.RegistLocalContext(new LocalContext(new USBContext(), CardSerialContext.Instance, new TCPApiHandler(), new LocalRequestHandler()));
        }

        private static TCPMessage Call(short api, byte[] data, int timeout = 10)
        {
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), api, data);
            req.Timeout = timeout;
            TCPMessage resp = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            req.Response += r => { resp = r; done.Set(); };
            MessageContext.Instance.Send(req);
            Assert.True(done.Wait((timeout + 2) * 1000), "no answer to api " + api);
            return resp;
        }

        [Fact]
        public void ScanReturnsTheModuleRecordsOfTheBox()
        {
            TCPMessage resp = Call(410, ByteCmdManager.Instance.CmdScan);
            box.State(s => (bool)s["scanning"]);
            // Seven records come in two reports: 8-byte id and 1-based position each.
            Assert.Equal(EboxStandIn.Ids.Length * 9, resp.Data.Length);
            for (int i = 0; i < EboxStandIn.Ids.Length; i++)
            {
                Assert.Equal(EboxStandIn.Ids[i], BitConverter.ToInt64(resp.Data, i * 9));
                Assert.Equal(i + 1, resp.Data[i * 9 + 8]);
            }
            Assert.Equal(new byte[1], Call(400, ByteCmdManager.Instance.CmdStopScan).Data);
            box.State(s => !(bool)s["scanning"]);

            // The two first ids are the modules of the sys.db seed.
            string db = Path.Combine(Path.GetTempPath(), "ebox-seed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(db);
            File.Copy(Path.Combine(TestEnv.Dir, "sys.sql"), Path.Combine(db, "sys.sql"));
            DataSet ds = SQLiteHelper.ExecuteDataSet("Data Source=" + Path.Combine(db, "sys.db") + ";Version=3;", "select hardware_id from tb_cmpt_mid order by id");
            Assert.Equal(EboxStandIn.Ids.Take(2).Select(id => id.ToString()), ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Directory.Delete(db, true);
        }

        [Fact]
        public void SendPutsSourceModeResetAndRelayImageOnTheBox()
        {
            AtlasFactory.Instance.Init();
            LogicLineManager.Instance.Reset();
            LogicLine line = new LogicLine(3, 16 * 16 + 4);
            Assert.Equal(LogicLineValidateResult.SUCCESS, LogicLineManager.Instance.Validate(line, true));
            Assert.Equal(LogicLineValidateResult.SUCCESS, LogicLineManager.Instance.AddLine(line));
            byte[] image = ByteCmdManager.Instance.GenerateCmd();
            LogicLineManager.Instance.Reset();
            int resets = (int)box.State(s => true)["resets"];

            // As MainForm's send: source mode, reset and the relay image in one api 400 request.
            byte[] cmds = ArrayUtil.Merge(new byte[] { ByteCmdManager.CMD_PREFIX, 0x01, 0x04, 0x01, ByteCmdManager.CMD_SUBFIX },
                ArrayUtil.Merge(ByteCmdManager.Instance.GetResetCmd(), image));
            Assert.Equal(new byte[1], Call(400, cmds).Data);
            string relays = USBContext.hid.ByteToHexString(image.Skip(3).Take(image.Length - 4).ToArray());
            Assert.NotEqual(new string('0', relays.Length), relays);
            box.State(s => (int)s["resets"] == resets + 1 && (string)s["relays"] == relays && (int?)s["sourceMode"] == 1);
        }

        [Fact]
        public void MissingDeviceGivesNoAnswerAndTheScanTimesOut()
        {
            List<string> messages = new List<string>();
            PubMessageHandler log = (msg, st) => { lock (messages) messages.Add(msg); };
            DM.PubMessageEvent += log;
            try
            {
                Join(box.Device + ".missing");
                Assert.Equal("-1", USBContext.Instance.Send(ByteCmdManager.Instance.CmdScan));
                Assert.Null(Call(410, ByteCmdManager.Instance.CmdScan, 1));
                Assert.True(SpinWait.SpinUntil(() => { lock (messages) return messages.Contains("410,请求超时！"); }, 2000));
            }
            finally
            {
                DM.PubMessageEvent -= log;
                Join(box.Device);
            }
        }
    }
}

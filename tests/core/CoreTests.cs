using eboxcore.httpserver;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace ebox.tests.core
{
    public class CoreTests
    {
        public CoreTests()
        {
            _ = TestEnv.Dir;
            DM.User = new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
        }

        [Fact]
        public void TcpMessageFramesAndParsesBack()
        {
            TCPMessage req = TCPMessage.ReqMessageEbox(3, 500, "InstrumentSearch");
            byte[] frame = req.ToBytes();
            byte[] data = Encoding.UTF8.GetBytes("InstrumentSearch");
            Assert.Equal(8 + 19 + 1 + 4 + 4 + 2 + 4 + data.Length, frame.Length);
            Assert.Equal(req.Uuid, Encoding.ASCII.GetString(frame, 8, 19));
            Assert.Equal(16, frame[27]);
            Assert.Equal(new byte[] { 0, 0, 0, 7 }, frame.Skip(28).Take(4));
            Assert.Equal(new byte[] { 0, 0, 0, 3 }, frame.Skip(32).Take(4));
            Assert.Equal(new byte[] { 0x01, 0xF4 }, frame.Skip(36).Take(2));
            Assert.Equal(data, frame.Skip(42));
            Assert.True(req.IsToBox() && req.IsRequest() && req.IsNeedReponse());

            TCPMessage resp = req.ParseResponse("ok");
            Assert.Equal(req.Uuid, resp.Uuid);
            Assert.Equal(3, resp.From);
            Assert.Equal(7, resp.To);
            Assert.False(resp.IsRequest());
            Assert.False(resp.IsFromUser());
            Assert.Equal("ok", resp.DataToString);
            Assert.False(TCPMessage.ReqMessageEbox(3, 400, new byte[1], isBack: false).IsNeedReponse());
        }

        [Fact]
        public void ConfigValuesAreReadAndSaved()
        {
            Assert.Equal("8089", ConfigUtil.GetValue("Static", "WebDrivePort"));
            Assert.StartsWith("http://127.0.0.1:", ConfigUtil.GetValue("clientVersion", true));
            Assert.True(ConfigUtil.Save("Static", "orgId", "42"));
            Assert.True(ConfigUtil.Save("testKey", "a,$b"));
            Assert.Equal("42", ConfigUtil.GetValue("Static", "orgId"));
            Assert.Equal("b", ConfigUtil.GetValue("testKey", true));
            Assert.Contains("testKey", ConfigUtil.GetKeys());
            Assert.Equal("", ConfigUtil.GetValue("Static", "noSuchKey"));
            Assert.True(ConfigUtil.Save("Static", "orgId", "1"));
        }

        [Fact]
        public void CsvTableIsReadByColumn()
        {
            string path = Path.Combine(TestEnv.Dir, "table_test.csv");
            File.WriteAllText(path, "mMenuType,mMenuUI1,mMenuUI2,mMenuCmdPara1\nA,\"b,1\",,x\nC,d,e,\"say \"\"hi\"\"\"\n");
            var table = CsvHelper.AnalysisCsvByFile(path);
            Assert.Equal(new[] { "A", "C" }, table["mMenuType"]);
            Assert.Equal(new[] { "b,1", "d" }, table["mMenuUI1"]);
            Assert.Equal(new[] { "", "e" }, table["mMenuUI2"]);
            Assert.Equal("say \"hi\"", table["mMenuCmdPara1"][1]);
            var groups = CsvHelper.GetCsvFirstRowsByFile(path);
            Assert.Equal(1, groups["mMenuType"]);
            Assert.Equal(2, groups["mMenuUI"]);
            Assert.Equal(1, groups["mMenuCmdPara"]);
        }

        [Fact]
        public void PseudoCommandBecomesVendorScpi()
        {
            var row = new Dictionary<string, string>
            {
                ["mPseudoCmd"] = "DS_VER_SCALE",
                ["mRigolCmd"] = ":#:SCALe #",
                ["mTekCmd"] = "#:SCAle #",
                ["mSiglentCmd"] = "#:VDIV #",
                ["mKeysightCmd"] = ":#:SCALe #",
                ["mEvdeniaCmd"] = ":#:SCALe #"
            };
            EquipControl.PseudoCmdManager = new CmdManagerFormat { CmdManagerList = new List<Dictionary<string, string>> { row } };
            var packed = MsgPackUtils.Serialize(EquipControl.PseudoCmdManager);
            EquipControl.PseudoCmdManager = MsgPackUtils.Deserialize<CmdManagerFormat>(packed);

            string rigol = InstrumentCovert.PseudoCmdConvert("RIGOL", "DS_VER_SCALE,CH1,0.5", out List<string> rigolParams);
            Assert.Equal(":CHANnel1:SCALe 0.5", InstrumentCovert.ParaConvert(rigol, "#", rigolParams));
            string siglent = InstrumentCovert.PseudoCmdConvert("SIGLENT", "DS_VER_SCALE,CH1,0.5", out List<string> siglentParams);
            Assert.Equal("C1:VDIV 0.5", InstrumentCovert.ParaConvert(siglent, "#", siglentParams));
            Assert.Null(InstrumentCovert.PseudoCmdConvert("RIGOL", "NO_SUCH_CMD,CH1", out List<string> none));
            Assert.Empty(none);
        }

        [Fact]
        public void NegativePhaseRoundsToTheNearestDegree()
        {
            // -10.9 degrees is -10°54′, packed -10.54
            Assert.Equal(-11, AngleRadian.ConvertRadiansToDegrees(-10.9 * Math.PI / 180, 0));
            Assert.Equal(11, AngleRadian.ConvertRadiansToDegrees(10.9 * Math.PI / 180, 0));
        }

        [Fact]
        public void DatabaseStoresAndReadsModules()
        {
            DBUtil db = DBUtil.Instance();
            try
            {
                StoreAndRead(db);
            }
            finally
            {
                // The next use builds sys.db again from sys.sql with its seed
                File.Delete(Path.Combine(TestEnv.Dir, "sys.db"));
            }
        }

        private static void StoreAndRead(DBUtil db)
        {
            db.ClearCmpts();
            db.AddCmptModule(new List<CmptModule> { new CmptModule { Id = 5, ModuleType = 1, ModuleName = "R-C模块", TheoryImg = "", IconImg = "", CreateDate = "2026-12-14" } });
            db.AddCmptItem(new List<CmptItem> { new CmptItem { Id = 9, ItemType = 2, ItemName = "电阻", TheoryImg = "", IconImg = "", ItemFoot = "1,2", ItemFile = "res.json" } });
            db.AddCmptMt(new List<CmptMt> { new CmptMt { Id = 1, ItemId = 9, ModuleId = 5, DisplayName = "R1", Proval = "1k", Unit = "Ω", Foots = "1,2" } });
            db.AddCmptMid(new List<CmptMid> { new CmptMid { Id = 1, ModuleId = 5, OrgId = 1, HardwareId = "A1B2" } });

            Assert.Equal("R-C模块", Assert.Single(db.GetCmptModules()).ModuleName);
            CmptInfo info = db.GetCmptInfo("A1B2");
            Assert.Equal(5, info.Module.Id);
            CmptMt mt = Assert.Single(info.Mts);
            Assert.Equal("R1", mt.DisplayName);
            Assert.Equal("res.json", mt.Item.ItemFile);
            Assert.Null(db.GetCmptInfo("it's unknown"));
        }

        [Fact]
        public void HttpServerServesTheCanvasScreenshot()
        {
            DM.ReceiveEBoxDataEvent = () =>
            {
                Bitmap bmp = new Bitmap(40, 30);
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Blue);
                return bmp;
            };
            int port;
            var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpServer.Instrance.Start("127.0.0.1", port);

            byte[] screen = Get(port, "/getEBoxScreen");
            string head = Encoding.ASCII.GetString(screen, 0, 200);
            Assert.StartsWith("HTTP/1.1 200 OK", head);
            Assert.Contains("application/x-jpg", head);
            int body = IndexOf(screen, Encoding.ASCII.GetBytes("\r\n\r\n")) + 4;
            using (var img = Image.FromStream(new MemoryStream(screen, body, screen.Length - body)))
                Assert.Equal(new Size(40, 30), img.Size);

            string other = Encoding.UTF8.GetString(Get(port, "/other"));
            Assert.EndsWith("HTTP ERROR 404", other);
        }

        private static byte[] Get(int port, string path)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                byte[] req = Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                stream.Write(req, 0, req.Length);
                var ms = new MemoryStream();
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static int IndexOf(byte[] data, byte[] find)
        {
            for (int i = 0; i + find.Length <= data.Length; i++)
                if (data.Skip(i).Take(find.Length).SequenceEqual(find)) return i;
            return -1;
        }
    }
}

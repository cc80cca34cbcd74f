using alrera.protocol;
using alrera.userui;
using eboxcore.model;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.online
{
    /// <summary>
    /// ONLINE mode against the server stand-in, joined as MainForm_Load joins it: new
    /// TCPContext(userId, new TCPApiHandler()) registered with MessageContext, which sends over it
    /// in LoginState ONLINE; its TCPClient events; the "logged in elsewhere" dialog (needs DISPLAY).
    /// </summary>
    public class OnlineTests : IDisposable
    {
        private readonly OnlineStandIn server = new OnlineStandIn();
        private readonly EboxUser user = DM.User;
        private readonly LoginState state = DM.LoginState;

        public OnlineTests()
        {
            DM.User = new EboxUser { Id = "7", UserName = "online" };
            DM.LoginState = LoginState.ONLINE;
        }

        public void Dispose()
        {
            DM.User = user;
            DM.LoginState = state;
            server.Dispose();
        }

        private TCPContext Connect()
        {
            var context = new TCPContext(7, new TCPApiHandler());
            Assert.True(OnlineStandIn.Wait(() => context.TCPClient.Connected));
            MessageContext.Instance.RegistTCPContext(context);
            return context;
        }

        private static TCPMessage Ask(TCPMessage req, List<TCPMessage> replies)
        {
            req.Response = resp => { lock (replies) replies.Add(resp); };
            MessageContext.Instance.Send(req);
            return req;
        }

        [Fact]
        public void OnlineMessageGoesOverTcpAndItsReplyComesBackByUuid()
        {
            TCPContext context = Connect();
            var boxReplies = new List<TCPMessage>();
            var sysReplies = new List<TCPMessage>();
            TCPMessage box = Ask(TCPMessage.ReqMessageEbox(5, 400, new byte[] { 0xFF, 0x01, 0x04, 0x01, 0xEE }), boxReplies);
            TCPMessage sys = Ask(TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]), sysReplies);

            Assert.True(OnlineStandIn.Wait(() => boxReplies.Count == 1 && sysReplies.Count == 1));
            Assert.Equal(box.Uuid, boxReplies[0].Uuid);
            Assert.Equal((short)400, boxReplies[0].Api);
            Assert.False(boxReplies[0].IsRequest());
            // Each reply reached its own request: the box command bound box 5, which 205 reports.
            Assert.Equal(sys.Uuid, sysReplies[0].Uuid);
            Assert.Equal("5", sysReplies[0].DataToString);
            Assert.Equal(1, server.Count("box 7 5 400 ff010401ee"));
        }

        [Fact]
        public void ServerRequestReachesItsHandlerWhileRepliesGoOn()
        {
            TCPContext context = Connect();
            var replies = new List<TCPMessage>();
            Ask(TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]), replies);
            Assert.True(OnlineStandIn.Wait(() => replies.Count == 1));

            var handled = new List<TCPMessage>();
            var release = new ManualResetEvent(false);
            LoggedInOtherHandler handler = msg => { lock (handled) handled.Add(msg); release.WaitOne(); };
            TCPApiHandler.LoggedInOtherEvent += handler;
            try
            {
                server.Command("elsewhere 7");
                Assert.True(OnlineStandIn.Wait(() => handled.Count == 1));
                Assert.Equal(TCPApiHandler.API_LOGGED_IN_OTHER, handled[0].Api);
                Assert.Equal("账号在其他地方登录", handled[0].DataToString);
                // The handler still waits (as a dialog does); replies are not held by it.
                Ask(TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]), replies);
                Assert.True(OnlineStandIn.Wait(() => replies.Count == 2));
            }
            finally
            {
                release.Set();
                TCPApiHandler.LoggedInOtherEvent -= handler;
            }
        }

        [Fact]
        public void DroppedLinkRaisesDisconnectAndNewOneReconnectWithUserReconnect()
        {
            TCPContext context = Connect();
            int disconnects = 0;
            var reconnectReplies = new List<TCPMessage>();
            context.TCPClient.DisconnectEvent += () => Interlocked.Increment(ref disconnects);
            // As MainForm.Reconnect: ask the server whether the box is still bound.
            context.TCPClient.ReconnectEvent += () =>
                Ask(TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]), reconnectReplies);
            var boxReplies = new List<TCPMessage>();
            Ask(TCPMessage.ReqMessageEbox(5, 400, new byte[] { 0xFF, 0xEE }), boxReplies);
            Assert.True(OnlineStandIn.Wait(() => boxReplies.Count == 1));

            server.Stop();
            Assert.True(OnlineStandIn.Wait(() => disconnects == 1 && !context.TCPClient.Connected));
            // A request sent while the link is down ends with null after its Timeout.
            var lost = new List<TCPMessage>();
            TCPMessage req = TCPMessage.ReqMessageEbox(5, 400, new byte[] { 0xFF, 0xEE });
            req.Timeout = 1;
            Ask(req, lost);
            Assert.True(OnlineStandIn.Wait(() => lost.Count == 1));
            Assert.Null(lost[0]);
            Assert.True(req.IsTimeout);

            server.Start();
            Assert.True(OnlineStandIn.Wait(() => reconnectReplies.Count == 1));
            Assert.Equal(1, disconnects);
            Assert.Equal(1, server.Count("reconnect 7"));
            // The restarted server still holds the box the user commanded, so MainForm keeps it.
            Assert.Equal("5", reconnectReplies[0].DataToString);
        }

        [Fact]
        public void LoggedInElsewhereOpensLoginConfirmFormOnce()
        {
            TCPContext context = Connect();
            var replies = new List<TCPMessage>();
            Ask(TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]), replies);
            Assert.True(OnlineStandIn.Wait(() => replies.Count == 1));

            var host = new Form();
            host.Show();
            // MainForm_Load's LoggedInOtherEvent handler (MainForm.cs:147).
            LoggedInOtherHandler handler = msg =>
            {
                if (LoginConfirmForm.isHandlering)
                    return;
                LoginConfirmForm.isHandlering = true;
                host.Invoke(new Action(() =>
                {
                    LoginConfirmForm form = new LoginConfirmForm();
                    form.ShowDialog(host);
                    if (form.DialogResult != DialogResult.OK) host.Close();
                    LoginConfirmForm.isHandlering = false;
                }));
            };
            TCPApiHandler.LoggedInOtherEvent += handler;
            var seen = new HashSet<Form>();
            int stage = 0, mostOpen = 0;
            var watch = new Stopwatch();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Runs inside the dialog's modal loop: a second notice while it is open, then OK.
            timer.Tick += (s, e) =>
            {
                List<LoginConfirmForm> open = Application.OpenForms.OfType<LoginConfirmForm>().ToList();
                seen.UnionWith(open);
                mostOpen = Math.Max(mostOpen, open.Count);
                if (stage == 0 && open.Count == 1)
                {
                    server.Command("elsewhere 7");
                    stage = 1;
                    watch.Start();
                }
                else if (stage == 1 && server.Count("elsewhere 7") == 2 && watch.ElapsedMilliseconds > 1000)
                {
                    ((Button)open[0].AcceptButton).PerformClick();
                    stage = 2;
                }
                else if (stage == 2)
                    open.ForEach(f => f.DialogResult = DialogResult.OK);
            };
            timer.Start();
            try
            {
                server.Command("elsewhere 7");
                Assert.True(OnlineStandIn.Wait(() => stage == 2 && !LoginConfirmForm.isHandlering, 15000));
                OnlineStandIn.Wait(() => false, 500);
                Assert.Single(seen);
                Assert.Equal(1, mostOpen);
                Assert.Empty(Application.OpenForms.OfType<LoginConfirmForm>());
                Assert.False(host.IsDisposed);
            }
            finally
            {
                timer.Dispose();
                TCPApiHandler.LoggedInOtherEvent -= handler;
                LoginConfirmForm.isHandlering = false;
                if (!host.IsDisposed) host.Close();
            }
        }
    }
}

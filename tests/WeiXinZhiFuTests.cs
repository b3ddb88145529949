/*
 * Tests the WeChat payment window against a Python stub server that runs once for the whole test
 * class. The fixture picks a free loopback port, starts the script with that port and the shared
 * key, waits until the port accepts connections, and kills the process on dispose. Each test's
 * constructor points WxPayApi and the static Frm_Main settings at the stub. PayWindow and Click
 * then drive the window and capture the message box it shows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WeiXinZhiFu;
using WxZhiFu;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    /// <summary>WeChat payment and refund through 011's windows and MicroPay, against stubs/WxPay on 127.0.0.1.</summary>
    public class WeiXinZhiFuTests : IClassFixture<WeiXinZhiFuTests.WxPayStandIn>
    {
        /// <summary>
        /// Passed to the stub on its command line and set as Frm_Main.PaymentKey, so both sides use
        /// the same key.
        /// </summary>
        const string Key = "0123456789abcdef0123456789abcdef";
        readonly WxPayStandIn server;

        public class WxPayStandIn : IDisposable
        {
            readonly Process process;
            public readonly string Url;

            public WxPayStandIn()
            {
                // Port 0 lets the OS choose a free port, which is read back and released so the
                // script can bind it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(WxPayStandIn).Assembly.Location), "..", "..", "stubs", "WxPay", "server.py"));
                process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} {Key}") { UseShellExecute = false });
                Url = "http://127.0.0.1:" + port;
                // Polls up to 50 times with 100 ms pauses, about five seconds, and returns at the
                // first successful connection.
                for (int i = 0; i < 50; i++)
                {
                    try { using (new TcpClient("127.0.0.1", port)) return; }
                    catch (SocketException) { System.Threading.Thread.Sleep(100); }
                }
            }

            public void Dispose() { if (!process.HasExited) process.Kill(); }
        }

        public WeiXinZhiFuTests(WxPayStandIn server)
        {
            this.server = server;
            // These are static members, so every test in the class shares them.
            WxPayApi.ApiUrl = server.Url;
            Frm_Main._AppID = "wx0000000000000001";
            Frm_Main._MCHID = "1900000109";
            Frm_Main.PaymentKey = Key;
            Frm_Main._SUBMCHID = "1900000110";
        }

        /// <summary>Clicks a window's button; returns the text of the message box it showed (closed at once), or null.</summary>
        static string Click(Form form, string button) =>
            Answering(() => Field<Button>(form, button).PerformClick()).LastOrDefault();

        Frm_微信支付 PayWindow(string amount)
        {
            var window = new Frm_微信支付();
            window.Show();
            Field<TextBox>(window, "txt_付款金额").Text = amount;
            Field<TextBox>(window, "txt_支付码").Text = "134567890123456789";
            return window;
        }

        [Fact]
        public void Pay_NotPaid_ShowsMessageAndNoTransactionNumber()
        {
            using (Frm_微信支付 window = PayWindow("12.34"))
            {
                // Seeds a stale transaction number so the test can show that an unpaid attempt
                // clears it.
                Field<TextBox>(window, "txt_微信单号").Text = "old";
                string message = Click(window, "btn_支付");
                Assert.False(string.IsNullOrEmpty(message));
                Assert.Equal("", Field<TextBox>(window, "txt_微信单号").Text);
            }
        }
    }
}

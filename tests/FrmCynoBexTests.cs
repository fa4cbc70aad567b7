/*
 * Runs the CynoBex window end to end through the menu. Each test writes a session JSON file for an
 * account, opens the window by clicking the menu's button, and starts or stops a run against a
 * local HTTP server. It then checks the grid, the session file saved on disk and the menu's
 * progress label. PageServer answers each request with one of two fixed pages. PumpUntil keeps the
 * WinForms message loop turning so that the window's asynchronous work can finish on the test
 * thread.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class FrmCynoBexTests
    {
        const string PageA = "<a class='ent_company leadPageCompanyLink ent_company_again' href='/c/1'>A</a>"
            + "<div class='ent_location'>+84 912 345 678\n</div><a class='supplier_geo_link minemap'>Hanoi</a>"
            + "<div class='verifiedSupplierDetailList email linha'>Email:a@example.vn</div>";
        /// <summary>
        /// The digits of "(028) 3822 1234" are 02838221234, and the last nine, 838221234, fill the
        /// format to 0838221234. Unlike PageA, this page has no company link.
        /// </summary>
        const string PageB = "<div class='ent_location'>(028) 3822 1234</div><a class='supplier_geo_link minemap'>Hue</a>"
            + "<div class='verifiedSupplierDetailList email linha'>Email:b@example.vn</div>";

        /// <summary>
        /// The third target repeats /a, and only two leads are expected: the targets list empties,
        /// the saved results match the grid in order, and the menu label reads "run: 2".
        /// </summary>
        [Fact]
        public void RunKeepsNewLeadsSavesThemAndTellsTheMenu()
        {
            using (PageServer server = new PageServer())
            using (FrmMenu menu = new FrmMenu())
            {
                FrmCynoBex form = Open(menu, "run", 0, new[] { server.Url("/a"), server.Url("/b"), server.Url("/a") });
                Find<Button>(form, "btnStart").PerformClick();
                // PumpUntil also returns when its time runs out, so a run that never ends shows up
                // as failed assertions below rather than as an exception.
                PumpUntil(() => !form.Session.IsProcessing, 30);

                List<Lead> datas = Find<ResultGrid>(form, "Result").Datas;
                Assert.Equal(new[] { "0912345678", "0838221234" }, datas.Select(x => x.Phone));
                Assert.Equal(new[] { "Hanoi", "Hue" }, datas.Select(x => x.City));
                Assert.Equal(new[] { "a@example.vn", "b@example.vn" }, datas.Select(x => x.Email));
                Assert.Empty(form.Session.Targets);
                // Saved rereads the file from disk, so these checks cover what the run wrote
                // rather than the session in memory.
                AppSession saved = Saved("run");
                Assert.Equal(datas.Select(x => x.Url), saved.Results.Select(x => x.Url));
                Assert.Empty(saved.Targets);
                // The label text is account + ": " + count, as FrmMenu.labProgress builds it.
                Assert.Equal("run: 2", Find<Label>(menu, "lblProgress").Text);
            }
        }

        /// <summary>
        /// Stops the run after two leads are kept. The two targets not yet done must remain in the
        /// saved file, and a second Start must finish them, for four leads in all.
        /// </summary>
        [Fact]
        public void StopLeavesTheTargetsNotYetDoneAndStartGoesOnWithThem()
        {
            using (PageServer server = new PageServer())
            using (FrmMenu menu = new FrmMenu())
            {
                FrmCynoBex form = Open(menu, "stop", 1, new[] { server.Url("/a"), server.Url("/b"), server.Url("/c"), server.Url("/d") });
                ResultGrid result = Find<ResultGrid>(form, "Result");
                Find<Button>(form, "btnStart").PerformClick();
                PumpUntil(() => result.Datas.Count == 2, 30);
                Find<Button>(form, "btnStop").PerformClick();
                // The condition never holds, so this only pumps messages for three seconds,
                // letting the stop take effect before the file is read.
                PumpUntil(() => false, 3);

                Assert.Equal(2, result.Datas.Count);
                // Only /c and /d remain, in their original order.
                Assert.Equal(new[] { server.Url("/c"), server.Url("/d") }, Saved("stop").Targets.Select(x => x.Url));

                Find<Button>(form, "btnStart").PerformClick();
                PumpUntil(() => !form.Session.IsProcessing, 30);
                Assert.Equal(4, result.Datas.Count);
            }
        }

        /// <summary>
        /// A result already saved shows in the grid as soon as the window opens, before any run.
        /// Start then processes only the one target left and appends its lead after the kept one.
        /// </summary>
        [Fact]
        public void ReopenedSessionShowsItsResultsAndRunsOnlyTheTargetsLeft()
        {
            using (PageServer server = new PageServer())
            using (FrmMenu menu = new FrmMenu())
            {
                Lead kept = new Lead { Url = server.Url("/a"), Phone = "0912345678" };
                FrmCynoBex form = Open(menu, "resume", 0, new[] { server.Url("/b") }, kept);
                List<Lead> datas = Find<ResultGrid>(form, "Result").Datas;
                Assert.Equal(new[] { kept.Url }, datas.Select(x => x.Url));
                Assert.Single(form.Session.Targets);

                Find<Button>(form, "btnStart").PerformClick();
                PumpUntil(() => !form.Session.IsProcessing, 30);
                Assert.Equal(new[] { kept.Url, server.Url("/b") }, datas.Select(x => x.Url));
            }
        }

        /// <summary>
        /// Writes Sessions/&lt;account&gt;.json beside the test binaries with the phone format, the
        /// interval bounds, the targets and the results. It then opens the window as a user would,
        /// by typing the account into the menu and clicking its CynoBex button. Last() picks the
        /// window just shown, because windows from earlier tests can still be open.
        /// </summary>
        static FrmCynoBex Open(FrmMenu menu, string account, int interval, string[] targets, params Lead[] results)
        {
            // CreateDirectory does nothing when the folder already exists, so the tests share one
            // Sessions folder.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionPath(account)));
            File.WriteAllText(SessionPath(account), JsonConvert.SerializeObject(new
            {
                Code = account,
                Cfg = new { PhoneFormat = "0xxxxxxxxx", IntervalDetailMin = interval, IntervalDetailMax = interval },
                Targets = targets.Select(x => new LeadTarget { Url = x }),
                Results = results
            }));
            // Show is needed because PerformClick raises Click only on a button that can be
            // selected, which requires its form to be visible.
            menu.Show();
            Find<TextBox>(menu, "txtAccount").Text = account;
            Find<Button>(menu, "btnCynoBex").PerformClick();
            return Application.OpenForms.OfType<FrmCynoBex>().Last();
        }

        /// <summary>
        /// Open and Saved both build the file path here, so they always read and write the same
        /// file.
        /// </summary>
        static string SessionPath(string account)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", account + ".json");
        }

        static AppSession Saved(string account)
        {
            return JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionPath(account)));
        }

        /// <summary>
        /// Searches all nested controls by Name and takes the first match. It throws
        /// IndexOutOfRangeException when nothing matches and InvalidCastException when the
        /// control's type differs.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Turns the message loop in 10 ms steps until done holds or the time is up. Async
        /// continuations and timer callbacks are posted to this thread's message queue, so without
        /// DoEvents they would never run.
        /// </summary>
        static void PumpUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Serves PageA at /a and PageB at any other path on 127.0.0.1.
        /// </summary>
        sealed class PageServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, which Url reads back from LocalEndpoint
            /// after Start.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

            public PageServer()
            {
                listener.Start();
                // As a background thread, it doesn't keep the test process alive after the tests
                // finish.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url(string path)
            {
                return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + path;
            }

            /// <summary>
            /// Handles one connection at a time: it takes the path from the request line, reads
            /// past the headers, writes a complete response with Content-Length and Connection:
            /// close, and then closes the socket. The loop ends when Stop makes AcceptTcpClient
            /// throw.
            /// </summary>
            void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            StreamReader reader = new StreamReader(stream);
                            // The request line "GET /a HTTP/1.1" splits to the path "/a". A query
                            // string would remain part of the path and so get PageB.
                            string path = reader.ReadLine().Split(' ')[1];
                            while (reader.ReadLine() != "") { }
                            // Content-Length must count bytes, so it is taken from the UTF-8
                            // encoded body rather than from the string.
                            byte[] body = Encoding.UTF8.GetBytes("<html><body>" + (path == "/a" ? PageA : PageB) + "</body></html>");
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: "
                                + body.Length + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(body, 0, body.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            /// <summary>
            /// Stopping the listener makes the pending AcceptTcpClient throw, which ends Serve's
            /// loop.
            /// </summary>
            public void Dispose()
            {
                listener.Stop();
            }
        }
    }
}

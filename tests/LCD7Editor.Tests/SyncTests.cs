using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;
using static LCD7Editor.Tests.Reflect;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// Sync to the 7-inch screen and read back, against the panel stand-in (stubs/Lcd7Panel, built
    /// beside the tests) run as its own process on 127.0.0.1 and stopped after each test.
    /// </summary>
    public class SyncTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// CodeBase is a file URI. LocalPath turns it into the folder of the test binaries, where
        /// Lcd7Panel.exe is looked for.
        /// </summary>
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(SyncTests).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own fresh panel and work
        /// folders.
        /// </summary>
        private readonly string panelFolder = Path.Combine(Path.GetTempPath(), "lcd7panel_" + Guid.NewGuid().ToString("N"));
        private readonly string work = Path.Combine(Path.GetTempPath(), "lcd7sync_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private Process panel;

        public SyncTests()
        {
            Directory.CreateDirectory(panelFolder);
            Directory.CreateDirectory(work);
            // As under Application.Run, the dialog reports progress through the Forms context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            if (panel != null)
            {
                panel.Kill();
                // Waits up to five seconds for the process to exit before deleting the folder it
                // writes into.
                panel.WaitForExit(5000);
                panel.Dispose();
            }
            Directory.Delete(panelFolder, true);
            Directory.Delete(work, true);
        }

        private void StartPanel()
        {
            string exe = Path.Combine(Bin, "Lcd7Panel.exe");
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            // On Windows the exe runs directly. Elsewhere it runs under mono with the quoted exe
            // path first, and the quoted panel folder is the final argument.
            panel = Process.Start(new ProcessStartInfo(windows ? exe : "mono", (windows ? "" : "\"" + exe + "\" ") + "\"" + panelFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            panel.OutputDataReceived += (s, e) => { };
            // Output is redirected and read asynchronously into a handler that does nothing. This
            // drains the pipe so the panel cannot block on a full output buffer.
            panel.BeginOutputReadLine();
            Stopwatch sw = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    // A successful connect means the panel is listening. The probe is closed at
                    // once and the method returns.
                    using (TcpClient probe = new TcpClient("127.0.0.1", 12580)) return;
                }
                catch (SocketException)
                {
                    // Polls every 100 ms and fails the test after ten seconds without a listener.
                    Assert.True(sw.ElapsedMilliseconds < 10000, "the panel stand-in did not start");
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>The two files Form1 hands to the dialog, with small made-up contents.</summary>
        private string[] WriteSyncFiles()
        {
            string json = Path.Combine(work, "tempLCD7.json");
            string project = Path.Combine(work, "tempLCD7.LCD7Pro");
            File.WriteAllText(json, "{\"devices\":[]}");
            // 200,000 bytes from a fixed seed, so every run sends the same content.
            byte[] data = new byte[200000];
            new Random(4).NextBytes(data);
            File.WriteAllBytes(project, data);
            return new[] { json, project };
        }

        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                // Fails after ten seconds. Each round runs pending UI messages, including posted
                // progress, then sleeps 10 ms.
                Assert.True(sw.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Adds the panel by IP and MAC and ticks it, as in the LAN page of the dialog.</summary>
        private static void AddPanelByIp(Form_Connet form)
        {
            // The answerer fills the add dialog's IP and MAC boxes and presses OK through its
            // private handler. It returns whatever DialogResult that handler set.
            using (new DialogAnswerer(f =>
            {
                Field<TextBox>(f, "tBox_IP").Text = "127.0.0.1";
                Field<TextBox>(f, "tBox_MAC").Text = "00:11:22:33:44:55";
                f.GetType().GetMethod("btn_OK_Click", Private).Invoke(f, new object[] { null, EventArgs.Empty });
                return f.DialogResult;
            }))
            {
                Call(form, "btn_AddConnect_Click", null, EventArgs.Empty);
            }
            // The table holds the select-all box plus one box per panel. Single fails if the add
            // step made none or more than one.
            CheckBox device = Field<TableLayoutPanel>(form, "tableLayoutPanel1").Controls.Cast<CheckBox>().Single(c => c.Name != "ckBox_All");
            Assert.Equal("127.0.0.1/00:11:22:33:44:55", device.Text);
            device.Checked = true;
        }

        /// <summary>
        /// What USB2ADB.FindDevices does once adb has forwarded tcp:12580 to the panel's app. Its adb
        /// is looked for beside the entry executable (Application.StartupPath), which under the test
        /// host is not the program's folder, so the tests connect the same way themselves.
        /// </summary>
        private static USB2ADB ConnectUsb()
        {
            USB2ADB usb = new USB2ADB();
            // The 100 ms receive timeout makes each read in the Received loop wait at most that
            // long.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 100 };
            socket.Connect("127.0.0.1", 12580);
            // socketSend and c_thread are private fields. They are filled as FindDevices would
            // fill them, and the receive loop starts on a background thread so it cannot keep the
            // test process alive.
            typeof(USB2ADB).GetField("socketSend", Private).SetValue(usb, socket);
            MethodInfo received = typeof(USB2ADB).GetMethod("Received", Private);
            Thread thread = new Thread(() => received.Invoke(usb, null)) { IsBackground = true };
            typeof(USB2ADB).GetField("c_thread", Private).SetValue(usb, thread);
            thread.Start();
            return usb;
        }

        [Fact]
        public void UsbSendLeavesBothFilesOnThePanel()
        {
            StartPanel();
            string[] files = WriteSyncFiles();
            USB2ADB usb = ConnectUsb();
            // The steps of Form_Connet.SendToLCD7_USB.
            string mes;
            // The order matters: ready handshake, the JSON file, the project file, then the
            // "Success" text that ends the send.
            Assert.True(usb.SendFileToClientReady(out mes), mes);
            Assert.True(usb.SendFileToClient(files[0]));
            Assert.True(usb.SendFileToClient(files[1]));
            Assert.True(usb.SendByte("Success", false));
            // The panel stores each file under its own name, so byte equality shows both arrived
            // whole.
            Assert.Equal(File.ReadAllBytes(files[0]), File.ReadAllBytes(Path.Combine(panelFolder, "tempLCD7.json")));
            Assert.Equal(File.ReadAllBytes(files[1]), File.ReadAllBytes(Path.Combine(panelFolder, "tempLCD7.LCD7Pro")));
        }

        [Fact]
        public void UsbReadBackWritesThePanelsProject()
        {
            byte[] project = new byte[300000];
            // 300,000 random bytes, written before the panel starts so it has a project to serve.
            new Random(7).NextBytes(project);
            File.WriteAllBytes(Path.Combine(panelFolder, "kept.LCD7Pro"), project);
            StartPanel();
            string target = Path.Combine(work, "read.LCD7Pro");
            USB2ADB usb = ConnectUsb();
            try
            {
                Assert.True(usb.ReadFileForClient(target));
            }
            finally
            {
                // Sent in finally, so the panel's read session is closed even when
                // ReadFileForClient throws.
                usb.SendByte("CloseDialog", false);
            }
            Assert.Equal(project, File.ReadAllBytes(target));
        }

        [Fact]
        public void UsbReadBackThatFindsNoDeviceLeavesTheMessageToTheReadButton()
        {
            string target = Path.Combine(work, "read.LCD7Pro");
            // No panel runs in this test. The constructor gets an empty JSON path and the target.
            using (Form_Connet form = new Form_Connet(string.Empty, target, false, true))
            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                // Invoke writes the out parameter back into the array, so the message lands in
                // args[1].
                object[] args = { target, null };
                Assert.False((bool)Call(form, "readFormLCD7_USB", args));
                Assert.False(string.IsNullOrEmpty((string)args[1]));
                // btn_ConTypeRead_Click shows it; nothing may be shown before that.
                Assert.Empty(answerer.Texts);
            }
            // A failed read must leave no target file behind.
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void LanSendToAPanelAddedByIpLeavesBothFilesOnThePanel()
        {
            StartPanel();
            string[] files = WriteSyncFiles();
            using (Form_Connet form = new Form_Connet(files[0], files[1], true, false))
            {
                AddPanelByIp(form);
                Button send = Field<Button>(form, "btn_WriteTypeOK");
                Call(form, "btn_WriteTypeOK_Click", null, EventArgs.Empty);
                // The send button's text returns to "Send" when the run ends, in either language.
                PumpUntil(() => send.Text == "发送" || send.Text == "Send");
                CheckBox device = Field<TableLayoutPanel>(form, "tableLayoutPanel1").Controls.Cast<CheckBox>().Single(c => c.Name != "ckBox_All");
                // Waits for the box to leave the in-progress text, whichever result follows.
                PumpUntil(() => device.Text != "127.0.0.1/00:11:22:33:44:55-同步中" && device.Text != "127.0.0.1/00:11:22:33:44:55-Synchronization in progress");
                Assert.Contains(device.Text, new[] { "127.0.0.1/00:11:22:33:44:55-完成", "127.0.0.1/00:11:22:33:44:55-complete" });
                // Cancel is the dialog's own close path, run before the form is disposed.
                Call(form, "btn_WriteTypeCancle_Click", null, EventArgs.Empty);
            }
            Assert.Equal(File.ReadAllBytes(files[0]), File.ReadAllBytes(Path.Combine(panelFolder, "tempLCD7.json")));
            Assert.Equal(File.ReadAllBytes(files[1]), File.ReadAllBytes(Path.Combine(panelFolder, "tempLCD7.LCD7Pro")));
        }

        /// <summary>
        /// A panel on the add-by-IP port that answers each command with the next reply in turn, as
        /// for a whole send, and hangs up after a second without one.
        /// </summary>
        [Theory]
        // Another version of the app gets the advice to update it.
        [InlineData("V1.1.0", "tempLCD7.json", "请先更新7寸屏APP版本。", "Please update the app version of 7-inch screen first.")]
        // A first file that the panel does not take fails the panel, even though it would take the second.
        [InlineData("V1.2.0", "busy", "\"send Filename\"时，得到意外的回复。", "unexpected response(send Filename).")]
        public void LanSendShowsWhyAPanelFailed(string version, string firstFileReply, string chinese, string english)
        {
            string json = Path.Combine(work, "tempLCD7.json"), project = Path.Combine(work, "tempLCD7.LCD7Pro");
            File.WriteAllText(json, "{}");
            File.WriteAllText(project, "project");
            // The scripted panel listens on loopback port 10088.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 10088);
            listener.Start();
            Thread fake = new Thread(() =>
            {
                using (Socket s = listener.AcceptSocket())
                {
                    // Once the editor stops sending, Receive times out after a second with a
                    // SocketException. The thread leaves the loop and the using closes the socket.
                    s.ReceiveTimeout = 1000;
                    try
                    {
                        // One reply per command received. version is the third reply and
                        // firstFileReply the fifth; the rest are the replies a whole two-file send
                        // would get.
                        foreach (string reply in new[] { "LCD7_127.0.0.1/00:11:22:33:44:55", "OK", version, "ready OK", firstFileReply,
                            "tempLCD7.LCD7Pro", "read file length ok:7", "read file ok" })
                        {
                            // The command's bytes are not checked; one read stands for one
                            // command.
                            s.Receive(new byte[1024]);
                            s.Send(Encoding.UTF8.GetBytes(reply));
                        }
                    }
                    catch (SocketException) { }
                }
            }) { IsBackground = true };
            fake.Start();
            using (Form_Connet form = new Form_Connet(json, project, true, false))
            {
                AddPanelByIp(form);
                // Stopping the listener ends new accepts only. A socket the thread has already
                // accepted stays open.
                listener.Stop();
                Call(form, "btn_WriteTypeOK_Click", null, EventArgs.Empty);
                Stopwatch after = null;
                // Waits for the scripted panel's thread to end, then 300 ms more so the failure
                // text can be posted to the box.
                PumpUntil(() => !fake.IsAlive && (after = after ?? Stopwatch.StartNew()).ElapsedMilliseconds > 300);
                CheckBox device = Field<TableLayoutPanel>(form, "tableLayoutPanel1").Controls.Cast<CheckBox>().Single(c => c.Name != "ckBox_All");
                // The box shows the panel's address, then "Fail," and the reason, in either
                // language.
                Assert.Contains(device.Text, new[] { "127.0.0.1/00:11:22:33:44:55-失败," + chinese, "127.0.0.1/00:11:22:33:44:55-Fail," + english });
                Call(form, "btn_WriteTypeCancle_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void LanReadBackFetchesAProjectOfSeveralSegments()
        {
            // 2 × 1,048,576 + 1000 = 2,098,152 bytes, so the project spans several segments.
            byte[] project = new byte[2 * 1024 * 1024 + 1000];
            new Random(9).NextBytes(project);
            File.WriteAllBytes(Path.Combine(panelFolder, "kept.LCD7Pro"), project);
            StartPanel();
            string target = Path.Combine(work, "read.LCD7Pro");
            using (Form_Connet form = new Form_Connet(string.Empty, target, false, false))
            {
                AddPanelByIp(form);
                Button read = Field<Button>(form, "btn_ReadProject");
                Call(form, "btn_ReadProject_Click", null, EventArgs.Empty);
                // The read button's text returns to "Read" when the read has finished.
                PumpUntil(() => read.Text == "读取" || read.Text == "Read");
                Call(form, "btn_WriteTypeCancle_Click", null, EventArgs.Empty);
            }
            // The saved target must match the panel's project byte for byte.
            Assert.Equal(project, File.ReadAllBytes(target));
        }
    }
}

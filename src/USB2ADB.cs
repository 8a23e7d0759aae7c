/*
 * Drives adb.exe to find attached Android devices and forward a local TCP port to one of them. It
 * then exchanges short UTF-8 text commands and raw file bytes with an app on that device over one
 * socket. FindDevices has to run first, because it opens socketSend and starts the Received thread
 * that every later exchange depends on. Each transfer method sends a command with SendByte, spins
 * until the shared received field equals an expected reply or a timeout passes, and then clears
 * it. Many failure paths abort the thread and close the socket, after which FindDevices has to
 * connect again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.Collections.Generic;

namespace LCD7Editor
{
    /// <summary>
    /// Holds one reusable Process for adb commands, plus the socket and receive thread for the
    /// current device connection.
    /// </summary>
    public class USB2ADB
    {
        /// <summary>
        /// Runs Received while a connection is open; every teardown path aborts it together with
        /// closing socketSend.
        /// </summary>
        private Thread c_thread;
        Socket socketSend;

        /// <summary>
        /// Receives the outcome of the latest Run call through OutputString, ExitCode and Success;
        /// the Process inside it is started again for each command.
        /// </summary>
        public RunResult adb_process;
        /// <summary>
        /// Holds the bytes of the last burst collected by Received. ReadFileForClient checks its
        /// length against the announced size, writes it to disk and then resets it to an empty
        /// array.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// UTF-8 text of the last burst. The wait loops compare it with an exact reply and set it
        /// back to empty after each step, so an earlier reply cannot satisfy a later wait.
        /// </summary>
        private string received = string.Empty;
        /// <summary>
        /// Builds the Process settings once; Run only changes Arguments before each start.
        /// </summary>
        public USB2ADB()
        {
            adb_process = new RunResult();  //新建
            initProcess();   //初始化 
        }
        /// <summary>
        /// Resolved against the application's startup folder, so adb.exe is expected in an AdbBin
        /// subfolder next to the executable.
        /// </summary>
        public static string AdbExePath
        {
            get
            {
                return Path.Combine(Application.StartupPath, "AdbBin\\adb.exe");
            }
        }
        /// <summary>
        /// UseShellExecute has to be false for the three stream redirections below to be allowed.
        /// </summary>
        private void initProcess()
        {
            adb_process.process = new Process();
            adb_process.process.StartInfo.CreateNoWindow = true;            //不创建窗口
            adb_process.process.StartInfo.UseShellExecute = false;         //不使用系统外壳程序启动
            adb_process.process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;  //设置隐藏
            adb_process.process.StartInfo.RedirectStandardInput = true;   //重定向标准输入
            adb_process.process.StartInfo.RedirectStandardError = true;   //重定向错误输出
            adb_process.process.StartInfo.RedirectStandardOutput = true;  //重定向标准输出
            // Only standard output is decoded as UTF-8; standard error keeps the default encoding.
            adb_process.process.StartInfo.StandardOutputEncoding = Encoding.UTF8;
            adb_process.process.StartInfo.FileName = AdbExePath;           //打开的文件名   
        }
        /// <summary>
        /// 启动执行
        /// </summary>
        /// <param name="args"></param>
        private void Run(string args)
        {
            // Blocks until adb exits. Success only means the process could be started and awaited;
            // adb's own result is in ExitCode.
            try
            {
                adb_process.process.StartInfo.Arguments = args;
                adb_process.process.Start();

                // Standard output is read to its end before standard error is appended, so
                // OutputString holds stdout text followed by stderr text.
                if (adb_process.process.StandardOutput.Peek() > -1) //检查窗口是否有信息需要输出
                {
                    adb_process.OutputString = adb_process.process.StandardOutput.ReadToEnd();//正常的输出内容
                }
                if (adb_process.process.StandardError.Peek() > -1)
                {
                    adb_process.OutputString += adb_process.process.StandardError.ReadToEnd();
                }
                adb_process.process.WaitForExit();
                adb_process.ExitCode = adb_process.process.ExitCode;
                adb_process.Success = true;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                adb_process.Success = false;
                adb_process.OutputString = string.Format("{0},{1}",
                    ex.NativeErrorCode,
                    SystemErrorCodes.ToString(ex.NativeErrorCode));
            }
            catch (Exception ex)
            {
                adb_process.Success = false;
                adb_process.OutputString = ex.ToString();
            }
        }

        /// <summary>
        /// Returns false with a message if adb.exe is missing or Run threw. A nonzero adb exit code
        /// still counts as started, because only Success is checked.
        /// </summary>
        private bool StartServer(out string resultMes)
        {
            bool success = true;
            resultMes = string.Empty;
            if (!File.Exists(AdbExePath))
            {
                resultMes = "找不到adb.exe,请确认,error1！";
                success = false;
                return success;
            }
            else
            {
                this.Run("start-server");
                if (!adb_process.Success)
                {
                    resultMes = "ADB服务启动失败,error2！";
                    success = false;
                    // Releases the process resources; the same Process object is started again by
                    // later Run calls.
                    adb_process.process.Close();
                    return success;
                }
                else
                {
                    return success;
                }

            }
        }
        /// <summary>
        /// FindDevices calls this when no device is listed, so its next attempt starts a fresh
        /// server.
        /// </summary>
        public void KillServer()
        {
            Run("kill-server");
            adb_process.process.Close();
        }
        /// <summary>
        /// Parses `adb devices` output into device serials. For "List of devices
        /// attached\nABC123\tdevice\n" the header has no tab and is skipped, and "ABC123" is kept
        /// as the text before the first tab. The list is sorted, so FindDevices tries devices in a
        /// stable order.
        /// </summary>
        private string[] GetDevices()
        {
            Run("devices");
            string result = adb_process.OutputString;
            string[] list = result.Split(
                new string[] { "$", "#", "\r", "\n" },
                StringSplitOptions.RemoveEmptyEntries);

            List<string> resultList = new List<String>();
            foreach (string line in list)
            {
                string trim = line.Trim();
                if (trim.IndexOf("\t") == -1)
                {
                    continue;
                }
                else
                {
                    string[] lineArr = line.Split(new char[] { '\t' });
                    resultList.Add(lineArr[0]);
                }
            }
            resultList.Sort();
            return resultList.ToArray();
        }
        /// <summary>
        /// Runs on c_thread for the life of a connection. With ReceiveTimeout at 100 ms, an idle
        /// Receive throws, the catch treats it as 0 bytes, and the outer loop simply polls again.
        /// </summary>
        private void Received()
        {
            byte[] c_buffer;
            List<byte> replyBytes = new List<byte>();
            try
            {
                while (true)
                {
                    c_buffer = new byte[4096];
                    int len = 0;
                    try
                    {
                        len = socketSend.Receive(c_buffer);
                    }
                    catch
                    {
                        len = 0;
                    }

                    // Once data arrives, reading continues until a receive returns nothing or
                    // times out. A reply is therefore everything that arrived with gaps shorter
                    // than 100 ms.
                    if (len != 0)
                    {
                        // A new list per burst makes each reply replace the previous one instead
                        // of being appended to it.
                        replyBytes = new List<byte>();
                        replyBytes.AddRange(c_buffer.ToList<byte>().GetRange(0, len));
                        while (true)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            try
                            {
                                len = socketSend.Receive(c_buffer);
                                replyBytes.AddRange(c_buffer.ToList<byte>().GetRange(0, len));
                            }
                            catch
                            {
                                len = 0;
                            }

                            if (len == 0)
                            {
                                break;
                            }
                        }
                        buffer = replyBytes.ToArray();
                        // The whole burst is decoded, so a reply matches an expected text only if
                        // the app sends it alone, with nothing else in the same burst.
                        received = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception outside the inner receive calls ends the connection and shows the
                // exception text.
                c_thread.Abort();

                socketSend.Close();
                Form_MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Sends the text as UTF-8 with no terminator or length prefix, so the app has to recognise
        /// each command by itself. A failed send tears down the thread and socket, so a false
        /// result means FindDevices must be called again.
        /// </summary>
        public bool SendByte(string msg)
        {
            try
            {
                byte[] buffer = Encoding.UTF8.GetBytes(msg);//编码
                socketSend.Send(buffer);
                return true;
            }
            catch (Exception)
            {
                c_thread.Abort();
                socketSend.Close();
                return false;
            }
        }
        /// <summary>
        /// When noend is false the connection is closed right after a successful send; when true it
        /// behaves like the single-argument overload.
        /// </summary>
        public bool SendByte(string msg,bool noend)
        {
            try
            {
                byte[] buffer = Encoding.UTF8.GetBytes(msg);//编码
                socketSend.Send(buffer);
                if(!noend)
                {
                    c_thread.Abort();
                    socketSend.Close();
                }               
                return true;
            }
            catch (Exception)
            {
                c_thread.Abort();
                socketSend.Close();
                return false;
            }
        }
        /// <summary>
        /// Makes up to two attempts to start the adb server and list devices. For each device, it
        /// restarts the app service through broadcasts, forwards local port 12580 to device port
        /// 10086, and connects. It then sends "Software Name" and waits up to 10 s for
        /// "KeeyBusPAD2". The first device that answers keeps its socket and thread open; otherwise
        /// the last failure message is returned.
        /// </summary>
        public bool FindDevices(out string resultMes)
        {
            bool success = true;
            resultMes = string.Empty;
            string[] devices = new string[0];
            try
            {
                int i = 0;
                // For example, if the first attempt lists no device, the server is killed and
                // started once more; a second empty list leaves success false with the error2
                // message.
                for (; i < 2; i++)
                {
                    // A failed start replaces StartServer's message with the localized error1
                    // text.
                    success = StartServer(out resultMes);
                    if (!success)
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            resultMes = "ADB启动失败,error1！";
                        else
                            resultMes = "ADB failed to start, error1!";
                    }
                    else
                    {
                        devices = this.GetDevices();
                        if (!(devices.Length > 0))
                        {
                            this.KillServer();
                            success = false;
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                resultMes = "没有连接设备,error2！";
                            else
                                resultMes = "No device connected, error2!";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (!success)
                {
                    return success;
                }

                // Runs only after a successful attempt, so devices holds at least one serial here.
                for (i = 0; i < devices.Length; i++)
                {
                    Run("-s " + devices[i] + " shell am broadcast -a NotifyServiceStop");
                    Thread.Sleep(30);
                    Run("-s " + devices[i] + " forward tcp:12580 tcp:10086");
                    Thread.Sleep(30);
                    Run("-s " + devices[i] + " shell am broadcast -a NotifyServiceStart");
                    Thread.Sleep(30);
                    resultMes = adb_process.OutputString;
                    socketSend = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // This 100 ms timeout also sets how Received splits incoming data into
                    // separate replies.
                    socketSend.ReceiveTimeout = 100;
                    IPAddress ip = IPAddress.Parse("127.0.0.1");
                    IPEndPoint endPoint = new IPEndPoint(ip, 12580);
                    socketSend.Connect(endPoint);

                    c_thread = new Thread(Received);
                    c_thread.IsBackground = true;
                    c_thread.Start();
                    Thread.Sleep(30);
                    // Cleared after the receiver starts and before the query is sent, so only a
                    // reply to "Software Name" is compared below.
                    received = string.Empty;
                    SendByte("Software Name");
                    Stopwatch sw = new Stopwatch();
                    sw.Restart();
                    // Busy-waits on the field written by Received; the comparison is exact, so
                    // extra text in the same burst counts as no answer.
                    while (received != "KeeyBusPAD2" && sw.ElapsedMilliseconds < 10000)
                    {
                    }
                    sw.Stop();
                    if (received == "KeeyBusPAD2")
                    {
                        success = true;
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                resultMes = "连接成功!";
                            else
                                resultMes = "connection succeeded!";
                        received = string.Empty;
                        break;
                    }
                    else
                    {
                        // The connection for this device is closed before the loop moves to the
                        // next serial.
                        c_thread.Abort();
                        socketSend.Close();
                        success = false;
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            resultMes = "连接失败,APP没有响应,error3！";
                        else
                            resultMes = "Connection failed, APP did not respond, error3!";
                        received = string.Empty;
                    }
                }
                return success;
            }
            catch (Exception ex)
            {
                // No receive thread exists yet when the first connect fails.
                if (c_thread != null) c_thread.Abort();
                // Any exception here ends with success false, the error4 message and a message box
                // showing the exception.
                socketSend.Close();
                success = false;
                resultMes = "连接失败,error4！";
                Form_MessageBox.Show(ex.ToString());
                return success;
            }
        }

        /// <summary>
        /// Sends "VERSION" and expects the app to reply with this program's version in the form "V"
        /// plus three numbers; currentVersion {1,2,3} expects "V1.2.3". Then it sends "send File"
        /// and waits for "ready OK". Both waits last 500 ms, and true is returned only when both
        /// replies match.
        /// </summary>
        public bool SendFileToClientReady(out string mes)
        {
            string ver = "V" + DevicesAndSceneFor7LCD.currentVersion[0] + "." + DevicesAndSceneFor7LCD.currentVersion[1] + "." + DevicesAndSceneFor7LCD.currentVersion[2];
            mes = string.Empty;

            if (!SendByte("VERSION"))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes = "连接已中断，请重试。";
                else
                    mes = "The connection has been interrupted. Please try again.";
                return false;
            }
            Stopwatch sw = new Stopwatch();
            sw.Restart();
            while (received != ver && sw.ElapsedMilliseconds < 500)
            {
            }
            sw.Stop();
            if (received != ver)
            {
                string[] verTempc;
                // On a mismatch, the text after "V" is split on dots and compared part by part.
                // For example, the app reply "V1.3.0" against 1.2.3 has a larger minor number, so
                // the user is told to update the PC software. Any reply that is not newer asks for
                // an app update instead.
                string verTemp = received.Length > 0 ? received.Substring(1).Trim() : string.Empty;
                verTempc = verTemp.Split(new char[] { '.' });

                // The reply has to start with "V" and have exactly three dot-separated parts;
                // byte.Parse throws on non-numeric parts or values above 255, which leads to the
                // query-failed message.
                if (received.Length > 0 && received.Substring(0, 1) == "V" && verTempc.Length == 3)
                {
                    try
                    {
                        if (byte.Parse(verTempc[0]) > DevicesAndSceneFor7LCD.currentVersion[0] ||
                           byte.Parse(verTempc[0]) == DevicesAndSceneFor7LCD.currentVersion[0] && byte.Parse(verTempc[1]) > DevicesAndSceneFor7LCD.currentVersion[1] ||
                           byte.Parse(verTempc[0]) == DevicesAndSceneFor7LCD.currentVersion[0] && byte.Parse(verTempc[1]) == DevicesAndSceneFor7LCD.currentVersion[1] && byte.Parse(verTempc[2]) > DevicesAndSceneFor7LCD.currentVersion[2]
                           )
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                mes = "请先更新电脑端的软件版本。";
                            else
                                mes = "Please update the software version on the computer first.";
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                mes = "请先更新7寸屏APP版本。";
                            else
                                mes = "Please update the app version of 7-inch screen first.";
                        }
                    }
                    catch
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes = "查询APP数据版本失败。";
                        else
                            mes = "Failed to query data version of APP  .";
                    }
                }
                else
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes = "查询APP数据版本失败。";
                    else
                        mes = "Failed to query data version of APP  .";
                }
                // Every version mismatch closes the connection, so a retry needs FindDevices
                // again.
                c_thread.Abort();
                socketSend.Close();
                received = string.Empty;
                return false;
            }

            // Only reached when the version matched exactly.
            if (!SendByte("send File"))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes = "连接已中断，请重试。";
                else
                    mes = "The connection has been interrupted. Please try again.";
                return false;
            }
            sw.Restart();
            while (received != "ready OK" && sw.ElapsedMilliseconds < 500)
            {
            }
            sw.Stop();
            if (received == "ready OK")
            {
                received = string.Empty;
                return true;
            }
            else
            {
                c_thread.Abort();
                socketSend.Close();
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes = "APP没有响应发送数据请求。";
                else
                    mes = "APP did not respond to request of sending data .";
                received = string.Empty;
                return false;
            }
        }
        /// <summary>
        /// Sends the file's name without its folder and waits for the app to echo it. It then sends
        /// a 4-byte length, waits for "read file length ok:&lt;size&gt;", sends all bytes, and
        /// waits up to 30 s for "read file ok". Each missed reply closes the connection and returns
        /// false; exceptions also show a message box.
        /// </summary>
        public bool SendFileToClient(string sendFilePath)
        {
            //发送数据
            try
            {
                //数据发送，用tcp通信协议
                bool success = false;
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                FileInfo t = new FileInfo(sendFilePath);
                using FileStream s = t.OpenRead();

                // bufferLen equals the file length, so the whole file is one chunk and num is 1.
                // An empty file makes the division throw, which the catch turns into false.
                long bufferLen = t.Length;
                int num = (int)(t.Length / bufferLen);       //指定发送的循环次数
                int yushu = (int)(t.Length - bufferLen * num);   //余数字节
                byte[] buffer;                 // 创建发送指定长度的数据
                buffer = new byte[bufferLen];
                // The whole file is loaded into memory and sent in a single Send call.
                s.Read(buffer, 0, (int)bufferLen);
                s.Close();

                // The app has to echo exactly this name, so the directory part is stripped first.
                string sendType = Path.GetFileName(sendFilePath);
                // The send result is not used; a failed send shows up as a timeout in the wait
                // below.
                if (SendByte(sendType))
                {
                }
                sw.Restart();
                while (received != sendType && sw.ElapsedMilliseconds < 500)
                {
                }
                sw.Stop();
                if (received == sendType)     //客户端已经准备好接受数据
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }
                // The length goes as a 4-byte int in the machine's byte order, ahead of the file
                // bytes.
                socketSend.Send(BitConverter.GetBytes(buffer.Length));    //传文件的长度过去 

                sw.Restart();
                // For example, a 2048-byte file expects "read file length ok:2048". The text is
                // built once: a loop that allocates keeps Mono's collector interrupting the reader.
                string lengthOk = "read file length ok:" + t.Length;
                while (received != lengthOk && sw.ElapsedMilliseconds < 500)
                {
                }
                sw.Stop();
                if (received == "read file length ok:" + t.Length)     //客户端已经准备好接受数据
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }
                socketSend.Send(buffer);

                sw.Restart();
                // This is the longest wait in the class, allowing the app 30 s to store the data.
                while (received != "read file ok" && sw.ElapsedMilliseconds < 30000)
                {
                }
                sw.Stop();
                if (received == "read file ok")
                {
                    success = true;
                    received = string.Empty;
                    return success;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }

            }
            catch (Exception ex)
            {
                c_thread.Abort();
                socketSend.Close();
                Form_MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends "read project file" and waits up to 2.5 s for any reply, parsed as the file's byte
        /// count. It then sends "ready ok" and waits up to 20 s for the data, which Received stores
        /// in buffer. For example, an announced "5120" followed by a 5120-byte burst writes the
        /// file. Because each burst replaces buffer, the whole file has to arrive without a 100 ms
        /// gap.
        /// </summary>
        public bool ReadFileForClient(string readFilePath)
        {
            //发送数据
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                bool success = false;

                //数据发送，用tcp通信协议
                string sendType = "read project file";
                if (SendByte(sendType))
                {
                }

                //等待从7寸屏的APP
                stopwatch.Restart();
                while (received == string.Empty && stopwatch.ElapsedMilliseconds < 2500)
                {
                }
                stopwatch.Stop();

                int lenght = 0;
                // A reply that is not an integer closes the connection and returns false.
                if (int.TryParse(received, out lenght))
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }

                // The text has no folder separators, so GetFileName returns it unchanged.
                sendType = Path.GetFileName("ready ok");
                if (SendByte(sendType))
                {
                }
                //等待从7寸屏的APP
                stopwatch.Restart();
                // Waits for any reply at all, because received was cleared after the length was
                // parsed.
                while (received == string.Empty && stopwatch.ElapsedMilliseconds < 20000)
                {
                }
                stopwatch.Stop();
                // Compares against buffer rather than received; a size mismatch returns false but
                // leaves the connection open.
                if (lenght == buffer.Length)
                {
                    File.WriteAllBytes(readFilePath, buffer);
                    success = true;
                    received = string.Empty;
                    buffer = new byte[0];
                    return success;
                }
                else
                {
                    success = false;
                    received = string.Empty;
                    buffer = new byte[0];
                    return success;
                }
            }
            catch (Exception ex)
            {
                c_thread.Abort();
                socketSend.Close();
                received = string.Empty;
                buffer = new byte[0];
                Form_MessageBox.Show(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Follows the same name and length steps as SendFileToClient. It then sends "file backup",
        /// waits for "backup ready", sends the bytes, and waits up to 20 s for "backup success".
        /// </summary>
        public bool SendProjectFileToClient(string sendFilePath)
        {
            try
            {
                //数据发送，用tcp通信协议
                bool success = false;
                Stopwatch sw = new Stopwatch();
                FileInfo t = new FileInfo(sendFilePath);
                using FileStream s = t.OpenRead();


                long bufferLen = t.Length;
                int num = (int)(t.Length / bufferLen);       //指定发送的循环次数
                int yushu = (int)(t.Length - bufferLen * num);   //余数字节
                byte[] buffer;                 // 创建发送指定长度的数据
                buffer = new byte[bufferLen];
                s.Read(buffer, 0, (int)bufferLen);
                s.Close();

                string sendType = Path.GetFileName(sendFilePath);
                if (SendByte(sendType))
                {
                }
                sw.Restart();
                while (received != sendType && sw.ElapsedMilliseconds < 500)
                {
                }
                sw.Stop();
                if (received == sendType)     //客户端已经准备好接受数据
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }
                socketSend.Send(BitConverter.GetBytes(buffer.Length));    //传文件的长度过去 

                sw.Restart();
                while (received != "read file length ok:" + t.Length && sw.ElapsedMilliseconds < 500)
                {
                }
                sw.Stop();
                if (received == "read file length ok:" + t.Length)     //客户端已经准备好接受数据
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }
                // sendType is reused here as the expected reply, not as the command sent.
                sendType = "backup ready";
                if (SendByte("file backup"))
                {
                }
                sw.Restart();
                while (received != sendType && sw.ElapsedMilliseconds < 500)
                {
                }
                sw.Stop();
                if (received == sendType)     //客户端已经准备好接受数据
                {
                    received = string.Empty;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }
                socketSend.Send(buffer);

                sw.Restart();
                // This 20 s limit is shorter than the 30 s that SendFileToClient allows for its
                // final reply.
                while (received != "backup success" && sw.ElapsedMilliseconds < 20000)
                {
                }
                sw.Stop();
                if (received == "backup success")
                {
                    success = true;
                    received = string.Empty;
                    return success;
                }
                else
                {
                    c_thread.Abort();
                    socketSend.Close();
                    success = false;
                    received = string.Empty;
                    return success;
                }

            }
            catch (Exception ex)
            {
                c_thread.Abort();
                socketSend.Close();
                Form_MessageBox.Show(ex.ToString());
                return false;
            }
        }
    }
}

/*
 * Lets the user choose USB or LAN, then either send the saved file and project file to LCD7
 * devices (isSave true) or read a project file back from one device. The USB paths call USB2ADB
 * directly on the UI thread and block it until they finish. The LAN path first fills a checkbox
 * list with devices, found by a UDP broadcast answered by TCP connections on port 10087 or added
 * by IP and MAC on port 10088, and keeps each device's socket and state in the LCD7_Socket
 * dictionary. Sending starts one SendToLCD7_Network thread per checked device plus an isOver
 * watcher thread; reading starts readFormLCD7_Net, which uses socketReceive helper threads, plus
 * an overReadUI watcher. Worker threads share results through whole-struct updates of LCD7_Socket
 * made under lock and through the flags stopSearch, stopRead, overRead and successRead, and they
 * reach the controls only through m_SyncContext. Each checkbox's text, "DeviceID-status", is what
 * the user sees and also the key that matches a row to its socket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;   //stopwatch
using System.Management;

namespace LCD7Editor
{
    public partial class Form_Connet : Form
    {
        #region 各种枚举
        /// <summary>
        /// Set from the first page's radio buttons; NONE, which only occurs when neither is
        /// checked, makes both the Send and the Read button close the dialog with Cancel.
        /// </summary>
        private enum CONNECT_TYPE//连接方式
        {
            NONE,
            USB,
            NETWORK
        }
        /// <summary>
        /// Read-only view of _Connect; only setConnectType writes the field.
        /// </summary>
        private CONNECT_TYPE ConnectType
        {
            get { return _Connect; }
        }

        /// <summary>
        /// Chooses the first LAN handshake: DIRET makes SendToLCD7_Network send "Force", QUERY
        /// makes it send "Query" and wait until the device answers "OK" or "NO".
        /// </summary>
        private enum SEND_FILE_TYPE	//发送文件类型的方式
        {
            DIRET,//直接发送
            QUERY//需用户确认接收
        }
        /// <summary>
        /// Read when the send threads are started and copied into each thread's parameter array, so
        /// changing the radio buttons later does not affect a send already running.
        /// </summary>
        private SEND_FILE_TYPE SendFileType
        {
            get { return _SendFileType; }
        }

        private enum DEVICE_STATUE
        {
            SOCKET_INTERRUPT,      //事件已释放
            IDEL,       //空闲状态
            SENF_FILE,  //正在发送文件
            SUCCESS,    //安装成功
            FAIL,        //安装失败
        }
        #endregion

        #region 类变量
        /// <summary>
        /// Captured in the constructor, so the form must be built on the UI thread; worker threads
        /// use Send (which waits) or Post (which does not) on it for every change to a control.
        /// </summary>
        System.Threading.SynchronizationContext m_SyncContext = null;
        private CONNECT_TYPE _Connect = CONNECT_TYPE.NONE;      //连接方式
        /// <summary>
        /// Matches the designer, where radBtn_querySend starts checked.
        /// </summary>
        private SEND_FILE_TYPE _SendFileType = SEND_FILE_TYPE.QUERY;    //发送文件类型
        /// <summary>
        /// Runs isOver after a send starts; it is started without IsBackground, so it is a
        /// foreground thread.
        /// </summary>
        private Thread thread_send;     //发送文件线程
        /// <summary>
        /// Path of the first file sent; the USB send deletes it after the attempt once a device was
        /// found, and on any exception.
        /// </summary>
        private string Filename;        //文件名
        /// <summary>
        /// Path of the project file: sent second, and the target that the USB and LAN reads write
        /// into.
        /// </summary>
        private string Projectname;     //工程文件名
        /// <summary>
        /// True opens the dialog for sending (Send buttons enabled), false for reading (Read
        /// buttons enabled instead).
        /// </summary>
        private bool isSave; //true表示保存
        /// <summary>
        /// Maps each connected device socket to its state record. Because LCD7_Socket_Mes is a
        /// struct, reads return copies; every writer copies the record, edits it and stores it back
        /// under lock. Starting a search and returning to the first page replace the whole
        /// dictionary with a new empty one.
        /// </summary>
        private Dictionary<Socket, LCD7_Socket_Mes> LCD7_Socket = new Dictionary<Socket, LCD7_Socket_Mes>();

        /// <summary>
        /// State of one LAN device, shared between the UI thread and that device's worker threads.
        /// </summary>
        private struct LCD7_Socket_Mes
        {
            /// <summary>
            /// Connected TCP socket to the device; the same object is the dictionary key.
            /// </summary>
            public Socket socket;

            /// <summary>
            /// Created, but not started, when the device is registered; btn_WriteTypeOK_Click
            /// replaces it with a started thread for each send, since a .NET thread can only be
            /// started once.
            /// </summary>
            public Thread thread_send;
            /// <summary>
            /// Set by isOver when the user stops a send; the send thread notices it at the next
            /// isEndSend checkpoint.
            /// </summary>
            public bool endSend;
            /// <summary>
            /// True once this device's send has finished, failed, been stopped or been skipped;
            /// isOver counts these records to decide when every device is done.
            /// </summary>
            public bool isOver;

            /// <summary>
            /// On the read path, set by socketReceive when a reply has been stored; on the send
            /// path, true only after a file was confirmed with "read file ok".
            /// </summary>
            public bool isReceived;
            /// <summary>
            /// After the first file is sent, gates sending the project file; it is also set true
            /// for unchecked devices and for a device that refused with "NO".
            /// </summary>
            public bool isSuccess;
            /// <summary>
            /// UTF-8 text of buffer; readFormLCD7_Net parses the announced file length from it.
            /// </summary>
            public string receiveMes;
            /// <summary>
            /// Bytes collected by socketReceive for the current reply; reset to an empty array
            /// before each request.
            /// </summary>
            public byte[] buffer;
            /// <summary>
            /// Text shown after "Fail," in the device's row.
            /// </summary>
            public string errorMes;

            /// <summary>
            /// Text after the "LCD7_" prefix of the device's reply; shown in its checkbox and
            /// compared with the row text to find its socket. For devices added by hand it has the
            /// form "IP/MAC".
            /// </summary>
            public string DeviceID;
        }
        #endregion

        /// <summary>
        /// 搜索LCD7的线程
        /// </summary>
        private Thread thread_listen;
        /// <summary>
        /// Runs SocketListenTimer, which ends the search after 15 seconds or as soon as stopSearch
        /// becomes true.
        /// </summary>
        private Thread thread_listen_timer;
        /// <summary>
        /// 监听的套接字
        /// </summary>
        private Socket socket_listen;
        /// <summary>
        /// 连接是否加载
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Shared by two flows: during a search it ends SocketListenTimer's wait
        /// (acceptSocketConnect also sets it when the listener closes); during a send it is the
        /// stop request read by isOver.
        /// </summary>
        private bool stopSearch = false;  //暂停搜索设备的标志

        /// <summary>
        /// Runs socketReceive for the read path; replaced for the length reply and again for every
        /// chunk.
        /// </summary>
        private Thread thread_ReadProjectReceive;
        /// <summary>
        /// Runs readFormLCD7_Net for the one selected device.
        /// </summary>
        private Thread thread_readProject;
        /// <summary>
        /// Runs overReadUI, which waits for overRead and then restores the rows and buttons.
        /// </summary>
        private Thread thread_readProjectOverUI;
        /// <summary>
        /// 接收数据的长度，0：非锁定传输（缓冲区1024），
        /// 》0：锁定传输，buf的长度
        /// </summary>
        private int receiveLength = 0;
        /// <summary>
        /// Set by the second click on the Read button; readFormLCD7_Net checks it while waiting for
        /// the length reply and after each chunk.
        /// </summary>
        private bool stopRead = false;       //是否暂停读取，true为暂停
        /// <summary>
        /// readFormLCD7_Net sets this true on each of its exits; overReadUI spins until it does.
        /// </summary>
        private bool overRead = false;
        /// <summary>
        /// Result of the last read, meaningful only once overRead is true.
        /// </summary>
        private bool successRead = false;
        /// <summary>
        /// Reason for a failed read, shown after "Fail," in the device's row.
        /// </summary>
        private string readProjectErrorMes = string.Empty;



        /// <summary>
        /// file_name and project_name are paths, save selects send or read mode, and isload makes a
        /// successful read close the dialog with OK.
        /// </summary>
        public Form_Connet(string file_name, string project_name, bool save,bool isload)
        {
            InitializeComponent();
            // Must run on the UI thread, because every worker thread sends its control updates
            // through this context.
            m_SyncContext = System.Threading.SynchronizationContext.Current;
            Filename = file_name;
            Projectname = project_name;
            isSave = save;
            isLoad = isload;
        }

        /// <summary>
        /// 设置连接方式
        /// </summary>
        private void setConnectType()
        {
            // In LAN mode the OK button only switches to the device page, where devices are
            // searched first, so its label changes to "Search IP" rather than "Send".
            if (radBtn_USB.Checked)
            {
                _Connect = CONNECT_TYPE.USB;
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    btn_ConTypeOK.Text = "发送";
                else
                    btn_ConTypeOK.Text = "Send";
            }
            else if (radBtn_Network.Checked)
           {
                _Connect = CONNECT_TYPE.NETWORK;
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    btn_ConTypeOK.Text = "搜索IP";
                else
                    btn_ConTypeOK.Text = "Search IP";
            }
            else
                _Connect = CONNECT_TYPE.NONE;
        }

        /// <summary>
        /// 设置发送文件类型
        /// </summary>
        private void setSendFileType()
        {
            // Any state other than direct checked, including neither button checked, gives QUERY.
            if (radBtn_DirectSend.Checked)
                _SendFileType = SEND_FILE_TYPE.DIRET;
            else
                _SendFileType = SEND_FILE_TYPE.QUERY;
        }

        /// <summary>
        /// Sets texts for the chosen language, shows the first page and enables only the action for
        /// the mode: Send when isSave, Read otherwise.
        /// </summary>
        private void Form_Connet_Load(object sender, EventArgs e)
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                radBtn_Network.Text = "局域网";
                btn_ConTypeOK.Text = "发送";
                btn_WriteTypeOK.Text = "发送";
                btn_ReadProject.Text = "读取";           
                btn_ConTypeRead.Text = "读取";
                btn_ConTypeCancle.Text = "退出";
                lab_count.Text = "数量:0";
                radBtn_DirectSend.Text = "直接发送";
                radBtn_querySend.Text = "需用户确认接收";
                btn_WriteTypeCancle.Text = "返回";
                btn_Search.Text = "搜索";
                btn_AddConnect.Text = "添加";
                this.Text = "连接";
            }
            else
            {
                radBtn_Network.Text = "LAN";
                btn_ConTypeOK.Text = "Send";
                btn_WriteTypeOK.Text = "Send";
                btn_ReadProject.Text = "Read";
                btn_ConTypeRead.Text = "Read";
                btn_ConTypeCancle.Text = "Cancel";
                lab_count.Text = "Count:0";
                radBtn_DirectSend.Text = "Send directly";
                radBtn_querySend.Text = "Send after confirmation";
                btn_WriteTypeCancle.Text = "Return";
                btn_Search.Text = "Search";
                btn_AddConnect.Text = "ADD";
                this.Text = "Connet";
            }
            // The device page and its action buttons stay hidden and disabled until the user moves
            // to LAN mode and checks a device.
            tLayoutPanel_ConnectType.Visible = true;
            tLayoutPanel_WriteType.Visible = false;
            btn_WriteTypeOK.Enabled = false;
            btn_ReadProject.Enabled = false;
            radBtn_DirectSend.Enabled = false;
            radBtn_querySend.Enabled = false;

            if (isSave)
            {
                btn_ConTypeOK.Enabled = true;
                btn_ConTypeRead.Enabled = false;
            }
            else
            {
                btn_ConTypeOK.Enabled = false;
                btn_ConTypeRead.Enabled = true;
            }

            // Called after the texts are set so that, when LAN is already checked, "Search IP"
            // replaces the "Send" label assigned above.
            setConnectType();
            setSendFileType();

        }

        /// <summary>
        /// Shared by both radio buttons; it fires for the one being unchecked and the one being
        /// checked, and each call re-reads both states.
        /// </summary>
        private void radBtn_ConnectType_CheckedChanged(object sender, EventArgs e)
        {
            setConnectType();
        }

        /// <summary>
        /// Shared by both send-mode radio buttons, like the connection handler above.
        /// </summary>
        private void radBtn_SendFileType_CheckedChanged(object sender, EventArgs e)
        {
            setSendFileType();
        }

        private void btn_ConTypeCancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// USB sends synchronously and closes the dialog; LAN switches to the device page; NONE
        /// cancels.
        /// </summary>
        private void btn_ConTypeOK_Click(object sender, EventArgs e)
        {

            switch (_Connect)
            {
                //USB发送数据
                case CONNECT_TYPE.USB:
                    // Blocks the UI thread until the USB transfer ends; the dialog then closes
                    // with OK whether or not the send worked, since failures are only shown in
                    // message boxes.
                    SendToLCD7_USB(Filename,Projectname);
                    DialogResult = DialogResult.OK;
                    break;

                ////Network发送数据
                case CONNECT_TYPE.NETWORK:

                    // Both pages fill the same client area, so only one is visible at a time.
                    tLayoutPanel_ConnectType.Visible = false;
                    tLayoutPanel_WriteType.Visible = true;
                    btn_WriteTypeOK.Enabled = false;
                    btn_ReadProject.Enabled = false;

                    btn_AddConnect.Enabled = true;
                    btn_Search.Enabled = true;
                    btn_WriteTypeCancle.Enabled = true;
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        lab_count.Text = "数量:0";
                    else
                        lab_count.Text = "Count:" + 0;

                    // The direct or query choice is offered only in send mode and only when the
                    // device list already has rows.
                    if (isSave)
                    {
                        if (this.tableLayoutPanel1.Controls.Count > 0)
                        {
                            radBtn_DirectSend.Enabled = true;
                            radBtn_querySend.Enabled = true;
                        }
                        else
                        {
                            radBtn_DirectSend.Enabled = false;
                            radBtn_querySend.Enabled = false;
                        }
                    }
                    else
                    {
                        radBtn_DirectSend.Enabled = false;
                        radBtn_querySend.Enabled = false;
                    }
                    break;

                default:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// USB reads the project into Projectname on the UI thread; LAN opens the device page in
        /// read mode; NONE cancels.
        /// </summary>
        private void btn_ConTypeRead_Click(object sender, EventArgs e)
        {

            switch (_Connect)
            {
                //USB
                case CONNECT_TYPE.USB:
                    // Disabled for the duration of the blocking USB read so the page cannot be
                    // clicked again meanwhile.
                    tLayoutPanel_ConnectType.Enabled = false;
                    string STR0;
                    // STR0 receives the reason from readFormLCD7_USB when it returns false.
                    if (readFormLCD7_USB(Projectname, out STR0))
                    {
                        // When the dialog was opened to load a project, success closes it with OK;
                        // otherwise the user gets a success message and the dialog stays open.
                        if (isLoad)
                            this.DialogResult = DialogResult.OK;
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("成功");
                            else
                                Form_MessageBox.Show("Success");
                        }
                    }
                    else
                    {
                        Form_MessageBox.Show(STR0);
                    }
                    // Re-enabled after both outcomes.
                    tLayoutPanel_ConnectType.Enabled = true;
                    break;

                ////Network发送数据
                case CONNECT_TYPE.NETWORK:

                    tLayoutPanel_ConnectType.Visible = false;
                    tLayoutPanel_WriteType.Visible = true;
                    btn_WriteTypeOK.Enabled = false;
                    btn_ReadProject.Enabled = false;

                    btn_AddConnect.Enabled = true;
                    btn_Search.Enabled = true;
                    btn_WriteTypeCancle.Enabled = true;

                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        lab_count.Text = "数量:0";
                    else
                        lab_count.Text = "Count:" + 0;

                    // The send-mode choice has no meaning when reading, so it stays disabled.
                    radBtn_querySend.Enabled = false;
                    radBtn_DirectSend.Enabled = false;
                    break;

                default:
                    // Reached only with CONNECT_TYPE.NONE.
                    DialogResult = DialogResult.Cancel;
                    break;
            }

        }

        #region 网络收发

        /// <summary>
        /// 向ui添加一个LCD7设备
        /// </summary>
        /// <param name="text"></param>
        private void AddLCD7Item(object text)
        {
            // Must run on the UI thread; workers reach it through m_SyncContext.Send. The first
            // device also creates the "All" box. RowCount is kept at the number of controls plus
            // one spare row, and every row style is reset to 25 pixels. Trace: empty list,
            // RowCount 2, "All" added (1 control); the new box sets RowCount 1 + 2 = 3 and is
            // added (2 controls), so the label shows 2 - 1 = 1.
            CheckBox ckBox_New;

            // An empty list means no "All" box exists yet; it is always the first control.
            if (tableLayoutPanel1.Controls.Count == 0)
            {
                tableLayoutPanel1.RowCount = 2;

                ckBox_New = new CheckBox();
                ckBox_New.Name = "ckBox_All";
                ckBox_New.Text = "All";
                ckBox_New.AutoSize = false;
                ckBox_New.Dock = DockStyle.Fill;
                // ckBox_All_CheckedChanged checks or unchecks every row; ckBox_CheckedChanged
                // detaches it while it sets the "All" state.
                ckBox_New.CheckedChanged += ckBox_All_CheckedChanged;
                tableLayoutPanel1.Controls.Add(ckBox_New);
                // Keeps the new box at the last index, so positions in Controls follow the order
                // in which devices were added.
                tableLayoutPanel1.Controls.SetChildIndex(ckBox_New, tableLayoutPanel1.Controls.Count - 1);
            }

            ckBox_New = new CheckBox();
            ckBox_New.Text = (string)text;
            ckBox_New.AutoSize = false;
            ckBox_New.Dock = DockStyle.Fill;
            ckBox_New.CheckedChanged += ckBox_CheckedChanged;
            // Set before the add, so it counts the new box plus one spare row.
            tableLayoutPanel1.RowCount = tableLayoutPanel1.Controls.Count + 2;
            tableLayoutPanel1.Controls.Add(ckBox_New);
            tableLayoutPanel1.Controls.SetChildIndex(ckBox_New, tableLayoutPanel1.Controls.Count - 1);


            while (tableLayoutPanel1.RowStyles.Count < tableLayoutPanel1.RowCount) tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            while (tableLayoutPanel1.RowStyles.Count > tableLayoutPanel1.RowCount) tableLayoutPanel1.RowStyles.RemoveAt(0);
            // Every row, including those from the designer's 117-pixel styles, becomes 25 pixels
            // high.
            for (int i = 0; i < tableLayoutPanel1.RowStyles.Count; i++)
                tableLayoutPanel1.RowStyles[i] = new RowStyle(SizeType.Absolute, 25);

            // One is subtracted for the "All" box.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                lab_count.Text = "数量:" + (tableLayoutPanel1.Controls.Count - 1);
            else
                lab_count.Text = "Count:" + (tableLayoutPanel1.Controls.Count - 1);
        }

        /// <summary>
        /// 刷新LCD7的ui
        /// </summary>
        /// <param name="stringArr"></param>
        private void RefressLCD7Item(object stringArr)
        {
            // arr holds {DeviceID, status}. Each row's text is cut at its last '-' (or kept whole
            // without one) and compared with the ID; the first match becomes "ID-status" and the
            // method returns. Example: row "dev1-Reading" with {"dev1", "Complete,"} becomes
            // "dev1-Complete,". When no row matches nothing changes; the "All" box is compared
            // too, as "All".
            string[] arr = stringArr as string[];
            int j = 0;
            for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
            {
                j = tableLayoutPanel1.Controls[i].Text.LastIndexOf('-');
                if (j == -1) j = tableLayoutPanel1.Controls[i].Text.Length;

                if (tableLayoutPanel1.Controls[i].Text.Substring(0, j) == arr[0])
                {
                    tableLayoutPanel1.Controls[i].Text = arr[0] + "-" + arr[1];
                    return;
                }

            }
        }

        /// <summary>
        /// 搜索和监听局域网内的LCD7设备
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            // The button toggles on its own label, checked in both languages. Starting a search
            // disables the page, drops all known devices, opens a TCP listener on port 10087,
            // broadcasts "IsLCD7" over UDP, and starts the timer and the watcher thread that
            // finishes the search.
            if (btn_Search.Text == "搜索" || btn_Search.Text == "Search") // to search of LCD7 device
            {
                tableLayoutPanel1.Enabled = false;
                radBtn_DirectSend.Enabled = false;
                radBtn_querySend.Enabled = false;
                btn_WriteTypeOK.Enabled = false;
                btn_ReadProject.Enabled = false;

                btn_AddConnect.Enabled = false;
                btn_WriteTypeCancle.Enabled = false;

                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                {
                    lab_count.Text = "数量:" + 0;
                    btn_Search.Text = "停止搜索";
                }
                else
                {
                    lab_count.Text = "Count:" + 0;
                    btn_Search.Text = "Stop search";
                }

                // Stays disabled until timer1 fires after 6000 ms, so a search cannot be stopped
                // during its first six seconds.
                btn_Search.Enabled = false;

                // Old connections are closed and their threads aborted before the dictionary is
                // replaced, since devices found again will connect with new sockets.
                if (LCD7_Socket.Count > 0)
                {
                    lock (LCD7_Socket)
                    {
                        LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();

                        for (int i = 0; i < arr.Length; i++)
                        {
                            arr[i].socket.Close();
                            arr[i].thread_send.Abort();
                        }

                        LCD7_Socket = new Dictionary<Socket, LCD7_Socket_Mes>();
                    }
                }

                // Removes the "All" box too, so AddLCD7Item recreates it with the first device
                // found.
                tableLayoutPanel1.Controls.Clear();
                tableLayoutPanel1.RowCount = 1;

                //监听套接字
                socket_listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Fixed port 10087 on all local addresses; the previous listener must have been
                // closed by stopSearchLCD7 before this Bind can succeed again.
                IPEndPoint ipE = new IPEndPoint(IPAddress.Any, 10087);//绑定ip和端口 （任意的ip LCD端口）
                socket_listen.Bind(ipE);
                //实例化线程
                thread_listen = new Thread(acceptSocketConnect);
                // Background, so the accept loop does not keep the process alive.
                thread_listen.IsBackground = true;//后台运行

                //发送的广播信息
                Socket utpSend = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//实例化socket
                // Target address comes from the LCD7SearchAddress app setting; IPAddress.Parse
                // throws when the setting is missing or not an address.
                IPEndPoint ipBroadcast = new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["LCD7SearchAddress"]), 10087);    //广播地址(LCD端口)

                // The Broadcast option is required before sending to a broadcast address.
                utpSend.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                //封装数据
                string str = "IsLCD7";
                // Devices that receive this text connect back to the TCP listener and introduce
                // themselves with "LCD7_" plus their ID.
                byte[] buffer = Encoding.UTF8.GetBytes(str);
                //启动线程
                thread_listen.Start(socket_listen);

                // Sent three times 50 ms apart because UDP gives no delivery guarantee.
                for (int i = 0; i < 3; i++)
                {
                    utpSend.SendTo(buffer, ipBroadcast);
                    Thread.Sleep(50);
                }

                // One-shot timer that re-enables the Stop button.
                timer1.Enabled = true;
                utpSend.Close();
                // Cleared only after the broadcast so the watcher thread started next does not end
                // the search at once.
                stopSearch = false;

                // Waits up to 15 seconds, then runs stopSearchLCD7 on the UI thread.
                thread_listen_timer = new Thread(SocketListenTimer);
                thread_listen_timer.Start();
            }
            else//停止搜索
            {
                // Stop: the flag ends SocketListenTimer's wait, and the loop pumps messages so its
                // blocking m_SyncContext.Send to stopSearchLCD7 can run; that call restores the
                // "Search" label which ends this loop.
                stopSearch = true;
                btn_Search.Enabled = false;
                while (btn_Search.Text != "搜索" && btn_Search.Text != "Search")
                    Application.DoEvents();
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each search fire it only once.
            timer1.Enabled = false;
            btn_Search.Enabled = true;
        }

        /// <summary>
        /// 结束搜索
        /// </summary>
        /// <param name="o"></param>
        private void stopSearchLCD7(object o)
        {
            //关闭监听通道
            if (socket_listen != null)
            {
                // Closing the listener makes the blocked Accept in acceptSocketConnect throw,
                // which ends that thread.
                socket_listen.Close();
            }

            if (thread_listen != null)
            {
                // A running background thread reports ThreadState.Background, so both values are
                // tested; Join waits for the accept loop to leave after the close above.
                if (thread_listen.ThreadState == System.Threading.ThreadState.Background || thread_listen.ThreadState == System.Threading.ThreadState.Running) thread_listen.Join();
            }

            // Runs on the UI thread; restores the page so the found devices can be checked.
            tableLayoutPanel1.Enabled = true;
            // Same rule as the LAN branch of btn_ConTypeOK_Click: direct or query is offered only
            // in send mode with a non-empty list.
            if (isSave)
            {
                if (this.tableLayoutPanel1.Controls.Count > 0)
                {
                    radBtn_DirectSend.Enabled = true;
                    radBtn_querySend.Enabled = true;
                }
                else
                {
                    radBtn_DirectSend.Enabled = false;
                    radBtn_querySend.Enabled = false;
                }
            }
            else
            {
                radBtn_DirectSend.Enabled = false;
                radBtn_querySend.Enabled = false;
            }
            btn_WriteTypeCancle.Enabled = true;

            btn_AddConnect.Enabled = true;
            btn_Search.Enabled = true;
            btn_WriteTypeCancle.Enabled = true;
            // Restoring the label is what ends the DoEvents loop in the Stop branch of
            // btn_Search_Click.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                btn_Search.Text = "搜索";
            else
                btn_Search.Text = "Search";
        }

        /// <summary>
        /// 搜索监听而生成的线程
        /// </summary>
        private void SocketListenTimer()
        {
            // Runs on its own thread; exits after 15 seconds or when stopSearch is set, by the
            // Stop button or by acceptSocketConnect.
            Stopwatch sw = new Stopwatch();
            sw.Restart();
            while (!stopSearch && sw.ElapsedMilliseconds < 15 * 1000)
                Application.DoEvents();

            // Send blocks this thread until stopSearchLCD7 has run on the UI thread.
            m_SyncContext.Send(stopSearchLCD7, new object());
        }

        /// <summary>
        /// 监听并建立连接
        /// </summary>
        /// <param name="socketListen_object"></param>
        private void acceptSocketConnect(object socketListen_object)
        {
            // Accepts connections until socket_listen is closed; each accepted socket is checked
            // on its own background thread by SearchLCD7, so a slow device does not hold up the
            // others.
            try
            {
                Socket socketListen = socketListen_object as Socket;
                // Backlog of 255 pending connections.
                socketListen.Listen(255);

                while (true)
                {
                    Application.DoEvents();     //防止窗体卡死
                    // Blocks until a device connects; throws once stopSearchLCD7 closes the
                    // listener, which leads to the catch below.
                    Socket socketAccepted = socketListen.Accept();   //返回IP和端口
                    Thread thread_listen = new Thread(SearchLCD7);
                    thread_listen.IsBackground = true;
                    thread_listen.Start(socketAccepted);
                }
            }
            catch (Exception e)
            {
                // The listener is gone, so the search is marked finished for SocketListenTimer.
                stopSearch = true;
            }
        }

        /// <summary>
        /// USB数据传输
        /// 在UI线程中直接调用
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="Projectname"></param>
        private void SendToLCD7_USB(string Filename,string Projectname)
        {
            // Order: find the device, prepare it, send Filename, then Projectname, report
            // "Success" or "Failure" to it, stop the ADB server and delete Filename. Projectname
            // is left on disk. Any exception deletes Filename if it still exists and shows a
            // generic failure.
            USB2ADB usb = new USB2ADB();

            try
            {
                string STR;
                if (usb.FindDevices(out STR))
                {

                    // On false, STR holds the reason, which is shown after "Failure" is sent.
                    if (usb.SendFileToClientReady(out STR))
                    {
                        // && stops early: the project file is not sent when the first file fails.
                        if (usb.SendFileToClient(Filename) && usb.SendFileToClient(Projectname))
                        {
                            usb.SendByte("Success", false);
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("发送成功。");
                            else
                                Form_MessageBox.Show("Sent successfully");
                        }
                        else
                        {
                            usb.SendByte("Failure", false);
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("APP接收数据失败。");
                            else
                                Form_MessageBox.Show("APP failed to receive data");
                        }
                    }
                    else
                    {
                        usb.SendByte("Failure", false);
                        Form_MessageBox.Show(STR);
                    }

                    // Reached after both the success and the failure branches, as long as a device
                    // was found.
                    usb.KillServer();

                    // Deleted after any attempt once a device was found; when no device was found
                    // the file is kept.
                    File.Delete(Filename);

                }
                else
                {
                    Form_MessageBox.Show(STR);
                }

            }
            catch (Exception e)
            {
                if (File.Exists(Filename)) File.Delete(Filename);
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("发送失败，请重试。");
                else
                    Form_MessageBox.Show("Send failed, please try again.");
            }
        }

        /// <summary>
        /// USB读取数据
        /// 在UI线程中直接调用
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="Projectname"></param>
        private void ReadForLCD7_USB(string Filename, string Projectname)
        {
            // Same sequence as SendToLCD7_USB without the SendFileToClientReady step: send
            // Filename and Projectname, report the result to the device, stop the server and
            // delete Filename.
            USB2ADB usb = new USB2ADB();

            try
            {
                string STR;
                if (usb.FindDevices(out STR))
                {
                    if (usb.SendFileToClient(Filename) && usb.SendFileToClient(Projectname))
                    {
                        usb.SendByte("Success", false);
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("发送成功。");
                        else
                            Form_MessageBox.Show("Sent successfully");
                    }
                    else
                    {
                        usb.SendByte("Failure", false);
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("APP接收数据失败。");
                        else
                            Form_MessageBox.Show("The device failed to receive data");
                    }

                    usb.KillServer();

                    File.Delete(Filename);

                }
                else
                {
                    Form_MessageBox.Show(STR);
                }

            }
            catch (Exception e)
            {
                if (File.Exists(Filename)) File.Delete(Filename);
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("发送失败，请重试。");
                else
                    Form_MessageBox.Show("Send failed, please try again.");
            }
        }

        /// <summary>
        /// 处理连接
        /// </summary>
        /// <param name="socket_object"></param>
        private void SearchLCD7(object socket_object)
        {
            // Handles one connection from the search. It waits up to 3 seconds for a single
            // message; if that message starts with "LCD7_", the rest becomes the device ID, a
            // record is stored and a row is added. Example: "LCD7_abc" gives DeviceID "abc". Any
            // other reply, a timeout or an error closes the socket.
            Socket socket = socket_object as Socket;
            try
            {
                // Applied as the socket's receive timeout; it stays in force for the later send
                // protocol on this socket.
                int timeOut = 3000;   //超时时长  （系统默认1秒会报错）
                byte[] buffer = new byte[1024 * 1024 * 3]; //3MB的数据缓冲区   1m=1024k
                socket.ReceiveTimeout = timeOut;        //接受时长
                //实际接收的有效字节
                int r = socket.Receive(buffer);
                //将接受的数据转换为字符串
                string str = Encoding.UTF8.GetString(buffer, 0, r);

                // A reply shorter than five characters, such as the empty string from a closed
                // connection, makes Substring throw and ends in the catch that closes the socket.
                if (str.Substring(0, ("LCD7_").Length) == "LCD7_")      //发送端地址
                {
                    LCD7_Socket_Mes mes = new LCD7_Socket_Mes();
                    mes.DeviceID = str.Substring(("LCD7_").Length);
                    mes.errorMes = string.Empty;
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    mes.receiveMes = string.Empty;
                    mes.buffer = new byte[0];
                    mes.socket = socket;
                    // Created but not started; a send creates and starts a new thread for the
                    // device.
                    mes.thread_send = new Thread(SendToLCD7_Network);
                    mes.thread_send.IsBackground = true;
                    mes.endSend = false;
                    mes.isOver = false;
                    // Locked because several SearchLCD7 threads can register devices at once.
                    lock (LCD7_Socket)
                    {
                        LCD7_Socket.Add(socket, mes);
                    }
                    // Blocks until the UI thread has added the checkbox.
                    m_SyncContext.Send(AddLCD7Item, mes.DeviceID);
                }
                else
                {
                    socket.Close();
                }
            }
            catch (Exception e)
            {
                socket.Close();
            }
        }

        /// <summary>
        /// USB读取数据
        /// 在UI线程中直接调用
        /// </summary>
        /// <param name="Projectname"></param>
        /// <param name="STR"></param>
        private bool readFormLCD7_USB(string Projectname,out string STR)
        {
            // Returns true when the project file was read into Projectname. On false, STR holds
            // the reason: FindDevices's message, a localized "error-2" text after the ADB server
            // is stopped and the partial file deleted, or, after an exception, an "error-1" text
            // in Chinese only.
            USB2ADB usb = new USB2ADB();

            try
            {
                if (usb.FindDevices(out STR))
                {
                    if (usb.ReadFileForClient(Projectname))
                    {
                        return true;
                    }
                    else {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            STR = "读取失败，error-2，请重试。";
                        else
                            STR = "Read failed, error-2, please try again.";
                        usb.KillServer();
                        if (File.Exists(Projectname)) File.Delete(Projectname);
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                if (File.Exists(Projectname)) File.Delete(Projectname);
                STR = "读取失败，error-1，请重试。";
                return false;
            }
        }

        #region 读取工程

        /// <summary>
        /// 复位设备的收发状态
        /// </summary>
        /// <param name="socket"></param>
        private void reSetStatue(Socket socket)
        {
            // Clears a device's receive and send fields before a new request so isReceived and
            // buffer describe only the next reply. Throws KeyNotFoundException when the socket is
            // no longer in the dictionary.
            LCD7_Socket_Mes mes = LCD7_Socket[socket];
            mes.errorMes = string.Empty;
            mes.isReceived = false;
            mes.isSuccess = false;
            mes.receiveMes = string.Empty;
            mes.buffer = new byte[0];
            mes.endSend = false;
            lock (LCD7_Socket)
            {
                // isOver is set inside the lock together with the write-back, as every writer in
                // this class does.
                mes.isOver = false;
                LCD7_Socket[socket] = mes;
            }
        }

        /// <summary>
        /// 接收数据
        /// 接收到数据后超时500ms即返回已接收的数据
        /// </summary>
        /// <param name="O"></param>
        private void socketReceive1(object O)
        {
            // Receives in 1024-byte pieces with a 500 ms timeout. A reply is stored only when a
            // timeout occurs after at least one byte arrived, so a 500 ms pause marks the end of a
            // message; a timeout with nothing received starts over, and the method returns only
            // after storing a reply.
            Socket s = O as Socket;
            int r = 0;
            //实例化缓冲区中的所有值
            List<byte> listBuffer = new List<byte>();

            while (true)
            {
                try
                {

                    r = 0;
                    listBuffer = new List<byte>();

                    s.ReceiveTimeout = 500;
                    try
                    {
                        #region 接收数据
                        //实例化缓冲区
                        byte[] buffer = new byte[1024];

                        //读取第一段（1024，一个包）的长度
                        r = s.Receive(buffer);

                        //如果有数据，就一直接受，接受到结尾若是没有数据后才结束
                        //是一个阻塞
                        while (r != 0)
                        {
                            //添加接收到的数据
                            listBuffer.AddRange(buffer.ToList().GetRange(0, r));
                            r = s.Receive(buffer);
                        }
                        #endregion
                    }
                    catch
                    {
                        //监听超时才会返回数据
                        //若是已经接收数据了，超时则返回已接受得到的数据
                        if (listBuffer.Count != 0)
                        {

                            LCD7_Socket_Mes mes = LCD7_Socket[s];
                            mes.isReceived = true;
                            mes.buffer = listBuffer.ToArray();
                            mes.receiveMes = Encoding.UTF8.GetString(mes.buffer, 0, mes.buffer.Length);
                            lock (LCD7_Socket)
                            {
                                LCD7_Socket[s] = mes;
                            }
                            return;
                        }
                        //若是头码接收数据超时则无数据，继续等待接收
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 按receiveLength接收数据，收到后写入设备状态
        /// </summary>
        /// <param name="O"></param>
        private void socketReceive(object O)
        {

            // Receive loop for the read path. With receiveLength 0 it does one receive (or times
            // out) and stores any bytes; with receiveLength n it keeps receiving until at least n
            // bytes are collected. Example: n = 1048576 loops until the list holds 1048576 bytes,
            // then stores them. With nothing received it tries again, so the thread ends only by
            // storing data or by the caller's Abort.
            Socket s = O as Socket;

            // The 500 ms timeout makes Receive throw regularly; the catch turns that into r = 0
            // and the loop re-checks its condition.
            s.ReceiveTimeout = 500;

            List<byte> listBuffer = new List<byte>();

            #region 接收数据
            //实例化缓冲区
            while (true)
            {
                byte[] buffer;
                int r = 0;
                // receiveLength is the field, read again on every pass, and readFormLCD7_Net
                // changes it between chunks.
                if (receiveLength == 0)
                {
                    buffer = new byte[1024];
                }
                else
                {
                    buffer = new byte[receiveLength];
                }

                //如果有数据，就一直接受，直到收满receiveLength
                do
                {
                    try
                    {
                        r = s.Receive(buffer);//等待接收
                    }
                    catch//没有监端到消息就超时
                    {
                        r = 0;
                    }
                    //添加接收到的数据
                    if (r > 0)//接收了数据
                    {
                        // Only the first r bytes of the buffer are valid.
                        listBuffer.AddRange(buffer.ToList().GetRange(0, r));
                    }
                }
                while (receiveLength > listBuffer.Count);//还需要继续接收

                // Empty after a length-0 pass means nothing arrived; the outer loop tries again.
                if (listBuffer.Count != 0)
                {
                    LCD7_Socket_Mes mes = LCD7_Socket[s];
                    mes.isReceived = true;
                    mes.buffer = listBuffer.ToArray();
                    mes.receiveMes = Encoding.UTF8.GetString(mes.buffer, 0, mes.buffer.Length);
                    lock (LCD7_Socket)
                    {
                        LCD7_Socket[s] = mes;
                    }
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// 以网络方式读取工程文件
        /// </summary>
        /// <param name="o">socket和文件名</param>
        private void readFormLCD7_Net(object o)
        {
            //初始状态
            receiveLength = 0;


            // Read protocol: send "read project file", receive the file length as decimal text,
            // then fetch the file in 1 MB chunks, asking with "ready ok" for the first chunk and
            // "index=i;" for each later one, and write the file only when the byte count matches.
            // Every exit sets overRead and successRead for overReadUI. o is {socket, target path}.
            Socket s = (Socket)(((object[])o)[0]);
            string Filename = (string)(((object[])o)[1]);

            // Receives the length reply with receiveLength 0, so one receive is enough.
            thread_ReadProjectReceive = new Thread(socketReceive);
            thread_ReadProjectReceive.IsBackground = true;

            try
            {

                Stopwatch sw = new Stopwatch();
                int r = 0;


                //发送读取的指令
                {

                    string str = "read project file";
                    byte[] buffer = Encoding.UTF8.GetBytes(str);

                    // Reset before the receiver starts so isReceived refers only to the reply to
                    // this request.
                    reSetStatue(s);
                    // Started before the request is sent so it is already waiting when the reply
                    // arrives.
                    thread_ReadProjectReceive.Start(s);
                    try
                    {
                        s.Send(buffer);
                    }
                    catch
                    {
                        // A dropped connection is reported by the outer catch, not waited on forever.
                        throw;
                    }

                    //等待接收数据
                    while (!LCD7_Socket[s].isReceived)
                    {
                        //如果系统主动停止的
                        if (stopRead)
                        {
                            // Stop during the wait: the receiver is replaced on fresh state, the
                            // device is sent "CloseDialog", and the read ends as failed with an
                            // abort message.
                            thread_ReadProjectReceive.Abort();
                            thread_ReadProjectReceive = new Thread(socketReceive);
                            thread_ReadProjectReceive.IsBackground = true;
                            reSetStatue(s);
                            thread_ReadProjectReceive.Start(s);
                            try
                            {
                                s.Send(Encoding.UTF8.GetBytes("CloseDialog"));
                            }
                            catch { }
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                readProjectErrorMes = "中止接收";
                            else
                                readProjectErrorMes = "Stop receiving files";
                            successRead = false;
                            overRead = true;
                            return;
                        }
                    }
                    // The reply is stored, so the receiver is no longer needed.
                    thread_ReadProjectReceive.Abort();

                    //检验数据是否正确（是否为数据）
                    //判断是不是数字
                    if (int.TryParse(LCD7_Socket[s].receiveMes, out r))
                        ;
                    else
                    {


                        // Reached when the reply is not a decimal integer; r is then 0 and no
                        // chunk is requested.
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            readProjectErrorMes = "接收文件长度失败";
                        else
                            readProjectErrorMes = "Failed to receive file length";
                        successRead = false;
                        overRead = true;
                        return;
                    }
                }


                //收到数据长度为r的字节
                //分段发送
                {
                    //发送准备好了，可以继续发送剩余的数据
                    string str = "ready ok";
                    //1MB
                    receiveLength = 1024 * 1024 * 1;

                    //根据文件长度得到报文的段数
                    int count = r / receiveLength;

                    // Worked example for r = 2,500,000: 2,500,000 / 1,048,576 = 2 full chunks,
                    // remainder 402,848 > 0, so count becomes 3, and the last pass sets
                    // receiveLength to 2,500,000 - 2 * 1,048,576 = 402,848. With r = 2,097,152
                    // there is no remainder and count stays 2. With r = 0 no chunk is requested
                    // and an empty file is written below.
                    bool isNext = false;//余数是否大于0
                    if (r - receiveLength * count > 0)//当余数大于0
                    {
                        count++;
                        isNext = true;
                    }
                    List<byte> bufferList = new List<byte>();//实例化一个缓冲区记录读取到的内容

                    #region 根据段数读取数据
                    // Only the first request is "ready ok"; after each chunk it becomes "index="
                    // plus the next chunk number.
                    byte[] buffer = Encoding.UTF8.GetBytes(str);
                    for (int i = 0; i < count; i++)//一段一段读取
                    {
                        //实例化接收状态机，相当于把之前的数据状态全部归零或初始化
                        reSetStatue(s);

                        //最后一段
                        if (i == count - 1)
                        {
                            //最后一个length是文件长度减去已读取的长度
                            receiveLength = r - i * receiveLength;
                        }

                        //实例化socket的接收线程
                        thread_ReadProjectReceive = new Thread(socketReceive);
                        // Background, so an abandoned receiver does not keep the process alive.
                        thread_ReadProjectReceive.IsBackground = true;
                        thread_ReadProjectReceive.Start(s);
                        try
                        {
                            //告诉服务器发送下一段数据
                            s.Send(buffer);
                        }
                        catch
                        {
                        }

                        // Each chunk gets 2 seconds. The receiver stores nothing until its full
                        // receiveLength has arrived, so a chunk that is not complete in time
                        // leaves buffer empty.
                        sw.Restart();
                        while (!LCD7_Socket[s].isReceived && sw.ElapsedMilliseconds < 2000)//2000ms超时
                        {
                        }
                        sw.Stop();
                        thread_ReadProjectReceive.Abort();
                        // An empty buffer means the chunk did not arrive in time; the loop stops
                        // and the length check below reports failure.
                        if (LCD7_Socket[s].buffer.Length > 0)        //存在数据
                        {
                            // The request for chunk i + 1 is prepared before the stop check, but
                            // is only sent on the next pass.
                            bufferList.AddRange(LCD7_Socket[s].buffer);
                            //请求下一段数据
                            buffer = Encoding.UTF8.GetBytes("index=" + (i + 1) + ";");
                        }
                        else
                            break;
                        //如果系统主动停止的
                        if (stopRead)
                        {
                            // Stop between chunks: the device is told "CloseDialog" and the read
                            // ends as failed.
                            thread_ReadProjectReceive = new Thread(socketReceive);
                            thread_ReadProjectReceive.IsBackground = true;
                            reSetStatue(s);
                            thread_ReadProjectReceive.Start(s);
                            try
                            {
                                s.Send(Encoding.UTF8.GetBytes("CloseDialog"));
                            }
                            catch { }
                            thread_ReadProjectReceive.Abort();
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                readProjectErrorMes = "中止接收";
                            else
                                readProjectErrorMes = "Stop receiving files";
                            successRead = false;
                            overRead = true;
                            receiveLength = 0;
                            return;
                        }
                    }
                    #endregion

                    // Success requires exactly the announced number of bytes; a missing or
                    // oversized chunk fails the whole read.
                    if (r == bufferList.Count)
                    {
                        // Overwrites the target path.
                        File.WriteAllBytes(Filename, bufferList.ToArray());

                        reSetStatue(s);
                        readProjectErrorMes = "";
                        successRead = true;
                        overRead = true;
                        receiveLength = 0;
                        return;
                    }
                    else
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            readProjectErrorMes = "接收项目文件失败";
                        else
                            readProjectErrorMes = "Failed to receive project file";
                        reSetStatue(s);
                        successRead = false;
                        overRead = true;
                        receiveLength = 0;
                        return;
                    }
                }
            }
            catch (Exception e1)
            {
                // Any exception, including a failed first Send, rethrown above, ends the read as
                // failed with the full exception text as the reason.
                reSetStatue(s);
                thread_ReadProjectReceive.Abort();
                readProjectErrorMes = e1.ToString();
                successRead = false;
                overRead = true;
                receiveLength = 0;



                return;
            }
        }

        /// <summary>
        /// 读取结束后恢复ui
        /// </summary>
        private void overUI1(object text)
        {
            // Runs on the UI thread after a read; text is the localized "Read" label. The
            // send-mode radio buttons stay disabled because this is the read mode.
            btn_ReadProject.Text = (string)text;
            btn_ReadProject.Enabled = true;
            stopSearch = false;
            btn_Search.Enabled = true;

            btn_AddConnect.Enabled = true;

            radBtn_DirectSend.Enabled = false;
            radBtn_querySend.Enabled = false;
            btn_WriteTypeCancle.Enabled = true;
            tableLayoutPanel1.Enabled = true;
        }

        /// <summary>
        /// Invoked through m_SyncContext when a successful read should close the dialog.
        /// </summary>
        private void closedFormOK(object p)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 等待读取结束并更新ui
        /// </summary>
        /// <param name="deviceID"></param>
        private void overReadUI(object deviceID)
        {
            // Normally runs on its own thread and spins until readFormLCD7_Net sets overRead. It
            // is also called directly on the UI thread with overRead already true, so the loop
            // ends at once. With an empty ID no row normally matches, so only the buttons are
            // restored.
            string ID = (string)deviceID;
            while (!overRead);

            if (successRead)
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { ID, "完成," });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { ID, "Complete," });
                // When the dialog was opened to load a project, a successful read also closes it
                // with OK.
                if (isLoad)
                    m_SyncContext.Send(closedFormOK, string.Empty);
            }
            else
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { ID, "失败," + readProjectErrorMes });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { ID, "Fail," + readProjectErrorMes });
            }
            // Restores the buttons after success and failure alike.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                m_SyncContext.Send(overUI1, "读取");
            else
                m_SyncContext.Send(overUI1, "Read");
        }

        /// <summary>
        /// 开始读取或中止读取工程
        /// </summary>
        private void btn_ReadProject_Click(object sender, EventArgs e)
        {
            // The button toggles on its own label: the first click starts a read from exactly one
            // checked device, the second sets stopRead.
            if (btn_ReadProject.Text == "读取" || btn_ReadProject.Text == "Read")
            {

                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    btn_ReadProject.Text = "中止读取";
                else
                    btn_ReadProject.Text = "Stop reading files";
                // Lets the new "Stop" label paint before the rest of the handler runs.
                Application.DoEvents();
                stopRead = false;
                overRead = false;
                successRead = false;
                btn_Search.Enabled = false;

                btn_AddConnect.Enabled = false;

                radBtn_DirectSend.Enabled = false;
                radBtn_querySend.Enabled = false;
                btn_WriteTypeCancle.Enabled = false;
                tableLayoutPanel1.Enabled = false;
                // Disabled while the read threads start; re-enabled at the end so the same button
                // can stop the read.
                btn_ReadProject.Enabled = false;
                int checkedCount = 0;//记录选择的数量
                // Snapshot taken before matching rows to sockets.
                LCD7_Socket_Mes[] LCD7_Sock_array = LCD7_Socket.Values.ToArray();
                //记录被选择的数
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    if (tableLayoutPanel1.Controls[i].Name != "ckBox_All")
                    {
                        if (((CheckBox)(tableLayoutPanel1.Controls[i])).Checked)
                        {
                            checkedCount++;
                        }
                    }
                }
                //只能从一个设备读取
                if (checkedCount != 1)
                {
                    // With zero or several devices checked the page is restored and overReadUI is
                    // called directly with overRead already true, so it returns at once after
                    // resetting the button text.
                    btn_Search.Enabled = true;
                    btn_AddConnect.Enabled = true;
                    btn_WriteTypeCancle.Enabled = true;
                    tableLayoutPanel1.Enabled = true;

                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("只能选择一个设备。");
                    else
                        Form_MessageBox.Show("Can only select one device.");

                    stopRead = false;
                    overRead = true;
                    successRead = false;
                    overReadUI(string.Empty);
                }
                else
                {
                    // Only the first checked row is handled, since the loop breaks after it.
                    string str_DeviceID = string.Empty;
                    for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                    {
                        //选中的连接设备
                        if (tableLayoutPanel1.Controls[i].Name != "ckBox_All" && ((CheckBox)(tableLayoutPanel1.Controls[i])).Checked)
                        {
                            //取最后一个'-'之前的设备ID
                            int j = tableLayoutPanel1.Controls[i].Text.LastIndexOf('-');
                            // A row without '-' is used whole as the ID; a status after the last
                            // '-' is cut off.
                            if (j == -1) j = tableLayoutPanel1.Controls[i].Text.Length;
                            str_DeviceID = tableLayoutPanel1.Controls[i].Text.Substring(0, j);
                            // Runs on the UI thread, where the context invokes RefressLCD7Item
                            // directly.
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                m_SyncContext.Send(RefressLCD7Item, new string[] { str_DeviceID, "读取中" });
                            else
                                m_SyncContext.Send(RefressLCD7Item, new string[] { str_DeviceID, "Reading" });
                            Application.DoEvents();

                            //匹配设备ID发送数据
                            bool matched = false;
                            for (int j1 = 0; j1 < LCD7_Sock_array.Length; j1++)
                            {
                                //匹配IP
                                if (str_DeviceID == LCD7_Sock_array[j1].DeviceID)
                                {
                                    // Reader and watcher threads are started together; overReadUI
                                    // waits for readFormLCD7_Net to set overRead.
                                    thread_readProject = new Thread(readFormLCD7_Net);
                                    thread_readProject.IsBackground = true;
                                    thread_readProject.Start(new object[] { LCD7_Sock_array[j1].socket, Projectname });
                                    thread_readProjectOverUI = new Thread(overReadUI);
                                    thread_readProjectOverUI.IsBackground = true;
                                    thread_readProjectOverUI.Start(str_DeviceID);
                                    // Short pause after the threads start.
                                    Thread.Sleep(100);
                                    matched = true;
                                    break;
                                }
                            }
                            // No socket has this ID, and the row still shows the "reading" status
                            // set above, so it is marked as a failed match instead.
                            if (!matched && (tableLayoutPanel1.Controls[i].Text == str_DeviceID + "-读取中" ||
                                tableLayoutPanel1.Controls[i].Text == str_DeviceID + "-Reading"))
                            {
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { str_DeviceID, "匹配设备失败" });
                                else
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { str_DeviceID, "Matching device failure" });
                                Application.DoEvents();
                                // No read was started, so the buttons are given back here.
                                overRead = true;
                                overReadUI(string.Empty);
                            }

                            break;
                        }
                    }
                    // Re-enabled with its "Stop" label so the user can cancel the read.
                    btn_ReadProject.Enabled = true;
                }
            }
            else
            {
                // Stays disabled until overUI1 re-enables it after readFormLCD7_Net has noticed
                // stopRead.
                btn_ReadProject.Enabled = false;
                stopRead = true;
            }
        }

        #endregion

        #region 发送工程

        /// <summary>
        /// 开始发送或中止发送
        /// </summary>
        private void btn_WriteTypeOK_Click(object sender, EventArgs e)
        {
            //开始发送文件
            if (btn_WriteTypeOK.Text == "发送" || btn_WriteTypeOK.Text == "Send")
            {
                // stopSearch doubles as the stop request that isOver reads, so it is cleared
                // before sending starts.
                stopSearch = false;

                btn_Search.Enabled = false;

                btn_AddConnect.Enabled = false;
                radBtn_DirectSend.Enabled = false;
                radBtn_querySend.Enabled = false;
                btn_WriteTypeCancle.Enabled = false;
                tableLayoutPanel1.Enabled = false;
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    btn_WriteTypeOK.Text = "停止发送";
                else
                    btn_WriteTypeOK.Text = "Stop send";

                //更新ui
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    if (tableLayoutPanel1.Controls[i].Name != "ckBox_All")
                    {
                        // Removes a previous status; > 0 also leaves alone text that starts with
                        // '-'. Example: "dev1-complete" becomes "dev1", which then becomes
                        // "dev1-Synchronization in progress" when checked.
                        if (tableLayoutPanel1.Controls[i].Text.LastIndexOf('-') > 0)
                        {
                            tableLayoutPanel1.Controls[i].Text = tableLayoutPanel1.Controls[i].Text.
                                Substring(0, tableLayoutPanel1.Controls[i].Text.LastIndexOf('-'));
                        }

                        
                        // Every row is labelled so the user sees which devices take part.
                        if (((CheckBox)(tableLayoutPanel1.Controls[i])).Checked)
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                tableLayoutPanel1.Controls[i].Text = tableLayoutPanel1.Controls[i].Text + "-同步中";
                            else
                                tableLayoutPanel1.Controls[i].Text = tableLayoutPanel1.Controls[i].Text + "-Synchronization in progress";
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                tableLayoutPanel1.Controls[i].Text = tableLayoutPanel1.Controls[i].Text + "-不同步";
                            else
                                tableLayoutPanel1.Controls[i].Text = tableLayoutPanel1.Controls[i].Text + "-Not synchronizing";
                        }
                    }
                }

                // Every record is reset, so isOver and the error text from an earlier send do not
                // leak into this one.
                LCD7_Socket_Mes[] LcdArr = LCD7_Socket.Values.ToArray();
                for (int i = 0; i < LcdArr.Length; i++)
                {
                    LCD7_Socket_Mes mes = LcdArr[i];

                    mes.errorMes = string.Empty;
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    mes.receiveMes = string.Empty;
                    mes.buffer = new byte[0];
                    mes.endSend = false;
                    lock (LCD7_Socket)//lock该表能确保发送时不被修改
                    {
                        mes.isOver = false;
                        LCD7_Socket[mes.socket] = mes;
                    }
                }

                //发送所有的文件
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    // The "All" box is scanned too; its text "All" normally matches no device ID.
                    LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();

                    for (int j = 0; j < arr.Length; j++)
                    {
                        //匹配IP
                        int z = tableLayoutPanel1.Controls[i].Text.LastIndexOf('-');
                        if (z == -1) z = tableLayoutPanel1.Controls[i].Text.Length;
                        // Matches the row's ID part against each record; only the first matching
                        // record is handled.
                        if (tableLayoutPanel1.Controls[i].Text.Substring(0, z) == arr[j].DeviceID)
                        {

                            if (((CheckBox)(tableLayoutPanel1.Controls[i])).Checked)
                            {
                                // A new thread each time, because a .NET thread cannot be started
                                // twice.
                                arr[j].thread_send = new Thread(SendToLCD7_Network);
                                arr[j].thread_send.IsBackground = true;
                                // The order {Filename, socket, send type, Projectname} must match
                                // the indexes SendToLCD7_Network unpacks.
                                arr[j].thread_send.Start(new object[] { Filename, arr[j].socket, SendFileType, Projectname });

                            }
                            else
                            {
                                // Unchecked devices are marked finished and successful at once so
                                // isOver does not wait for them.
                                LCD7_Socket_Mes mes = arr[j];

                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    mes.errorMes = "-不同步";
                                else
                                    mes.errorMes = "-Not synchronizing";
                                mes.isReceived = false;
                                mes.isSuccess = true;
                                mes.receiveMes = string.Empty;
                                mes.buffer = new byte[0];
                                mes.endSend = false;
                                lock (LCD7_Socket)
                                {
                                    mes.isOver = true;
                                    LCD7_Socket[mes.socket] = mes;
                                }
                            }
                            break;
                        }
                    }
                }

                // Watches all records and restores the page when every device is finished.
                thread_send = new Thread(isOver);
                thread_send.Start();
            }
            //中止发送文件
            else
            {
                // Stop: isOver sees the flag, asks each unfinished device to stop and, once all
                // are finished, calls OverUI, which restores the "Send" label that ends this
                // message-pumping loop.
                stopSearch = true;
                while (btn_WriteTypeOK.Text != "发送" && btn_WriteTypeOK.Text != "Send")
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// 更新ui
        /// </summary>
        /// <param name="o"></param>
        private void OverUI(object o)
        {
            // Runs on the UI thread after all sends end; in send mode the direct or query choice
            // is enabled without checking whether the list has rows.
            btn_Search.Enabled = true;
            btn_AddConnect.Enabled = true;
            btn_WriteTypeCancle.Enabled = true;
            tableLayoutPanel1.Enabled = true;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                btn_WriteTypeOK.Text = "发送";
            else
                btn_WriteTypeOK.Text = "Send";
            if (isSave)
            {
                radBtn_DirectSend.Enabled = true;
                radBtn_querySend.Enabled = true;
            }
            else
            {
                radBtn_DirectSend.Enabled = false;
                radBtn_querySend.Enabled = false;
            }
        }

        /// <summary>
        /// 监测传输是否完成
        /// </summary>
        private void isOver()
        {
            // Two phases. First it recounts finished records until all are finished or stopSearch
            // is set. Then, until every record is finished, it marks unfinished ones with endSend
            // and recounts, and finally calls OverUI. Example: three devices, one unchecked
            // (finished) and two sending, user stops: phase one ends at 1 of 3, both senders get
            // endSend, each stops at its next isEndSend checkpoint, and OverUI runs at 3 of 3.
            // With no devices, 0 == 0 and OverUI runs at once.
            int overCount = 0;

            while (!stopSearch && overCount < LCD7_Socket.Count)
            {
                //允许当前窗体处理挂起的工作，如画图和消息处理
                Application.DoEvents();
                overCount = 0;
                LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].isOver)
                    {
                        overCount++;
                    }
                }
            }
            while (true)
            {
                // Every device is finished; stopSearch is set so the send button's stop loop and
                // the next pass agree that the send has ended.
                if (overCount == LCD7_Socket.Count)
                {
                    stopSearch = true;
                    m_SyncContext.Send(OverUI, new object());
                    break;
                }
                if (!stopSearch)
                    break;

                LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();

                for (int i = 0; i < arr.Length; i++)
                {
                    // endSend is set only once per record; setting it again would just rewrite the
                    // same record.
                    if (arr[i].isOver == false && arr[i].endSend == false)
                    {
                        LCD7_Socket_Mes mes = arr[i];
                        mes.endSend = true;
                        lock (LCD7_Socket)
                        {
                            LCD7_Socket[mes.socket] = mes;
                        }
                    }
                }
                arr = LCD7_Socket.Values.ToArray();
                overCount = 0;
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].isOver)
                    {
                        overCount++;
                    }
                }
            }
        }


        /// <summary>
        /// 是的则表示要取消
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool isEndSend(Socket s)
        {
            // Checkpoint called by the send thread between protocol steps. When endSend is set it
            // sends "CloseDialog", waits 50 ms, records a localized stop message as failure, marks
            // the record finished, updates the row and returns true so the caller returns. An
            // exception from Send goes to the caller; in the send thread it reaches
            // SendToLCD7_Network's catch.
            if (LCD7_Socket[s].endSend)
            {

                s.Send(Encoding.UTF8.GetBytes("CloseDialog"));
                Thread.Sleep(50);
                LCD7_Socket_Mes mes = LCD7_Socket[s];
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes.errorMes = "主动中止传输。";
                else
                    mes.errorMes = "Active Termination of Transmission";
                mes.isReceived = false;
                mes.isSuccess = false;
                lock (LCD7_Socket)
                {
                    mes.isOver = true;
                    LCD7_Socket[s] = mes;
                }
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="s"></param>
        private void sendFileNetwork(string Filename, Socket s)
        {

            // Sends one file in three acknowledged steps: the file name, echoed back exactly; the
            // length as 4 bytes, answered with "read file length ok:" plus the length; and the
            // whole content, answered with "read file ok". A missing or different reply records a
            // failure, marks the record finished and stops. Success marks it finished and
            // successful, and the caller reads isSuccess to decide whether to send the next file.
            LCD7_Socket_Mes mes;
            //发送文件

            FileInfo fileInfo = new FileInfo(Filename);             //文件信息
            using FileStream fileStream = fileInfo.OpenRead();      //获取文件
            long fileLenth = fileInfo.Length;                       //获取文件的长度
            int num = (int)(fileInfo.Length / fileLenth);      //整除
            int num1 = (int)(fileInfo.Length - fileLenth * num);//余数
            //实例化缓冲区（大小同文件大小)
            byte[] buffer = new byte[fileLenth];
            // The whole file is read into memory at once, sized from FileInfo.Length.
            fileStream.Read(buffer, 0, buffer.Length);

            fileStream.Close();         //释放缓冲区

            //发送文件名
            byte[] buffer1 = Encoding.UTF8.GetBytes(Path.GetFileName(Filename));     //获取文件名（带拓展名）

            byte[] buffx = new byte[1024];
            int rx = 0;
            // Discards up to 1024 pending bytes before each request so a stale message is not
            // taken as the reply; this pattern repeats before every request in the protocol.
            if (s.Available > 0)
            {
                s.Receive(buffx);
            }
            buffx = new byte[1024];

            // The name is sent as UTF-8 with no length prefix or terminator, so the device takes
            // one received message as the whole name.
            s.Send(buffer1);
            try
            {
                //接收成功确认
                rx = s.Receive(buffx);
            }
            catch
            {
                mes = LCD7_Socket[s];
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes.errorMes = "\"send Filename\"时，没有收到APP回复。";
                else
                    mes.errorMes = "No response was received from the equipment(send Filename).";
                mes.isReceived = false;
                mes.isSuccess = false;
                lock (LCD7_Socket)
                {
                    mes.isOver = true;
                    LCD7_Socket[s] = mes;
                }
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                return;
            }
            // rx is the byte count of the reply; only those bytes are decoded.
            string str = Encoding.UTF8.GetString(buffx, 0, rx);

            // The device must echo the exact name, extension included, without the directory.
            if (str != Path.GetFileName(Filename))
            {
                mes = LCD7_Socket[s];
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    mes.errorMes = "\"send Filename\"时，得到意外的回复。";
                else
                    mes.errorMes = "unexpected response(send Filename).";
                mes.isReceived = false;
                mes.isSuccess = false;
                lock (LCD7_Socket)
                {
                    mes.isOver = true;
                    LCD7_Socket[s] = mes;
                }
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
            }
            else
            {
                // First stop checkpoint inside the file transfer.
                if (isEndSend(s))
                    return;

                //发送文件长度
                rx = 0;
                if (s.Available > 0)
                {
                    s.Receive(buffx);
                }
                buffx = new byte[1024];

                // BitConverter uses the host's byte order, little-endian on x86 and x64, and an
                // int gives exactly 4 bytes.
                s.Send(BitConverter.GetBytes(buffer.Length));         //将文件长度int转换为4个字节

                try
                {
                    rx = s.Receive(buffx);
                }
                catch
                {
                    mes = LCD7_Socket[s];
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes.errorMes = "\"file length\"时，没有收到APP回复。";
                    else
                        mes.errorMes = "No response was received from the equipment(file length).";
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    return;
                }

                // Expected reply example for a 52,341-byte file: "read file length ok:52341".
                str = Encoding.UTF8.GetString(buffx, 0, rx);
                //收到的数据跟文件大小不一样
                if (str != "read file length ok:" + fileInfo.Length)
                {
                    mes = LCD7_Socket[s];
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes.errorMes = "\"file length\"时，得到意外的回复。";
                    else
                        mes.errorMes = "unexpected response(file length).";
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                }
                else
                {
                    if (isEndSend(s))
                        return;

                    rx = 0;
                    //发送完整文件
                    s.ReceiveTimeout = (int)(buffer.Length * 1000.0 / 102.4);   //接受超时时长
                    if (s.Available > 0)
                    {
                        s.Receive(buffx);
                    }
                    buffx = new byte[1024];

                    // The whole file goes out in one Send call; the device confirms only after
                    // receiving all of it.
                    s.Send(buffer);
                    try
                    {
                        //接收成功确认
                        rx = s.Receive(buffx);
                    }
                    catch
                    {
                        mes = LCD7_Socket[s];
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes.errorMes = "\"file data\"时，没有收到APP回复。";
                        else
                            mes.errorMes = "No response was received from the equipment(file data).";
                        mes.isReceived = false;
                        mes.isSuccess = false;
                        lock (LCD7_Socket)
                        {
                            mes.isOver = true;
                            LCD7_Socket[s] = mes;
                        }
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                        else
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                        return;
                    }

                    // Any reply other than exactly "read file ok" counts as failure.
                    str = Encoding.UTF8.GetString(buffx, 0, rx);
                    //跟原文件相同
                    if (str == "read file ok")
                    {
                        // The only path that sets isReceived and isSuccess together on a send.
                        mes = LCD7_Socket[s];
                        mes.errorMes = string.Empty;
                        mes.isReceived = true;
                        mes.isSuccess = true;
                        lock (LCD7_Socket)
                        {
                            mes.isOver = true;
                            LCD7_Socket[s] = mes;
                        }

                        // Post does not wait for the UI thread to update the row, unlike the Send
                        // used for failures.
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            m_SyncContext.Post(RefressLCD7Item, new string[] { mes.DeviceID, "完成" });
                        else
                            m_SyncContext.Post(RefressLCD7Item, new string[] { mes.DeviceID, "complete" });
                    }
                    else
                    {
                        mes = LCD7_Socket[s];
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes.errorMes = "\"file data\"时，得到意外的回复。";
                        else
                            mes.errorMes = "unexpected response(file data).";
                        mes.isReceived = false;
                        mes.isSuccess = false;
                        lock (LCD7_Socket)
                        {
                            mes.isOver = true;
                            LCD7_Socket[s] = mes;
                        }
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                        else
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    }
                }
            }
        }

        /// <summary>
        /// 以网络方式发送数据
        /// </summary>
        /// <param name="par"></param>
        private void SendToLCD7_Network(object par)
        {
            // Per-device send thread. Steps: stop check; a "Query" or "Force" handshake that must
            // end in "OK"; "VERSION", whose reply must equal the PC version; "send File", whose
            // reply must be "ready OK"; then sendFileNetwork for Filename and, if that succeeded,
            // for Projectname. Each failing step records its reason, marks the record finished and
            // returns; any exception is recorded with its full text.
            Socket s = (Socket)((object[])par)[1];
            LCD7_Socket_Mes mes = LCD7_Socket[s];
            try
            {
                string Filename = (string)((object[])par)[0];
                string Projectname = (string)((object[])par)[3];
                SEND_FILE_TYPE type = (SEND_FILE_TYPE)((object[])par)[2];

                Stopwatch sw;
                int timeOut;
                byte[] buffer;
                byte[] buffer1;
                string str;
                int r;

                sw = new Stopwatch();
                // Three-second receive timeout, used only on the query path below.
                timeOut = 3000;   //超时时长  （系统默认1秒会报错）
                // Replaced by the request bytes before any use.
                buffer = new byte[1024 * 1024 * 3]; //3MB的数据缓冲区   1m=1024k
                buffer1 = new byte[1024];
                str = string.Empty;
                r = 0;

                #region send Force or query
                if (isEndSend(s))
                    return;

                // Query: the device asks its user, so the loop waits with no overall limit; each
                // 3-second receive timeout gives a chance to check endSend.
                if (type == SEND_FILE_TYPE.QUERY)
                {
                    buffer = Encoding.UTF8.GetBytes("Query");
                    s.ReceiveTimeout = timeOut;        //接受时长
                    if (s.Available > 0)
                    {
                        s.Receive(buffer1);
                    }
                    buffer1 = new byte[1024];

                    s.Send(buffer);

                    while (true)
                    {
                        // Pumps messages while waiting for the device's user.
                        Application.DoEvents();
                        try
                        {
                            r = s.Receive(buffer1);    //实际接收的有效字节
                        }
                        catch { }

                        // r stays 0 while receives time out, and a closed connection also returns
                        // 0, so both cases keep polling for a stop request.
                        if (r == 0)
                        {
                            if (isEndSend(s))
                                return;
                        }
                        else
                        {
                            str = Encoding.UTF8.GetString(buffer1, 0, r);

                            if (str == "NO")
                            {
                                mes = LCD7_Socket[s];
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    mes.errorMes = "该设备拒绝接收数据。";
                                else
                                    mes.errorMes = "The device refuses to receive data. ";
                                mes.isReceived = false;
                                // A refusal is counted like an unchecked device: finished and
                                // successful, but shown as failed with the reason.
                                mes.isSuccess = true;
                                lock (LCD7_Socket)
                                {
                                    mes.isOver = true;
                                    LCD7_Socket[s] = mes;
                                }
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                                else
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                                return;
                            }
                            else if (str != "OK")
                            {
                                mes = LCD7_Socket[s];
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    mes.errorMes = "询问是否接收数据时，得到意外的回复。";
                                else
                                    mes.errorMes = "unexpected response when querying whether data needs to be received.";
                                mes.isReceived = false;
                                mes.isSuccess = false;
                                lock (LCD7_Socket)
                                {
                                    mes.isOver = true;
                                    LCD7_Socket[s] = mes;
                                }
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                                else
                                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                                return;
                            }
                            else
                                break;
                        }
                    }
                }
                else
                {
                    // Force: the device should accept without asking, so a single reply under the
                    // socket's current timeout is expected; that is 3000 ms for searched devices
                    // and 2000 ms for devices added by IP.
                    buffer = Encoding.UTF8.GetBytes("Force");
                    if (s.Available > 0)
                    {
                        s.Receive(buffer1);
                    }
                    buffer1 = new byte[1024];

                    s.Send(buffer);
                    try
                    {
                        r = s.Receive(buffer1);
                    }
                    catch
                    {
                        mes = LCD7_Socket[s];
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes.errorMes = "\"Force\"时，没有收到APP回复。";
                        else
                            mes.errorMes = "No response was received from the equipment(Force).";
                        mes.isReceived = false;
                        mes.isSuccess = false;
                        lock (LCD7_Socket)
                        {
                            mes.isOver = true;
                            LCD7_Socket[s] = mes;
                        }
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                        else
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                        return;
                    }
                    str = Encoding.UTF8.GetString(buffer1, 0, r);
                    // Exactly "OK"; any other text, including an empty reply from a closed
                    // connection, fails.
                    if (str != "OK")
                    {
                        mes = LCD7_Socket[s];
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes.errorMes = "\"Force\"时，得到意外的回复。";
                        else
                            mes.errorMes = "unexpected response(Force).";
                        mes.isReceived = false;
                        mes.isSuccess = false;
                        lock (LCD7_Socket)
                        {
                            mes.isOver = true;
                            LCD7_Socket[s] = mes;
                        }
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                        else
                            m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                        return;
                    }
                    // Stop checkpoint after the Force handshake; the query path checks during its
                    // wait.
                    if (isEndSend(s))
                        return;
                }
                #endregion

                #region send APP version
                // Example: currentVersion {1, 2, 3} gives "V1.2.3".
                string version = "V" + DevicesAndSceneFor7LCD.currentVersion[0] + "."
                    + DevicesAndSceneFor7LCD.currentVersion[1] + "." + DevicesAndSceneFor7LCD.currentVersion[2];

                buffer = Encoding.UTF8.GetBytes("VERSION");
                if (s.Available > 0)
                {
                    s.Receive(buffer1);
                }
                buffer1 = new byte[1024];

                s.Send(buffer);
                r = 0;
                try
                {
                    //接受连接请求的返回值
                    r = s.Receive(buffer1);
                }
                catch
                {
                    mes = LCD7_Socket[s];
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes.errorMes = "查询版本时，没有收到回复。";
                    else
                        mes.errorMes = "No response was received when querying the version. ";
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    return;
                }
                str = Encoding.UTF8.GetString(buffer1, 0, r);
                // Exact text match; anything else is examined only to choose the message shown.
                if (str != version)
                {
                    mes = LCD7_Socket[s];

                    // At least as long as "Vx.x.x", six characters.
                    if (str.Length >= "Vx.x.x".Length)//Vxx.xx.xx
                    {
                        // Drops the leading character and splits the rest on '.'; three parts are
                        // required.
                        string tstr = str.Substring(1).Trim();
                        string[] tarr = tstr.Split('.');
                        if (str.Substring(0, 1) == "V" && tarr.Length == 3)
                        {
                            try
                            {
                                // True when the device version is less than or equal to the PC
                                // version, comparing major, then minor, then patch. Example with
                                // PC V1.2.3: device "V1.1.9" has the same major and a lower minor,
                                // so the device app must be updated; device "V1.3.0" has a higher
                                // minor, so the PC software must be updated. A part that is not a
                                // number from 0 to 255 throws and is treated as an unexpected
                                // reply.
                                if ((byte.Parse(tarr[0]) <= DevicesAndSceneFor7LCD.currentVersion[0]) &&
                                    ((byte.Parse(tarr[0]) != DevicesAndSceneFor7LCD.currentVersion[0]) ||
                                    (byte.Parse(tarr[1]) <= DevicesAndSceneFor7LCD.currentVersion[1])) &&
                                    ((byte.Parse(tarr[0]) != DevicesAndSceneFor7LCD.currentVersion[0]) ||
                                    (byte.Parse(tarr[1]) != DevicesAndSceneFor7LCD.currentVersion[1]) ||
                                    (byte.Parse(tarr[2]) <= DevicesAndSceneFor7LCD.currentVersion[2])))
                                {
                                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                        mes.errorMes = "请先更新7寸屏APP版本。";
                                    else
                                        mes.errorMes = "Please update the app version of 7-inch screen first.";
                                }
                                else
                                {
                                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                        mes.errorMes = "请先更新电脑端的软件版本。";
                                    else
                                        mes.errorMes = "Please update the software version on the computer first.";
                                }
                            }
                            catch
                            {
                                // byte.Parse failed on one of the three parts.
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    mes.errorMes = "查询版本时，收到意外回复。";
                                else
                                    mes.errorMes = "unexpected response when querying the version.";
                            }
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                mes.errorMes = "查询版本时，收到意外回复。";
                            else
                                mes.errorMes = "unexpected response when querying the version.";
                        }
                    }
                    else
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            mes.errorMes = "查询版本时，收到意外回复。";
                        else
                            mes.errorMes = "unexpected response when querying the version.";
                    }
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    return;
                }
                // Stop checkpoint after the version check.
                if (isEndSend(s))
                    return;
                #endregion

                #region send project file
                // The device must answer exactly "ready OK"; case matters, and the read path uses
                // "ready ok" instead.
                buffer = Encoding.UTF8.GetBytes("send File");
                r = 0;
                if (s.Available > 0)
                {
                    s.Receive(buffer1);
                }
                buffer1 = new byte[1024];

                s.Send(buffer);

                try
                {
                    //接受连接请求的返回值
                    r = s.Receive(buffer1);
                }
                catch
                {
                    mes = LCD7_Socket[s];
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes.errorMes = "\"send File\"时，没有收到回复。";
                    else
                        mes.errorMes = "No response (send File). ";
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    return;
                }
                str = Encoding.UTF8.GetString(buffer1, 0, r);
                if (str != "ready OK")
                {
                    mes = LCD7_Socket[s];
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        mes.errorMes = "\"send File\"时，得到意外的回复。";
                    else
                        mes.errorMes = "unexpected response(send File).";
                    mes.isReceived = false;
                    mes.isSuccess = false;
                    lock (LCD7_Socket)
                    {
                        mes.isOver = true;
                        LCD7_Socket[s] = mes;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                    else
                        m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
                    return;
                }
                // Last stop checkpoint before the file transfer.
                if (isEndSend(s))
                    return;

                // The project file is sent only after the first file was confirmed.
                sendFileNetwork(Filename, s);
                if (LCD7_Socket[s].isSuccess)
                    sendFileNetwork(Projectname, s);

                #endregion

            }
            catch (Exception e1)
            {
                // Records the full exception text as the reason and marks the device finished so
                // isOver can still finish.
                mes = LCD7_Socket[s];
                mes.errorMes = e1.ToString();
                mes.isReceived = false;
                mes.isSuccess = false;
                lock (LCD7_Socket)
                {
                    mes.isOver = true;
                    LCD7_Socket[s] = mes;
                }
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "失败," + mes.errorMes });
                else
                    m_SyncContext.Send(RefressLCD7Item, new string[] { mes.DeviceID, "Fail," + mes.errorMes });
            }
        }
        #endregion

        /// <summary>
        /// 断开所有设备并返回连接方式选择
        /// </summary>
        private void btn_WriteTypeCancle_Click(object sender, EventArgs e)
        {
            // Sends "CloseDialog" to each device, waits 50 ms, closes its socket, and waits for a
            // running send thread; closing the socket first makes that thread's blocking receives
            // fail so it can end. Afterwards all devices are forgotten and the first page is shown
            // again.
            lock (LCD7_Socket)
            {
                LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();
                for (int i = 0; i < arr.Length; i++)
                {
                    try
                    {
                        arr[i].socket.Send(Encoding.UTF8.GetBytes("CloseDialog"));//way of close
                        Thread.Sleep(50);
                        arr[i].socket.Close();
                        // A thread created at discovery but never started reports Unstarted plus
                        // Background, which equals neither value, so no Join happens for it.
                        if (arr[i].thread_send.ThreadState == System.Threading.ThreadState.Background || arr[i].thread_send.ThreadState == System.Threading.ThreadState.Running) arr[i].thread_send.Join();
                    }
                    catch (Exception e1)
                    {
                        // A failed Send or Join still closes the socket, and the loop goes on to
                        // the next device.
                        arr[i].socket.Close();
                    }
                }
                // New empty dictionary; the next search or add starts from nothing.
                LCD7_Socket = new Dictionary<Socket, LCD7_Socket_Mes>();
            }
            // Removes the "All" box along with the device rows.
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowCount = 1;

            tLayoutPanel_WriteType.Visible = false;
            btn_WriteTypeOK.Enabled = false;
            btn_ReadProject.Enabled = false;
            radBtn_querySend.Enabled = false;
            radBtn_DirectSend.Enabled = false;
            tLayoutPanel_ConnectType.Visible = true;
        }

        /// <summary>
        /// 全选和全不选复选框
        /// </summary>
        private void ckBox_All_CheckedChanged(object sender, EventArgs e)
        {
            // Checked checks every row and enables the action for the mode; Unchecked clears every
            // row and disables both actions; the Indeterminate state, set by ckBox_CheckedChanged,
            // does nothing here.
            if (((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckState == CheckState.Checked)
            {
                // Every control in the list is a CheckBox, so the cast holds; each change also
                // runs ckBox_CheckedChanged, which detaches this handler while it works.
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    ((CheckBox)(tableLayoutPanel1.Controls[i])).CheckState = CheckState.Checked;
                }
                // Only one of Send and Read is offered, depending on the mode.
                if (isSave)
                {
                    btn_WriteTypeOK.Enabled = true;
                    btn_ReadProject.Enabled = false;
                }
                else
                {
                    btn_WriteTypeOK.Enabled = false;
                    btn_ReadProject.Enabled = true;
                }

            }
            else if (((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckState == CheckState.Unchecked)
            {
                for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
                {
                    ((CheckBox)(tableLayoutPanel1.Controls[i])).CheckState = CheckState.Unchecked;
                }
                btn_WriteTypeOK.Enabled = false;
                btn_ReadProject.Enabled = false;
            }
        }

        /// <summary>
        /// 设备复选框改变时更新全选状态
        /// </summary>
        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckedChanged-= ckBox_All_CheckedChanged;
            // Detaches the "All" handler so that setting the "All" state here does not check or
            // clear every row, then reattaches it at the end. It counts checked device rows: all
            // gives Checked, none gives Unchecked, and anything between gives Indeterminate.
            // Example: three devices, two checked: Controls.Count is 4, 2 is neither 3 nor 0, so
            // "All" becomes Indeterminate and the action for the mode is enabled.
            int counte = 0;

            foreach (var cBox in tableLayoutPanel1.Controls)
            {
                if (((CheckBox)cBox).Checked && ((CheckBox)cBox).Name != "ckBox_All")
                    counte++;
            }

            // One is subtracted from the count for the "All" box itself.
            if (counte == tableLayoutPanel1.Controls.Count - 1)
            {
                ((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckState = CheckState.Checked;
                if (isSave)
                {
                    btn_WriteTypeOK.Enabled = true;
                    btn_ReadProject.Enabled = false;
                }
                else
                {
                    btn_WriteTypeOK.Enabled = false;
                    btn_ReadProject.Enabled = true;
                }
            }
            else if (counte == 0)
            {
                ((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckState = CheckState.Unchecked;
                btn_WriteTypeOK.Enabled = false;
                btn_ReadProject.Enabled = false;
            }
            else
            {
                ((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckState = CheckState.Indeterminate;
                // Partial selection enables the action too; btn_ReadProject_Click then checks that
                // exactly one device is selected.
                if (isSave)
                {
                    btn_WriteTypeOK.Enabled = true;
                    btn_ReadProject.Enabled = false;
                }
                else
                {
                    btn_WriteTypeOK.Enabled = false;
                    btn_ReadProject.Enabled = true;
                }
            }
            ((CheckBox)(tableLayoutPanel1.Controls["ckBox_All"])).CheckedChanged += ckBox_All_CheckedChanged;
        }

        /// <summary>
        /// 按IP和MAC添加设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddConnect_Click(object sender, EventArgs e)
        {
            // Adds a device by IP and MAC. It shows the input dialog, prefilled with the last
            // values, connects over TCP to port 10088 within 2 seconds, sends "IsLCD7" and expects
            // exactly "LCD7_" + IP + "/" + MAC. On a match for a new ID it registers the socket
            // and adds a row; any failure shows a message and reopens the dialog, and Cancel ends
            // the loop.
            int timeOut = 2000;   //超时时长
            int localPort = 10088;
            string deviceID = "LCD7_";
            // Each failure sets this back to true to show the dialog again; Cancel and success
            // leave it false.
            bool isLoop = true;
            //使用之前输入的
            string IP = string.Empty;
            string MAC = string.Empty;
            // The whole form is disabled while the dialog and the network calls run.
            this.Enabled = false;

            this.Cursor = Cursors.WaitCursor;
            while (isLoop)
            {
                isLoop = false;
                Form_ConnectAddDevice dialog = new Form_ConnectAddDevice(IP, MAC);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Four IP parts joined with dots; the six MAC bytes become two-digit uppercase
                    // hex joined by colons, for example 0x0A gives "0A".
                    string IP_string = dialog.IP[0] + "." + dialog.IP[1] + "." + dialog.IP[2] + "." + dialog.IP[3];
                    IP = IP_string;
                    string MAC_string = dialog.MAC[0].ToString("X2") + ":" + dialog.MAC[1].ToString("X2") + ":" +
                        dialog.MAC[2].ToString("X2") + ":" + dialog.MAC[3].ToString("X2") + ":" +
                        dialog.MAC[4].ToString("X2") + ":" + dialog.MAC[5].ToString("X2");
                    MAC = MAC_string;
                    // Port 10088, separate from the search port 10087.
                    IPEndPoint endIP = new IPEndPoint(IPAddress.Parse(IP_string), localPort);
                    TcpClient client = new TcpClient();
                    // The client returned by TryConnect replaces the one created on the line
                    // above.
                    client = TimeOutSocket.TryConnect(endIP, timeOut);

                    if (client.Connected)
                    {
                        client.SendTimeout = 1000;
                        client.ReceiveTimeout = 2000;
                        // Same text as the search broadcast, sent here straight to the device over
                        // TCP.
                        client.Client.Send(Encoding.UTF8.GetBytes("IsLCD7"));
                        byte[] buffer = new byte[1024]; //1KB的数据缓冲区

                        try
                        {
                            int i = client.Client.Receive(buffer);
                            // The reply must repeat exactly the entered IP and MAC after "LCD7_",
                            // so a device at that IP with a different MAC is rejected.
                            string getIP = Encoding.UTF8.GetString(buffer, 0, i);
                            //防止一个设备添加2次以上的情况
                            if (getIP == deviceID + IP_string + "/" + MAC_string)    //发送端地址
                            {
                                LCD7_Socket_Mes[] arr = LCD7_Socket.Values.ToArray();
                                LCD7_Socket_Mes mes = new LCD7_Socket_Mes();
                                bool isContinue = false;

                                // DeviceID is the "IP/MAC" text after the prefix.
                                mes.DeviceID = getIP.Substring(deviceID.Length);
                                mes.errorMes = string.Empty;
                                mes.isReceived = false;
                                mes.isSuccess = false;
                                mes.receiveMes = string.Empty;
                                mes.buffer = new byte[0];
                                mes.socket = client.Client;
                                mes.thread_send = new Thread(SendToLCD7_Network);
                                mes.thread_send.IsBackground = true;
                                mes.endSend = false;
                                mes.isOver = false;
                                // The duplicate check compares DeviceID text, so it only catches a
                                // device already listed under the same ID text.
                                for (int i1 = 0; i1 < arr.Length; i1++)
                                {
                                    if (arr[i1].DeviceID == getIP.Substring(deviceID.Length))
                                    {
                                        isContinue = true;
                                        break;
                                    }
                                }
                                if (!isContinue)
                                {
                                    lock (LCD7_Socket)
                                    {
                                        // TcpClient.Client is the underlying Socket, used both as
                                        // the key and for all later protocol traffic.
                                        LCD7_Socket.Add(client.Client, mes);
                                    }
                                    m_SyncContext.Send(AddLCD7Item, mes.DeviceID);
                                    // Leaves the loop at once after a successful add.
                                    break;
                                }
                                else
                                {
                                    client.Close();
                                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                        Form_MessageBox.Show("添加失败，设备已存在。");
                                    else
                                        Form_MessageBox.Show("Addition failed,device already exists");
                                    isLoop = true;
                                }
                            }
                            else
                            {
                                client.Close();
                                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                    Form_MessageBox.Show("添加失败，IP地址和MAC地址不匹配。");
                                else
                                    Form_MessageBox.Show("Addition failed,IP address and MAC address do not match.");
                                isLoop = true;
                            }
                        }
                        catch (Exception e1)
                        {
                            client.Close();
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("添加失败，设备未有回应。");
                            else
                                Form_MessageBox.Show("Addition failed,device has not responded.");
                            isLoop = true;
                        }
                    }
                    else
                    {
                        client.Close();
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("添加失败，设备不存在。");
                        else
                            Form_MessageBox.Show("Addition failed,device does not exist.");
                        isLoop = true;
                    }
                }
            }
            // Restored after every path out of the loop.
            this.Enabled = true;
            this.Cursor = Cursors.Arrow;

        }

        #endregion




    }

}

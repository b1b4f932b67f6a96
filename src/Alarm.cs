/*
 * Runs a borderless WinForms control panel for a production line. At load it allows only one
 * instance and checks a license file. Background threads then poll a serial-port PLC, poll a TCP
 * QC service every 10 seconds and time out the error banner. PLC_Data reads status and alarm bits
 * into shared fields and raises PLC_GetOver; Alarm_Run waits for that flag, repaints the labels,
 * logs each fault once per onset and lowers the flag. Buttons never talk to the PLC themselves but
 * set request flags (cutter on or off, read or write four parameters) that the next PLC_Data pass
 * carries out, while a second tab drives a networked vision device through VisionSDK's
 * callback-based operations.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.IO.Ports;
using System.Drawing;
using System.Net.NetworkInformation;
using VisionSDK;
using VisionSDK.Discovery;

namespace CW_Alarm
{
    /// <summary>
    /// Keeps all runtime state in fields shared by the UI thread and the worker threads this class
    /// starts. Work is handed between them through plain bool flags that one side raises and the
    /// other lowers, with no locks. Every control update from those worker threads goes through
    /// this.Invoke.
    /// </summary>
    public class Alarm : Form
    {
        /// <summary>
        /// Used only by Alarm_MouseDown. The form has FormBorderStyle.None and so no title bar;
        /// sending this system command after releasing capture is what lets the user move the
        /// window by dragging its background.
        /// </summary>
        const uint WM_SYSCOMMAND = 0x0112;
        const uint SC_DRAGMOVE = 0xF012;


        /// <summary>
        /// Win32 imports for the drag-to-move handler. ReleaseCapture runs first so that the mouse
        /// capture the form took on MouseDown is dropped before the move command is sent.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Declared with a string lParam so that Alarm_MouseDown can pass null; the move command
        /// travels in wParam.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, uint wMsg, uint wParam, string lParam);
        /// <summary>
        /// 动态密码
        /// </summary>
        string Password;
        string Send_Data;
        string Receive_Data;
        /// <summary>
        /// True while a PLC link is believed open. PLC_Connect sets it after a successful Open and
        /// starts the worker pair, and PLC_Data clears it when any read or write throws.
        /// Alarm_Run's loop ends once it is false, so clearing it retires both workers and lets
        /// PLC_Connect reopen the port on its next 200 ms check.
        /// </summary>
        bool FlgPLC = false;
        /// <summary>
        /// The one PLC connection object for the whole form. PLC_Connect opens it, PLC_Data and the
        /// parameter helpers read and write through it, and FormClosing closes it. Every call
        /// passes the current Password as its first argument.
        /// </summary>
        FXPLC.Fx_PLC Fx_PLC = new FXPLC.Fx_PLC();


        /// <summary>
        /// Encodes the QC request and decodes the reply in ClientConnect, and clears the shared
        /// Result buffer before each send and each receive.
        /// </summary>
        Dispose_Data.Handle_Data Handle_Data = new Dispose_Data.Handle_Data();
        /// <summary>
        /// Used by LoadLicense to read the license file and by SaveData to append log lines; both
        /// calls hand it the current Password.
        /// </summary>
        Dispose_File.Handle_File Handle_File = new Dispose_File.Handle_File();
        /// <summary>
        /// Receives the Computer_IP app setting from the restart and shutdown buttons.
        /// </summary>
        Dispose_Computer.Handle_Computer Handle_Computer = new Dispose_Computer.Handle_Computer();

        /// <summary>
        /// 初始化参数
        /// </summary>
        private VisionDevice visionDevice = null;
        /// <summary>
        /// Performs the network search started by the Refresh Device List button; results arrive in
        /// the callback inside searchVisionDevices.
        /// </summary>
        private VisionDevicesDiscovery visionDeviceDiscovery = new VisionDevicesDiscovery();
        /// <summary>
        /// Filled by searchVisionDevices in the same order as devicesListBox. The list box
        /// selection handler searches it by IP text to fill the connection fields and the info
        /// panel.
        /// </summary>
        private List<VisionDeviceInfo> discoveredVisionDevices = new List<VisionDeviceInfo>();
        /// <summary>
        /// Program list from the last GetProgramsFiles call.
        /// programsCheckListBox_SelectedIndexChanged compares its Loaded flags with the check
        /// marks, and updateUIOnDisconnect empties it.
        /// </summary>
        private List<VisionFileData> visionPrograms = new List<VisionFileData>();

        /// <summary>
        /// Port path objects reused for every vision data request. UpdateVisionPorts copies the
        /// three path text boxes into them before each read, write or combined fetch, so they carry
        /// what the user typed at the moment of the call.
        /// </summary>
        VisionPortPath imagePort = new VisionPortPath();
        VisionPortPath realPort = new VisionPortPath();
        VisionPortPath integerPort = new VisionPortPath();
        /// <summary>
        /// Running totals of offline, image-acquired and online events since start. Only the event
        /// listener handlers change them, and each change is written to its read-only text box.
        /// </summary>
        int offlineEventCount = 0;
        int imageInEventsCount = 0;
        int onlineEventCount = 0;

        /// <summary>
        /// 弹出提示
        /// </summary>
        int ShowTextNum = 0;
        /// <summary>
        /// Together with ShowTextNum this times the error banner. ShowText shows a message, zeroes
        /// the counter and raises this flag. ClearText then counts the counter up with 1 ms sleeps
        /// until it passes 2000, restores the idle banner and lowers the flag. A new message during
        /// the count sets the counter back to 0, which restarts the full wait.
        /// </summary>
        bool ShowTextCheck = false;
        /// <summary>
        /// PLC参数
        /// </summary>
        string PLC_PortName = "COM3";
        /// <summary>
        /// Serial settings handed to Fx_PLC.Open in PLC_Connect: COM3, 9600 baud, 7 data bits, even
        /// parity and one stop bit. The port name and baud rate are also echoed in the connection
        /// messages.
        /// </summary>
        int PLC_BaudRate = 9600;
        Parity PLC_Parity = System.IO.Ports.Parity.Even;
        int PLC_DataBits = 7;
        StopBits PLC_StopBits = System.IO.Ports.StopBits.One;

        /// <summary>
        /// 通讯客户端 
        /// </summary>
        string IPAdd = "127.0.0.1";
        /// <summary>
        /// Endpoint that ClientConnect dials on each cycle. With the loopback default the QC
        /// service has to run on this same machine. A refused connection only turns the QC labels
        /// to their error colours, and the connection is retried 10 s later.
        /// </summary>
        int Port = 315;
        /// <summary>
        /// Holds only the starting buffer. ClientConnect assigns the encoded request to this field
        /// before each send, then clears it and reuses it as the receive buffer.
        /// </summary>
        byte[] Result = new byte[1024];

        /// <summary>
        /// QC管制
        /// </summary>
        int QC_Value = 0;


        /// <summary>
        /// PLC数据
        /// </summary>
        int[] Alarm_Value_A = new int[1];
        /// <summary>
        /// One-element buffers for the four parameters at D500, D502, D504 and D506. Get_PLCValue
        /// reads them from the PLC and Show_CutValue1–4 copy them to TB_CutValue1–4. Write_PLCValue
        /// fills them from those text boxes through Read_CutValue1–4 before writing them back.
        /// Read_D and Write_D take the values by ref as arrays with a count of 1.
        /// </summary>
        int[] Alarm_Value_B = new int[1];
        int[] Alarm_Value_C = new int[1];
        int[] Alarm_Value_D = new int[1];

        /// <summary>
        /// D56, read on every PLC_Data pass; Show_Speed displays it multiplied by 60.
        /// </summary>
        int[] Alarm_Speed_Value = new int[1];
        /// <summary>
        /// D217, read on every pass and shown unchanged as the scan period in milliseconds.
        /// </summary>
        int[] Alarm_Scanf_Value = new int[1];
        /// <summary>
        /// Copy of the cutter status bit (Alarm_S4) kept by Alarm_Run; Btn_CUT_Click reads it to
        /// decide whether the next request is on or off.
        /// </summary>
        bool FlgCUT = false;
        /// <summary>
        /// One-shot request raised by Btn_CUT_Click and consumed by PLC_Data, which lowers it and
        /// writes M2 true. When this flag and FlgCUT_OFF are both raised, the on request is served
        /// first and the off request waits for the following pass because of the else-if.
        /// </summary>
        bool FlgCUT_ON = false;
        /// <summary>
        /// Off counterpart of FlgCUT_ON; PLC_Data writes M2 false when this is raised and no on
        /// request is pending.
        /// </summary>
        bool FlgCUT_OFF = false;
        /// <summary>
        /// Starts true so that the first PLC_Data pass loads the four parameters into their text
        /// boxes. Btn_Login_Click raises it again, and PLC_Data raises it after every write so the
        /// written values are read back and logged.
        /// </summary>
        bool Flg_Get_Value = true;
        /// <summary>
        /// Raised by Btn_WritePLC_Click; the next PLC_Data pass lowers it and runs Write_PLCValue.
        /// </summary>
        bool Flg_Write_Value = false;

        /// <summary>
        /// Handshake between the two PLC threads. PLC_Data sets it at the end of each complete
        /// pass, and Alarm_Run lowers it when its repaint finishes. Alarm_Run therefore repaints
        /// only after PLC_Data has completed a pass since the previous repaint ended, and several
        /// PLC passes can fold into one repaint.
        /// </summary>
        bool PLC_GetOver = false;

        /// <summary>
        /// Status bits from M39, M30, M1, M2 and M0, in that order. Alarm_Run treats true as normal
        /// (lime) for S1, S2, S4 and S5. For S3, true means manual mode and is shown red.
        /// </summary>
        bool Alarm_S1 = false;
        bool Alarm_S2 = false;
        bool Alarm_S3 = false;
        bool Alarm_S4 = false;
        bool Alarm_S5 = false;
        /// <summary>
        /// Alarm bits filled by PLC_Data: A1–A18 from M100–M117, A19 from M4, A21–A24 from
        /// M118–M121 and A25–A28 from M295–M298. True means an active alarm, except for A25–A28,
        /// where true means the camera is online. There is no A20 field, because the Lb_A20 label
        /// is driven by the QC socket reply.
        /// </summary>
        bool Alarm_A1 = false;
        bool Alarm_A2 = false;
        bool Alarm_A3 = false;
        bool Alarm_A4 = false;
        bool Alarm_A5 = false;
        bool Alarm_A6 = false;
        bool Alarm_A7 = false;
        bool Alarm_A8 = false;
        bool Alarm_A9 = false;
        bool Alarm_A10 = false;
        bool Alarm_A11 = false;
        bool Alarm_A12 = false;
        bool Alarm_A13 = false;
        bool Alarm_A14 = false;
        bool Alarm_A15 = false;
        bool Alarm_A16 = false;
        bool Alarm_A17 = false;
        bool Alarm_A18 = false;
        bool Alarm_A19 = false;
        bool Alarm_A21 = false;
        bool Alarm_A22 = false;
        bool Alarm_A23 = false;
        bool Alarm_A24 = false;
        bool Alarm_A25 = false;
        bool Alarm_A26 = false;
        bool Alarm_A27 = false;
        bool Alarm_A28 = false;

        /// <summary>
        /// 许可/注册/证书
        /// </summary>
        string ID = "LICENSE_ID_PLACEHOLDER";
        /// <summary>
        /// Expected values for the three lines LoadLicense extracts. Alarm_Load compares them, in
        /// this order, with the ID, password and key read from the file. Any difference shows the
        /// license error and calls Application.Exit.
        /// </summary>
        string IDPassword = "LICENSE_PASSWORD_PLACEHOLDER";
        string license = "LICENSE_KEY_PLACEHOLDER";


        #region ————构造函数————
        /// <summary>
        /// Builds the controls, creates the vision device and hooks the scheduler, listener and
        /// list-box handlers. The PLC and QC threads are not started here but in Alarm_Shown, once
        /// the window has been shown.
        /// </summary>
        public Alarm()
        {
            // Must come first: the devicesListBox handler below is attached to a control that this
            // call creates.
            InitializeComponent();

            // Create runs once per form. Connection details are supplied later by
            // connectButton_Click, while the listener events hooked on the next line stay attached
            // for the form's lifetime.
            this.visionDevice = VisionDevice.Create();
            InitializeVisionDeviceEventListenerEvents(this.visionDevice);

            // A failed operation from the asynchronous scheduler raises the red banner with the
            // operation's name and result message. Events whose Message is
            // "EventsListenerOperation" are never reported.
            this.visionDevice.OperationsSchedulerAsync.DidExecuteOperation += (object device, VisionEventOperationArgs operationEventArgs) =>
            {
                if (!operationEventArgs.Operation.Result.IsSuccess && operationEventArgs.Message != "EventsListenerOperation")
                {
                    ShowText("Error Occurred! " + operationEventArgs.Operation.Name + ": " + operationEventArgs.Operation.Result.Message);
                }
            };
            // Same reporting and the same filter for operations run through the synchronous
            // scheduler.
            this.visionDevice.OperationsSchedulerSync.DidExecuteOperation += (object device, VisionEventOperationArgs operationEventArgs) =>
            {
                if (!operationEventArgs.Operation.Result.IsSuccess && operationEventArgs.Message != "EventsListenerOperation")
                {
                    ShowText("Error Occurred! " + operationEventArgs.Operation.Name + ": " + operationEventArgs.Operation.Result.Message);
                }
            };

            // When a discovered IP is picked, its address and SDK port are copied into the connect
            // fields and its details into the info panel. The loop has no break, so if two entries
            // share an IP the later entry's details are the ones left showing.
            devicesListBox.SelectedValueChanged += (object selectedValue, EventArgs e) =>
            {
                foreach (VisionDeviceInfo deviceInfo in discoveredVisionDevices)
                {
                    if (devicesListBox.SelectedItem != null && deviceInfo.IpAddress.Equals(devicesListBox.SelectedItem.ToString()))
                    {
                        connectIpAddressTextBox.Text = deviceInfo.IpAddress;
                        connectPortTextBox.Text = deviceInfo.SdkPort.ToString();
                        displayVisionDeviceInfo(deviceInfo);
                    }
                }
            };
        }
        #endregion

        #region ————Main索引————

        /// <summary>
        /// Load order matters. The Password used by LoadLicense and SaveData is set first, then the
        /// instance and license checks run, and the control groups are locked before the banner
        /// thread starts.
        /// </summary>
        private void Alarm_Load(object sender, EventArgs e)
        {
            // Equals 913 × (year + month × day). For example, if year + month × day came to 2030
            // the value would be 1,853,390. Timer_Password_Tick recomputes it with the same
            // formula, and the value is passed to every PLC and file call.
            Password = Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913);

            // Another running process with the same name counts as a second copy; the user is told
            // and Application.Exit is requested.
            if (this.AppAlreadyRunning())
            {
                MessageBox.Show("报警界面已经启动，请勿多开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Windows.Forms.Application.Exit();
            }

            //验证许可
            string IDNumber = null;
            string IDPasswordNumber = null;
            string LicenseNumber = null;
            try
            {
                // If license.key is missing or its first line is not the expected header, the
                // three strings stay null and the comparison below fails. A read exception is
                // logged and reported separately.
                LoadLicense(ref IDNumber, ref IDPasswordNumber, ref LicenseNumber);
            }
            catch (Exception Err)
            {
                SaveData(Err.Message);
                MessageBox.Show("许可证文件读取错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Windows.Forms.Application.Exit();
            }
            // The non-short-circuit | evaluates all three comparisons. A mismatch in any one of
            // them, including a null left by LoadLicense, triggers the license error.
            if (IDNumber != ID | IDPasswordNumber != IDPassword | LicenseNumber != license)
            {
                SaveData("许可证密钥错误！");
                MessageBox.Show("许可证密钥错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Windows.Forms.Application.Exit();
            }

            // The alarm, control, parameter and power groups start disabled. Timer_Login_Tick and
            // the logout branch of Btn_Login_Click return them to this same state.
            FlgPLC = false;
            GB_Alarm.Enabled = false;
            GB_Control.Enabled = false;
            GB_DATA.Enabled = false;
            GB_Power.Enabled = false;

            // ClearText never returns, so the process only ends through the termination calls in
            // the close handlers.
            Thread t1 = new Thread(ClearText);
            t1.Start();
        }
        /// <summary>
        /// Closes the PLC port first so the serial port is released before the process is
        /// terminated. A failure to close is logged and termination continues anyway.
        /// </summary>
        private void Alarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //PLC关闭通讯
            try
            {
                Fx_PLC.Close();
            }
            catch (Exception Err)
            {
                SaveData(Err.Message);
            }

            Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
            Application.ExitThread();
            Application.Exit();
        }
        /// <summary>
        /// Terminates the process when the closed event is reached; the worker loops started by
        /// this form never end on their own.
        /// </summary>
        private void Alarm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
            Application.ExitThread();
            Application.Exit();
        }
        /// <summary>
        /// Starting the workers here means the window handle already exists when their first
        /// this.Invoke calls run. Invoke throws if it is called before a handle is created.
        /// </summary>
        private void Alarm_Shown(object sender, EventArgs e)
        {
            ShowData("欢迎使用CW母端子控制软件！");
            SaveData("新版CW报警界面初始化！");

            // th5 polls the QC service. th6 supervises the PLC port and starts the PLC worker pair
            // once the port opens.
            Thread th5 = new Thread(ClientConnect);
            Thread th6 = new Thread(PLC_Connect);

            th5.Start();
            th6.Start();
        }
        /// <summary>
        /// Compares ProcessName with every other process, skipping its own Id. Any match returns
        /// true, so any other program with the same executable name also blocks startup.
        /// </summary>
        private bool AppAlreadyRunning()
        {
            //判断是否已存在正在运行的程序实例，如果存在返回true；否则返回false;
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (process.ProcessName == current.ProcessName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Finds license.key two folders above the startup folder and checks its first line for the
        /// expected header. It then re-reads the file with the last argument set to true and takes
        /// the three lines after the first "[license]" line. The ref parameters hide the class
        /// fields of the same names, so only Alarm_Load's locals receive the values.
        /// </summary>
        private void LoadLicense(ref string ID, ref string IDPassword, ref string license)
        {
            string[] Str_License = new string[128];
            int Num_License = 0;
            // The two GetParent calls climb two levels: with a startup path of C:\Line\App\bin,
            // the file looked for is C:\Line\license.key.
            string license_key = System.IO.Directory.GetParent(System.IO.Directory.GetParent(Application.StartupPath).ToString()) + @"\license.key";


            //判断License文件是否存在
            if (File.Exists(license_key))
            {
                //读License文件着内容
                Handle_File.LoadDataAllLine(Password, license_key, ref Str_License, ref Num_License, false);
                //判断License文件的标识是否正确
                if (Str_License[0] == "[BRIRATIA LICENSE]")
                {
                    // Reached only when the header from the first read matches. This call differs
                    // from the first only in its final argument, and its result replaces
                    // Str_License and Num_License for the search below.
                    Handle_File.LoadDataAllLine(Password, license_key, ref Str_License, ref Num_License, true);
                    // Stops at the first "[license]" line; the three lines after it are taken in
                    // order as ID, password and key.
                    for (int i = 0; i < Num_License; i++)
                    {
                        if (Str_License[i] == "[license]")
                        {
                            ID = Str_License[i + 1];
                            IDPassword = Str_License[i + 2];
                            license = Str_License[i + 3];
                            break;
                        }

                    }
                }
            }
        }




        #endregion

        #region ————通讯客户端————


        /// <summary>
        /// Each 10-second cycle opens a new TCP connection, sends one status query and does a
        /// single Receive. It maps the reply onto QC_Value and the Lb_S6/Lb_A20 colours, then shuts
        /// the socket down and closes it. Only QC_Value and the error throttle carry over from one
        /// cycle to the next.
        /// </summary>
        public void ClientConnect()//客户端通讯程序
        {
            try
            {
                // Throttles the log. The first error after a good cycle is shown and logged, and
                // later ones stay silent until a cycle ends with a successful Shutdown, which sets
                // this back to 0.
                int FlgShowError_ClientConnect = 0;

                //客户端初始化
                while (true)
                {
                    // Declared outside the try so that the finally block can close a socket that
                    // connected and then failed.
                    Socket Client = null;
                    try
                    {
                        //新建Socket
                        Client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                        //进行Socket连接
                        Client.Connect(new IPEndPoint(IPAddress.Parse(IPAdd), Port));

                        // Turns lime as soon as the connection is made, before any reply arrives;
                        // an unrecognised reply later in the same cycle turns it red again.
                        this.Invoke(new MethodInvoker(() => { Lb_S6.BackColor = Color.Lime; }));

                        //发送QC管制查询指定
                        Handle_Data.ClearValueByte(ref Result);
                        // The query text is fixed, and the reply is matched against three exact
                        // strings below.
                        Result = Handle_Data.ConvertSed_Head("Hello,What's the Status of CW QC_Check");
                        Client.Send(Result);

                        //接收数据
                        Handle_Data.ClearValueByte(ref Result);
                        Client.Receive(Result);

                        // PASS sets QC_Value to 1 and Lb_A20 lime; NG sets it to 0 and Lb_A20 red.
                        // An error reply or any other text turns Lb_S6 red and Lb_A20 white, and
                        // leaves QC_Value at its last value.
                        if (Handle_Data.ConvertRec_Head(Result) == "Hello,The CW QC_Check is PASS")
                        {
                            QC_Value = 1;
                            this.Invoke(new MethodInvoker(() => { Lb_A20.BackColor = Color.Lime; }));
                        }
                        else if (Handle_Data.ConvertRec_Head(Result) == "Hello,The CW QC_Check is NG")
                        {
                            QC_Value = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A20.BackColor = Color.Red; }));
                        }
                        else if (Handle_Data.ConvertRec_Head(Result) == "Hello,Request error")
                        {
                            this.Invoke(new MethodInvoker(() => { Lb_S6.BackColor = Color.Red; }));
                            this.Invoke(new MethodInvoker(() => { Lb_A20.BackColor = Color.White; }));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() => { Lb_S6.BackColor = Color.Red; }));
                            this.Invoke(new MethodInvoker(() => { Lb_A20.BackColor = Color.White; }));
                        }

                        try
                        {
                            // Reaching a clean Shutdown counts as a good cycle and re-arms error
                            // reporting.
                            Client.Shutdown(SocketShutdown.Both);
                            FlgShowError_ClientConnect = 0;
                        }
                        catch (Exception Err)
                        {
                            if (FlgShowError_ClientConnect == 0)
                            {
                                ShowData("QC管制通讯错误：" + Err.Message);
                                SaveData("QC管制通讯错误：" + Err.Message);
                                FlgShowError_ClientConnect = FlgShowError_ClientConnect + 1;
                            }
                        }


                    }
                    catch (Exception Err)
                    {
                        // Connect, send and receive failures land here. The link label goes red,
                        // the QC label white, and QC_Value is left unchanged.
                        this.Invoke(new MethodInvoker(() => { Lb_S6.BackColor = Color.Red; }));
                        this.Invoke(new MethodInvoker(() => { Lb_A20.BackColor = Color.White; }));

                        if (FlgShowError_ClientConnect == 0)
                        {
                            ShowData("QC管制通讯错误：" + Err.Message);
                            SaveData("QC管制通讯错误：" + Err.Message);
                            FlgShowError_ClientConnect = FlgShowError_ClientConnect + 1;
                        }
                    }
                    finally
                    {
                        if (Client != null)
                        {
                            // Runs on both the success and the failure path, so no socket outlives
                            // its cycle.
                            Client.Close();
                        }
                    }
                    // The wait also follows failures, so an unreachable service is retried every
                    // 10 s, with one message per run of consecutive failures.
                    System.Threading.Thread.Sleep(10000);

                }
            }
            catch (Exception Err)
            {
                // Reached only if something outside the per-cycle try throws, and the polling
                // thread then ends for good.
                ShowData("QC管制通讯错误：" + Err.Message);
                SaveData("QC管制通讯错误：" + Err.Message);
            }
        }

        #endregion


        #region ————PLC操作程序————

        /// <summary>
        /// Supervises the serial link. Every 200 ms while FlgPLC is false it tries to open the
        /// port. Each success starts a fresh PLC_Data and Alarm_Run pair, so after PLC_Data drops
        /// the link, reconnecting starts new threads rather than reusing the old ones.
        /// </summary>
        public void PLC_Connect()
        {
            try
            {
                int FlgShowError_PLC = 0;

                while (true)
                {
                    //若PLC通讯标识为false，建立通讯连接
                    if (!FlgPLC)
                    {
                        try
                        {
                            //打开并验证PLC端口是否打开成功
                            if (Fx_PLC.Open(PLC_PortName, PLC_BaudRate, PLC_Parity, PLC_DataBits, PLC_StopBits) == true)
                            {
                                // A successful open re-arms the failure message for the next
                                // outage.
                                FlgShowError_PLC = 0;
                                //更改通讯标识=true
                                FlgPLC = true;
                                //开启监听线程
                                Thread th1 = new Thread(PLC_Data);
                                Thread th2 = new Thread(Alarm_Run);
                                th1.Start();
                                th2.Start();
                                // The message reports the configured port and baud rate, not
                                // anything read back from the PLC.
                                ShowData("三菱FX-PLC通讯成功：端口[" + PLC_PortName + "]，波特率：[" + PLC_BaudRate.ToString() + "]");

                            }
                            //若打开PLC端口失败，则关闭PLC端口
                            else
                            {
                                // Only the first failed open in a run of failures is reported and
                                // followed by a Close. Later attempts retry silently every 200 ms
                                // until one succeeds.
                                if (FlgShowError_PLC == 0)
                                {
                                    FlgShowError_PLC = FlgShowError_PLC + 1;
                                    ShowData("三菱FX-PLC通讯失败：请检查[" + PLC_PortName + "]端口是否正常！");
                                    SaveData("PLC通讯失败！");
                                    try
                                    {
                                        Fx_PLC.Close();
                                    }
                                    catch (Exception Err)
                                    {
                                        ShowData(Err.Message);
                                        SaveData(Err.Message);
                                    }
                                }
                            }
                        }
                        catch (Exception Err)
                        {
                            // Unlike a plain false result, an exception thrown by Open is reported
                            // on every attempt.
                            ShowData("三菱PLC通讯错误：" + Err.Message);
                            SaveData("三菱PLC通讯错误：" + Err.Message);
                        }

                    }
                    //200毫秒扫描一次PLC状态
                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (Exception Err)
            {
                ShowData("三菱PLC通讯错误：" + Err.Message);
                SaveData("三菱PLC通讯错误：" + Err.Message);
            }
        }

        /// <summary>
        /// One pass reads 32 M bits and two D words into the shared fields. It then serves at most
        /// one pending request of each kind (read parameters, write parameters, cutter) before
        /// raising PLC_GetOver. Any exception clears FlgPLC and ends the thread.
        /// </summary>
        public void PLC_Data()
        {
            try
            {
                //循环
                while (true)
                {
                    try
                    {
                        //读取PLC数值
                        Fx_PLC.Read_M(Password, 39, ref Alarm_S1);//Y7
                        Fx_PLC.Read_M(Password, 30, ref Alarm_S2);//Y13
                        Fx_PLC.Read_M(Password, 1, ref Alarm_S3);//Y4
                        Fx_PLC.Read_M(Password, 2, ref Alarm_S4);//Y8
                        Fx_PLC.Read_M(Password, 0, ref Alarm_S5);//Y3


                        Fx_PLC.Read_M(Password, 100, ref Alarm_A1);//DAL_A1
                        Fx_PLC.Read_M(Password, 101, ref Alarm_A2);//DAL_A2
                        Fx_PLC.Read_M(Password, 102, ref Alarm_A3);//DAL_A3
                        Fx_PLC.Read_M(Password, 103, ref Alarm_A4);//DAL_A4
                        Fx_PLC.Read_M(Password, 104, ref Alarm_A5);//DAL_A5
                        Fx_PLC.Read_M(Password, 105, ref Alarm_A6);//DAL_A6
                        Fx_PLC.Read_M(Password, 106, ref Alarm_A7);//DAL_A7
                        Fx_PLC.Read_M(Password, 107, ref Alarm_A8);//DAL_A8
                        Fx_PLC.Read_M(Password, 108, ref Alarm_A9);//DAL_A9
                        Fx_PLC.Read_M(Password, 109, ref Alarm_A10);//DAL_A10
                        Fx_PLC.Read_M(Password, 110, ref Alarm_A11);//DAL_A11
                        Fx_PLC.Read_M(Password, 111, ref Alarm_A12);//DAL_A12
                        Fx_PLC.Read_M(Password, 112, ref Alarm_A13);//DAL_A13
                        Fx_PLC.Read_M(Password, 113, ref Alarm_A14);//DAL_A14
                        Fx_PLC.Read_M(Password, 114, ref Alarm_A15);//DAL_A15
                        Fx_PLC.Read_M(Password, 115, ref Alarm_A16);//DAL_A16
                        Fx_PLC.Read_M(Password, 116, ref Alarm_A17);//DAL_A17
                        Fx_PLC.Read_M(Password, 117, ref Alarm_A18);//DAL_A18
                        // A19 comes from M4, outside the M100–M121 block used by its neighbours.
                        Fx_PLC.Read_M(Password, 4, ref Alarm_A19);//DAL_A19;
                        Fx_PLC.Read_M(Password, 118, ref Alarm_A21);//DAL_A21
                        Fx_PLC.Read_M(Password, 119, ref Alarm_A22);//DAL_A22
                        Fx_PLC.Read_M(Password, 120, ref Alarm_A23);//DAL_A23
                        Fx_PLC.Read_M(Password, 121, ref Alarm_A24);//DAL_A24
                        // The camera link bits are M295–M298, and Alarm_Run reads them with
                        // inverted sense.
                        Fx_PLC.Read_M(Password, 295, ref Alarm_A25);//DAL_A25
                        Fx_PLC.Read_M(Password, 296, ref Alarm_A26);//DAL_A26
                        Fx_PLC.Read_M(Password, 297, ref Alarm_A27);//DAL_A27
                        Fx_PLC.Read_M(Password, 298, ref Alarm_A28);//DAL_A28

                        // D56 feeds the speed label and D217 the scan-period label through
                        // Show_Speed; one word each.
                        Fx_PLC.Read_D(Password, 56, 1, ref Alarm_Speed_Value);
                        Fx_PLC.Read_D(Password, 217, 1, ref Alarm_Scanf_Value);

                        System.Threading.Thread.Sleep(10);
                        // Read requests are served before write requests in the same pass. A write
                        // raises Flg_Get_Value, so the next pass reads the same registers back,
                        // refreshes the text boxes and logs the values the PLC actually holds.
                        if (Flg_Get_Value == true)
                        {
                            Flg_Get_Value = false;
                            Get_PLCValue();
                            System.Threading.Thread.Sleep(10);
                        }

                        if (Flg_Write_Value == true)
                        {
                            Flg_Write_Value = false;
                            Write_PLCValue();
                            Flg_Get_Value = true;
                            System.Threading.Thread.Sleep(10);
                        }

                        // Each cutter request becomes a single M2 write. The flag is lowered
                        // before the write, so a write that throws is not retried after
                        // reconnection.
                        if (FlgCUT_ON == true)
                        {
                            FlgCUT_ON = false;
                            Fx_PLC.Set_M(Password, 2, true);
                            System.Threading.Thread.Sleep(10);
                        }
                        else if (FlgCUT_OFF == true)
                        {
                            FlgCUT_OFF = false;
                            Fx_PLC.Set_M(Password, 2, false);
                            System.Threading.Thread.Sleep(10);
                        }

                        // Set only after the reads and any request handling have finished, so
                        // Alarm_Run repaints from a completed pass.
                        PLC_GetOver = true;

                    }
                    catch (Exception Err)
                    {
                        // Clearing FlgPLC stops Alarm_Run and lets PLC_Connect reopen the port.
                        // The break ends this thread, and PLC_Connect starts a new one after
                        // reconnecting.
                        FlgPLC = false;

                        ShowData("三菱PLC通讯错误：" + Err.Message);
                        SaveData("三菱PLC通讯错误：" + Err.Message);
                        break;
                    }
                    //100毫秒扫描一次PLC状态
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception Err)
            {
                ShowData("三菱PLC通讯错误：" + Err.Message);
                SaveData("三菱PLC通讯错误：" + Err.Message);
            }
        }

        //PLC数值操作
        public void Alarm_Run()
        {
            // Repaints the status and alarm labels from the bits PLC_Data stored, and for most
            // signals logs the abnormal state once per onset through a local counter. The loop
            // ends when FlgPLC goes false. Any exception from a repaint, for example an Invoke
            // after the form is gone, breaks the loop and ends the thread.
            try
            {
                int FlgShowError_Alarm = 0;

                // One counter per signal. 0 means its abnormal state has not been reported yet;
                // the first report increments it, and a return to normal sets it back to 0. A
                // fault that lasts many passes is therefore logged once, while its label is
                // repainted on every pass.
                int FlgAlarm_S1 = 0;
                int FlgAlarm_S2 = 0;
                int FlgAlarm_S3 = 0;
                int FlgAlarm_S4 = 0;
                int FlgAlarm_S5 = 0;

                int FlgAlarm_A1 = 0;
                int FlgAlarm_A2 = 0;
                int FlgAlarm_A3 = 0;
                int FlgAlarm_A4 = 0;
                int FlgAlarm_A5 = 0;
                int FlgAlarm_A6 = 0;
                int FlgAlarm_A7 = 0;
                int FlgAlarm_A8 = 0;
                int FlgAlarm_A9 = 0;
                int FlgAlarm_A10 = 0;
                int FlgAlarm_A11 = 0;
                int FlgAlarm_A12 = 0;
                int FlgAlarm_A13 = 0;
                int FlgAlarm_A14 = 0;
                int FlgAlarm_A15 = 0;
                int FlgAlarm_A16 = 0;
                int FlgAlarm_A17 = 0;
                int FlgAlarm_A18 = 0;

                // A19 has no counter because it is only coloured, never logged.
                int FlgAlarm_A21 = 0;
                int FlgAlarm_A22 = 0;
                int FlgAlarm_A23 = 0;
                int FlgAlarm_A24 = 0;
                int FlgAlarm_A25 = 0;
                int FlgAlarm_A26 = 0;
                int FlgAlarm_A27 = 0;
                int FlgAlarm_A28 = 0;

                // Checked before each pass. Once PLC_Data clears FlgPLC this thread finishes, even
                // while it is waiting at the check below.
                while (FlgPLC)
                {

                    // Waits for PLC_Data to complete a pass; the flag is lowered at the end of
                    // this loop body, not here.
                    if (!PLC_GetOver)
                    {
                        continue;
                    }

                    //停止更新数据和优化数据刷新频率
                    System.Threading.Thread.Sleep(100);

                    try
                    {
                        // Speed and scan time are refreshed on each repaint, and an exception here
                        // also ends the thread.
                        Show_Speed();
                        FlgShowError_Alarm = 0;
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        FlgShowError_Alarm = FlgShowError_Alarm + 1;
                        break;
                    }

                    //Y7紧急停机
                    try
                    {
                        // S1 is high for normal operation: true paints lime and re-arms the log,
                        // false logs the emergency-stop message once and paints red.
                        if (Alarm_S1)
                        {
                            FlgAlarm_S1 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_S1.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_S1 == 0)
                            {
                                ShowData("系统状态：紧急停止！");
                                SaveData("系统状态：紧急停止！");
                                FlgAlarm_S1++;
                            }

                            this.Invoke(new MethodInvoker(() => { Lb_S1.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //Y13启动状态
                    try
                    {
                        // Same sense as S1: true means running, and false logs the stopped state
                        // once.
                        if (Alarm_S2)
                        {
                            FlgAlarm_S2 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_S2.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_S2 == 0)
                            {
                                ShowData("系统状态：停止状态！");
                                SaveData("系统状态：停止状态！");
                                FlgAlarm_S2++;
                            }

                            this.Invoke(new MethodInvoker(() => { Lb_S2.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //Y4手动自动
                    try
                    {
                        // Reversed sense: true means manual mode, which is logged once and painted
                        // red; automatic mode (false) is lime.
                        if (Alarm_S3)
                        {
                            if (FlgAlarm_S3 == 0)
                            {
                                ShowData("系统状态：手动状态！");
                                SaveData("系统状态：手动状态！");
                                FlgAlarm_S3++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_S3.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_S3 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_S3.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //Y8切刀激光开启
                    try
                    {
                        // Besides colouring Lb_S4, this keeps FlgCUT in step with the bit, and
                        // Btn_CUT_Click chooses its next request from that copy.
                        if (Alarm_S4)
                        {
                            FlgCUT = true;
                            FlgAlarm_S4 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_S4.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            FlgCUT = false;
                            if (FlgAlarm_S4 == 0)
                            {
                                ShowData("系统状态：切刀激光未开启！");
                                SaveData("系统状态：切刀激光未开启！");
                                FlgAlarm_S4++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_S4.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //Y3监控失败
                    try
                    {
                        // True means the PLC reports monitoring as active; false logs the
                        // monitoring failure once and paints red.
                        if (Alarm_S5)
                        {
                            FlgAlarm_S5 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_S5.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_S5 == 0)
                            {
                                ShowData("系统状态：PLC监控失败！");
                                SaveData("系统状态：PLC监控失败！");
                                FlgAlarm_S5++;
                            }

                            this.Invoke(new MethodInvoker(() => { Lb_S5.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A1料带弹簧报警
                    try
                    {
                        // Standard alarm pattern, repeated for A2–A18 and A21–A24. True logs the
                        // message on the first pass of the fault and paints red; false re-arms the
                        // counter and paints lime. A1 is bit M100.
                        if (Alarm_A1)
                        {
                            if (FlgAlarm_A1 == 0)
                            {
                                ShowData("报警：料带弹簧！");
                                SaveData("报警：料带弹簧！");
                                FlgAlarm_A1++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A1.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A1 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A1.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A2拍照传感器异常
                    try
                    {
                        // Bit M101, same once-per-onset pattern as A1.
                        if (Alarm_A2)
                        {
                            if (FlgAlarm_A2 == 0)
                            {
                                ShowData("报警：拍照传感器！");
                                SaveData("报警：拍照传感器！");
                                FlgAlarm_A2++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A2.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A2 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A2.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A3 位置传感器[1]异常
                    try
                    {
                        // Bit M102, same pattern.
                        if (Alarm_A3)
                        {
                            if (FlgAlarm_A3 == 0)
                            {
                                ShowData("报警：位置[1]传感器异常！");
                                SaveData("报警：位置[1]传感器异常！");
                                FlgAlarm_A3++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A3.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A3 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A3.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A4 位置传感器[2]异常
                    try
                    {
                        // Bit M103, same pattern.
                        if (Alarm_A4)
                        {
                            if (FlgAlarm_A4 == 0)
                            {
                                ShowData("报警：位置[2]传感器异常！");
                                SaveData("报警：位置[2]传感器异常！");
                                FlgAlarm_A4++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A4.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A4 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A4.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A5 料带未离断
                    try
                    {
                        // Bit M104, same pattern.
                        if (Alarm_A5)
                        {
                            if (FlgAlarm_A5 == 0)
                            {
                                ShowData("报警：料带未离断！");
                                SaveData("报警：料带未离断！");
                                FlgAlarm_A5++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A5.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A5 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A5.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A6 焊接异常
                    try
                    {
                        // Bit M105, same pattern.
                        if (Alarm_A6)
                        {
                            if (FlgAlarm_A6 == 0)
                            {
                                ShowData("报警：焊接异常！");
                                SaveData("报警：焊接异常！");
                                FlgAlarm_A6++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A6.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A6 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A6.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A7 差速报警
                    try
                    {
                        // Bit M106, same pattern.
                        if (Alarm_A7)
                        {
                            if (FlgAlarm_A7 == 0)
                            {
                                ShowData("报警：差速报警！");
                                SaveData("报警：差速报警！");
                                FlgAlarm_A7++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A7.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A7 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A7.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A8 激光未就绪
                    try
                    {
                        // Bit M107, same pattern.
                        if (Alarm_A8)
                        {
                            if (FlgAlarm_A8 == 0)
                            {
                                ShowData("报警：激光未就绪！");
                                SaveData("报警：激光未就绪！");
                                FlgAlarm_A8++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A8.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A8 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A8.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A9检测停机
                    try
                    {
                        // Bit M108, same pattern.
                        if (Alarm_A9)
                        {
                            if (FlgAlarm_A9 == 0)
                            {
                                ShowData("报警：检测停机！");
                                SaveData("报警：检测停机！");
                                FlgAlarm_A9++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A9.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A9 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A9.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A10 检测周期报警
                    try
                    {
                        // Bit M109, same pattern.
                        if (Alarm_A10)
                        {
                            if (FlgAlarm_A10 == 0)
                            {
                                ShowData("报警：检测周期报警！");
                                SaveData("报警：检测周期报警！");
                                FlgAlarm_A10++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A10.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A10 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A10.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A11 Bypass模块停止
                    try
                    {
                        // Bit M110, same pattern.
                        if (Alarm_A11)
                        {
                            if (FlgAlarm_A11 == 0)
                            {
                                ShowData("报警：Bypass停机！");
                                SaveData("报警：Bypass停机！");
                                FlgAlarm_A11++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A11.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A11 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A11.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }


                    //DAL_A12 废料盒QC管制
                    try
                    {
                        // Bit M111, same pattern.
                        if (Alarm_A12)
                        {
                            if (FlgAlarm_A12 == 0)
                            {
                                ShowData("报警：废料盒QC管制！");
                                SaveData("报警：废料盒QC管制！");
                                FlgAlarm_A12++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A12.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A12 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A12.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A13 切刀防护罩异常
                    try
                    {
                        // Bit M112, same pattern.
                        if (Alarm_A13)
                        {
                            if (FlgAlarm_A13 == 0)
                            {
                                ShowData("报警：切刀防护罩异常！");
                                SaveData("报警：切刀防护罩异常！");
                                FlgAlarm_A13++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A13.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A13 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A13.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A14 前安全门开关异常
                    try
                    {
                        // Bit M113, same pattern.
                        if (Alarm_A14)
                        {
                            if (FlgAlarm_A14 == 0)
                            {
                                ShowData("报警：前安全门开关异常！");
                                SaveData("报警：前安全门开关异常！");
                                FlgAlarm_A14++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A14.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A14 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A14.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A15 后安全门开关异常
                    try
                    {
                        // Bit M114, same pattern.
                        if (Alarm_A15)
                        {
                            if (FlgAlarm_A15 == 0)
                            {
                                ShowData("报警：后安全门开关异常！");
                                SaveData("报警：后安全门开关异常！");
                                FlgAlarm_A15++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A15.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A15 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A15.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A16 电机[1]异常
                    try
                    {
                        // Bit M115, same pattern.
                        if (Alarm_A16)
                        {
                            if (FlgAlarm_A16 == 0)
                            {
                                ShowData("报警：电机[1]异常！");
                                SaveData("报警：电机[1]异常！");
                                FlgAlarm_A16++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A16.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A16 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A16.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A17 电机[2]异常
                    try
                    {
                        // Bit M116, same pattern.
                        if (Alarm_A17)
                        {
                            if (FlgAlarm_A17 == 0)
                            {
                                ShowData("报警：电机[2]异常！");
                                SaveData("报警：电机[2]异常！");
                                FlgAlarm_A17++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A17.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A17 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A17.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A18 切刀异常
                    try
                    {
                        // Bit M117, the last of the contiguous M100–M117 block.
                        if (Alarm_A18)
                        {
                            if (FlgAlarm_A18 == 0)
                            {
                                ShowData("报警：切刀异常！");
                                SaveData("报警：切刀异常！");
                                FlgAlarm_A18++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A18.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A18 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A18.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //DAL_A19 料带感应无料
                    try
                    {
                        // Has no counter and no log entry: A19 only changes the colour of Lb_A19,
                        // which is red while M4 is set.
                        if (Alarm_A19)
                        {
                            this.Invoke(new MethodInvoker(() => { Lb_A19.BackColor = Color.Red; }));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() => { Lb_A19.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }



                    //129相机连续NG
                    try
                    {
                        // Bit M118, the first of the four camera NG bits M118–M121; normal alarm
                        // pattern.
                        if (Alarm_A21)
                        {
                            if (FlgAlarm_A21 == 0)
                            {
                                ShowData("报警：129相机连续NG！");
                                SaveData("报警：129相机连续NG！");
                                FlgAlarm_A21++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A21.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A21 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A21.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //130相机连续NG
                    try
                    {
                        // Bit M119, normal alarm pattern.
                        if (Alarm_A22)
                        {
                            if (FlgAlarm_A22 == 0)
                            {
                                ShowData("报警：130相机连续NG！");
                                SaveData("报警：130相机连续NG！");
                                FlgAlarm_A22++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A22.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A22 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A22.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //131相机连续NG
                    try
                    {
                        // Bit M120, normal alarm pattern.
                        if (Alarm_A23)
                        {
                            if (FlgAlarm_A23 == 0)
                            {
                                ShowData("报警：131相机连续NG！");
                                SaveData("报警：131相机连续NG！");
                                FlgAlarm_A23++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A23.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A23 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A23.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //132相机连续NG
                    try
                    {
                        // Bit M121, normal alarm pattern.
                        if (Alarm_A24)
                        {
                            if (FlgAlarm_A24 == 0)
                            {
                                ShowData("报警：132相机连续NG！");
                                SaveData("报警：132相机连续NG！");
                                FlgAlarm_A24++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A24.BackColor = Color.Red; }));
                        }
                        else
                        {
                            FlgAlarm_A24 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A24.BackColor = Color.Lime; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //129相机通讯异常
                    try
                    {
                        // Inverted compared with the NG alarms. M295 true means the camera link is
                        // up and paints lime; false logs the offline message once and paints red.
                        // A26–A28 follow the same rule.
                        if (Alarm_A25)
                        {
                            FlgAlarm_A25 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A25.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_A25 == 0)
                            {
                                ShowData("报警：129相机离线！");
                                SaveData("报警：129相机离线！");
                                FlgAlarm_A25++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A25.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //130相机通讯异常
                    try
                    {
                        // Bit M296, inverted like A25.
                        if (Alarm_A26)
                        {
                            FlgAlarm_A26= 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A26.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_A26 == 0)
                            {
                                ShowData("报警：130相机离线！");
                                SaveData("报警：130相机离线！");
                                FlgAlarm_A26++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A26.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //131相机通讯异常
                    try
                    {
                        // Bit M297, inverted like A25.
                        if (Alarm_A27)
                        {
                            FlgAlarm_A27 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A27.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_A27 == 0)
                            {
                                ShowData("报警：131相机离线！");
                                SaveData("报警：131相机离线！");
                                FlgAlarm_A27++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A27.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }

                    //132相机通讯异常
                    try
                    {
                        // Bit M298, inverted like A25.
                        if (Alarm_A28)
                        {
                            FlgAlarm_A28 = 0;
                            this.Invoke(new MethodInvoker(() => { Lb_A28.BackColor = Color.Lime; }));
                        }
                        else
                        {
                            if (FlgAlarm_A28 == 0)
                            {
                                ShowData("报警：132相机离线！");
                                SaveData("报警：132相机离线！");
                                FlgAlarm_A28++;
                            }
                            this.Invoke(new MethodInvoker(() => { Lb_A28.BackColor = Color.Red; }));
                        }
                    }
                    catch (Exception Err)
                    {
                        ShowData(Err.Message);
                        break;
                    }
                    // Lowered only when every block has run without a break, which leaves the next
                    // repaint to the next completed PLC_Data pass.
                    PLC_GetOver = false;
                }
            }
            catch (Exception Err)
            {
                // Reached only for exceptions outside the per-block handlers, and the thread then
                // ends.
                ShowData("三菱PLC通讯错误：" + Err.Message);
                SaveData("三菱PLC通讯错误：" + Err.Message);
            }
        }
        //读取PLC数据
        public void Get_PLCValue()
        {
            // Runs on the PLC_Data thread. It reads D500–D506 one word each, then shows them on
            // the UI thread and logs all four. If a read throws, the error is reported and the
            // arrays keep their previous contents, so the text boxes and the log line show the
            // last values held.
            try
            {
                Fx_PLC.Read_D(Password, 500, 1, ref Alarm_Value_A);
                Fx_PLC.Read_D(Password, 502, 1, ref Alarm_Value_B);
                Fx_PLC.Read_D(Password, 504, 1, ref Alarm_Value_C);
                Fx_PLC.Read_D(Password, 506, 1, ref Alarm_Value_D);
            }
            catch (Exception Err)
            {
                ShowData("三菱PLC通讯错误：" + Err.Message);
                SaveData("三菱PLC通讯错误：" + Err.Message);
            }


            // Text boxes may only be changed on the UI thread, and each Invoke blocks this PLC
            // thread until its copy is done.
            this.Invoke(new MethodInvoker(Show_CutValue1));
            this.Invoke(new MethodInvoker(Show_CutValue2));
            this.Invoke(new MethodInvoker(Show_CutValue3));
            this.Invoke(new MethodInvoker(Show_CutValue4));

            // One log line records all four parameters with their register names.
            SaveData("拉料电机切料参数(D500)： " + Alarm_Value_A[0].ToString() + "， 送料电机切料参数(D502)： " + Alarm_Value_B[0].ToString() + "， 拉料电机焊接参数(D504)： " + Alarm_Value_C[0].ToString()
                + "， 送料电机焊接参数(D506)： " + Alarm_Value_D[0].ToString());
        }
        //写PLC数据
        public void Write_PLCValue()
        {
            // Pulls the four text boxes into the arrays on the UI thread before writing. Text that
            // is not a whole number in -32768..32767 makes Convert.ToInt16 throw. Invoke rethrows
            // that exception here, outside the try below, so it reaches PLC_Data's handler, which
            // clears FlgPLC and ends the PLC thread until PLC_Connect reopens the link.
            this.Invoke(new MethodInvoker(Read_CutValue1));
            this.Invoke(new MethodInvoker(Read_CutValue2));
            this.Invoke(new MethodInvoker(Read_CutValue3));
            this.Invoke(new MethodInvoker(Read_CutValue4));
            //写PLC数值
            try
            {
                // Written in the same order they are read; the caller raises Flg_Get_Value
                // afterwards so these values are read back.
                Fx_PLC.Write_D(Password, 500, 1, ref Alarm_Value_A);
                Fx_PLC.Write_D(Password, 502, 1, ref Alarm_Value_B);
                Fx_PLC.Write_D(Password, 504, 1, ref Alarm_Value_C);
                Fx_PLC.Write_D(Password, 506, 1, ref Alarm_Value_D);
            }
            catch (Exception Err)
            {
                ShowData("三菱PLC通讯错误：" + Err.Message);
                SaveData("三菱PLC通讯错误：" + Err.Message);
            }
        }
        //显示当前速度
        public void Show_Speed()
        {
            // Multiplies D56 by 60 for the label, so a D56 of 5 shows 300. The next line shows
            // D217 unchanged.
            this.Invoke(new MethodInvoker(() => { Lb_Speed.Text = "当前设备运行速度(Pcs/Min)：" + (Alarm_Speed_Value[0] * 60).ToString(); }));
            this.Invoke(new MethodInvoker(() => { Lb_Scanf.Text = "当前PLC扫描周期(ms)：" + Alarm_Scanf_Value[0].ToString(); }));
        }
        #endregion


        #region ————登录界面倒计时退出程序————


        /// <summary>
        /// Stops Timer_Login first so the 120000 ms timer fires only once per start. It then
        /// returns the form to the logged-out state with all four control groups disabled.
        /// </summary>
        private void Timer_Login_Tick(object sender, EventArgs e)
        {
            Timer_Login.Stop();

            ShowData("退出管理员登录！");
            Btn_Login.Text = "管理员登录";
            GB_Alarm.Enabled = false;
            GB_Control.Enabled = false;
            GB_DATA.Enabled = false;
            GB_Power.Enabled = false;
        }
        /// <summary>
        /// Timer_Password is enabled at design time with the default 100 ms interval, so Password
        /// follows a change of date while the program runs. The formula has to match the one in
        /// Alarm_Load.
        /// </summary>
        private void Timer_Password_Tick(object sender, EventArgs e)
        {
            Password = Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913);
        }
        private void timer_UPDATE_Tick(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + @"\UPDATE.exe");
                System.Threading.Thread.Sleep(200);
                Process.Start(Application.StartupPath + @"\UPLOAD.exe");
            }
            catch (Exception Err)
            {
                ShowData(Err.Message);
            }

        }


        #endregion


        #region ————按钮相关操作————
        /// <summary>
        /// Raises Flg_Get_Value on every click, whether logging in or out, so the parameter text
        /// boxes are refreshed from the PLC on the next pass. With the logged-out caption it opens
        /// the login form; with any other caption it logs out and disables the groups.
        /// </summary>
        private void Btn_Login_Click(object sender, EventArgs e)
        {
            Flg_Get_Value = true;

            if (Btn_Login.Text == "管理员登录")
            {
                //打开管理员登陆界面
                Alarm_Login f1 = new Alarm_Login();
                f1.Show();
            }
            else
            {
                ShowData("退出管理员登录！");
                Btn_Login.Text = "管理员登录";
                GB_Alarm.Enabled = false;
                GB_Control.Enabled = false;
                GB_DATA.Enabled = false;
                GB_Power.Enabled = false;
            }
        }
        /// <summary>
        /// Only queues a request; PLC_Data performs the M2 write on its next pass. FlgCUT is the
        /// last value Alarm_Run copied from M2, so a second click before the next repaint queues
        /// the same direction again.
        /// </summary>
        private void Btn_CUT_Click(object sender, EventArgs e)
        {
            if (FlgCUT)
            {
                FlgCUT_OFF = true;
                ShowData("关闭切刀！");
                SaveData("关闭切刀！");
            }
            else
            {
                FlgCUT_ON = true;
                ShowData("打开切刀！");
                SaveData("打开切刀！");
            }
        }
        /// <summary>
        /// Hands the Computer_IP app setting to Handle_Computer. The on-screen message announces a
        /// 10 s delay, and the action is logged.
        /// </summary>
        private void Btn_Restart_Click(object sender, EventArgs e)
        {
            Handle_Computer.Computer_Restart(System.Configuration.ConfigurationManager.AppSettings["Computer_IP"]);
            ShowData("警告：将于10s后重启所有电脑，请及时保存数据！");
            SaveData("设备重启！");
        }
        /// <summary>
        /// Same as the restart button, but for shutdown.
        /// </summary>
        private void Btn_Shutdown_Click(object sender, EventArgs e)
        {
            Handle_Computer.Computer_ShutDown(System.Configuration.ConfigurationManager.AppSettings["Computer_IP"]);
            ShowData("警告：将于10s后关闭所有电脑，请及时保存数据！");
            SaveData("设备关机！");
        }
        /// <summary>
        /// Queues a parameter write. The values are taken from the text boxes only when PLC_Data
        /// runs Write_PLCValue, not at click time.
        /// </summary>
        private void Btn_WritePLC_Click(object sender, EventArgs e)
        {
            Flg_Write_Value = true;
            ShowData("切焊参数修改！");
            SaveData("切焊参数修改！");
        }
        /// <summary>
        /// Starts UPDATE.exe and then UPLOAD.exe from the application folder, 100 ms apart, on the
        /// UI thread. A missing file makes Process.Start throw, and the error is shown in the
        /// message list.
        /// </summary>
        private void Btn_UPDATE_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + @"\UPDATE.exe");
                System.Threading.Thread.Sleep(100);
                Process.Start(Application.StartupPath + @"\UPLOAD.exe");
            }
            catch (Exception Err)
            {
                ShowData(Err.Message);
            }
        }
        private void Btn_Mini_Click(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(() => { this.WindowState = FormWindowState.Minimized; }));
        }
        /// <summary>
        /// Terminates the process at once, so the form's close handlers, including the PLC port
        /// close in FormClosing, do not run on this path.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
            Application.ExitThread();
            Application.Exit();
        }

        #endregion

        #region ————Vision索引————
        private void refreshProgramListButton_Click(object sender, EventArgs e)
        {
            updateProgramsList();
        }

        private void refreshDeviceListButton_Click(object sender, EventArgs e)
        {
            searchVisionDevices();
        }

        /// <summary>
        /// Works as a toggle. When connecting, it parses the port box (a non-number throws before
        /// anything is sent) and builds network details with 5000 as the timeout argument. It
        /// attaches the connection event handlers before calling Connect, so the first connection
        /// events find their handlers in place.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (visionDevice.IsConnected)
            {
                visionDevice.Disconnect();
                return;
            }

            VisionDeviceConnectionDetails connectionDetails = VisionDeviceConnectionDetails.CreateForNetworkConnection(connectIpAddressTextBox.Text, int.Parse(connectPortTextBox.Text), 5000);
            visionDevice.SetupConnection(connectionDetails);
            InitializeVisionDeviceConnectionEvents(visionDevice);
            visionDevice.Connect();
        }

        private void copyFileFromDeviceButton_Click(object sender, EventArgs e)
        {
            // The selected program name is resolved relative to the device's programs folder
            // before the save dialog opens.
            copyFileFromDevice(VisionFile.CreatePathRelativeToProgramsFolder(programsCheckListBox.SelectedItem as string));
        }

        private void copyFileToDeviceButton_Click(object sender, EventArgs e)
        {
            copyFileToDevice();
        }

        /// <summary>
        /// Reads the current state first, then requests the opposite. The button caption and radio
        /// button are updated by the online and offline listener events, not here.
        /// </summary>
        private void onlineButton_Click(object sender, EventArgs e)
        {
            visionDevice.GetOnlineState(Afterward.IfSuccess<bool>((bool isOnline) =>
            {
                visionDevice.SetOnline(!isOnline, Afterward.DoNothing());
            }));
        }

        private void triggerButton_Click(object sender, EventArgs e)
        {
            // After a successful trigger, the image, real and integer ports are fetched in one
            // request to show the result.
            visionDevice.Trigger(Afterward.IfSuccess(() => { updateOperationUI(); }));
        }

        private void writeRealButton_Click(object sender, EventArgs e)
        {
            UpdateVisionPorts();
            double realValue = Convert.ToDouble(realValueTextBox.Text);
            visionDevice.SetRealPortValue(realPort, realValue, Afterward.IfSuccess(() => { updateOperationUI(); }));
        }

        private void writeIntegerButton_Click(object sender, EventArgs e)
        {
            // Same as the real write, with Convert.ToInt32 for the value.
            UpdateVisionPorts();
            int intValue = Convert.ToInt32(integerValueTextBox.Text);
            visionDevice.SetIntegerPortValue(integerPort, intValue, Afterward.IfSuccess(() => { updateOperationUI(); }));
        }

        private void readRealButton_Click(object sender, EventArgs e)
        {
            UpdateVisionPorts();
            // The value box is overwritten only when the read succeeds.
            visionDevice.GetRealPortValue(realPort, Afterward.IfSuccess<double>((double realValue) =>
            {
                realValueTextBox.Text = realValue.ToString();
            }));
        }

        private void readIntegerButton_Click(object sender, EventArgs e)
        {
            UpdateVisionPorts();
            visionDevice.GetIntegerPortValue(integerPort, Afterward.IfSuccess<int>((int intValue) =>
            {
                integerValueTextBox.Text = intValue.ToString();
            }));
        }

        /// <summary>
        /// Listener handlers are attached once, from the constructor. Each one increments its own
        /// counter, and the online and offline handlers also mirror the state in the radio button
        /// and button caption.
        /// </summary>
        private void InitializeVisionDeviceEventListenerEvents(VisionDevice device)
        {
            device.EventListener.DidGoOnline += (object sender, VisionEventArgs eventArgs) =>
            {
                onlineEventCount++;
                onlineEventsTextBox.Text = onlineEventCount.ToString();
                onlineRadioButton.Checked = true;
                onlineButton.Text = "Go Offline";
            };
            device.EventListener.DidGoOffline += (object sender, VisionEventArgs eventArgs) =>
            {
                offlineEventCount++;
                offlineEventsTextBox.Text = offlineEventCount.ToString();
                onlineRadioButton.Checked = false;
                onlineButton.Text = "Go Online";
            };
            device.EventListener.DidAcquiredAnImage += (object sender, VisionEventArgs eventArgs) =>
            {
                imageInEventsCount++;
                imageInEventsTextBox.Text = imageInEventsCount.ToString();
            };
        }

        /// <summary>
        /// Attached on each Connect click. The "- 1" and "- 2" suffixes tell a dropped connection
        /// apart from a failed attempt, and a failure report is ignored when the device already
        /// counts as connected.
        /// </summary>
        private void InitializeVisionDeviceConnectionEvents(VisionDevice device)
        {
            device.DeviceConnection.WillTryToConnectHandler += (object sender, VisionEventArgs args) =>
            {
                connectionStateLabel.Text = "Connecting...";
                connectionStateLabel.ForeColor = Color.Orange;
            };
            device.DeviceConnection.DidConnectHandler += (object sender, VisionEventArgs eventArgs) =>
            {
                connectButton.Text = "Disconnect";
                connectionStateLabel.Text = "Connected";
                connectionStateLabel.ForeColor = Color.Green;
                // On connect, the online state and program list are fetched from the device.
                updateUIOnConnect();
            };
            device.DeviceConnection.DidDisconnectHandler += (object sender, VisionEventArgs eventArgs) =>
            {
                connectButton.Text = "Connect";
                connectionStateLabel.Text = "Disconnected - 1";
                connectionStateLabel.ForeColor = Color.Red;
                updateUIOnDisconnect();
            };
            device.DeviceConnection.DidFailToConnectHandler += (object sender, VisionEventArgs eventArgs) =>
            {
                if (this.visionDevice.IsConnected)
                {
                    return;
                }
                connectButton.Text = "Connect";
                connectionStateLabel.Text = "Disconnected - 2";
                connectionStateLabel.ForeColor = Color.Red;
                updateUIOnDisconnect();
            };
        }

        private void UpdateVisionPorts()
        {
            // Copies the three path boxes into the shared port objects; callers run it right
            // before each device request.
            imagePort.Path = imagePortPathTextBox.Text;
            realPort.Path = realPortPathTextBox.Text;
            integerPort.Path = integerPortPathTextBox.Text;
        }

        /// <summary>
        /// The search is asynchronous, and the label shows progress. On success both lists are
        /// cleared and refilled in the same order, so index i in devicesListBox is
        /// discoveredVisionDevices[i]. An empty result leaves both empty with a "none found" label,
        /// and a failure raises the red banner.
        /// </summary>
        private void searchVisionDevices()
        {
            searchingDevicesLabel.Text = "Searching Vision Devices...";
            visionDeviceDiscovery.DiscoverDevices(Afterward.IfSuccessIfFailure<List<VisionDeviceInfo>>(
                (List<VisionDeviceInfo> visionDevices) =>
                {
                    discoveredVisionDevices.Clear();
                    devicesListBox.Items.Clear();
                    if (visionDevices.Count() == 0)
                    {
                        searchingDevicesLabel.Text = "No Vision Devices founded";
                        return;
                    }
                    searchingDevicesLabel.Text = "Vision Devices:";
                    foreach (VisionDeviceInfo deviceInfo in visionDevices)
                    {
                        discoveredVisionDevices.Add(deviceInfo);
                        devicesListBox.Items.Add(deviceInfo.IpAddress);
                    }
                },
                (OperationResult<List<VisionDeviceInfo>> operationResult) =>
                {
                    ShowText("Error: " + operationResult.Message + "in VisionDeviceDiscover");
                }));
        }

        /// <summary>
        /// Fills the read-only info boxes on the Devices tab from one discovery record.
        /// </summary>
        private void displayVisionDeviceInfo(VisionDeviceInfo visionDeviceInfo)
        {
            nameTextBox.Text = visionDeviceInfo.DeviceName;
            commentTextBox.Text = visionDeviceInfo.Comment;
            boardIdTextBox.Text = visionDeviceInfo.Model;
            versionTextBox.Text = visionDeviceInfo.Version;
            serialNumberTextBox.Text = visionDeviceInfo.SerialNumber;
            licenseLevelTextBox.Text = visionDeviceInfo.LicenseLevel.ToString();
            portTextBox.Text = visionDeviceInfo.Port.ToString();
            sdkPortTextBox.Text = visionDeviceInfo.SdkPort.ToString();
            ipMaskTextBox.Text = visionDeviceInfo.IpMask;
        }

        /// <summary>
        /// Reconciles every program's check mark with its Loaded flag, not only the one clicked: a
        /// checked but unloaded program is loaded, and an unchecked loaded one is unloaded. Each
        /// completion, failed or not, reloads the list, which resets the check marks to what the
        /// device reports.
        /// </summary>
        private void programsCheckListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (string programName in programsCheckListBox.Items)
            {
                Boolean isChecked = programsCheckListBox.CheckedItems.Contains(programName);

                foreach (VisionFileData file in visionPrograms)
                {
                    if (file.FileName.Equals(programName))
                    {
                        if (file.Loaded != isChecked)
                        {
                            VisionFilePath filePath = VisionFile.CreatePathRelativeToProgramsFolder(file.FileName);

                            if (isChecked == true)
                            {
                                visionDevice.LoadFile(filePath, (OperationResult operationResult) =>
                                {
                                    updateProgramsList();
                                });
                            }
                            else
                            {
                                visionDevice.UnloadFile(filePath, (OperationResult operationResult) => { updateProgramsList(); });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces visionPrograms with the device's list and rebuilds the check list from it.
        /// Items.Count - 1 is the index of the item just added, so each mark matches its own file's
        /// Loaded flag.
        /// </summary>
        private void updateProgramsList()
        {
            visionDevice.GetProgramsFiles(Afterward.IfSuccess<List<VisionFileData>>((List<VisionFileData> files) =>
            {
                visionPrograms = files;
                programsCheckListBox.Items.Clear();
                foreach (VisionFileData file in visionPrograms)
                {
                    programsCheckListBox.Items.Add(file.FileName);
                    programsCheckListBox.SetItemChecked(programsCheckListBox.Items.Count - 1, file.Loaded);
                }
            }));
        }

        /// <summary>
        /// Suggests the device path as the local file name. Cancelling the dialog does nothing, and
        /// the callback does not report the copy result.
        /// </summary>
        private void copyFileFromDevice(VisionFile visionFile)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Copy File from Vision Device";
            saveDialog.FileName = (visionFile as VisionFilePath).Path;
            saveDialog.Filter = "vp files (*.vp)|*.vp|All files (*.*)|*.*";
            saveDialog.RestoreDirectory = true;
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            visionDevice.CopyFileFromVisionDevice(saveDialog.FileName, visionFile, Afterward.DoNothing());
        }

        /// <summary>
        /// Only the file-name part (SafeFileName) is kept, which places the copy directly in the
        /// device's programs folder; on success the program list is refreshed.
        /// </summary>
        private void copyFileToDevice()
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Copy Program File to Vision Device";
            openDialog.Filter = "vp files (*.vp)|*.vp|All files (*.*)|*.*";
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            VisionFile targetFile = VisionFile.CreatePathRelativeToProgramsFolder(openDialog.SafeFileName);
            visionDevice.CopyFileToVisionDevice(openDialog.FileName, targetFile, Afterward.IfSuccess(() => { updateProgramsList(); }));
        }

        /// <summary>
        /// Fetches the image, real and integer ports in one request. A new bitmap replaces the
        /// shown one only when both the image and its bitmap exist, and the old image is disposed
        /// first to release its memory. The two value boxes are updated either way.
        /// </summary>
        private void updateOperationUI()
        {
            UpdateVisionPorts();
            VisionMultipleDataRequest request = new VisionMultipleDataRequest();
            request.Images.Add(imagePort);
            request.Reals.Add(realPort);
            request.Integers.Add(integerPort);
            visionDevice.GetMultipleDataPortValue(request, Afterward.IfSuccess<VisionMultipleData>((VisionMultipleData multipleData) =>
            {
                VisionImage image = multipleData.Images[imagePort];
                if (!object.ReferenceEquals(image, null))
                {
                    Bitmap bitmap = image.AsBitmap();
                    if (bitmap != null)
                    {
                        if (imagePictureBox.Image != null)
                        {
                            imagePictureBox.Image.Dispose();
                        }
                        imagePictureBox.Image = bitmap;
                    }
                }
                realValueTextBox.Text = multipleData.Reals[realPort].ToString();
                integerValueTextBox.Text = multipleData.Integers[integerPort].ToString();
            }));
        }

        /// <summary>
        /// Reads the online state and the program list right after connecting, so the Operations
        /// and Programs tabs match the device.
        /// </summary>
        private void updateUIOnConnect()
        {
            visionDevice.GetOnlineState(Afterward.IfSuccess<bool>((bool isOnline) =>
            {
                onlineRadioButton.Checked = isOnline;
                onlineButton.Text = isOnline ? "Go Offline" : "Go Online";
            }));
            updateProgramsList();
        }

        /// <summary>
        /// Resets the online indicators and empties both the program list and its cached data.
        /// </summary>
        private void updateUIOnDisconnect()
        {
            onlineRadioButton.Checked = false;
            onlineButton.Text = "Go Online";
            visionPrograms.Clear();
            programsCheckListBox.Items.Clear();
        }


        #endregion

        #region ————数据/密钥/存储操作操作————
        /// <summary>
        /// 按钮按下时，允许拖动窗体
        /// </summary>
        private void Alarm_MouseDown(object sender, MouseEventArgs e)
        {
                // Works for presses on the form's own surface; child controls receive their own
                // MouseDown events and do not start a move.
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_DRAGMOVE, null);
        }
        /// <summary>
        /// ListBox_Alarm1显示数据
        /// </summary>
        public void ShowData(string Value)
        {
            // Appends the message with the current time and scrolls so the newest line is visible.
            // Going through Invoke lets worker threads call this; on the UI thread Invoke runs the
            // delegate directly.
            this.Invoke(new MethodInvoker(() => { listBox_Alarm.Items.Add(Value + "  " + DateTime.Now.ToString()); }));

            this.Invoke(new MethodInvoker(() => { listBox_Alarm.TopIndex = listBox_Alarm.Items.Count - 1; }));
        }

        /// <summary>
        /// Shows the message in red and restarts the countdown, all on the UI thread.
        /// </summary>
        private void ShowText(string Value)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                Lb_Alarm.BackColor = Color.Red;
                Lb_Alarm.ForeColor = Color.White;
                Lb_Alarm.Text = Value;
                ShowTextNum = 0;
                ShowTextCheck = true;
            }));
        }

        /// <summary>
        /// Runs for the life of the process. While a banner is up it waits out the countdown, then
        /// restores the idle banner on the UI thread.
        /// </summary>
        private void ClearText()
        {
            while (true)
            {
                if (ShowTextCheck)
                {
                    // Counts from 0 to 2001 with a 1 ms sleep per step, so a banner stays up for
                    // at least about two seconds. A ShowText call in the meantime resets the count
                    // to 0 and the wait starts over.
                    while (ShowTextNum <= 2000)
                    {
                        System.Threading.Thread.Sleep(1);
                        ShowTextNum++;
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // A banner that ShowText put up after the countdown ended restarts it.
                        if (ShowTextNum <= 2000)
                        {
                            return;
                        }
                        Lb_Alarm.BackColor = Color.White;
                        Lb_Alarm.ForeColor = Color.Black;
                        Lb_Alarm.Text = "ERROR:No error!";
                        ShowTextCheck = false;
                    }));
                }

            }
        }

        /// <summary>
        /// 保存日志信息
        /// </summary>
        public void SaveData(string Value)
        {
            // Every log line goes to the same fixed file. The text is the message, a separator and
            // the current time, written through Handle_File with the current Password and false as
            // the last argument.
            string FileName = @"C:\MINEZA.log";
            Handle_File.SaveDataLine(Password, FileName, Value + " ， " + DateTime.Now.ToString(), false);
        }

        #endregion

        #region ————备用————

        /// <summary>
        /// Called only through Invoke from Get_PLCValue, so the text box is touched on the UI
        /// thread.
        /// </summary>
        private void Show_CutValue1()
        {
            TB_CutValue1.Text = Alarm_Value_A[0].ToString();
        }

        private void Show_CutValue2()
        {
            TB_CutValue2.Text = Alarm_Value_B[0].ToString();
        }

        private void Show_CutValue3()
        {
            TB_CutValue3.Text = Alarm_Value_C[0].ToString();
        }

        private void Show_CutValue4()
        {
            TB_CutValue4.Text = Alarm_Value_D[0].ToString();
        }

        /// <summary>
        /// Called through Invoke from Write_PLCValue. Convert.ToInt16 rejects empty text,
        /// non-digits and values outside -32768..32767.
        /// </summary>
        private void Read_CutValue1()
        {
            Alarm_Value_A[0] = Convert.ToInt16(TB_CutValue1.Text);
        }
        private void Read_CutValue2()
        {
            Alarm_Value_B[0] = Convert.ToInt16(TB_CutValue2.Text);
        }
        private void Read_CutValue3()
        {
            Alarm_Value_C[0] = Convert.ToInt16(TB_CutValue3.Text);
        }
        private void Read_CutValue4()
        {
            Alarm_Value_D[0] = Convert.ToInt16(TB_CutValue4.Text);
        }

        #endregion

        #region ————窗体设计————

        /// <summary>
        /// Container that owns the two timers created in InitializeComponent, so Dispose below
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the owned components first, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Timer_Password is enabled with the default interval, and Timer_Login
        /// gets 120000 ms but is left stopped. The form has no border and no control box, so
        /// Btn_Close, Btn_Mini and dragging take the place of the title bar. The click, load, shown
        /// and close handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alarm));
            this.GB_System = new System.Windows.Forms.GroupBox();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.Lb_S3 = new System.Windows.Forms.Label();
            this.Lb_S6 = new System.Windows.Forms.Label();
            this.Lb_S5 = new System.Windows.Forms.Label();
            this.Lb_S4 = new System.Windows.Forms.Label();
            this.Lb_S2 = new System.Windows.Forms.Label();
            this.Lb_S1 = new System.Windows.Forms.Label();
            this.GB_Alarm = new System.Windows.Forms.GroupBox();
            this.Lb_A28 = new System.Windows.Forms.Label();
            this.Lb_A27 = new System.Windows.Forms.Label();
            this.Lb_A26 = new System.Windows.Forms.Label();
            this.Lb_A25 = new System.Windows.Forms.Label();
            this.Lb_A24 = new System.Windows.Forms.Label();
            this.Lb_A23 = new System.Windows.Forms.Label();
            this.Lb_A22 = new System.Windows.Forms.Label();
            this.Lb_A21 = new System.Windows.Forms.Label();
            this.Lb_A20 = new System.Windows.Forms.Label();
            this.Lb_A19 = new System.Windows.Forms.Label();
            this.Lb_A18 = new System.Windows.Forms.Label();
            this.Lb_A17 = new System.Windows.Forms.Label();
            this.Lb_A13 = new System.Windows.Forms.Label();
            this.Lb_A14 = new System.Windows.Forms.Label();
            this.Lb_A10 = new System.Windows.Forms.Label();
            this.Lb_A16 = new System.Windows.Forms.Label();
            this.Lb_A15 = new System.Windows.Forms.Label();
            this.Lb_A12 = new System.Windows.Forms.Label();
            this.Lb_A11 = new System.Windows.Forms.Label();
            this.Lb_A8 = new System.Windows.Forms.Label();
            this.Lb_A7 = new System.Windows.Forms.Label();
            this.Lb_A9 = new System.Windows.Forms.Label();
            this.Lb_A6 = new System.Windows.Forms.Label();
            this.Lb_A5 = new System.Windows.Forms.Label();
            this.Lb_A2 = new System.Windows.Forms.Label();
            this.Lb_A4 = new System.Windows.Forms.Label();
            this.Lb_A3 = new System.Windows.Forms.Label();
            this.Lb_A1 = new System.Windows.Forms.Label();
            this.GB_DATA = new System.Windows.Forms.GroupBox();
            this.Btn_WritePLC = new System.Windows.Forms.Button();
            this.TB_CutValue4 = new System.Windows.Forms.TextBox();
            this.Lb_CutValue4 = new System.Windows.Forms.Label();
            this.TB_CutValue3 = new System.Windows.Forms.TextBox();
            this.Lb_CutValue3 = new System.Windows.Forms.Label();
            this.TB_CutValue2 = new System.Windows.Forms.TextBox();
            this.Lb_CutValue2 = new System.Windows.Forms.Label();
            this.TB_CutValue1 = new System.Windows.Forms.TextBox();
            this.Lb_CutValue1 = new System.Windows.Forms.Label();
            this.GB_Control = new System.Windows.Forms.GroupBox();
            this.Lb_Scanf = new System.Windows.Forms.Label();
            this.Lb_Speed = new System.Windows.Forms.Label();
            this.Btn_CUT = new System.Windows.Forms.Button();
            this.Btn_Shutdown = new System.Windows.Forms.Button();
            this.Btn_Restart = new System.Windows.Forms.Button();
            this.Lb_Version = new System.Windows.Forms.Label();
            this.listBox_Alarm = new System.Windows.Forms.ListBox();
            this.GB_Power = new System.Windows.Forms.GroupBox();
            this.Timer_Login = new System.Windows.Forms.Timer(this.components);
            this.Timer_Password = new System.Windows.Forms.Timer(this.components);
            this.Btn_UPDATE = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Main = new System.Windows.Forms.TabPage();
            this.tabPage_IMPACT = new System.Windows.Forms.TabPage();
            this.Lb_Alarm = new System.Windows.Forms.Label();
            this.Company = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.Devices = new System.Windows.Forms.TabPage();
            this.ipMaskTextBox = new System.Windows.Forms.TextBox();
            this.ipMaskLabel = new System.Windows.Forms.Label();
            this.connectionStateLabel = new System.Windows.Forms.Label();
            this.sdkPortTextBox = new System.Windows.Forms.TextBox();
            this.sdkPortLabel = new System.Windows.Forms.Label();
            this.versionTextBox = new System.Windows.Forms.TextBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.connectPortTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.connectIpAddressTextBox = new System.Windows.Forms.TextBox();
            this.searchingDevicesLabel = new System.Windows.Forms.Label();
            this.boardIdTextBox = new System.Windows.Forms.TextBox();
            this.modelLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.licenseLevelTextBox = new System.Windows.Forms.TextBox();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.licenseLevelLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.commentLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.refreshDeviceListButton = new System.Windows.Forms.Button();
            this.devicesListBox = new System.Windows.Forms.ListBox();
            this.Programs = new System.Windows.Forms.TabPage();
            this.copyFileFromDeviceButton = new System.Windows.Forms.Button();
            this.copyFileToDeviceButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.refreshProgramListButton = new System.Windows.Forms.Button();
            this.programsCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.Operations = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.writeIntegerButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.readIntegerButton = new System.Windows.Forms.Button();
            this.integerValueTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.integerPortPathTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.writeRealButton = new System.Windows.Forms.Button();
            this.readRealButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.realValueTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.realPortPathTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.imagePortPathTextBox = new System.Windows.Forms.TextBox();
            this.onlineRadioButton = new System.Windows.Forms.RadioButton();
            this.imageInEventsTextBox = new System.Windows.Forms.TextBox();
            this.imageInEventLabel = new System.Windows.Forms.Label();
            this.onlineButton = new System.Windows.Forms.Button();
            this.offlineEventsTextBox = new System.Windows.Forms.TextBox();
            this.onlineEventsTextBox = new System.Windows.Forms.TextBox();
            this.offlineEventLabel = new System.Windows.Forms.Label();
            this.onlineEventLabel = new System.Windows.Forms.Label();
            this.triggerButton = new System.Windows.Forms.Button();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.About = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.Btn_Mini = new System.Windows.Forms.Button();
            this.GB_System.SuspendLayout();
            this.GB_Alarm.SuspendLayout();
            this.GB_DATA.SuspendLayout();
            this.GB_Control.SuspendLayout();
            this.GB_Power.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Main.SuspendLayout();
            this.tabPage_IMPACT.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.Devices.SuspendLayout();
            this.Programs.SuspendLayout();
            this.Operations.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.About.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_System
            // 
            this.GB_System.Controls.Add(this.Btn_Login);
            this.GB_System.Controls.Add(this.Lb_S3);
            this.GB_System.Controls.Add(this.Lb_S6);
            this.GB_System.Controls.Add(this.Lb_S5);
            this.GB_System.Controls.Add(this.Lb_S4);
            this.GB_System.Controls.Add(this.Lb_S2);
            this.GB_System.Controls.Add(this.Lb_S1);
            this.GB_System.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB_System.Location = new System.Drawing.Point(6, 6);
            this.GB_System.Name = "GB_System";
            this.GB_System.Size = new System.Drawing.Size(776, 81);
            this.GB_System.TabIndex = 0;
            this.GB_System.TabStop = false;
            this.GB_System.Text = "系统状态";
            // 
            // Btn_Login
            // 
            this.Btn_Login.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_Login.FlatAppearance.BorderSize = 2;
            this.Btn_Login.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_Login.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Login.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Login.Location = new System.Drawing.Point(645, 24);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(116, 42);
            this.Btn_Login.TabIndex = 1;
            this.Btn_Login.Text = "管理员登录";
            this.Btn_Login.UseVisualStyleBackColor = true;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // Lb_S3
            // 
            this.Lb_S3.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S3.Location = new System.Drawing.Point(183, 30);
            this.Lb_S3.Name = "Lb_S3";
            this.Lb_S3.Size = new System.Drawing.Size(78, 32);
            this.Lb_S3.TabIndex = 5;
            this.Lb_S3.Text = "手动/自动";
            this.Lb_S3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_S6
            // 
            this.Lb_S6.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S6.Location = new System.Drawing.Point(475, 30);
            this.Lb_S6.Name = "Lb_S6";
            this.Lb_S6.Size = new System.Drawing.Size(119, 32);
            this.Lb_S6.TabIndex = 4;
            this.Lb_S6.Text = "QC管制通讯正常";
            this.Lb_S6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_S5
            // 
            this.Lb_S5.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S5.Location = new System.Drawing.Point(395, 30);
            this.Lb_S5.Name = "Lb_S5";
            this.Lb_S5.Size = new System.Drawing.Size(74, 32);
            this.Lb_S5.TabIndex = 3;
            this.Lb_S5.Text = "PLC监控中";
            this.Lb_S5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_S4
            // 
            this.Lb_S4.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S4.Location = new System.Drawing.Point(267, 30);
            this.Lb_S4.Name = "Lb_S4";
            this.Lb_S4.Size = new System.Drawing.Size(122, 32);
            this.Lb_S4.TabIndex = 2;
            this.Lb_S4.Text = "切刀和激光开启";
            this.Lb_S4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_S2
            // 
            this.Lb_S2.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S2.Location = new System.Drawing.Point(103, 30);
            this.Lb_S2.Name = "Lb_S2";
            this.Lb_S2.Size = new System.Drawing.Size(74, 32);
            this.Lb_S2.TabIndex = 1;
            this.Lb_S2.Text = "启动状态";
            this.Lb_S2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_S1
            // 
            this.Lb_S1.BackColor = System.Drawing.Color.DarkGray;
            this.Lb_S1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_S1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_S1.Location = new System.Drawing.Point(23, 30);
            this.Lb_S1.Name = "Lb_S1";
            this.Lb_S1.Size = new System.Drawing.Size(74, 32);
            this.Lb_S1.TabIndex = 0;
            this.Lb_S1.Text = "紧急停止";
            this.Lb_S1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GB_Alarm
            // 
            this.GB_Alarm.Controls.Add(this.Lb_A28);
            this.GB_Alarm.Controls.Add(this.Lb_A27);
            this.GB_Alarm.Controls.Add(this.Lb_A26);
            this.GB_Alarm.Controls.Add(this.Lb_A25);
            this.GB_Alarm.Controls.Add(this.Lb_A24);
            this.GB_Alarm.Controls.Add(this.Lb_A23);
            this.GB_Alarm.Controls.Add(this.Lb_A22);
            this.GB_Alarm.Controls.Add(this.Lb_A21);
            this.GB_Alarm.Controls.Add(this.Lb_A20);
            this.GB_Alarm.Controls.Add(this.Lb_A19);
            this.GB_Alarm.Controls.Add(this.Lb_A18);
            this.GB_Alarm.Controls.Add(this.Lb_A17);
            this.GB_Alarm.Controls.Add(this.Lb_A13);
            this.GB_Alarm.Controls.Add(this.Lb_A14);
            this.GB_Alarm.Controls.Add(this.Lb_A10);
            this.GB_Alarm.Controls.Add(this.Lb_A16);
            this.GB_Alarm.Controls.Add(this.Lb_A15);
            this.GB_Alarm.Controls.Add(this.Lb_A12);
            this.GB_Alarm.Controls.Add(this.Lb_A11);
            this.GB_Alarm.Controls.Add(this.Lb_A8);
            this.GB_Alarm.Controls.Add(this.Lb_A7);
            this.GB_Alarm.Controls.Add(this.Lb_A9);
            this.GB_Alarm.Controls.Add(this.Lb_A6);
            this.GB_Alarm.Controls.Add(this.Lb_A5);
            this.GB_Alarm.Controls.Add(this.Lb_A2);
            this.GB_Alarm.Controls.Add(this.Lb_A4);
            this.GB_Alarm.Controls.Add(this.Lb_A3);
            this.GB_Alarm.Controls.Add(this.Lb_A1);
            this.GB_Alarm.Location = new System.Drawing.Point(6, 93);
            this.GB_Alarm.Name = "GB_Alarm";
            this.GB_Alarm.Size = new System.Drawing.Size(555, 260);
            this.GB_Alarm.TabIndex = 1;
            this.GB_Alarm.TabStop = false;
            this.GB_Alarm.Text = "报警信息";
            // 
            // Lb_A28
            // 
            this.Lb_A28.BackColor = System.Drawing.Color.White;
            this.Lb_A28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A28.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A28.Location = new System.Drawing.Point(416, 215);
            this.Lb_A28.Name = "Lb_A28";
            this.Lb_A28.Size = new System.Drawing.Size(133, 32);
            this.Lb_A28.TabIndex = 29;
            this.Lb_A28.Text = "132相机离线";
            this.Lb_A28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A27
            // 
            this.Lb_A27.BackColor = System.Drawing.Color.White;
            this.Lb_A27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A27.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A27.Location = new System.Drawing.Point(277, 215);
            this.Lb_A27.Name = "Lb_A27";
            this.Lb_A27.Size = new System.Drawing.Size(133, 32);
            this.Lb_A27.TabIndex = 28;
            this.Lb_A27.Text = "131相机离线";
            this.Lb_A27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A26
            // 
            this.Lb_A26.BackColor = System.Drawing.Color.White;
            this.Lb_A26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A26.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A26.Location = new System.Drawing.Point(142, 215);
            this.Lb_A26.Name = "Lb_A26";
            this.Lb_A26.Size = new System.Drawing.Size(129, 32);
            this.Lb_A26.TabIndex = 27;
            this.Lb_A26.Text = "130相机离线";
            this.Lb_A26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A25
            // 
            this.Lb_A25.BackColor = System.Drawing.Color.White;
            this.Lb_A25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A25.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A25.Location = new System.Drawing.Point(7, 215);
            this.Lb_A25.Name = "Lb_A25";
            this.Lb_A25.Size = new System.Drawing.Size(129, 32);
            this.Lb_A25.TabIndex = 26;
            this.Lb_A25.Text = "129相机离线";
            this.Lb_A25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A24
            // 
            this.Lb_A24.BackColor = System.Drawing.Color.White;
            this.Lb_A24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A24.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A24.Location = new System.Drawing.Point(416, 182);
            this.Lb_A24.Name = "Lb_A24";
            this.Lb_A24.Size = new System.Drawing.Size(133, 32);
            this.Lb_A24.TabIndex = 25;
            this.Lb_A24.Text = "132相机连续NG";
            this.Lb_A24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A23
            // 
            this.Lb_A23.BackColor = System.Drawing.Color.White;
            this.Lb_A23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A23.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A23.Location = new System.Drawing.Point(277, 182);
            this.Lb_A23.Name = "Lb_A23";
            this.Lb_A23.Size = new System.Drawing.Size(133, 32);
            this.Lb_A23.TabIndex = 24;
            this.Lb_A23.Text = "131相机连续NG";
            this.Lb_A23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A22
            // 
            this.Lb_A22.BackColor = System.Drawing.Color.White;
            this.Lb_A22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A22.Location = new System.Drawing.Point(142, 182);
            this.Lb_A22.Name = "Lb_A22";
            this.Lb_A22.Size = new System.Drawing.Size(129, 32);
            this.Lb_A22.TabIndex = 23;
            this.Lb_A22.Text = "130相机连续NG";
            this.Lb_A22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A21
            // 
            this.Lb_A21.BackColor = System.Drawing.Color.White;
            this.Lb_A21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A21.Location = new System.Drawing.Point(7, 182);
            this.Lb_A21.Name = "Lb_A21";
            this.Lb_A21.Size = new System.Drawing.Size(129, 32);
            this.Lb_A21.TabIndex = 22;
            this.Lb_A21.Text = "129相机连续NG";
            this.Lb_A21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A20
            // 
            this.Lb_A20.BackColor = System.Drawing.Color.White;
            this.Lb_A20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A20.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A20.Location = new System.Drawing.Point(416, 149);
            this.Lb_A20.Name = "Lb_A20";
            this.Lb_A20.Size = new System.Drawing.Size(133, 32);
            this.Lb_A20.TabIndex = 21;
            this.Lb_A20.Text = "QC质检Pass";
            this.Lb_A20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A19
            // 
            this.Lb_A19.BackColor = System.Drawing.Color.White;
            this.Lb_A19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A19.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A19.Location = new System.Drawing.Point(277, 149);
            this.Lb_A19.Name = "Lb_A19";
            this.Lb_A19.Size = new System.Drawing.Size(133, 32);
            this.Lb_A19.TabIndex = 20;
            this.Lb_A19.Text = "料带感应无料";
            this.Lb_A19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A18
            // 
            this.Lb_A18.BackColor = System.Drawing.Color.White;
            this.Lb_A18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A18.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A18.Location = new System.Drawing.Point(142, 149);
            this.Lb_A18.Name = "Lb_A18";
            this.Lb_A18.Size = new System.Drawing.Size(129, 32);
            this.Lb_A18.TabIndex = 19;
            this.Lb_A18.Text = "切刀异常";
            this.Lb_A18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A17
            // 
            this.Lb_A17.BackColor = System.Drawing.Color.White;
            this.Lb_A17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A17.Location = new System.Drawing.Point(416, 116);
            this.Lb_A17.Name = "Lb_A17";
            this.Lb_A17.Size = new System.Drawing.Size(133, 32);
            this.Lb_A17.TabIndex = 18;
            this.Lb_A17.Text = "电机[2]异常";
            this.Lb_A17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A13
            // 
            this.Lb_A13.BackColor = System.Drawing.Color.White;
            this.Lb_A13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A13.Location = new System.Drawing.Point(7, 149);
            this.Lb_A13.Name = "Lb_A13";
            this.Lb_A13.Size = new System.Drawing.Size(129, 32);
            this.Lb_A13.TabIndex = 17;
            this.Lb_A13.Text = "切刀防护罩异常";
            this.Lb_A13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A14
            // 
            this.Lb_A14.BackColor = System.Drawing.Color.White;
            this.Lb_A14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A14.Location = new System.Drawing.Point(7, 116);
            this.Lb_A14.Name = "Lb_A14";
            this.Lb_A14.Size = new System.Drawing.Size(129, 32);
            this.Lb_A14.TabIndex = 16;
            this.Lb_A14.Text = "前安全门开关异常";
            this.Lb_A14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A10
            // 
            this.Lb_A10.BackColor = System.Drawing.Color.White;
            this.Lb_A10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A10.Location = new System.Drawing.Point(142, 83);
            this.Lb_A10.Name = "Lb_A10";
            this.Lb_A10.Size = new System.Drawing.Size(129, 32);
            this.Lb_A10.TabIndex = 15;
            this.Lb_A10.Text = "检测周期报警";
            this.Lb_A10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A16
            // 
            this.Lb_A16.BackColor = System.Drawing.Color.White;
            this.Lb_A16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A16.Location = new System.Drawing.Point(277, 116);
            this.Lb_A16.Name = "Lb_A16";
            this.Lb_A16.Size = new System.Drawing.Size(133, 32);
            this.Lb_A16.TabIndex = 14;
            this.Lb_A16.Text = "电机[1]异常";
            this.Lb_A16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A15
            // 
            this.Lb_A15.BackColor = System.Drawing.Color.White;
            this.Lb_A15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A15.Location = new System.Drawing.Point(142, 116);
            this.Lb_A15.Name = "Lb_A15";
            this.Lb_A15.Size = new System.Drawing.Size(129, 32);
            this.Lb_A15.TabIndex = 13;
            this.Lb_A15.Text = "后安全门开关异常";
            this.Lb_A15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A12
            // 
            this.Lb_A12.BackColor = System.Drawing.Color.White;
            this.Lb_A12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A12.Location = new System.Drawing.Point(416, 83);
            this.Lb_A12.Name = "Lb_A12";
            this.Lb_A12.Size = new System.Drawing.Size(133, 32);
            this.Lb_A12.TabIndex = 12;
            this.Lb_A12.Text = "废料盒QC管制";
            this.Lb_A12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A11
            // 
            this.Lb_A11.BackColor = System.Drawing.Color.White;
            this.Lb_A11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A11.Location = new System.Drawing.Point(277, 83);
            this.Lb_A11.Name = "Lb_A11";
            this.Lb_A11.Size = new System.Drawing.Size(133, 32);
            this.Lb_A11.TabIndex = 11;
            this.Lb_A11.Text = "Bypass停机";
            this.Lb_A11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A8
            // 
            this.Lb_A8.BackColor = System.Drawing.Color.White;
            this.Lb_A8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A8.Location = new System.Drawing.Point(416, 50);
            this.Lb_A8.Name = "Lb_A8";
            this.Lb_A8.Size = new System.Drawing.Size(133, 32);
            this.Lb_A8.TabIndex = 10;
            this.Lb_A8.Text = "激光未就绪";
            this.Lb_A8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A7
            // 
            this.Lb_A7.BackColor = System.Drawing.Color.White;
            this.Lb_A7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A7.Location = new System.Drawing.Point(277, 50);
            this.Lb_A7.Name = "Lb_A7";
            this.Lb_A7.Size = new System.Drawing.Size(133, 32);
            this.Lb_A7.TabIndex = 9;
            this.Lb_A7.Text = "差速报警";
            this.Lb_A7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A9
            // 
            this.Lb_A9.BackColor = System.Drawing.Color.White;
            this.Lb_A9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A9.Location = new System.Drawing.Point(7, 83);
            this.Lb_A9.Name = "Lb_A9";
            this.Lb_A9.Size = new System.Drawing.Size(129, 32);
            this.Lb_A9.TabIndex = 8;
            this.Lb_A9.Text = "检测停机";
            this.Lb_A9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A6
            // 
            this.Lb_A6.BackColor = System.Drawing.Color.White;
            this.Lb_A6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A6.Location = new System.Drawing.Point(142, 50);
            this.Lb_A6.Name = "Lb_A6";
            this.Lb_A6.Size = new System.Drawing.Size(129, 32);
            this.Lb_A6.TabIndex = 7;
            this.Lb_A6.Text = "焊接异常";
            this.Lb_A6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A5
            // 
            this.Lb_A5.BackColor = System.Drawing.Color.White;
            this.Lb_A5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A5.Location = new System.Drawing.Point(7, 50);
            this.Lb_A5.Name = "Lb_A5";
            this.Lb_A5.Size = new System.Drawing.Size(129, 32);
            this.Lb_A5.TabIndex = 6;
            this.Lb_A5.Text = "料带未离断";
            this.Lb_A5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A2
            // 
            this.Lb_A2.BackColor = System.Drawing.Color.White;
            this.Lb_A2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A2.Location = new System.Drawing.Point(142, 17);
            this.Lb_A2.Name = "Lb_A2";
            this.Lb_A2.Size = new System.Drawing.Size(129, 32);
            this.Lb_A2.TabIndex = 5;
            this.Lb_A2.Text = "拍照传感器异常";
            this.Lb_A2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A4
            // 
            this.Lb_A4.BackColor = System.Drawing.Color.White;
            this.Lb_A4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A4.Location = new System.Drawing.Point(416, 17);
            this.Lb_A4.Name = "Lb_A4";
            this.Lb_A4.Size = new System.Drawing.Size(133, 32);
            this.Lb_A4.TabIndex = 4;
            this.Lb_A4.Text = "位置传感器[2]异常";
            this.Lb_A4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A3
            // 
            this.Lb_A3.BackColor = System.Drawing.Color.White;
            this.Lb_A3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A3.Location = new System.Drawing.Point(277, 17);
            this.Lb_A3.Name = "Lb_A3";
            this.Lb_A3.Size = new System.Drawing.Size(133, 32);
            this.Lb_A3.TabIndex = 3;
            this.Lb_A3.Text = "位置传感器[1]异常";
            this.Lb_A3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lb_A1
            // 
            this.Lb_A1.BackColor = System.Drawing.Color.White;
            this.Lb_A1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_A1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_A1.Location = new System.Drawing.Point(7, 17);
            this.Lb_A1.Name = "Lb_A1";
            this.Lb_A1.Size = new System.Drawing.Size(129, 32);
            this.Lb_A1.TabIndex = 1;
            this.Lb_A1.Text = "料带弹簧报警";
            this.Lb_A1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GB_DATA
            // 
            this.GB_DATA.Controls.Add(this.Btn_WritePLC);
            this.GB_DATA.Controls.Add(this.TB_CutValue4);
            this.GB_DATA.Controls.Add(this.Lb_CutValue4);
            this.GB_DATA.Controls.Add(this.TB_CutValue3);
            this.GB_DATA.Controls.Add(this.Lb_CutValue3);
            this.GB_DATA.Controls.Add(this.TB_CutValue2);
            this.GB_DATA.Controls.Add(this.Lb_CutValue2);
            this.GB_DATA.Controls.Add(this.TB_CutValue1);
            this.GB_DATA.Controls.Add(this.Lb_CutValue1);
            this.GB_DATA.Location = new System.Drawing.Point(6, 359);
            this.GB_DATA.Name = "GB_DATA";
            this.GB_DATA.Size = new System.Drawing.Size(776, 88);
            this.GB_DATA.TabIndex = 2;
            this.GB_DATA.TabStop = false;
            this.GB_DATA.Text = "调机参数";
            // 
            // Btn_WritePLC
            // 
            this.Btn_WritePLC.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_WritePLC.FlatAppearance.BorderSize = 2;
            this.Btn_WritePLC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_WritePLC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_WritePLC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_WritePLC.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_WritePLC.Location = new System.Drawing.Point(622, 27);
            this.Btn_WritePLC.Name = "Btn_WritePLC";
            this.Btn_WritePLC.Size = new System.Drawing.Size(99, 38);
            this.Btn_WritePLC.TabIndex = 3;
            this.Btn_WritePLC.Text = "确定";
            this.Btn_WritePLC.UseVisualStyleBackColor = true;
            this.Btn_WritePLC.Click += new System.EventHandler(this.Btn_WritePLC_Click);
            // 
            // TB_CutValue4
            // 
            this.TB_CutValue4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_CutValue4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CutValue4.Location = new System.Drawing.Point(504, 51);
            this.TB_CutValue4.Name = "TB_CutValue4";
            this.TB_CutValue4.Size = new System.Drawing.Size(70, 23);
            this.TB_CutValue4.TabIndex = 29;
            this.TB_CutValue4.Text = "0";
            this.TB_CutValue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lb_CutValue4
            // 
            this.Lb_CutValue4.BackColor = System.Drawing.SystemColors.Window;
            this.Lb_CutValue4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_CutValue4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_CutValue4.Location = new System.Drawing.Point(369, 51);
            this.Lb_CutValue4.Name = "Lb_CutValue4";
            this.Lb_CutValue4.Size = new System.Drawing.Size(129, 23);
            this.Lb_CutValue4.TabIndex = 28;
            this.Lb_CutValue4.Text = "送料电机焊接参数：";
            this.Lb_CutValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_CutValue3
            // 
            this.TB_CutValue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_CutValue3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CutValue3.Location = new System.Drawing.Point(210, 51);
            this.TB_CutValue3.Name = "TB_CutValue3";
            this.TB_CutValue3.Size = new System.Drawing.Size(70, 23);
            this.TB_CutValue3.TabIndex = 27;
            this.TB_CutValue3.Text = "0";
            this.TB_CutValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lb_CutValue3
            // 
            this.Lb_CutValue3.BackColor = System.Drawing.SystemColors.Window;
            this.Lb_CutValue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_CutValue3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_CutValue3.Location = new System.Drawing.Point(75, 51);
            this.Lb_CutValue3.Name = "Lb_CutValue3";
            this.Lb_CutValue3.Size = new System.Drawing.Size(129, 23);
            this.Lb_CutValue3.TabIndex = 26;
            this.Lb_CutValue3.Text = "拉料电机焊接参数：";
            this.Lb_CutValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_CutValue2
            // 
            this.TB_CutValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_CutValue2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CutValue2.Location = new System.Drawing.Point(504, 22);
            this.TB_CutValue2.Name = "TB_CutValue2";
            this.TB_CutValue2.Size = new System.Drawing.Size(70, 23);
            this.TB_CutValue2.TabIndex = 25;
            this.TB_CutValue2.Text = "0";
            this.TB_CutValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lb_CutValue2
            // 
            this.Lb_CutValue2.BackColor = System.Drawing.SystemColors.Window;
            this.Lb_CutValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_CutValue2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_CutValue2.Location = new System.Drawing.Point(369, 22);
            this.Lb_CutValue2.Name = "Lb_CutValue2";
            this.Lb_CutValue2.Size = new System.Drawing.Size(129, 23);
            this.Lb_CutValue2.TabIndex = 24;
            this.Lb_CutValue2.Text = "送料电机切料参数：";
            this.Lb_CutValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_CutValue1
            // 
            this.TB_CutValue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_CutValue1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CutValue1.Location = new System.Drawing.Point(210, 22);
            this.TB_CutValue1.Name = "TB_CutValue1";
            this.TB_CutValue1.Size = new System.Drawing.Size(70, 23);
            this.TB_CutValue1.TabIndex = 23;
            this.TB_CutValue1.Text = "0";
            this.TB_CutValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lb_CutValue1
            // 
            this.Lb_CutValue1.BackColor = System.Drawing.SystemColors.Window;
            this.Lb_CutValue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lb_CutValue1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_CutValue1.Location = new System.Drawing.Point(75, 22);
            this.Lb_CutValue1.Name = "Lb_CutValue1";
            this.Lb_CutValue1.Size = new System.Drawing.Size(129, 23);
            this.Lb_CutValue1.TabIndex = 22;
            this.Lb_CutValue1.Text = "拉料电机切料参数：";
            this.Lb_CutValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GB_Control
            // 
            this.GB_Control.Controls.Add(this.Lb_Scanf);
            this.GB_Control.Controls.Add(this.Lb_Speed);
            this.GB_Control.Controls.Add(this.Btn_CUT);
            this.GB_Control.Location = new System.Drawing.Point(567, 93);
            this.GB_Control.Name = "GB_Control";
            this.GB_Control.Size = new System.Drawing.Size(215, 165);
            this.GB_Control.TabIndex = 3;
            this.GB_Control.TabStop = false;
            this.GB_Control.Text = "设备控制";
            // 
            // Lb_Scanf
            // 
            this.Lb_Scanf.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Scanf.Location = new System.Drawing.Point(8, 139);
            this.Lb_Scanf.Name = "Lb_Scanf";
            this.Lb_Scanf.Size = new System.Drawing.Size(201, 23);
            this.Lb_Scanf.TabIndex = 4;
            this.Lb_Scanf.Text = "当前PLC扫描周期(ms)：";
            this.Lb_Scanf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lb_Speed
            // 
            this.Lb_Speed.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Speed.Location = new System.Drawing.Point(8, 116);
            this.Lb_Speed.Name = "Lb_Speed";
            this.Lb_Speed.Size = new System.Drawing.Size(201, 23);
            this.Lb_Speed.TabIndex = 3;
            this.Lb_Speed.Text = "当前设备运行速度(Pcs/Min)：";
            this.Lb_Speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_CUT
            // 
            this.Btn_CUT.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_CUT.FlatAppearance.BorderSize = 2;
            this.Btn_CUT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_CUT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_CUT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CUT.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_CUT.Location = new System.Drawing.Point(40, 39);
            this.Btn_CUT.Name = "Btn_CUT";
            this.Btn_CUT.Size = new System.Drawing.Size(141, 50);
            this.Btn_CUT.TabIndex = 2;
            this.Btn_CUT.Text = "切刀开关";
            this.Btn_CUT.UseVisualStyleBackColor = true;
            this.Btn_CUT.Click += new System.EventHandler(this.Btn_CUT_Click);
            // 
            // Btn_Shutdown
            // 
            this.Btn_Shutdown.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_Shutdown.FlatAppearance.BorderSize = 2;
            this.Btn_Shutdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_Shutdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_Shutdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Shutdown.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Shutdown.Location = new System.Drawing.Point(111, 28);
            this.Btn_Shutdown.Name = "Btn_Shutdown";
            this.Btn_Shutdown.Size = new System.Drawing.Size(87, 42);
            this.Btn_Shutdown.TabIndex = 4;
            this.Btn_Shutdown.Text = "电脑关机";
            this.Btn_Shutdown.UseVisualStyleBackColor = true;
            this.Btn_Shutdown.Click += new System.EventHandler(this.Btn_Shutdown_Click);
            // 
            // Btn_Restart
            // 
            this.Btn_Restart.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_Restart.FlatAppearance.BorderSize = 2;
            this.Btn_Restart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_Restart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_Restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Restart.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Restart.Location = new System.Drawing.Point(18, 28);
            this.Btn_Restart.Name = "Btn_Restart";
            this.Btn_Restart.Size = new System.Drawing.Size(87, 42);
            this.Btn_Restart.TabIndex = 3;
            this.Btn_Restart.Text = "电脑重启";
            this.Btn_Restart.UseVisualStyleBackColor = true;
            this.Btn_Restart.Click += new System.EventHandler(this.Btn_Restart_Click);
            // 
            // Lb_Version
            // 
            this.Lb_Version.Location = new System.Drawing.Point(567, 450);
            this.Lb_Version.Name = "Lb_Version";
            this.Lb_Version.Size = new System.Drawing.Size(215, 87);
            this.Lb_Version.TabIndex = 4;
            this.Lb_Version.Text = "MINEZA VISION\r\nEquipment Application：新CW检测机\r\nSoftware Version：V2.4\r\nAd:示例市示例区示例路1号\r\nTell:000-55550100  000-55550101\r\nFax:000-55550102\r\nHttp://www.mineza.example";
            // 
            // listBox_Alarm
            // 
            this.listBox_Alarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox_Alarm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox_Alarm.FormattingEnabled = true;
            this.listBox_Alarm.ItemHeight = 12;
            this.listBox_Alarm.Location = new System.Drawing.Point(6, 450);
            this.listBox_Alarm.Name = "listBox_Alarm";
            this.listBox_Alarm.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_Alarm.Size = new System.Drawing.Size(555, 86);
            this.listBox_Alarm.TabIndex = 5;
            // 
            // GB_Power
            // 
            this.GB_Power.Controls.Add(this.Btn_Shutdown);
            this.GB_Power.Controls.Add(this.Btn_Restart);
            this.GB_Power.Location = new System.Drawing.Point(567, 264);
            this.GB_Power.Name = "GB_Power";
            this.GB_Power.Size = new System.Drawing.Size(215, 89);
            this.GB_Power.TabIndex = 7;
            this.GB_Power.TabStop = false;
            this.GB_Power.Text = "Computer Power";
            // 
            // Timer_Login
            // 
            this.Timer_Login.Interval = 120000;
            this.Timer_Login.Tick += new System.EventHandler(this.Timer_Login_Tick);
            // 
            // Timer_Password
            // 
            this.Timer_Password.Enabled = true;
            this.Timer_Password.Tick += new System.EventHandler(this.Timer_Password_Tick);
            // 
            // Btn_UPDATE
            // 
            this.Btn_UPDATE.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Btn_UPDATE.FlatAppearance.BorderSize = 2;
            this.Btn_UPDATE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.Btn_UPDATE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.Btn_UPDATE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_UPDATE.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_UPDATE.Location = new System.Drawing.Point(712, 511);
            this.Btn_UPDATE.Name = "Btn_UPDATE";
            this.Btn_UPDATE.Size = new System.Drawing.Size(70, 25);
            this.Btn_UPDATE.TabIndex = 30;
            this.Btn_UPDATE.Text = "检查新版本";
            this.Btn_UPDATE.UseVisualStyleBackColor = true;
            this.Btn_UPDATE.Click += new System.EventHandler(this.Btn_UPDATE_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage_Main);
            this.tabControl1.Controls.Add(this.tabPage_IMPACT);
            this.tabControl1.Location = new System.Drawing.Point(12, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(798, 576);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage_Main
            // 
            this.tabPage_Main.Controls.Add(this.GB_System);
            this.tabPage_Main.Controls.Add(this.Btn_UPDATE);
            this.tabPage_Main.Controls.Add(this.GB_Alarm);
            this.tabPage_Main.Controls.Add(this.GB_Power);
            this.tabPage_Main.Controls.Add(this.GB_DATA);
            this.tabPage_Main.Controls.Add(this.listBox_Alarm);
            this.tabPage_Main.Controls.Add(this.GB_Control);
            this.tabPage_Main.Controls.Add(this.Lb_Version);
            this.tabPage_Main.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Main.Name = "tabPage_Main";
            this.tabPage_Main.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Main.Size = new System.Drawing.Size(790, 550);
            this.tabPage_Main.TabIndex = 0;
            this.tabPage_Main.Text = "报警信息";
            this.tabPage_Main.UseVisualStyleBackColor = true;
            // 
            // tabPage_IMPACT
            // 
            this.tabPage_IMPACT.Controls.Add(this.Lb_Alarm);
            this.tabPage_IMPACT.Controls.Add(this.Company);
            this.tabPage_IMPACT.Controls.Add(this.TabControl);
            this.tabPage_IMPACT.Location = new System.Drawing.Point(4, 4);
            this.tabPage_IMPACT.Name = "tabPage_IMPACT";
            this.tabPage_IMPACT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_IMPACT.Size = new System.Drawing.Size(790, 550);
            this.tabPage_IMPACT.TabIndex = 1;
            this.tabPage_IMPACT.Text = "视觉调试";
            this.tabPage_IMPACT.UseVisualStyleBackColor = true;
            // 
            // Lb_Alarm
            // 
            this.Lb_Alarm.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Alarm.ForeColor = System.Drawing.Color.Black;
            this.Lb_Alarm.Location = new System.Drawing.Point(9, 495);
            this.Lb_Alarm.Name = "Lb_Alarm";
            this.Lb_Alarm.Size = new System.Drawing.Size(688, 43);
            this.Lb_Alarm.TabIndex = 8;
            this.Lb_Alarm.Text = "ERROR:No error!";
            this.Lb_Alarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Company
            // 
            this.Company.Location = new System.Drawing.Point(701, 520);
            this.Company.Name = "Company";
            this.Company.Size = new System.Drawing.Size(77, 18);
            this.Company.TabIndex = 7;
            this.Company.Text = "DATALOGIC";
            this.Company.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.Devices);
            this.TabControl.Controls.Add(this.Programs);
            this.TabControl.Controls.Add(this.Operations);
            this.TabControl.Controls.Add(this.About);
            this.TabControl.Location = new System.Drawing.Point(8, 16);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(776, 465);
            this.TabControl.TabIndex = 6;
            // 
            // Devices
            // 
            this.Devices.BackColor = System.Drawing.Color.White;
            this.Devices.Controls.Add(this.ipMaskTextBox);
            this.Devices.Controls.Add(this.ipMaskLabel);
            this.Devices.Controls.Add(this.connectionStateLabel);
            this.Devices.Controls.Add(this.sdkPortTextBox);
            this.Devices.Controls.Add(this.sdkPortLabel);
            this.Devices.Controls.Add(this.versionTextBox);
            this.Devices.Controls.Add(this.connectButton);
            this.Devices.Controls.Add(this.label2);
            this.Devices.Controls.Add(this.connectPortTextBox);
            this.Devices.Controls.Add(this.label9);
            this.Devices.Controls.Add(this.connectIpAddressTextBox);
            this.Devices.Controls.Add(this.searchingDevicesLabel);
            this.Devices.Controls.Add(this.boardIdTextBox);
            this.Devices.Controls.Add(this.modelLabel);
            this.Devices.Controls.Add(this.portTextBox);
            this.Devices.Controls.Add(this.licenseLevelTextBox);
            this.Devices.Controls.Add(this.serialNumberTextBox);
            this.Devices.Controls.Add(this.commentTextBox);
            this.Devices.Controls.Add(this.nameTextBox);
            this.Devices.Controls.Add(this.portLabel);
            this.Devices.Controls.Add(this.licenseLevelLabel);
            this.Devices.Controls.Add(this.serialNumberLabel);
            this.Devices.Controls.Add(this.versionLabel);
            this.Devices.Controls.Add(this.commentLabel);
            this.Devices.Controls.Add(this.nameLabel);
            this.Devices.Controls.Add(this.refreshDeviceListButton);
            this.Devices.Controls.Add(this.devicesListBox);
            this.Devices.Location = new System.Drawing.Point(4, 22);
            this.Devices.Name = "Devices";
            this.Devices.Padding = new System.Windows.Forms.Padding(3);
            this.Devices.Size = new System.Drawing.Size(768, 439);
            this.Devices.TabIndex = 0;
            this.Devices.Text = "Devices";
            // 
            // ipMaskTextBox
            // 
            this.ipMaskTextBox.Location = new System.Drawing.Point(268, 221);
            this.ipMaskTextBox.Name = "ipMaskTextBox";
            this.ipMaskTextBox.ReadOnly = true;
            this.ipMaskTextBox.Size = new System.Drawing.Size(168, 21);
            this.ipMaskTextBox.TabIndex = 73;
            // 
            // ipMaskLabel
            // 
            this.ipMaskLabel.AutoSize = true;
            this.ipMaskLabel.Location = new System.Drawing.Point(142, 224);
            this.ipMaskLabel.Name = "ipMaskLabel";
            this.ipMaskLabel.Size = new System.Drawing.Size(47, 12);
            this.ipMaskLabel.TabIndex = 74;
            this.ipMaskLabel.Text = "IP Mask";
            // 
            // connectionStateLabel
            // 
            this.connectionStateLabel.AutoSize = true;
            this.connectionStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectionStateLabel.ForeColor = System.Drawing.Color.Red;
            this.connectionStateLabel.Location = new System.Drawing.Point(24, 324);
            this.connectionStateLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.connectionStateLabel.Name = "connectionStateLabel";
            this.connectionStateLabel.Size = new System.Drawing.Size(138, 24);
            this.connectionStateLabel.TabIndex = 72;
            this.connectionStateLabel.Text = "Disconnected";
            // 
            // sdkPortTextBox
            // 
            this.sdkPortTextBox.Location = new System.Drawing.Point(268, 198);
            this.sdkPortTextBox.Name = "sdkPortTextBox";
            this.sdkPortTextBox.ReadOnly = true;
            this.sdkPortTextBox.Size = new System.Drawing.Size(168, 21);
            this.sdkPortTextBox.TabIndex = 70;
            // 
            // sdkPortLabel
            // 
            this.sdkPortLabel.AutoSize = true;
            this.sdkPortLabel.Location = new System.Drawing.Point(142, 202);
            this.sdkPortLabel.Name = "sdkPortLabel";
            this.sdkPortLabel.Size = new System.Drawing.Size(53, 12);
            this.sdkPortLabel.TabIndex = 71;
            this.sdkPortLabel.Text = "SDK Port";
            // 
            // versionTextBox
            // 
            this.versionTextBox.Location = new System.Drawing.Point(268, 103);
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.ReadOnly = true;
            this.versionTextBox.Size = new System.Drawing.Size(168, 21);
            this.versionTextBox.TabIndex = 69;
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(320, 275);
            this.connectButton.Margin = new System.Windows.Forms.Padding(2);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(115, 34);
            this.connectButton.TabIndex = 68;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 270);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 67;
            this.label2.Text = "SDK Port:";
            // 
            // connectPortTextBox
            // 
            this.connectPortTextBox.Location = new System.Drawing.Point(172, 285);
            this.connectPortTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.connectPortTextBox.Name = "connectPortTextBox";
            this.connectPortTextBox.Size = new System.Drawing.Size(116, 21);
            this.connectPortTextBox.TabIndex = 66;
            this.connectPortTextBox.Text = "10001";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 270);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 65;
            this.label9.Text = "IP Address:";
            // 
            // connectIpAddressTextBox
            // 
            this.connectIpAddressTextBox.Location = new System.Drawing.Point(24, 285);
            this.connectIpAddressTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.connectIpAddressTextBox.Name = "connectIpAddressTextBox";
            this.connectIpAddressTextBox.Size = new System.Drawing.Size(116, 21);
            this.connectIpAddressTextBox.TabIndex = 64;
            this.connectIpAddressTextBox.Text = "192.168.0.129";
            // 
            // searchingDevicesLabel
            // 
            this.searchingDevicesLabel.AutoSize = true;
            this.searchingDevicesLabel.Location = new System.Drawing.Point(17, 13);
            this.searchingDevicesLabel.Name = "searchingDevicesLabel";
            this.searchingDevicesLabel.Size = new System.Drawing.Size(53, 12);
            this.searchingDevicesLabel.TabIndex = 56;
            this.searchingDevicesLabel.Text = "Devices:";
            // 
            // boardIdTextBox
            // 
            this.boardIdTextBox.Location = new System.Drawing.Point(268, 80);
            this.boardIdTextBox.Name = "boardIdTextBox";
            this.boardIdTextBox.ReadOnly = true;
            this.boardIdTextBox.Size = new System.Drawing.Size(168, 21);
            this.boardIdTextBox.TabIndex = 52;
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.Location = new System.Drawing.Point(142, 82);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(35, 12);
            this.modelLabel.TabIndex = 59;
            this.modelLabel.Text = "Model";
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(268, 176);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.ReadOnly = true;
            this.portTextBox.Size = new System.Drawing.Size(168, 21);
            this.portTextBox.TabIndex = 55;
            // 
            // licenseLevelTextBox
            // 
            this.licenseLevelTextBox.Location = new System.Drawing.Point(268, 152);
            this.licenseLevelTextBox.Name = "licenseLevelTextBox";
            this.licenseLevelTextBox.ReadOnly = true;
            this.licenseLevelTextBox.Size = new System.Drawing.Size(168, 21);
            this.licenseLevelTextBox.TabIndex = 54;
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Location = new System.Drawing.Point(268, 128);
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.ReadOnly = true;
            this.serialNumberTextBox.Size = new System.Drawing.Size(168, 21);
            this.serialNumberTextBox.TabIndex = 53;
            // 
            // commentTextBox
            // 
            this.commentTextBox.Location = new System.Drawing.Point(268, 56);
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            this.commentTextBox.Size = new System.Drawing.Size(168, 21);
            this.commentTextBox.TabIndex = 51;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(268, 32);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            this.nameTextBox.Size = new System.Drawing.Size(168, 21);
            this.nameTextBox.TabIndex = 50;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(142, 178);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(35, 12);
            this.portLabel.TabIndex = 63;
            this.portLabel.Text = "Port:";
            // 
            // licenseLevelLabel
            // 
            this.licenseLevelLabel.AutoSize = true;
            this.licenseLevelLabel.Location = new System.Drawing.Point(142, 154);
            this.licenseLevelLabel.Name = "licenseLevelLabel";
            this.licenseLevelLabel.Size = new System.Drawing.Size(83, 12);
            this.licenseLevelLabel.TabIndex = 62;
            this.licenseLevelLabel.Text = "License Level";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(142, 130);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(83, 12);
            this.serialNumberLabel.TabIndex = 61;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(142, 106);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(47, 12);
            this.versionLabel.TabIndex = 60;
            this.versionLabel.Text = "Version";
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new System.Drawing.Point(142, 58);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new System.Drawing.Size(47, 12);
            this.commentLabel.TabIndex = 58;
            this.commentLabel.Text = "Comment";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(142, 34);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(29, 12);
            this.nameLabel.TabIndex = 57;
            this.nameLabel.Text = "Name";
            // 
            // refreshDeviceListButton
            // 
            this.refreshDeviceListButton.BackColor = System.Drawing.Color.LightGray;
            this.refreshDeviceListButton.Location = new System.Drawing.Point(19, 209);
            this.refreshDeviceListButton.Name = "refreshDeviceListButton";
            this.refreshDeviceListButton.Size = new System.Drawing.Size(115, 28);
            this.refreshDeviceListButton.TabIndex = 49;
            this.refreshDeviceListButton.Text = "Refresh Device List";
            this.refreshDeviceListButton.UseVisualStyleBackColor = false;
            this.refreshDeviceListButton.Click += new System.EventHandler(this.refreshDeviceListButton_Click);
            // 
            // devicesListBox
            // 
            this.devicesListBox.FormattingEnabled = true;
            this.devicesListBox.ItemHeight = 12;
            this.devicesListBox.Location = new System.Drawing.Point(20, 34);
            this.devicesListBox.Name = "devicesListBox";
            this.devicesListBox.Size = new System.Drawing.Size(115, 172);
            this.devicesListBox.TabIndex = 48;
            // 
            // Programs
            // 
            this.Programs.BackColor = System.Drawing.Color.White;
            this.Programs.Controls.Add(this.copyFileFromDeviceButton);
            this.Programs.Controls.Add(this.copyFileToDeviceButton);
            this.Programs.Controls.Add(this.label3);
            this.Programs.Controls.Add(this.refreshProgramListButton);
            this.Programs.Controls.Add(this.programsCheckListBox);
            this.Programs.Location = new System.Drawing.Point(4, 22);
            this.Programs.Name = "Programs";
            this.Programs.Padding = new System.Windows.Forms.Padding(3);
            this.Programs.Size = new System.Drawing.Size(768, 439);
            this.Programs.TabIndex = 1;
            this.Programs.Text = "Programs";
            // 
            // copyFileFromDeviceButton
            // 
            this.copyFileFromDeviceButton.Location = new System.Drawing.Point(357, 69);
            this.copyFileFromDeviceButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyFileFromDeviceButton.Name = "copyFileFromDeviceButton";
            this.copyFileFromDeviceButton.Size = new System.Drawing.Size(119, 30);
            this.copyFileFromDeviceButton.TabIndex = 99;
            this.copyFileFromDeviceButton.Text = "Copy File From Device";
            this.copyFileFromDeviceButton.UseVisualStyleBackColor = true;
            this.copyFileFromDeviceButton.Click += new System.EventHandler(this.copyFileFromDeviceButton_Click);
            // 
            // copyFileToDeviceButton
            // 
            this.copyFileToDeviceButton.Location = new System.Drawing.Point(357, 35);
            this.copyFileToDeviceButton.Margin = new System.Windows.Forms.Padding(2);
            this.copyFileToDeviceButton.Name = "copyFileToDeviceButton";
            this.copyFileToDeviceButton.Size = new System.Drawing.Size(119, 30);
            this.copyFileToDeviceButton.TabIndex = 98;
            this.copyFileToDeviceButton.Text = "Copy File to Device";
            this.copyFileToDeviceButton.UseVisualStyleBackColor = true;
            this.copyFileToDeviceButton.Click += new System.EventHandler(this.copyFileToDeviceButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 12);
            this.label3.TabIndex = 97;
            this.label3.Text = "Programs on the device: ( Checked = Loaded )";
            // 
            // refreshProgramListButton
            // 
            this.refreshProgramListButton.Location = new System.Drawing.Point(17, 380);
            this.refreshProgramListButton.Margin = new System.Windows.Forms.Padding(2);
            this.refreshProgramListButton.Name = "refreshProgramListButton";
            this.refreshProgramListButton.Size = new System.Drawing.Size(207, 35);
            this.refreshProgramListButton.TabIndex = 96;
            this.refreshProgramListButton.Text = "Refresh List";
            this.refreshProgramListButton.UseVisualStyleBackColor = true;
            this.refreshProgramListButton.Click += new System.EventHandler(this.refreshProgramListButton_Click);
            // 
            // programsCheckListBox
            // 
            this.programsCheckListBox.FormattingEnabled = true;
            this.programsCheckListBox.Location = new System.Drawing.Point(17, 35);
            this.programsCheckListBox.Name = "programsCheckListBox";
            this.programsCheckListBox.Size = new System.Drawing.Size(335, 340);
            this.programsCheckListBox.TabIndex = 95;
            this.programsCheckListBox.SelectedIndexChanged += new System.EventHandler(this.programsCheckListBox_SelectedIndexChanged);
            // 
            // Operations
            // 
            this.Operations.BackColor = System.Drawing.Color.White;
            this.Operations.Controls.Add(this.groupBox3);
            this.Operations.Controls.Add(this.groupBox2);
            this.Operations.Controls.Add(this.groupBox1);
            this.Operations.Controls.Add(this.onlineRadioButton);
            this.Operations.Controls.Add(this.imageInEventsTextBox);
            this.Operations.Controls.Add(this.imageInEventLabel);
            this.Operations.Controls.Add(this.onlineButton);
            this.Operations.Controls.Add(this.offlineEventsTextBox);
            this.Operations.Controls.Add(this.onlineEventsTextBox);
            this.Operations.Controls.Add(this.offlineEventLabel);
            this.Operations.Controls.Add(this.onlineEventLabel);
            this.Operations.Controls.Add(this.triggerButton);
            this.Operations.Controls.Add(this.imagePictureBox);
            this.Operations.Location = new System.Drawing.Point(4, 22);
            this.Operations.Name = "Operations";
            this.Operations.Size = new System.Drawing.Size(768, 439);
            this.Operations.TabIndex = 2;
            this.Operations.Text = "Operations";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.writeIntegerButton);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.readIntegerButton);
            this.groupBox3.Controls.Add(this.integerValueTextBox);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.integerPortPathTextBox);
            this.groupBox3.Location = new System.Drawing.Point(12, 302);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(303, 126);
            this.groupBox3.TabIndex = 136;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Integer";
            // 
            // writeIntegerButton
            // 
            this.writeIntegerButton.Location = new System.Drawing.Point(104, 95);
            this.writeIntegerButton.Margin = new System.Windows.Forms.Padding(2);
            this.writeIntegerButton.Name = "writeIntegerButton";
            this.writeIntegerButton.Size = new System.Drawing.Size(94, 26);
            this.writeIntegerButton.TabIndex = 125;
            this.writeIntegerButton.Text = "Write";
            this.writeIntegerButton.UseVisualStyleBackColor = true;
            this.writeIntegerButton.Click += new System.EventHandler(this.writeIntegerButton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 59);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "Value:";
            // 
            // readIntegerButton
            // 
            this.readIntegerButton.Location = new System.Drawing.Point(4, 95);
            this.readIntegerButton.Margin = new System.Windows.Forms.Padding(2);
            this.readIntegerButton.Name = "readIntegerButton";
            this.readIntegerButton.Size = new System.Drawing.Size(94, 26);
            this.readIntegerButton.TabIndex = 124;
            this.readIntegerButton.Text = "Read";
            this.readIntegerButton.UseVisualStyleBackColor = true;
            this.readIntegerButton.Click += new System.EventHandler(this.readIntegerButton_Click);
            // 
            // integerValueTextBox
            // 
            this.integerValueTextBox.ForeColor = System.Drawing.Color.Blue;
            this.integerValueTextBox.Location = new System.Drawing.Point(4, 74);
            this.integerValueTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.integerValueTextBox.Name = "integerValueTextBox";
            this.integerValueTextBox.Size = new System.Drawing.Size(295, 21);
            this.integerValueTextBox.TabIndex = 2;
            this.integerValueTextBox.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 18);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "Port Path:";
            // 
            // integerPortPathTextBox
            // 
            this.integerPortPathTextBox.ForeColor = System.Drawing.Color.Blue;
            this.integerPortPathTextBox.Location = new System.Drawing.Point(4, 33);
            this.integerPortPathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.integerPortPathTextBox.Name = "integerPortPathTextBox";
            this.integerPortPathTextBox.Size = new System.Drawing.Size(295, 21);
            this.integerPortPathTextBox.TabIndex = 0;
            this.integerPortPathTextBox.Text = "Inspection.Main:UsecsSinceTrigger";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.writeRealButton);
            this.groupBox2.Controls.Add(this.readRealButton);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.realValueTextBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.realPortPathTextBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 168);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(303, 130);
            this.groupBox2.TabIndex = 135;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Real";
            // 
            // writeRealButton
            // 
            this.writeRealButton.Location = new System.Drawing.Point(104, 97);
            this.writeRealButton.Margin = new System.Windows.Forms.Padding(2);
            this.writeRealButton.Name = "writeRealButton";
            this.writeRealButton.Size = new System.Drawing.Size(94, 26);
            this.writeRealButton.TabIndex = 126;
            this.writeRealButton.Text = "Write";
            this.writeRealButton.UseVisualStyleBackColor = true;
            this.writeRealButton.Click += new System.EventHandler(this.writeRealButton_Click);
            // 
            // readRealButton
            // 
            this.readRealButton.Location = new System.Drawing.Point(4, 97);
            this.readRealButton.Margin = new System.Windows.Forms.Padding(2);
            this.readRealButton.Name = "readRealButton";
            this.readRealButton.Size = new System.Drawing.Size(94, 26);
            this.readRealButton.TabIndex = 126;
            this.readRealButton.Text = "Read";
            this.readRealButton.UseVisualStyleBackColor = true;
            this.readRealButton.Click += new System.EventHandler(this.readRealButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 61);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "Value:";
            // 
            // realValueTextBox
            // 
            this.realValueTextBox.ForeColor = System.Drawing.Color.Blue;
            this.realValueTextBox.Location = new System.Drawing.Point(4, 76);
            this.realValueTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.realValueTextBox.Name = "realValueTextBox";
            this.realValueTextBox.Size = new System.Drawing.Size(295, 21);
            this.realValueTextBox.TabIndex = 2;
            this.realValueTextBox.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 20);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "Port Path:";
            // 
            // realPortPathTextBox
            // 
            this.realPortPathTextBox.ForeColor = System.Drawing.Color.Blue;
            this.realPortPathTextBox.Location = new System.Drawing.Point(4, 35);
            this.realPortPathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.realPortPathTextBox.Name = "realPortPathTextBox";
            this.realPortPathTextBox.Size = new System.Drawing.Size(295, 21);
            this.realPortPathTextBox.TabIndex = 0;
            this.realPortPathTextBox.Text = "Inspection.Main:Trigger Timestamp Usecs";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.imagePortPathTextBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 107);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(303, 57);
            this.groupBox1.TabIndex = 134;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "Port Path:";
            // 
            // imagePortPathTextBox
            // 
            this.imagePortPathTextBox.ForeColor = System.Drawing.Color.Blue;
            this.imagePortPathTextBox.Location = new System.Drawing.Point(4, 31);
            this.imagePortPathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.imagePortPathTextBox.Name = "imagePortPathTextBox";
            this.imagePortPathTextBox.Size = new System.Drawing.Size(295, 21);
            this.imagePortPathTextBox.TabIndex = 0;
            this.imagePortPathTextBox.Text = "Inspection.Main:Image";
            // 
            // onlineRadioButton
            // 
            this.onlineRadioButton.AutoCheck = false;
            this.onlineRadioButton.AutoSize = true;
            this.onlineRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.onlineRadioButton.Location = new System.Drawing.Point(101, 30);
            this.onlineRadioButton.Margin = new System.Windows.Forms.Padding(2);
            this.onlineRadioButton.Name = "onlineRadioButton";
            this.onlineRadioButton.Size = new System.Drawing.Size(58, 16);
            this.onlineRadioButton.TabIndex = 133;
            this.onlineRadioButton.Text = "Online";
            this.onlineRadioButton.UseVisualStyleBackColor = true;
            // 
            // imageInEventsTextBox
            // 
            this.imageInEventsTextBox.Location = new System.Drawing.Point(198, 80);
            this.imageInEventsTextBox.Name = "imageInEventsTextBox";
            this.imageInEventsTextBox.ReadOnly = true;
            this.imageInEventsTextBox.Size = new System.Drawing.Size(27, 21);
            this.imageInEventsTextBox.TabIndex = 132;
            this.imageInEventsTextBox.Text = "0";
            // 
            // imageInEventLabel
            // 
            this.imageInEventLabel.AutoSize = true;
            this.imageInEventLabel.Location = new System.Drawing.Point(230, 83);
            this.imageInEventLabel.Name = "imageInEventLabel";
            this.imageInEventLabel.Size = new System.Drawing.Size(89, 12);
            this.imageInEventLabel.TabIndex = 131;
            this.imageInEventLabel.Text = "ImageIn Events";
            // 
            // onlineButton
            // 
            this.onlineButton.Location = new System.Drawing.Point(21, 22);
            this.onlineButton.Name = "onlineButton";
            this.onlineButton.Size = new System.Drawing.Size(75, 31);
            this.onlineButton.TabIndex = 125;
            this.onlineButton.Text = "Go Online";
            this.onlineButton.UseVisualStyleBackColor = true;
            this.onlineButton.Click += new System.EventHandler(this.onlineButton_Click);
            // 
            // offlineEventsTextBox
            // 
            this.offlineEventsTextBox.Location = new System.Drawing.Point(198, 48);
            this.offlineEventsTextBox.Name = "offlineEventsTextBox";
            this.offlineEventsTextBox.ReadOnly = true;
            this.offlineEventsTextBox.Size = new System.Drawing.Size(27, 21);
            this.offlineEventsTextBox.TabIndex = 130;
            this.offlineEventsTextBox.Text = "0";
            // 
            // onlineEventsTextBox
            // 
            this.onlineEventsTextBox.Location = new System.Drawing.Point(198, 24);
            this.onlineEventsTextBox.Name = "onlineEventsTextBox";
            this.onlineEventsTextBox.ReadOnly = true;
            this.onlineEventsTextBox.Size = new System.Drawing.Size(27, 21);
            this.onlineEventsTextBox.TabIndex = 129;
            this.onlineEventsTextBox.Text = "0";
            // 
            // offlineEventLabel
            // 
            this.offlineEventLabel.AutoSize = true;
            this.offlineEventLabel.Location = new System.Drawing.Point(230, 51);
            this.offlineEventLabel.Name = "offlineEventLabel";
            this.offlineEventLabel.Size = new System.Drawing.Size(89, 12);
            this.offlineEventLabel.TabIndex = 128;
            this.offlineEventLabel.Text = "Offline Events";
            // 
            // onlineEventLabel
            // 
            this.onlineEventLabel.AutoSize = true;
            this.onlineEventLabel.Location = new System.Drawing.Point(230, 27);
            this.onlineEventLabel.Name = "onlineEventLabel";
            this.onlineEventLabel.Size = new System.Drawing.Size(83, 12);
            this.onlineEventLabel.TabIndex = 127;
            this.onlineEventLabel.Text = "Online Events";
            // 
            // triggerButton
            // 
            this.triggerButton.Location = new System.Drawing.Point(21, 75);
            this.triggerButton.Name = "triggerButton";
            this.triggerButton.Size = new System.Drawing.Size(75, 27);
            this.triggerButton.TabIndex = 126;
            this.triggerButton.Text = "Trigger";
            this.triggerButton.UseVisualStyleBackColor = true;
            this.triggerButton.Click += new System.EventHandler(this.triggerButton_Click);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagePictureBox.Location = new System.Drawing.Point(332, 2);
            this.imagePictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(434, 435);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagePictureBox.TabIndex = 124;
            this.imagePictureBox.TabStop = false;
            // 
            // About
            // 
            this.About.BackColor = System.Drawing.Color.White;
            this.About.BackgroundImage = global::Alarm.Properties.Resources.timg__47_;
            this.About.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.About.Controls.Add(this.label1);
            this.About.Location = new System.Drawing.Point(4, 22);
            this.About.Name = "About";
            this.About.Size = new System.Drawing.Size(768, 439);
            this.About.TabIndex = 3;
            this.About.Text = "About";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(11, 361);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 68);
            this.label1.TabIndex = 5;
            this.label1.Text = "BRIRATIA VISION\r\nApplication：IMPACT—12.2.x\r\n\r\nHttp://www.alnera.example\r\nHttp://www.briratia.example";
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Close.Location = new System.Drawing.Point(775, 1);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(45, 25);
            this.Btn_Close.TabIndex = 4;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "X";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Mini
            // 
            this.Btn_Mini.FlatAppearance.BorderSize = 0;
            this.Btn_Mini.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Mini.Location = new System.Drawing.Point(725, 1);
            this.Btn_Mini.Name = "Btn_Mini";
            this.Btn_Mini.Size = new System.Drawing.Size(45, 25);
            this.Btn_Mini.TabIndex = 5;
            this.Btn_Mini.TabStop = false;
            this.Btn_Mini.Text = "一";
            this.Btn_Mini.UseVisualStyleBackColor = true;
            this.Btn_Mini.Click += new System.EventHandler(this.Btn_Mini_Click);
            // 
            // Alarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(821, 619);
            this.ControlBox = false;
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Mini);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alarm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备控制中心";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Alarm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Alarm_FormClosed);
            this.Load += new System.EventHandler(this.Alarm_Load);
            this.Shown += new System.EventHandler(this.Alarm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            this.GB_System.ResumeLayout(false);
            this.GB_Alarm.ResumeLayout(false);
            this.GB_DATA.ResumeLayout(false);
            this.GB_DATA.PerformLayout();
            this.GB_Control.ResumeLayout(false);
            this.GB_Power.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Main.ResumeLayout(false);
            this.tabPage_IMPACT.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.Devices.ResumeLayout(false);
            this.Devices.PerformLayout();
            this.Programs.ResumeLayout(false);
            this.Programs.PerformLayout();
            this.Operations.ResumeLayout(false);
            this.Operations.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.About.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label Lb_S3;
        /// <summary>
        /// Painted by ClientConnect, not by Alarm_Run: lime when the QC socket connects, red on
        /// failure or an unrecognised reply.
        /// </summary>
        private System.Windows.Forms.Label Lb_S6;
        private System.Windows.Forms.Label Lb_S5;
        private System.Windows.Forms.Label Lb_S4;
        private System.Windows.Forms.Label Lb_S2;
        private System.Windows.Forms.Label Lb_S1;
        private System.Windows.Forms.Label Lb_Version;
        /// <summary>
        /// Public; ShowData appends to it through Invoke.
        /// </summary>
        public System.Windows.Forms.ListBox listBox_Alarm;
        private System.Windows.Forms.Label Lb_A1;
        private System.Windows.Forms.Label Lb_A4;
        private System.Windows.Forms.Label Lb_A3;
        private System.Windows.Forms.Label Lb_A6;
        private System.Windows.Forms.Label Lb_A5;
        private System.Windows.Forms.Label Lb_A2;
        private System.Windows.Forms.Label Lb_A9;
        private System.Windows.Forms.Label Lb_A13;
        private System.Windows.Forms.Label Lb_A14;
        private System.Windows.Forms.Label Lb_A10;
        private System.Windows.Forms.Label Lb_A16;
        private System.Windows.Forms.Label Lb_A15;
        private System.Windows.Forms.Label Lb_A12;
        private System.Windows.Forms.Label Lb_A11;
        private System.Windows.Forms.Label Lb_A8;
        private System.Windows.Forms.Label Lb_A7;
        /// <summary>
        /// The only alarm label driven by the QC service reply rather than by a PLC bit.
        /// </summary>
        private System.Windows.Forms.Label Lb_A20;
        private System.Windows.Forms.Label Lb_A19;
        private System.Windows.Forms.Label Lb_A18;
        private System.Windows.Forms.Label Lb_A17;
        private System.Windows.Forms.Label Lb_CutValue1;
        public System.Windows.Forms.TextBox TB_CutValue1;
        public System.Windows.Forms.TextBox TB_CutValue4;
        private System.Windows.Forms.Label Lb_CutValue4;
        public System.Windows.Forms.TextBox TB_CutValue3;
        private System.Windows.Forms.Label Lb_CutValue3;
        public System.Windows.Forms.TextBox TB_CutValue2;
        private System.Windows.Forms.Label Lb_CutValue2;
        public System.Windows.Forms.GroupBox GB_System;
        public System.Windows.Forms.Button Btn_Login;
        public System.Windows.Forms.GroupBox GB_Alarm;
        public System.Windows.Forms.GroupBox GB_DATA;
        public System.Windows.Forms.GroupBox GB_Control;
        public System.Windows.Forms.Button Btn_Shutdown;
        public System.Windows.Forms.Button Btn_Restart;
        public System.Windows.Forms.Button Btn_CUT;
        public System.Windows.Forms.GroupBox GB_Power;
        public System.Windows.Forms.Button Btn_WritePLC;
        private System.Windows.Forms.Label Lb_A24;
        private System.Windows.Forms.Label Lb_A23;
        private System.Windows.Forms.Label Lb_A22;
        private System.Windows.Forms.Label Lb_A21;
        /// <summary>
        /// Public; its Tick handler ends the admin session once its 120000 ms interval has passed.
        /// </summary>
        public System.Windows.Forms.Timer Timer_Login;
        /// <summary>
        /// Enabled from the designer and drives Timer_Password_Tick, which keeps Password current.
        /// </summary>
        private System.Windows.Forms.Timer Timer_Password;
        private System.Windows.Forms.Label Lb_A28;
        private System.Windows.Forms.Label Lb_A27;
        private System.Windows.Forms.Label Lb_A26;
        private System.Windows.Forms.Label Lb_A25;
        private System.Windows.Forms.Label Lb_Speed;
        private System.Windows.Forms.Label Lb_Scanf;
        public System.Windows.Forms.Button Btn_UPDATE;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Main;
        private System.Windows.Forms.TabPage tabPage_IMPACT;
        /// <summary>
        /// Error banner on the vision tab; after startup, only ShowText and ClearText write to it.
        /// </summary>
        private System.Windows.Forms.Label Lb_Alarm;
        private System.Windows.Forms.Label Company;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage Devices;
        private System.Windows.Forms.TextBox ipMaskTextBox;
        private System.Windows.Forms.Label ipMaskLabel;
        private System.Windows.Forms.Label connectionStateLabel;
        private System.Windows.Forms.TextBox sdkPortTextBox;
        private System.Windows.Forms.Label sdkPortLabel;
        private System.Windows.Forms.TextBox versionTextBox;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox connectPortTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox connectIpAddressTextBox;
        private System.Windows.Forms.Label searchingDevicesLabel;
        private System.Windows.Forms.TextBox boardIdTextBox;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.TextBox licenseLevelTextBox;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.Label licenseLevelLabel;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label commentLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Button refreshDeviceListButton;
        private System.Windows.Forms.ListBox devicesListBox;
        private System.Windows.Forms.TabPage Programs;
        private System.Windows.Forms.Button copyFileFromDeviceButton;
        private System.Windows.Forms.Button copyFileToDeviceButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button refreshProgramListButton;
        /// <summary>
        /// Its SelectedIndexChanged handler loads and unloads device programs to match the check
        /// marks.
        /// </summary>
        private System.Windows.Forms.CheckedListBox programsCheckListBox;
        private System.Windows.Forms.TabPage Operations;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button writeIntegerButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button readIntegerButton;
        private System.Windows.Forms.TextBox integerValueTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox integerPortPathTextBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button writeRealButton;
        private System.Windows.Forms.Button readRealButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox realValueTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox realPortPathTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox imagePortPathTextBox;
        private System.Windows.Forms.RadioButton onlineRadioButton;
        private System.Windows.Forms.TextBox imageInEventsTextBox;
        private System.Windows.Forms.Label imageInEventLabel;
        private System.Windows.Forms.Button onlineButton;
        private System.Windows.Forms.TextBox offlineEventsTextBox;
        private System.Windows.Forms.TextBox onlineEventsTextBox;
        private System.Windows.Forms.Label offlineEventLabel;
        private System.Windows.Forms.Label onlineEventLabel;
        private System.Windows.Forms.Button triggerButton;
        /// <summary>
        /// Shows the last image fetched by updateOperationUI; each new bitmap replaces the previous
        /// one, which is disposed.
        /// </summary>
        private System.Windows.Forms.PictureBox imagePictureBox;
        private System.Windows.Forms.TabPage About;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.Button Btn_Mini;

        #endregion
    }
}

/*
 * Borderless splash form that hosts one update pass. The constructor wires FileDownHepler's events
 * to handlers on this form and schedules a one-shot thread-pool timer that runs SysytemAutoUpdate
 * after one second. Because those events arrive on the timer thread, each handler marshals its
 * control change through Invoke when required. When the pass ends, the main application is
 * launched. The form closes, which exits the application, only if every file downloaded. Pressing
 * the mouse on the form or the progress bar drags the window.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NORRAREL.Framework.Client.Update.Properties;

namespace NORRAREL.Framework.Client.Update
{
    public partial class FrmDownView : System.Windows.Forms.Form
    {
        private FileDownHepler fileDownHepler;

        /// <summary>
        /// Holding the timer in a field keeps it reachable so it is not collected before it fires.
        /// </summary>
        private Timer downLoadTime;

        public FrmDownView()
        {
            InitializeComponent();
            fileDownHepler = new FileDownHepler();
            fileDownHepler.StartDownloadEvent += StartDownloadEvent;
            fileDownHepler.DownloadChangeEvent += DownloadChangeEvent;
            fileDownHepler.DownloadCompletedEvent += DownloadCompletedEvent;
            fileDownHepler.DownFilesCount += DownFilesCount;
            fileDownHepler.ProcessBarVisable += ProcessBarVisable;
            fileDownHepler.StartMainPrcess += StartMainPrcess;

            // A due time of 1000 ms with a period of -1 fires once and never repeats.
            downLoadTime = new Timer(DownLoad, null, 1000, -1);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        private void StartMainPrcess()
        {
            Logger.WriteLog("进入StartMainPrcess 事件");
            // Blocks the timer thread for about one to two seconds before DownloadCompletedEvent
            // is raised.
            ProcessHelper.StartProcessAndExit();
        }

        private void ProcessBarVisable(bool visible)
        {
            Action action = () =>
            {
                progressBarDownlaod.Visible = visible;
            };
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
        private void DownFilesCount(int count)
        {

            Action action = () =>
            {
                progressBarDownlaod.Properties.Maximum = count;
            };

            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
        private void DownloadCompletedEvent(bool isComplete)
        {
            // On false the form stays open, showing the last status message.
            if (isComplete)
            {
                Action action = () =>
                {
                    Close();
                };

                if (InvokeRequired)
                    Invoke(action);
                else
                    action();
            }
        }

        private void DownloadChangeEvent(string message, int count)
        {
            Action action = () =>
            {
                progressBarDownlaod.Position = count;
            };
            if (InvokeRequired)
                Invoke(action);
            else
                action();
            // The status text goes through the label handler, so one event updates both the bar
            // and the text.
            StartDownloadEvent(message);


        }
        private void StartDownloadEvent(string message)
        {
            if (InvokeRequired)
            {
                Action action = () => { labSystem.Text = message; };
                Invoke(action);
            }
            else
            {
                labSystem.Text = message;
            }
        }


        /// <summary>
        /// WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat the click as a press on a title bar,
        /// which lets the user drag the borderless form.
        /// </summary>
        private const int VM_NCLBUTTONDOWN = 0xA1;  //定义鼠标左键按下的消息值   
        private const int HTCAPTION = 2;            //定义标题栏命中测试值  
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, Int32 lParam);
        private void FrmDownView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Capture is released first so the clicked control does not keep the mouse and block
            // the drag.
            ReleaseCapture();
            SendMessage(Handle, VM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Invoked by the timer on a thread-pool thread, with the timer's null state as sender.
        /// </summary>
        public void DownLoad(object sender)
        {

            fileDownHepler.SysytemAutoUpdate();
        }
        public void ChangeBackImage(object sender)
        {
            Action action = () =>
            {
            };
            if (InvokeRequired)
                Invoke(action);
            else action();
        }


        private void FrmDownView_Load(object sender, EventArgs e)
        {
            progressBarDownlaod.MouseDown += FrmDownView_MouseDown;
            // Clears the designer's placeholder text before the first status message arrives.
            labSystem.Text = null;
            Closed += FrmDownView_Closed;
        }

        private void FrmDownView_Closed(object sender, EventArgs e)
        {
            // Closing the form ends this thread's message loop and then the whole application.
            System.Windows.Forms.Application.ExitThread();
            System.Windows.Forms.Application.Exit();
        }
    }
}

/*
 * Shows a modal dialog with a single OK button that closes itself after a given number of
 * milliseconds. The static Show builds the dialog and blocks in ShowDialog. When the dialog loads,
 * its content is enlarged and a one-shot timer starts, whose callback marshals Close onto the UI
 * thread, so the call returns either on a click or when the timeout passes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Media;
using FirstFloor.ModernUI.Windows.Controls;

namespace RouteLib.UI.Dialogs
{
    public partial class AutoClosingMessageBox : ModernDialog
    {
        const int WM_CLOSE = 0x0010;

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Created in the Loaded handler, so the countdown starts when the dialog appears, not when
        /// it is constructed.
        /// </summary>
        private Timer timeoutTimer;
        private string caption;
        private int timeout;

        public AutoClosingMessageBox(string text, string caption, int timeout)
        {
            InitializeComponent();

            this.timeout = timeout;
            this.caption = caption;
            OkButton.Content = "ок";
            Title = caption;
            Message = text;
            // define buttons
            this.Buttons = new Button[] { OkButton };
            
        }

        // message around which window is shown
        public string Message
        { get; private set; }

        private void ModernDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(1.5, 1.5);
            }

            // A due time of timeout milliseconds and an infinite period make the timer fire
            // exactly once.
            timeoutTimer = new Timer(OnTimerElapsed, null,
                        timeout, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread, since System.Threading.Timer does not raise its callback
        /// through the dispatcher.
        /// </summary>
        private void OnTimerElapsed(object state)
        {
            if (Dispatcher.CheckAccess())
                // CheckAccess returns true if you're on the dispatcher thread
                this.Close();
            else
                // Invokes the delegate on the UI thread and waits for it to finish.
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(this.Close));
        }

        public static void Show(string text, string caption, int timeout)
        {
            AutoClosingMessageBox msgbox = new AutoClosingMessageBox(text, caption, timeout);
            msgbox.ShowDialog();
        }

        public static void ShowValidationMessage()
        {
            // Closes after 2000 ms unless dismissed earlier.
            Show("Внесите исправления и повторите действие.", "Проверка введенных данных", 2000);
        }
    }
}

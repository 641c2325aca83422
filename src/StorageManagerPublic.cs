/*
 * HourGlass shows the application-wide wait cursor while a using block runs, since its constructor
 * turns Enabled on and Dispose turns it off. The file also declares the ActionScope choice and the
 * SettingsChanged callback for an AzureStorageAccount.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace StorageManager
{
    public class HourGlass : IDisposable
    {
        public HourGlass()
        {
            Enabled = true;
        }
        public void Dispose()
        {
            Enabled = false;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd,
            int msg, IntPtr wp, IntPtr lp);
        public static bool Enabled
        {
            get { return Application.UseWaitCursor; }
            set
            {
                // Setting the current value does nothing. Otherwise the flag changes and the
                // active form, if any, is sent the message on its own thread, going through Invoke
                // when called from another thread.
                if (value == Application.UseWaitCursor) return;
                Application.UseWaitCursor = value;
                Form f = Form.ActiveForm;

                Action action = () =>
                {
                    if (f != null && f.Handle != null)
                        SendMessage(f.Handle, 0x20, f.Handle, (IntPtr)1);
                };
                if (f != null)
                {
                    if (f.InvokeRequired)
                        f.Invoke(action);
                    else
                        action();
                }
            }
        }
    }

    public enum ActionScope
    {
        None, Blob, Container
    };

    public delegate void SettingsChanged(AzureStorageAccount setting);
}

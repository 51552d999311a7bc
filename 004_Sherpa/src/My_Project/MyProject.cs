namespace Sherpa.My
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.ApplicationServices;
    using System;
    using System.Windows.Forms;

    // Модуль My программы (в VB его создаёт компилятор): окно по умолчанию и приложение.
    [HideModuleName]
    internal static class MyProject
    {
        internal static readonly MyForms Forms = new MyForms();
        internal static readonly MyApplication Application = new MyApplication();

        internal sealed class MyForms
        {
            private Sherpa.Form1 _Form1;

            public Sherpa.Form1 Form1
            {
                get
                {
                    if (_Form1 == null || _Form1.IsDisposed)
                        _Form1 = new Sherpa.Form1();
                    return _Form1;
                }
            }
        }

        internal sealed class MyApplication
        {
            public bool SaveMySettingsOnExit = true;

            public event ShutdownEventHandler Shutdown;

            public MyApplication()
            {
                System.Windows.Forms.Application.ApplicationExit += (sender, e) => Shutdown?.Invoke(sender, e);
            }
        }
    }
}

using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

// тесты обращаются к кнопкам окна
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Sherpa.Tests")]

namespace Sherpa
{
    internal static class Program
    {
        /// <summary>
        /// Точка входа: русская культура (числа читаются после Replace(".", ",")) и главное окно.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var culture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(My.MyProject.Forms.Form1);
        }
    }
}

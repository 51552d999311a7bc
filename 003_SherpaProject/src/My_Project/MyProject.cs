namespace SherpaProject.My
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.Devices;

    // Модуль My программы (в VB его создаёт компилятор): окно по умолчанию и My.Computer.
    [HideModuleName]
    internal static class MyProject
    {
        internal static readonly MyForms Forms = new MyForms();
        internal static readonly Computer Computer = new Computer();

        internal sealed class MyForms
        {
            private SherpaProject.Form1 _Form1;

            public SherpaProject.Form1 Form1
            {
                get
                {
                    if (_Form1 == null || _Form1.IsDisposed)
                        _Form1 = new SherpaProject.Form1();
                    return _Form1;
                }
            }
        }
    }
}

namespace IxreTia
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Under Mono a WCF call made on the window's thread may wait for ever for a reply that is
            // posted back to that same thread by its synchronization context: install none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new Main());
        }
    }
}

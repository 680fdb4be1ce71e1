using System;
using System.Windows.Forms;

namespace MySQL_Manager
{
    static class Program
    {
        /// <summary>
        /// Starts the program: unhandled errors go to the TF_UnhandledExceptions handlers, then
        /// the main window runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(TF_UnhandledExceptions.UnhandledExceptions.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(TF_UnhandledExceptions.UnhandledExceptions.CurrentDomain_UnhandledException);
            Application.Run(new MainMDIForm());
        }
    }
}

/*
 * Two static handlers for exceptions nothing else caught: one for UI-thread exceptions shows the
 * full exception text, the other shows the message of the exception object.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TF_UnhandledExceptions
{
    public class UnhandledExceptions
    {
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
             MessageBox.Show(e.Exception.ToString(), "Unhandled Thread Exception");
        }


        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show((e.ExceptionObject as Exception).Message, "Unhandled UI Exception");
        }
    }
}

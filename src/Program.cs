/*
 * Runs the main form only when this process newly created the named mutex, so a second launch
 * exits without opening a window. Errors thrown while the form is built or run are shown in a
 * message box before the mutex is released.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using MK71.Properties;

namespace MK71
{
    static class Program
    {
        ///<summary>
        ///Переменная показывает, что экземпляр программы был запущен
        ///</summary>
        private static bool CreatedOnlyOne;
        /// <summary>
        /// The mutex is taken as owned during type initialization; if the name already exists,
        /// CreatedOnlyOne is false.
        /// </summary>
        private static Mutex startMutex = new Mutex(true, "MK71Mutex", out CreatedOnlyOne);
        private const int WM_SENDARGS = 28;

        [STAThread]
        static void Main(string[] args)
        {
            if (CreatedOnlyOne)
            {//если еще не один из экземпляров программы не был запущен
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    MK71Form form = new MK71Form(args);
                    // A form already disposed during construction is not run.
                    if (!form.IsDisposed)
                        Application.Run(form);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                startMutex.ReleaseMutex();
            }
        }
    }
}

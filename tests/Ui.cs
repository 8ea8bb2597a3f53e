using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MK71.Tests
{
    /// <summary>
    /// Одна нить окон на все тесты: формы, таймеры WinForms и синглтон связи живут в ней, как в программе.
    /// Модальные окна (MessageBox, диалоги файлов) закрываются ответом Answer, их тексты копятся в Shown.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();
        public static readonly List<string> Shown = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => CloseModal();
                closer.Start();
                foreach (var action in s_Work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                s_Work.Add(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                throw new Exception("в нити окон", error);
            return result;
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return 0; });
        }

        /// <summary>
        /// Крутит очередь сообщений, пока условие не выполнится или не выйдет время
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            return Run(() =>
            {
                var end = DateTime.Now.AddMilliseconds(ms);
                while (!until() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                return until();
            });
        }

        static void CloseModal()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (!form.Modal || form.GetType().Namespace == "MK71")
                    continue;
                string text = form.Text;
                foreach (var field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (field.FieldType == typeof(string))
                        text += "|" + field.GetValue(form);
                Shown.Add(text);
                if (form.AcceptButton != null && Answer == DialogResult.OK)
                    form.AcceptButton.PerformClick();
                else
                    form.DialogResult = Answer;
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }
}

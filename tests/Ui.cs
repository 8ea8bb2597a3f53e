/*
 * Runs all WinForms work of the tests on one background STA thread that takes delegates from a
 * blocking queue. Run hands a delegate to that thread, waits for it and rethrows its failure,
 * while Pump spins the message loop there so timers and packet callbacks fire; Drain, Connect,
 * Block, Write and Read all build on these two. A 50 ms timer on the same thread answers foreign
 * modal dialogs and records their text, and reflection helpers reach private fields of forms and
 * of the communicator. Test parallelization is off so that tests never touch the shared singletons
 * and the single main window at the same time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MK71.Packets;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MK71.Tests
{
    /// <summary>
    /// Одна нить окон на все тесты: формы, таймеры WinForms и синглтон связи живут в ней, как в
    /// программе. Модальные окна (MessageBox, диалоги файлов) закрываются ответом Answer, их тексты
    /// копятся в Shown. Главное окно Main одно на все тесты, заглушка модуля стоит на COM1.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Only the window thread consumes this queue, and nothing calls CompleteAdding, so its
        /// consuming loop runs for the life of the process.
        /// </summary>
        static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();
        public static readonly List<string> Shown = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// The GUID makes the temp file name unique for each test run.
        /// </summary>
        public static readonly string Image = Path.Combine(Path.GetTempPath(), "mk71-test-" + Guid.NewGuid() + ".bin");
        static MK71Form s_Main;
        static Thread s_Thread;

        static Ui()
        {
            Environment.SetEnvironmentVariable("MK71_MODULE_IMAGE", Image);
            // Relative paths then resolve against the folder holding the test binaries.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var thread = new Thread(() =>
            {
                // Formatting on the window thread follows Russian rules, e.g. 1.5 is shown as 1,5.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                // The timer belongs to this thread, so it ticks only while the thread pumps
                // messages, either in Pump or inside a modal dialog's own loop; that is how open
                // dialogs get answered.
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => CloseModal();
                closer.Start();
                foreach (var action in s_Work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            // WinForms and file dialogs need STA; as a background thread it does not keep the test
            // process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            s_Thread = thread;
        }

        public static T Run<T>(Func<T> func)
        {
            // A call made from the window thread itself runs directly, because queuing it would
            // deadlock that thread on its own queue.
            if (Thread.CurrentThread == s_Thread)
                return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // The exception is caught inside the delegate so the consumer loop survives, and
                // done is always set so the caller is released.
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
            // The loop runs on the window thread while the calling test thread waits; the
            // condition is checked once more after the time runs out, so the result is false only
            // on timeout.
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

        public static SynchPriorityQueue<Packet_MC01> Queue
        {
            get { return Singleton<SynchPriorityQueue<Packet_MC01>>.Instance(); }
        }

        public static ModuleCommunicator Communicator
        {
            //связь создается в нити окон: ее таймер отправки тикает там
            get { return Run(() => Singleton<ModuleCommunicator>.Instance()); }
        }

        /// <summary>
        /// Ждет, пока все пакеты очереди не будут отправлены и обработаны
        /// </summary>
        public static void Drain()
        {
            Pump(() => Queue.IsEmpty);
            // The condition is always false, so this just pumps for a fixed 100 ms after the queue
            // empties.
            Pump(() => false, 100);
        }

        public static MK71Form Main
        {
            get
            {
                // Not locked, since tests never run in parallel.
                if (s_Main == null)
                    Run(() => { s_Main = new MK71Form(new string[0]); s_Main.Show(); Application.DoEvents(); });
                return s_Main;
            }
        }

        /// <summary>
        /// Подключение главного окна к модулю на COM1
        /// </summary>
        public static void Connect()
        {
            var main = Main;
            // The first item of the port menu is picked before connecting.
            Run(() => ((ToolStripMenuItem)Item(main, "toolStripMenuItemChangeComPort")).DropDownItems[0].PerformClick());
            // Connect is clicked only while the link is closed, so a second Connect call leaves an
            // open link alone.
            if (!Communicator.Opened)
                Run(() => Item(main, "toolStripMenuItemConnect").PerformClick());
            Drain();
        }

        /// <summary>
        /// Блокировка логики пользователем в модуле и ожидание, пока главное окно ее не отметит
        /// </summary>
        public static void Block(bool blocked)
        {
            Connect();
            new CommandPacket_MC01(blocked ? CommandPacket_MC01.ECodes.UserLogicOff : CommandPacket_MC01.ECodes.UserLogicOn,
                CommandPacket_MC01.EAdresses.LogicSignalization);
            Pump(() => ((ToolStripMenuItem)Item(Main, "toolStripMenuItemLogicalAlarmSystemLock")).Checked == blocked);
        }

        public static void Write(MK71DataClass data)
        {
            new WriteRequestPacket_MC01(data, 0);
            Drain();
        }

        public static T Read<T>(T data) where T : MK71DataClass
        {
            bool done = false;
            // The success callback runs during Pump on the window thread; after a timeout the
            // object is returned as it is.
            new ReadRequestPacket_MC01(data, 0, new SmallReadRequestPacket_MC01.OnSuccessFunction(() => done = true));
            Pump(() => done);
            return data;
        }

        /// <summary>
        /// Отписывает от связи лишнее главное окно теста и его журнал и снимает его опрос состояния,
        /// чтобы они не мешали другим тестам
        /// </summary>
        public static void Forget(MK71Form form)
        {
            // Stopped on the window thread, which owns this WinForms timer.
            Run(() => Field<System.Windows.Forms.Timer>(form, "timerReadInOutStatus").Stop());
            var targets = new object[] { form, Field<object>(form, "m_ComPortForm") };
            // Each private instance field holding a delegate, such as an event's backing field,
            // loses the handlers whose target is the form or its port form; other handlers stay.
            // If none remain, Delegate.Remove gives null and the field is set to null.
            foreach (FieldInfo field in typeof(ModuleCommunicator).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                var handlers = field.GetValue(Communicator) as Delegate;
                if (handlers == null)
                    continue;
                foreach (Delegate handler in handlers.GetInvocationList())
                    if (Array.IndexOf(targets, handler.Target) >= 0)
                        handlers = Delegate.Remove(handlers, handler);
                field.SetValue(Communicator, handlers);
            }
            //запрос состояния, поставленный окном, вызвал бы его после закрытия
            Queue.Clear();
        }

        public static T Field<T>(object owner, string name)
        {
            // The walk goes up the base types, since GetField does not return private fields
            // declared in a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static ToolStripItem Item(object owner, string name)
        {
            return Field<ToolStripItem>(owner, name);
        }

        public static void Click(object owner, string name)
        {
            Run(() =>
            {
                object control = Field<object>(owner, name);
                // Any other control type fails the Button cast, and Run rethrows that error
                // wrapped.
                if (control is ToolStripItem)
                    ((ToolStripItem)control).PerformClick();
                else
                    ((Button)control).PerformClick();
            });
        }

        /// <summary>
        /// Цвет лампы в середине ее рисунка
        /// </summary>
        public static int Lamp(System.Drawing.Image image)
        {
            // The image must be a Bitmap; ToArgb gives an int that compares easily with expected
            // colors.
            return ((System.Drawing.Bitmap)image).GetPixel(4, 4).ToArgb();
        }

        static void CloseModal()
        {
            // The forms are copied first, because closing dialogs can change OpenForms during the
            // loop.
            foreach (Form form in new List<Form>(Cast(Application.OpenForms)))
            {
                // Only modal forms outside the program's own MK71 namespace are answered.
                if (!form.Modal || form.GetType().Namespace == "MK71")
                    continue;
                string text = form.Text;
                // The string fields are appended after the title, so a title "A" with one string
                // field "B" is recorded as "A|B".
                foreach (var field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (field.FieldType == typeof(string))
                        text += "|" + field.GetValue(form);
                Shown.Add(text);
                // With Answer OK and an accept button, that button is clicked so its own handler
                // runs; otherwise setting DialogResult closes the dialog with Answer.
                if (form.AcceptButton != null && Answer == DialogResult.OK)
                    form.AcceptButton.PerformClick();
                else
                    form.DialogResult = Answer;
            }
        }

        static IEnumerable<Form> Cast(FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }
}

/*
 * Checks the main window's jobs by clicking its menus and buttons on the UI thread through the Ui
 * helper. Private controls and fields are read by name through reflection. Tests that talk to the
 * module connect or block through Ui, put blocks in the module with Ui.Write and read them back
 * with Ui.Read. The replies come from the stub port on COM1. Message boxes are answered with
 * Ui.Answer and recorded in Ui.Shown. Tests that create extra forms hand them to Ui.Forget in
 * finally blocks, so one test's windows do not leak into the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// Задачи главного окна (../shared/JOBS.md, 1-14) через его меню и кнопки
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// An unlit lamp is light grey (192, 192, 192). It is stored as ARGB so it can be compared
        /// with the value Ui.Lamp returns.
        /// </summary>
        static readonly int s_Off = Color.FromArgb(192, 192, 192).ToArgb();

        /// <summary>
        /// Reads a private field of a form by name.
        /// </summary>
        static T F<T>(object owner, string name)
        {
            return Ui.Field<T>(owner, name);
        }

        static string TempFile(string extension)
        {
            // A GUID in the name gives each test its own file, so runs do not collide.
            return Path.Combine(Path.GetTempPath(), "mk71-" + Guid.NewGuid().ToString("N") + extension);
        }

        static void Disconnect()
        {
            // Clicks Disconnect only while a connection is open, so each test can start
            // disconnected from any state.
            Ui.Run(() => { if (Ui.Communicator.Opened) Ui.Click(Ui.Main, "toolStripMenuItemDisconnect"); });
        }

        [Fact]
        public void Job01_StartShowsTheLampsAndReadsTheArguments()
        {
            var main = Ui.Main;
            Ui.Run(() =>
            {
                // Six input groups of eight lamps each. The last lamp of group 5 must sit in the
                // L2C group box.
                var inputs = F<Indicator[][]>(main, "m_arLogicIns");
                Assert.All(inputs, group => Assert.Equal(8, group.Length));
                Assert.Same(F<GroupBox>(main, "groupBoxL2C"), inputs[5][7].Parent);
                Assert.Equal(s_Off, Ui.Lamp(F<ToolStripStatusLabel>(main, "toolStripStatusLabelAlarm").Image));
            });

            // The four blocks are written in this order with BinaryFormatter. Number 77 marks the
            // file, so the check below shows that the form opened from the path loaded it.
            string path = TempFile(".mk71");
            using (Stream file = File.Create(path))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(file, new IDDevice { Number = 77 });
                formatter.Serialize(file, new InterfRS485());
                formatter.Serialize(file, new InterfCAN());
                formatter.Serialize(file, new SystemSettings());
            }
            var withFile = Ui.Run(() => new MK71Form(new[] { path }));
            // The -service argument must add the save-to-EEPROM button, which a normal start
            // lacks.
            var service = Ui.Run(() => new MK71Form(new[] { "-service" }));
            Ui.Shown.Clear();
            // запуск программы с двумя аргументами: одно сообщение, и программа завершается
            Ui.Run(() => typeof(MK71Form).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "a", "b" } }));
            try
            {
                Assert.Equal(Path.GetFileName(path) + " - Настройка модуля МК71", withFile.Text);
                Assert.Equal(77, F<MK71InformationForm>(withFile, "m_InformationForm").iDDevice.Number);
                Assert.NotNull(F<ToolStripButton>(F<MK71InformationForm>(service, "m_InformationForm"), "toolStripButtonSaveToEEPROM"));
                Assert.Null(F<ToolStripButton>(F<MK71InformationForm>(withFile, "m_InformationForm"), "toolStripButtonSaveToEEPROM"));
                Assert.Contains("Неверное количество аргументов!", Assert.Single(Ui.Shown));
            }
            finally
            {
                Ui.Forget(withFile);
                Ui.Forget(service);
                // The form built by the entry point subscribes to OnConnect last. The target of
                // the last delegate in that list is the form, and it is handed to Forget.
                Ui.Forget((MK71Form)Ui.Field<Delegate>(Ui.Communicator, "OnConnect").GetInvocationList().Last().Target);
            }
        }

        [Fact]
        public void Job02_ExtraInformationGrowsTheWindow()
        {
            var main = Ui.Main;
            // The button toggles the extra groups. The window grows to 408 and then shrinks back
            // to 284.
            Ui.Click(main, "toolStripButtonShowAditionalInformation");
            Ui.Run(() =>
            {
                Assert.Equal(408, main.Height);
                Assert.True(F<GroupBox>(main, "groupBoxStatus").Visible);
                Assert.True(F<GroupBox>(main, "groupBoxCPLD_KeySetup").Visible);
            });
            Ui.Click(main, "toolStripButtonShowAditionalInformation");
            Ui.Run(() =>
            {
                Assert.Equal(284, main.Height);
                Assert.False(F<GroupBox>(main, "groupBoxStatus").Visible);
            });
        }

        [Fact]
        public void Job03_ComPortsAreListedAndABusyPortIsReported()
        {
            var main = Ui.Main;
            Disconnect();
            var ports = Ui.Run(() => ((ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemChangeComPort")).DropDownItems);
            try
            {
                // The stub refuses to open any port other than COM1, so picking COM2 must lead to
                // the "port busy" message at Connect.
                Ui.Run(() => ports[1].PerformClick());
                Ui.Run(() =>
                {
                    Assert.Equal("COM1", ports[0].Text);
                    Assert.Equal("COM2", ports[1].Text);
                    Assert.True(((ToolStripMenuItem)ports[1]).Checked);
                    Assert.False(((ToolStripMenuItem)ports[0]).Checked);
                    Assert.Equal("COM2", Ui.Communicator.ComPortName);
                });
                Ui.Shown.Clear();
                Ui.Click(main, "toolStripMenuItemConnect");
                Assert.True(Ui.Pump(() => Ui.Shown.Exists(s => s.Contains("Невозможно подключиться к Com-порту! Возможно порт занят."))));
                Assert.False(Ui.Communicator.Opened);
            }
            finally
            {
                // Switch back to COM1 and drop queued packets, so later tests connect normally.
                Ui.Run(() => ports[0].PerformClick());
                Ui.Queue.Clear();
            }
        }

        [Fact]
        public void Job04And05_ConnectedLampsFollowTheModuleAndDisconnectClearsThem()
        {
            var main = Ui.Main;
            Disconnect();
            // The Actions menu stays disabled until a connection exists.
            Ui.Run(() => Assert.False(Ui.Item(main, "toolStripMenuItemActions").Enabled));
            Ui.Connect();
            Ui.Run(() => Assert.True(Ui.Item(main, "toolStripMenuItemActions").Enabled));

            // Byte 2 bit 0 is L1A input 1. Byte 24 0xC0 sets warning and alarm, and byte 25 0x08
            // is LgOffU, the bit the lock menu item follows.
            byte[] data = new byte[26];
            data[2] = 0x01;    // L1A вход 1
            data[24] = 0xC0;   // предупреждение и авария
            data[25] = 0x08;   // LgOffU
            var status = new InOutStatus();
            status.SetData(data);
            Ui.Write(status);
            var lamp = Ui.Run(() => F<Indicator[][]>(main, "m_arLogicIns")[0][0]);
            // The lamp turns lime only once the window has polled the new status.
            Assert.True(Ui.Pump(() => Ui.Lamp(lamp.Image) == Color.Lime.ToArgb()));
            Ui.Run(() =>
            {
                // лампа без таймера мигания при мигании остается погашенной
                var plain = new Indicator(0, 0, "", "", Color.Lime, new Panel());
                // The lamp is switched into blinking, lit and blinking again. With no blink timer
                // it must stay lime, not fall back to grey.
                plain.Switch(false, true);
                plain.Switch(true);
                plain.Switch(false, true);
                Assert.Equal(Color.Lime.ToArgb(), Ui.Lamp(plain.Image));
            });
            Ui.Run(() =>
            {
                Assert.Equal(Color.Yellow.ToArgb(), Ui.Lamp(F<ToolStripStatusLabel>(main, "toolStripStatusLabelWarning").Image));
                Assert.Equal(Color.Red.ToArgb(), Ui.Lamp(F<ToolStripStatusLabel>(main, "toolStripStatusLabelAlarm").Image));
                Assert.True(((ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemLogicalAlarmSystemLock")).Checked);
                Assert.True(Ui.Item(main, "toolStripMenuItemWriteSettingsInModule").Enabled);
            });

            Ui.Click(main, "toolStripMenuItemDisconnect");
            // The condition never holds, so this only lets pending work run until the limit of
            // 200.
            Ui.Pump(() => false, 200);
            Ui.Run(() =>
            {
                Assert.False(Ui.Communicator.Opened);
                Assert.Equal(s_Off, Ui.Lamp(lamp.Image));
                Assert.Equal(s_Off, Ui.Lamp(F<ToolStripStatusLabel>(main, "toolStripStatusLabelAlarm").Image));
                Assert.False(Ui.Item(main, "toolStripMenuItemActions").Enabled);
                Assert.True(Ui.Item(main, "toolStripMenuItemConnect").Enabled);
            });
            // Reconnect and write an empty status, so no lamp or lock stays set for later tests.
            Ui.Connect();
            Ui.Write(new InOutStatus());
        }

        [Fact]
        public void Job06_ReadAllSettingsFillsEveryWindow()
        {
            var main = Ui.Main;
            Ui.Connect();
            // Each block gets its own value, so every window can be checked after one read.
            Ui.Write(new IDDevice { Number = 321 });
            var system = new SystemSettings();
            system.LogicOffStartUp = 3.3m;
            Ui.Write(system);
            var pwm = new PWMSettings();
            pwm.PWM_Size = 64;
            Ui.Write(pwm);
            Ui.Write(new InterfRS485 { RSAddress = 17, RSSpeed = 1 });
            Ui.Write(new InterfCAN { CANSpeed = 3, CANBasicTime = 1.5m });

            var progress = Ui.Run(() => F<ToolStripProgressBar>(main, "toolStripProgressBar"));
            Ui.Click(main, "toolStripMenuItemReadSettingsFromModule");
            // The progress bar must be visible during the read and hide when every block has
            // arrived.
            Assert.True(Ui.Run(() => progress.Visible));
            Assert.True(Ui.Pump(() => !progress.Visible));

            var interfaces = Ui.Run(() => F<MK71ConnectionInterfaceForm>(main, "m_ConnectionInterfaceForm"));
            Assert.Equal(321, F<MK71InformationForm>(main, "m_InformationForm").iDDevice.Number);
            Assert.Equal(3.3m, F<MK71LogicCommutationForm>(main, "m_LogicCommutationForm").systemSettings.LogicOffStartUp);
            Assert.Equal(64, F<MK71PWMForm>(main, "m_PWMForm").pWMSettings.PWM_Size);
            Assert.Equal(1.5m, interfaces.interfCAN.CANBasicTime);
            // The interfaces window is opened so its controls show the values read: RS address
            // "17" and CAN speed index 3.
            Ui.Click(main, "toolStripMenuItemConnectionInterfaces");
            Ui.Run(() =>
            {
                Assert.Equal("17", F<TextBox>(interfaces, "textBoxRSAddress").Text);
                Assert.Equal(3, F<ComboBox>(interfaces, "comboBoxCANSpeed").SelectedIndex);
                interfaces.Hide();
            });
        }

        [Fact]
        public void Job07_WriteAllSettingsOnlyWhileBlocked()
        {
            var main = Ui.Main;
            // Writing all settings is offered only while the module is blocked.
            Ui.Block(false);
            Ui.Run(() => Assert.False(Ui.Item(main, "toolStripMenuItemWriteSettingsInModule").Enabled));
            Ui.Block(true);
            Ui.Write(new IDDevice { Number = 5 });
            Ui.Run(() =>
            {
                // The edits go only to the forms' copies. Reading back after the write shows
                // whether each block reached the module.
                F<MK71InformationForm>(main, "m_InformationForm").iDDevice.Number = 999;
                F<MK71LogicCommutationForm>(main, "m_LogicCommutationForm").systemSettings.LogicIn_Delay = 1.5m;
                F<MK71ConnectionInterfaceForm>(main, "m_ConnectionInterfaceForm").interfRS485.RSAddress = 200;
                F<MK71PWMForm>(main, "m_PWMForm").pWMBuffer.PWM_Buffer[127] = 99;
            });
            // This answers the confirmation asked before writing.
            Ui.Answer = DialogResult.Yes;
            Ui.Click(main, "toolStripMenuItemWriteSettingsInModule");
            Ui.Drain();

            Assert.Equal(1.5m, Ui.Read(new SystemSettings()).LogicIn_Delay);
            Assert.Equal(200, Ui.Read(new InterfRS485()).RSAddress);
            Assert.Equal(99, Ui.Read(new PWMBuffer()).PWM_Buffer[127]);
            // вне сервисного режима идентификация модуля не пишется
            Assert.Equal(5, Ui.Read(new IDDevice()).Number);
        }

        [Fact]
        public void Job08_LockFollowsTheModuleStatusBit()
        {
            var main = Ui.Main;
            Ui.Block(false);
            var lockItem = Ui.Run(() => (ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemLogicalAlarmSystemLock"));
            // The first click must send UserLogicOff. The stub then sets bit 0x08 of byte 25,
            // which StatusSys.LogicOffUser reads back. The button then sends UserLogicOn, which
            // clears that bit.
            Ui.Click(main, "toolStripMenuItemLogicalAlarmSystemLock");
            Assert.True(Ui.Pump(() => lockItem.Checked && lockItem.Enabled));
            Assert.True(Ui.Read(new InOutStatus()).StatusSys.LogicOffUser);
            Ui.Click(main, "toolStripButtonLogicalAlarmSystem");
            Assert.True(Ui.Pump(() => !lockItem.Checked && lockItem.Enabled));
            Assert.False(Ui.Read(new InOutStatus()).StatusSys.LogicOffUser);
        }

        [Fact]
        public void Job09_ModuleCommandsAskFirst()
        {
            var main = Ui.Main;
            Ui.Block(true);
            Ui.Write(new IDDevice { Number = 11 });
            Ui.Shown.Clear();
            Ui.Answer = DialogResult.Yes;
            Ui.Click(main, "toolStripMenuItemSaveCurrentSettingInRom");
            Ui.Drain();
            Assert.Contains(Ui.Shown, s => s.Contains("Сохранить все настройки в энергонезависимой памяти?"));
            // The save command makes the stub write its memory to the image file. Number 11 is
            // read there as a UInt16 at 0x1400, where the IDDevice block starts.
            Assert.Equal(11, BitConverter.ToUInt16(File.ReadAllBytes(Ui.Image), 0x1400));

            Ui.Write(new IDDevice { Number = 12 });
            Ui.Answer = DialogResult.No;
            // Answering No must skip the reset and keep 12 in memory. Answering Yes makes the stub
            // reload the image saved above, which brings back 11.
            Ui.Click(main, "toolStripMenuItemResetModule");
            Ui.Drain();
            Assert.Equal(12, Ui.Read(new IDDevice()).Number);
            Ui.Answer = DialogResult.Yes;
            Ui.Click(main, "toolStripMenuItemResetModule");
            Ui.Drain();
            Assert.Equal(11, Ui.Read(new IDDevice()).Number);

            // Block again after the reset, before the reinitialize commands.
            Ui.Block(true);
            var sent = new System.Collections.Generic.List<byte[]>();
            ModuleCommunicator.DumpHandler dump = (title, frame) => { if (title == "Отправлен пакет") lock (sent) sent.Add(frame); };
            Ui.Communicator.OnDump += dump;
            try
            {
                // каждая команда переинициализации: свой код по адресу 0xFF01
                foreach (var command in new[] { Tuple.Create("ToolStripMenuItemReinitializeRS485", 0x93), Tuple.Create("ToolStripMenuItemReinitializeCAN", 0x98),
                    Tuple.Create("ToolStripMenuItemReinitializeLogic", 0xE2), Tuple.Create("ToolStripMenuItemReinitializeGenerator", 0x41) })
                {
                    Ui.Click(main, command.Item1);
                    Ui.Drain();
                    lock (sent)
                        Assert.Contains(sent, frame => frame[0] == 66 && frame[2] == 0xFF && frame[3] == 0x01 && frame[4] == 1 && frame[5] == command.Item2);
                }
            }
            finally
            {
                Ui.Communicator.OnDump -= dump;
            }
            // None of the commands may close the connection.
            Assert.True(Ui.Communicator.Opened);
        }

        [Fact]
        public void Job10_SettingsFilesSaveOpenHistoryDropAndBadFile()
        {
            var main = Ui.Main;
            var information = Ui.Run(() => F<MK71InformationForm>(main, "m_InformationForm"));
            string path = TempFile(".mk71");
            Ui.Run(() =>
            {
                information.iDDevice.Number = 4242;
                F<SaveFileDialog>(main, "saveFileDialog").FileName = path;
            });
            Ui.Answer = DialogResult.OK;
            // Save As must write the file, put its name in the title and add it to the end of the
            // history list. It must also appear in the File menu as "1. name".
            Ui.Click(main, "toolStripMenuItemSaveAs");
            Assert.True(File.Exists(path));
            Ui.Run(() =>
            {
                Assert.Equal(Path.GetFileName(path) + " - Настройка модуля МК71", main.Text);
                Assert.Equal(path, F<FileHistoryList>(main, "m_FileHistoryList").fileNames[F<FileHistoryList>(main, "m_FileHistoryList").fileNames.Count - 1]);
                Assert.Contains(((ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemFile")).DropDownItems.Cast<ToolStripItem>(),
                    item => item.Text == "1. " + Path.GetFileName(path));
            });

            // простое сохранение пишет в открытый файл без вопроса
            Ui.Run(() => information.iDDevice.Number = 4343);
            // Cancel would stop any dialog. The file still holding 4343 shows that plain Save
            // asked nothing.
            Ui.Answer = DialogResult.Cancel;
            Ui.Click(main, "toolStripMenuItemSave");
            using (Stream file = File.OpenRead(path))
                Assert.Equal(4343, ((IDDevice)new BinaryFormatter().Deserialize(file)).Number);

            Ui.Run(() =>
            {
                information.iDDevice.Number = 1;
                F<OpenFileDialog>(main, "openFileDialog").FileName = path;
            });
            Ui.Answer = DialogResult.OK;
            // Open, the history item and drag-and-drop must each load 4343 again. Number is first
            // set to 1, 3 and 2, so each load is seen on its own.
            Ui.Click(main, "toolStripMenuItemOpen");
            Assert.Equal(4343, information.iDDevice.Number);

            Ui.Run(() =>
            {
                information.iDDevice.Number = 3;
                ((ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemFile")).DropDownItems.Cast<ToolStripItem>().First(item => item.Text == "1. " + Path.GetFileName(path)).PerformClick();
            });
            Assert.Equal(4343, information.iDDevice.Number);

            Ui.Run(() =>
            {
                information.iDDevice.Number = 2;
                var data = new DataObject();
                // Both the FileName and FileNameW formats carry the path.
                data.SetData("FileName", new[] { path });
                data.SetData("FileNameW", new[] { path });
                var drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                // OnDragOver and OnDragDrop are protected, so they are called through reflection.
                typeof(Form).GetMethod("OnDragOver", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, new object[] { drop });
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                typeof(Form).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, new object[] { drop });
            });
            Assert.Equal(4343, information.iDDevice.Number);

            // не файл настроек: текст и объект чужого класса
            string bad = TempFile(".mk71"), foreign = TempFile(".mk71");
            File.WriteAllText(bad, "не настройки");
            using (Stream file = File.Create(foreign))
                new BinaryFormatter().Serialize(file, new System.Collections.ArrayList());
            foreach (string name in new[] { bad, foreign })
            {
                Ui.Run(() => F<OpenFileDialog>(main, "openFileDialog").FileName = name);
                Ui.Shown.Clear();
                Ui.Click(main, "toolStripMenuItemOpen");
                // Both plain text and a serialized object of another class must give the same read
                // error.
                Assert.Contains(Ui.Shown, s => s.Contains("Невозможно прочитать настройки из файла."));
            }
            // A failed open must leave the title of the file open before.
            Ui.Run(() => Assert.Equal(Path.GetFileName(path) + " - Настройка модуля МК71", main.Text));
        }

        [Fact]
        public void Job11_TextReportIsACp1251Table()
        {
            var main = Ui.Main;
            string path = TempFile(".txt");
            Ui.Run(() =>
            {
                F<MK71InformationForm>(main, "m_InformationForm").iDDevice.Number = 12;
                F<SaveFileDialog>(main, "saveFileDialogTextReport").FileName = path;
            });
            Ui.Answer = DialogResult.OK;
            Ui.Click(main, "toolStripMenuItemTextReport");

            // The report is read in code page 1251, the encoding it is expected to use.
            string report = File.ReadAllText(path, Encoding.GetEncoding(1251));
            Assert.Contains("ПАРАМЕТРЫ НАСТРОЙКИ МОДУЛЯ МК71", report);
            // Number 12 is printed with four digits, as "0012".
            Assert.Contains("Номер модуля: 0012", report);
            Assert.Contains("Версия ПО:", report);
            Assert.Contains("Логическая сигнализация", report);
            Assert.Contains("Параметры интерфейса RS485", report);
            Assert.Contains("Параметры интерфейса CAN2.0B", report);
            Assert.Contains("Параметры тестового сигнала", report);
            Assert.Contains(" Регулировщик _______________  Подпись _______________  Дата ", report);
        }

        [Fact]
        public void Job12_Mk71FilesAreAssociated()
        {
            // The association must map .mk71 to MK71App. The Open command must end with the quoted
            // file argument "%1".
            Ui.Click(Ui.Main, "toolStripMenuItemFileAssociation");
            using (RegistryKey extension = Registry.ClassesRoot.OpenSubKey(".mk71"))
                Assert.Equal("MK71App", extension.GetValue(""));
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(@"MK71App\Shell\Open\Command"))
                Assert.EndsWith(" \"%1\"", (string)command.GetValue(""));
        }

        [Fact]
        public void Job13_PlacesAndHistoryAreKeptBetweenRuns()
        {
            Disconnect();
            // The first window is moved to (123, 45), gets a history entry and picks COM2. It is
            // then closed, which is when these are expected to be kept.
            var first = Ui.Run(() => { var form = new MK71Form(new string[0]); form.Show(); form.Location = new Point(123, 45); return form; });
            Ui.Run(() =>
            {
                F<FileHistoryList>(first, "m_FileHistoryList").Add("/tmp/kept.mk71");
                ((ToolStripMenuItem)Ui.Item(first, "toolStripMenuItemChangeComPort")).DropDownItems[1].PerformClick();
                first.Close();
                // новый запуск начинает с порта по умолчанию
                Ui.Communicator.ComPortName = "COM1";
            });
            var second = Ui.Run(() => { var form = new MK71Form(new string[0]); form.Show(); return form; });
            // The second start must take COM2 back from the kept settings.
            string secondPort = Ui.Communicator.ComPortName;
            // After Software\MK71App is deleted, the third window is still expected to restore
            // (123, 45) and COM2.
            Ui.Run(() => { Registry.CurrentUser.DeleteSubKeyTree(@"Software\MK71App"); Ui.Communicator.ComPortName = "COM1"; });
            var third = Ui.Run(() => { var form = new MK71Form(new string[0]); form.Show(); return form; });
            try
            {
                Ui.Run(() =>
                {
                    Assert.Equal(new Point(123, 45), second.Location);
                    Assert.Contains("/tmp/kept.mk71", F<FileHistoryList>(second, "m_FileHistoryList").fileNames);
                    Assert.Equal("COM2", secondPort);
                    Assert.Equal(new Point(123, 45), third.Location);
                    Assert.Equal("COM2", Ui.Communicator.ComPortName);
                    Assert.True(((ToolStripMenuItem)((ToolStripMenuItem)Ui.Item(third, "toolStripMenuItemChangeComPort")).DropDownItems[1]).Checked);
                });
            }
            finally
            {
                Ui.Run(() => { Ui.Communicator.ComPortName = "COM1"; second.Close(); third.Close(); });
                Ui.Forget(first);
                Ui.Forget(second);
                Ui.Forget(third);
            }
        }

        [Fact]
        public void Job14_AboutShowsTheVersionInformation()
        {
            var about = Ui.Run(() => F<AboutForm>(Ui.Main, "m_AboutForm"));
            string[] labels = null;
            string folder = Environment.CurrentDirectory;
            Ui.Run(() =>
            {
                // программа запущена из другой папки
                Environment.CurrentDirectory = Path.GetTempPath();
                // окно "О программе" модальное: надписи читаются, пока оно открыто, и оно закрывается кнопкой OK
                var check = new Timer { Interval = 100 };
                check.Tick += (s, e) =>
                {
                    if (!about.Visible)
                        return;
                    check.Stop();
                    try
                    {
                        // без оконного менеджера Xvfb не активирует окна: активация вызывается явно
                        typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(about, new object[] { EventArgs.Empty });
                        labels = new[] { "lProduct", "lCompany", "lName", "lVersion", "lComment" }.Select(name => F<Label>(about, name).Text).ToArray();
                    }
                    finally
                    {
                        F<Button>(about, "bOk").PerformClick();
                    }
                };
                check.Start();
                try
                {
                    Ui.Item(Ui.Main, "toolStripMenuItemAbout").PerformClick();
                }
                finally
                {
                    check.Dispose();
                    // Restore the working directory even if opening the box throws.
                    Environment.CurrentDirectory = folder;
                }
            });
            // значения из src/Properties/AssemblyInfo.cs
            Assert.Equal(new[] { "МК71", "Разработчики МК71", "Настройка модуля МК71", "Версия 1.0.0.0",
                "Настройка и контроль модуля МК71 через адаптер МС01 на COM-порту" }, labels);
            // OK must have closed the box.
            Ui.Run(() => Assert.False(about.Visible));
        }
    }
}

/*
 * Drives the settings windows of the main form through its menu items and buttons, as a user
 * would, all through Ui helpers: Run executes on the UI thread and returns a value, Click presses
 * a control by name, and F reads a private field. Each test edits controls, then applies them with
 * accept or OK and checks the form's settings objects. It then sets Ui.Answer to Yes before saving
 * to the module and calls Ui.Drain before checking the stored copy with Ui.Read. After that it
 * stores other values with Ui.Write and loads them back. Invalid input must add a message to
 * Ui.Shown and keep the window open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// Окна настроек (../shared/JOBS.md, 15-19) через их кнопки, как их открывает главное окно
    /// </summary>
    public class SettingsWindowTests
    {
        /// <summary>
        /// Reads the field named name from owner as T through Ui.Field.
        /// </summary>
        static T F<T>(object owner, string name)
        {
            return Ui.Field<T>(owner, name);
        }

        [Fact]
        public void Job15_ModuleInformationEditableOnlyInServiceMode()
        {
            // The window is taken from the field before the menu click, and that same instance is
            // then expected to be visible.
            var plain = Ui.Run(() => F<MK71InformationForm>(Ui.Main, "m_InformationForm"));
            Ui.Click(Ui.Main, "toolStripMenuItemAboutModule");
            Ui.Run(() =>
            {
                Assert.True(plain.Visible);
                // In a main form started without -service the number box is read-only and the
                // toolbar is hidden.
                Assert.True(F<TextBox>(plain, "textBoxNumber").ReadOnly);
                Assert.False(F<ToolStrip>(plain, "toolStrip").Visible);
                plain.Hide();
            });

            // сервисный режим: главное окно запущено с ключом -service и подключено к модулю
            var main = Ui.Run(() => { var form = new MK71Form(new[] { "-service" }); form.Show(); return form; });
            try
            {
                // The shared communicator is disconnected first, so the connect menu item of this
                // form starts from a closed connection.
                Ui.Run(() => { if (Ui.Communicator.Opened) Ui.Communicator.Disconnect(); });
                Ui.Click(main, "toolStripMenuItemConnect");
                Ui.Block(true);
                // Connecting makes the lock menu item checked. Ui.Pump is given that condition,
                // and the test proceeds only after it reports true.
                Assert.True(Ui.Pump(() => ((ToolStripMenuItem)Ui.Item(main, "toolStripMenuItemLogicalAlarmSystemLock")).Checked));
                var service = Ui.Run(() => F<MK71InformationForm>(main, "m_InformationForm"));
                Ui.Click(main, "toolStripMenuItemAboutModule");
                Ui.Run(() =>
                {
                    Assert.True(service.Visible);
                    // With -service the number box becomes editable, unlike in the plain form
                    // above.
                    Assert.False(F<TextBox>(service, "textBoxNumber").ReadOnly);
                    F<TextBox>(service, "textBoxNumber").Text = "4321";
                    F<TextBox>(service, "textBoxComment").Text = "Проверка";
                });
                Ui.Answer = DialogResult.Yes;
                Ui.Click(service, "toolStripButtonSaveToModule");
                Ui.Drain();
                // Reading IDDevice back after Drain shows the comment text reached the module
                // copy.
                Assert.Equal("Проверка", Ui.Read(new IDDevice()).TextString);

                Ui.Click(service, "toolStripButtonSaveToEEPROM");
                Ui.Drain();
                // Saving to EEPROM writes the file at Ui.Image, where 4321 is expected as a UInt16
                // read with BitConverter at offset 0x1400.
                Assert.Equal(4321, System.BitConverter.ToUInt16(File.ReadAllBytes(Ui.Image), 0x1400));

                // Zeroing the box first means only a value loaded from the module can bring back
                // 4321.
                Ui.Run(() => F<TextBox>(service, "textBoxNumber").Text = "0");
                Ui.Click(service, "toolStripButtonLoadFromModule");
                Ui.Drain();
                Ui.Run(() => Assert.Equal("4321", F<TextBox>(service, "textBoxNumber").Text));

                // неверное значение: ничего не пишется в модуль, OK оставляет окно открытым
                Ui.Run(() =>
                {
                    // The number is changed as well, so the later check that the module still
                    // reports 4321 shows nothing from the rejected form was written.
                    F<TextBox>(service, "textBoxNumber").Text = "1234";
                    F<TextBox>(service, "textBoxAdjuster").Text = "300";
                });
                // Cleared here so the assertion sees only the messages produced by this save.
                Ui.Shown.Clear();
                Ui.Click(service, "toolStripButtonSaveToModule");
                Ui.Drain();
                Assert.Contains(Ui.Shown, s => s.Contains("Невозможно сохранить данные!"));
                Assert.Equal(4321, Ui.Read(new IDDevice()).Number);
                Ui.Click(service, "bOk");
                Ui.Run(() =>
                {
                    Assert.True(service.Visible);
                    service.Hide();
                });
            }
            finally
            {
                Ui.Forget(main);
                Ui.Run(() => main.Close());
            }
        }

        [Fact]
        public void Job16_ConnectionInterfacesApplyCancelWriteAndRead()
        {
            var main = Ui.Main;
            Ui.Block(true);
            var form = Ui.Run(() => F<MK71ConnectionInterfaceForm>(main, "m_ConnectionInterfaceForm"));
            Ui.Click(main, "toolStripMenuItemConnectionInterfaces");
            Ui.Run(() =>
            {
                F<CheckBox>(form, "checkBoxRSEnabled").Checked = true;
                F<TextBox>(form, "textBoxRSAddress").Text = "17";
                // Combo index 3 is stored as RSSpeed 3. The second data-out check box is stored as
                // 1 in element 1 of m_arCANBasicDataOut.
                F<ComboBox>(form, "comboBoxRSSpeed").SelectedIndex = 3;
                F<NumericUpDown>(form, "numericUpDownCANBasicTime").Value = 2.5m;
                F<CheckBox>(form, "checkBoxCANBasicDataOut2").Checked = true;
            });
            // bAccept applies the controls to the form's interfRS485 and interfCAN objects.
            Ui.Click(form, "bAccept");
            Ui.Run(() =>
            {
                Assert.True(form.interfRS485.RSEnabled);
                Assert.Equal(17, form.interfRS485.RSAddress);
                Assert.Equal(3, form.interfRS485.RSSpeed);
                Assert.Equal(2.5m, form.interfCAN.CANBasicTime);
                Assert.Equal(1, form.interfCAN.m_arCANBasicDataOut[1]);
                F<TextBox>(form, "textBoxRSAddress").Text = "99";
            });
            // The edit to 99 made after accepting is dropped by bCancel: the window closes and the
            // applied 17 stays.
            Ui.Click(form, "bCancel");
            Ui.Run(() =>
            {
                Assert.False(form.Visible);
                Assert.Equal(17, form.interfRS485.RSAddress);
            });

            // The window is reopened so its toolbar saves the applied values, which are then read
            // back from the module.
            Ui.Click(main, "toolStripMenuItemConnectionInterfaces");
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "toolStripButtonSaveToModule");
            Ui.Drain();
            Assert.Equal(17, Ui.Read(new InterfRS485()).RSAddress);
            Assert.Equal(2.5m, Ui.Read(new InterfCAN()).CANBasicTime);

            // A new InterfRS485 with address 33 is stored directly. Loading from the module must
            // then put 33 into the address box, replacing 17.
            Ui.Write(new InterfRS485 { RSAddress = 33 });
            Ui.Click(form, "toolStripButtonLoadFromModule");
            Ui.Drain();
            Ui.Run(() =>
            {
                Assert.Equal("33", F<TextBox>(form, "textBoxRSAddress").Text);
                F<TextBox>(form, "textBoxRSAddress").Text = "";
            });
            // пустой адрес: предупреждение, и окно остается открытым
            Ui.Shown.Clear();
            Ui.Click(form, "bOk");
            Ui.Run(() =>
            {
                Assert.Contains(Ui.Shown, s => s.Contains("Невозможно сохранить данные!"));
                Assert.True(form.Visible);
                form.Hide();
            });
        }

        [Fact]
        public void Job17_LogicSignalisationMatrixOkWriteAndRead()
        {
            var main = Ui.Main;
            Ui.Block(true);
            var form = Ui.Run(() => F<MK71LogicCommutationForm>(main, "m_LogicCommutationForm"));
            Ui.Click(main, "toolStripMenuItemLogicalAlarmSystem");
            // Holds one control group per matrix row; rows 4 and 15 are expected hidden and row 16
            // visible, so row 16 is the one edited.
            var rows = Ui.Run(() => F<MK71LogicCommutationForm.LogicElementGroup[]>(form, "logicElementGroup"));
            Ui.Run(() =>
            {
                Assert.False(rows[4].Visible);
                Assert.False(rows[15].Visible);
                Assert.True(rows[16].Visible);
                F<NumericUpDown>(form, "numericUpDownLogicOffStartUp").Value = 5.5m;
                F<RadioButton>(form, "radioButtonlogicIn_Inver_1_1").Checked = true;
                F<ComboBox>(rows[16], "cbNumOutput").SelectedIndex = 3;
                F<CheckBox>(rows[16], "cbAlarm").Checked = true;
            });
            // bOk applies the controls to systemSettings and also closes the window.
            Ui.Click(form, "bOk");
            Ui.Run(() =>
            {
                Assert.False(form.Visible);
                Assert.Equal(5.5m, form.systemSettings.LogicOffStartUp);
                Assert.True(form.systemSettings.LogicIn_Inver_1);
                Assert.Equal(3, form.systemSettings.LogicMatrix[16].NumOutput);
                Assert.True(form.systemSettings.LogicMatrix[16].Alarm);
            });

            Ui.Click(main, "toolStripMenuItemLogicalAlarmSystem");
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "toolStripButtonSaveToModule");
            Ui.Drain();
            Assert.Equal(3, Ui.Read(new SystemSettings()).LogicMatrix[16].NumOutput);

            // A fresh SystemSettings with only LogicIn_Delay changed is stored. Loading must set
            // the delay to 7.7 and put row 16 back to output index 0, overwriting what was applied
            // before.
            var other = new SystemSettings();
            other.LogicIn_Delay = 7.7m;
            Ui.Write(other);
            Ui.Click(form, "toolStripButtonLoadFromModule");
            Ui.Drain();
            Ui.Run(() =>
            {
                Assert.Equal(7.7m, F<NumericUpDown>(form, "numericUpDownLogicIn_Delay").Value);
                Assert.Equal(0, F<ComboBox>(rows[16], "cbNumOutput").SelectedIndex);
                form.Hide();
            });
        }

        [Fact]
        public void Job18_TestSignalOf128SamplesIsAppliedDrawnAndWritten()
        {
            var main = Ui.Main;
            var form = Ui.Run(() => F<MK71PWMForm>(main, "m_PWMForm"));
            Ui.Click(main, "toolStripMenuItemTestSignalGeneration");
            Ui.Shown.Clear();
            Ui.Run(() =>
            {
                // The expected samples fit one full sine period over 128 samples scaled to 0..255:
                // sample 0 is 128, sample 32 is 255 and sample 96 is 0.
                F<TextBox>(form, "textBoxPWM_Size").Text = "128";
                F<NumericUpDown>(form, "numericUpDownPWM_Period").Value = 100m;
                F<TextBox>(form, "textBoxPWMFunction").Text = "SIN(T)";
            });
            Ui.Click(form, "bAccept");
            Ui.Run(() =>
            {
                Assert.Empty(Ui.Shown);
                Assert.Equal(128, form.pWMSettings.PWM_Size);
                Assert.Equal(128, form.pWMBuffer.PWM_Buffer[0]);
                Assert.Equal(255, form.pWMBuffer.PWM_Buffer[32]);
                Assert.Equal(0, form.pWMBuffer.PWM_Buffer[96]);
                Assert.Equal(128, F<ZedGraph.ZedGraphControl>(form, "PWMGraph").GraphPane.CurveList[0].Points.Count);
                // Expected texts use the current culture's F1 format like the labels. 12.8 is 128
                // samples × 100 / 1000, and 78.125 is 1000 / 12.8.
                Assert.Equal("Период: " + 12.8.ToString("F1") + "Мс", F<Label>(form, "labelPeriod").Text);
                Assert.Equal("Частота: " + 78.125.ToString("F1") + "Гц", F<Label>(form, "labelFreq").Text);
            });

            // A missing closing bracket makes bAccept show the parser's message after the prefix
            // "Ошибка в функции:".
            Ui.Run(() => F<TextBox>(form, "textBoxPWMFunction").Text = "SIN(T");
            Ui.Click(form, "bAccept");
            Assert.Contains(Ui.Shown, s => s.Contains("Ошибка в функции: Для открывающей скобки не найдена закрывающая."));

            Ui.Block(true);
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "toolStripButtonSaveToModule");
            Ui.Drain();
            Assert.Equal(255, Ui.Read(new PWMBuffer()).PWM_Buffer[32]);
            // The size box is set to 1 before loading, so reading "128" afterwards shows the load
            // restored the size saved to the module, with no message shown.
            Ui.Run(() => F<TextBox>(form, "textBoxPWM_Size").Text = "1");
            Ui.Shown.Clear();
            Ui.Click(form, "toolStripButtonLoadFromModule");
            Ui.Drain();
            Ui.Run(() =>
            {
                Assert.Empty(Ui.Shown);
                Assert.Equal("128", F<TextBox>(form, "textBoxPWM_Size").Text);
                F<TextBox>(form, "textBoxPWMFunction").Text = "COS(T";
            });
            // OK с ошибкой в функции оставляет окно открытым
            Ui.Click(form, "bOk");
            Ui.Run(() =>
            {
                Assert.Contains(Ui.Shown, s => s.Contains("Ошибка в функции:"));
                Assert.True(form.Visible);
                Ui.Shown.Clear();
                F<TextBox>(form, "textBoxPWMFunction").Text = "COS(T)";
            });
            // OK применяет набранную функцию, как "Применить", и закрывает окно
            Ui.Click(form, "bOk");
            Ui.Run(() =>
            {
                Assert.Empty(Ui.Shown);
                Assert.False(form.Visible);
                Assert.Equal(255, form.pWMBuffer.PWM_Buffer[0]);
                Assert.Equal(0, form.pWMBuffer.PWM_Buffer[64]);
            });
        }

        [Fact]
        public void Job19_ServiceLogShowsEveryPacket()
        {
            // This service form is created but not shown. Clicking its connect item makes its log
            // window visible.
            var service = Ui.Run(() => new MK71Form(new[] { "-service" }));
            try
            {
                Ui.Run(() => { if (Ui.Communicator.Opened) Ui.Communicator.Disconnect(); });
                var log = Ui.Run(() => F<ComPortForm>(service, "m_ComPortForm"));
                Ui.Click(service, "toolStripMenuItemConnect");
                Ui.Drain();
                Ui.Run(() =>
                {
                    Assert.True(log.Visible);
                    var lines = F<ListBox>(log, "logListBox").Items.Cast<string>().ToList();
                    Assert.Contains("Открываем порт COM1", lines);
                    // The line after the sent-packet header holds the frame as hex bytes, each
                    // followed by a space. The next line reports the 4-byte answer.
                    int sent = lines.IndexOf("Отправлен пакет 3 байт:");
                    Assert.Equal("10 28 E1 ", lines[sent + 1]);
                    Assert.Equal("Принят пакет 4 байт:", lines[sent + 2]);
                    Assert.Contains("Подключение к модулю выполнено", lines);
                    log.Hide();
                });
            }
            finally
            {
                Ui.Forget(service);
            }
        }
    }
}

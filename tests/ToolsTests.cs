/*
 * Checks text output and input helpers. TxtTableWriter writes fixed-width rows in code page 1251,
 * and settings objects write their reports with ToTextTable. FileHistoryList keeps recent file
 * names in menu items, and EditFunctions clamps and filters text box input. Reports go to
 * temporary files that are read back as 1251 text. Work that creates or changes controls runs
 * through Ui.Run.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// Текстовая таблица отчета, история файлов и проверки полей ввода
    /// </summary>
    public class ToolsTests
    {
        /// <summary>
        /// The using block closes the stream before the file is read back and decoded as code page
        /// 1251.
        /// </summary>
        static string Report(System.Action<FileStream> write)
        {
            string path = Path.GetTempFileName();
            using (FileStream stream = File.Create(path))
                write(stream);
            return File.ReadAllText(path, Encoding.GetEncoding(1251));
        }

        [Fact]
        public void TableRowsHeadAndSplitLinesInCp1251()
        {
            string path = Path.GetTempFileName();
            using (FileStream stream = File.Create(path))
            {
                // Widths 10 and 8 are the two columns between the bars, so each row and the split
                // line are 1 + 10 + 1 + 8 + 1 = 21 characters. Names are left-aligned, values
                // right-aligned, and false prints as "Нет".
                var writer = new TxtTableWriter(stream, 10, 8);
                writer.WriteHead("ABC");
                writer.WriteSplitLine();
                writer.WriteRow("Имя", "Знач");
                writer.WriteRow("Флаг", false);
                writer.WriteCommonString("Подпись");
            }
            byte[] bytes = File.ReadAllBytes(path);
            string text = Encoding.GetEncoding(1251).GetString(bytes);
            Assert.Equal("        ABC\r\n" + new string('-', 21) + "\r\n| Имя      |   Знач |\r\n| Флаг     |    Нет |\r\nПодпись", text);
            // Equal byte and character counts mean one byte per character; 0xC8 is the code page
            // 1251 byte for 'И'.
            Assert.Equal(text.Length, bytes.Length);
            Assert.Equal(0xC8, bytes[text.IndexOf('И')]);
        }

        [Fact]
        public void ReportsListOnlyWhatIsEnabled()
        {
            // A default InterfRS485 prints the enable row but no address row; with RSEnabled set,
            // speed index 2 is expected to print as 19200 and the address as 17.
            string off = Report(s => new InterfRS485().ToTextTable(s));
            Assert.Contains("Параметры интерфейса RS485", off);
            Assert.Contains("| Разрешить работу", off);
            Assert.DoesNotContain("Адрес модуля", off);

            var rs = new InterfRS485 { RSEnabled = true, RSSpeed = 2, RSAddress = 17 };
            string on = Report(s => rs.ToTextTable(s));
            Assert.Contains("| Скорость обмена, бит/сек" + new string(' ', 25) + "|      19200 |", on);
            Assert.Contains("|         17 |", on);

            var system = new SystemSettings();
            // Only element 0 is set, to output 2 with both flags, and its row is expected to end
            // in "2 War Al"; no "Резерв" text may appear.
            system.LogicMatrix[0] = new SystemSettings.TLogicElement(2, true, true);
            string matrix = Report(s => system.ToTextTable(s));
            Assert.Contains("Управляемый бит выхода 1 микроконтроллера", matrix);
            Assert.Contains("2 War Al  |", matrix);
            Assert.DoesNotContain("Резерв", matrix);
        }

        [Fact]
        public void FileHistoryMovesDuplicatesToTheEndAndKeepsFour()
        {
            Ui.Run(() =>
            {
                var parent = new ToolStripMenuItem();
                for (int i = 0; i < 8; i++)
                    parent.DropDownItems.Add(i.ToString());
                // The drop-down gets eight items first, because the history writes its entries
                // from index 6 on. Adding 1, 2, "", 3, 1, 4, 5 goes [1,2], skips the empty name,
                // then [1,2,3] and moves the repeated 1 to the end: [2,3,1]. Adding 4 and 5 then
                // drops the oldest: [3,1,4,5]. Menu numbering starts from the newest, so "1." is
                // 5.mk71.
                var history = new FileHistoryList(parent, null);
                foreach (string name in new[] { "/a/1.mk71", "/a/2.mk71", "", "/a/3.mk71", "/a/1.mk71", "/a/4.mk71", "/a/5.mk71" })
                    history.Add(name);

                Assert.Equal(new[] { "/a/3.mk71", "/a/1.mk71", "/a/4.mk71", "/a/5.mk71" }, history.fileNames.ToArray());
                Assert.Equal("1. 5.mk71", parent.DropDownItems[6].Text);
                Assert.Equal("4. 3.mk71", parent.DropDownItems[9].Text);
            });
        }

        [Fact]
        public void FieldChecksClampToTheirRanges()
        {
            Ui.Run(() =>
            {
                var box = new TextBox();
                // Out-of-range text is clamped to the nearer bound and unparsable text becomes the
                // lower bound: 300 → 247, 0 and x → 1, 256 → 255, -1 → 0, 70000 → 65535.
                box.Text = "300"; EditFunctions.CheckInt(box, 1, 247); Assert.Equal("247", box.Text);
                box.Text = "0"; EditFunctions.CheckInt(box, 1, 247); Assert.Equal("1", box.Text);
                box.Text = "x"; EditFunctions.CheckInt(box, 1, 247); Assert.Equal("1", box.Text);
                box.Text = "256"; EditFunctions.CheckByte(box); Assert.Equal("255", box.Text);
                box.Text = "-1"; EditFunctions.CheckUInt16(box); Assert.Equal("0", box.Text);
                box.Text = "70000"; EditFunctions.CheckUInt16(box); Assert.Equal("65535", box.Text);
                // Values are rounded to one decimal and clamped, and empty text becomes the
                // minimum: 2,37 → 2,4, 30 → 25,5, empty → 0,1.
                box.Text = "2,37"; EditFunctions.CheckFloat01(box, 0.1, 25.5); Assert.Equal("2,4", box.Text);
                box.Text = "30"; EditFunctions.CheckFloat01(box, 0.1, 25.5); Assert.Equal("25,5", box.Text);
                box.Text = ""; EditFunctions.CheckFloat01(box, 0.1, 25.5); Assert.Equal("0,1", box.Text);
            });
        }

        [Fact]
        public void KeyFilters()
        {
            // Unsigned filters reject '-' and signed ones keep it; the signed integer filter still
            // rejects '+', and the function filter passes letters.
            Assert.Equal('\0', Key(EditFunctions.KeyPressUInt, 'a'));
            Assert.Equal('\0', Key(EditFunctions.KeyPressInt, '+'));
            Assert.Equal('-', Key(EditFunctions.KeyPressInt, '-'));
            Assert.Equal('\0', Key(EditFunctions.KeyPressUFloat, '-'));
            Assert.Equal('-', Key(EditFunctions.KeyPressFloat, '-'));
            Assert.Equal('S', Key(EditFunctions.KeyPressFunction, 'S'));
            // Backspace стирает в каждом числовом поле
            foreach (var filter in new System.Action<KeyPressEventArgs>[] { EditFunctions.KeyPressUInt, EditFunctions.KeyPressInt, EditFunctions.KeyPressUFloat, EditFunctions.KeyPressFloat })
                Assert.Equal('\b', Key(filter, '\b'));

            // точка и запятая дают разделитель, который читают Convert и разбор формулы, и в системе с точкой
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A comma culture and a dot culture are both tried; the original culture is
                // restored in finally so later tests are unaffected.
                foreach (string name in new[] { "ru-RU", "en-US" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                    Assert.Equal(2.5, System.Convert.ToDouble("2" + Key(EditFunctions.KeyPressUFloat, '.') + "5"));
                    Assert.Equal(-2.5, System.Convert.ToDouble("-2" + Key(EditFunctions.KeyPressFloat, ',') + "5"));
                    Assert.Equal(0.5, MK71.Parser.MathExpressionParser.Parse("0" + Key(EditFunctions.KeyPressFunction, '.') + "5").Calc(0));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Runs the filter on a new event and returns its KeyChar, where '\0' means the filter
        /// swallowed the key.
        /// </summary>
        static char Key(System.Action<KeyPressEventArgs> filter, char key)
        {
            var e = new KeyPressEventArgs(key);
            filter(e);
            return e.KeyChar;
        }
    }
}

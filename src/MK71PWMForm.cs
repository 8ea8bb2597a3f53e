using System;
using System.Windows.Forms;
using MK71.Packets;
using MK71.Parser;
using ZedGraph;

namespace MK71
{
    /// <summary>
    /// Форма настроек тестового сигнала математическим выраждением
    /// </summary>
    public partial class MK71PWMForm : Form
    {

        // мин. значение
        const double MinVal = 0;
        // макс. значение
        const double MaxVal = 5;

        /// <summary>
        /// Экземпляр класса параметров тестового сигнала
        /// </summary>
        public PWMSettings pWMSettings = new PWMSettings();

        /// <summary>
        ///  Экземпляр класса буфера значений ШИМ
        /// </summary>
        public PWMBuffer pWMBuffer = new PWMBuffer();

        // Дерево
        Node FunctionTree;
        // Расчитанные значения значений
        double[] y;

        
        /// <summary>
        /// Конструктор
        /// </summary>
        public MK71PWMForm()
        {
            // инициализируем
            InitializeComponent();
            // заголовок графика
            PWMGraph.GraphPane.Title.FontSpec.IsBold = true;
            PWMGraph.GraphPane.Title.Text = "Форма тестового сигнала";
            PWMGraph.GraphPane.Legend.IsVisible = false;
            // подписи осей
            PWMGraph.GraphPane.XAxis.Title.Text = "мс";
            PWMGraph.GraphPane.YAxis.Title.Text = "В";

            // выделяем массив значений
            y = new double[pWMSettings.PWM_Size];
        }

        /// <summary>
        /// Загрузить структуру в контролы
        /// </summary>
        public void LoadFromStructure()
        {
            // если окно видимо
            if (Visible)
            {
                // если контролы запрещены для потока, в отдельном потоке
                if (panelPWMParams.InvokeRequired)
                {
                    // в новом потоке вызываем себя
                    MK71Form.LoadFromStructureDelegate d = new MK71Form.LoadFromStructureDelegate(LoadFromStructure);
                    // BeginInvoke returns at once, and the call repeats on the UI thread, where
                    // the Visible check is made again.
                    BeginInvoke(d);
                }
                // если можно писать непосредственно в контролы
                else
                {
                    try
                    {
                        // Setting these fields fires DataChange and enables bAccept; the end of
                        // this block disables it again.
                        textBoxPWM_Size.Text=pWMSettings.PWM_Size.ToString();
                        // NumericUpDown throws if the value is outside 10–6553.5, and the catch
                        // shows the data-damaged warning.
                        numericUpDownPWM_Period.Value=pWMSettings.PWM_Period;
                        // массив значений ШИМ в вольты
                        y = new double[pWMSettings.PWM_Size];
                        for (int i = 0; i < pWMSettings.PWM_Size; i++)
                        {
                            // Each buffer byte becomes volts as b/255·5, so 255 → 5 V and 0 → 0 V,
                            // the inverse of the conversion in SaveToSructure.
                            y[i] = (double)(pWMBuffer.PWM_Buffer[i]) / 255 * MaxVal;
                        } 
                        // вывод полного периода и частоты
                        ShowPeriodAndFreq();
                        // рисовать
                        DrawPWMGraph();
                        // деактивировать кнопку
                        bAccept.Enabled = false;
                    }
                    catch (Exception Exept)
                    {
                        MessageBox.Show("Невозможно отобразить данные! Возможно данные повреждены. Ошибка: " + Exept.Message,
                            "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Сохранить контролы в структуру
        /// </summary>
        void SaveToSructure()
        {
            // CalcYPoints needs FunctionTree set, so this relies on bAccept_Click parsing the
            // expression first.
            try
            {
                // Throws on text that is empty or above 255; the catch below turns that into a
                // warning, and the remaining fields keep their previous values.
                pWMSettings.PWM_Size = Convert.ToByte(textBoxPWM_Size.Text);
                pWMSettings.PWM_Period = numericUpDownPWM_Period.Value;
                // расчитать положение значений
                CalcYPoints();
                // перевести значения в байт
                for (int i = 0; i < pWMSettings.PWM_Size; i++)
                {
                    // Volts go back to a 0–255 byte: 5 V → 255, 2.5 V → 127.5, which
                    // Convert.ToByte rounds to even, giving 128. Clamping in CalcYPoints keeps the
                    // value within byte range.
                    pWMBuffer.PWM_Buffer[i] = Convert.ToByte(y[i] / MaxVal * 255);
                }
                // деактивировать кнопку
                bAccept.Enabled = false;
            }
            catch
            {
                MessageBox.Show("Невозможно сохранить данные!",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Активирует элементы в зависимости от состояния
        /// </summary>
        public void SetActiveControls(bool IsConnected, bool IsBlocked)
        {
            toolStripButtonLoadFromModule.Enabled = IsConnected;
            // Writing to the device needs both a connection and the blocked state, while reading
            // needs only a connection.
            toolStripButtonSaveToModule.Enabled = IsConnected && IsBlocked;
        }

        /// <summary>
        /// Проверить, что вбитое значение принадлежит диапазону 
        /// </summary>
        private void CheckByte(object sender, EventArgs e)
        {
            // проверить число
            EditFunctions.CheckInt((TextBox)sender, 1, 128);
        }
        /// <summary>
        /// Проверить, что вбитое значение принадлежит диапазону 
        /// </summary>
        private void CheckFloat01_Byte(object sender, EventArgs e)
        {
            // проверить число
            EditFunctions.CheckFloat01((TextBox)sender, 0.1, 25.5);
        }
        /// <summary>
        /// Проверить, что вбитое значение принадлежит диапазону 
        /// </summary>
        private void CheckFloat01_UInt16(object sender, EventArgs e)
        {
            // проверить число
            EditFunctions.CheckFloat01((TextBox)sender, 0.1, 6553.5);
        }

        /// <summary>
        /// Проверить, что вбитое значение принадлежит диапазону
        /// </summary>
        private void KeyPressUFloat(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressUFloat(e);
        }

        /// <summary>
        /// Проверить, что вбитое значение принадлежит диапазону
        /// </summary>
        private void KeyPressUInt(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressUInt(e);
        }




        /// <summary>
        /// Поле функции потеряло фокус
        /// </summary>
        private void textBoxPWMFunction_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both requests are sent, and only the buffer request gets the callback, so the controls
        /// refresh once, after the second request.
        /// </summary>
        private void toolStripButtonLoadFromModule_Click(object sender, EventArgs e)
        {
            // запрос чтения структуры
            new ReadRequestPacket_MC01(pWMSettings, 0);
            // запрос чтения буфера значений ШИМ
            new ReadRequestPacket_MC01(pWMBuffer, 0,
                // вывод ее в контролы
                LoadFromStructure);
        }

        /// <summary>
        /// The settings and the buffer are written as two separate requests, so the device may hold
        /// a new size with an old buffer if only the first succeeds.
        /// </summary>
        private void toolStripButtonSaveToModule_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Записать настройки тестового сигнала в модуль?",
                    "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // запрос записи параметров в модуль
                new WriteRequestPacket_MC01(pWMSettings, 0);
                // запрос записи буфера значений ШИМ в модуль
                new WriteRequestPacket_MC01(pWMBuffer, 0);
            }
        }

        /// <summary>
        /// Нажали на крестик окна
        /// </summary>
        private void MK71PWMForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // если нажат крестик окна
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // отменить закрытие
                e.Cancel = true;
                // спрятать
                Hide();
            }
        }

        /// <summary>
        /// При показе окна
        /// </summary>
        private void MK71PWMForm_VisibleChanged(object sender, EventArgs e)
        {
            // обновить контролы
            LoadFromStructure();
        }

        /// <summary>
        /// Отмена редактирования
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            // спрятать
            Hide();
        }


        /// <summary>
        /// Вывод полного периода и частоты
        /// </summary>
        private void ShowPeriodAndFreq()
        {
            // The cycle lasts PWM_Period·PWM_Size. Dividing by 1000 matches the "мс" X axis, so
            // PWM_Period is taken as microseconds: 10·128 gives 1.3 ms.
            labelPeriod.Text = "Период: " + ((double)(pWMSettings.PWM_Period) * pWMSettings.PWM_Size/1000.0).ToString("F1") + "Мс";
            // The frequency is 10^6 / (PWM_Period·PWM_Size) in hertz, so 10·128 gives 781.3 Hz. A
            // PWM_Size of 0 divides by zero here and produces Infinity, not an exception.
            labelFreq.Text = "Частота: " + (1000000 / ((double)(pWMSettings.PWM_Period) * pWMSettings.PWM_Size)).ToString("F1") + "Гц";
        }

        /// <summary>
        /// Расчет координат Y точек
        /// </summary>
        void CalcYPoints()
        {
            // интервал разности
            double h = 2 * Math.PI / pWMSettings.PWM_Size;
            double mid = (MaxVal - MinVal) / 2;
            y = new double[pWMSettings.PWM_Size];
            // Samples one full cycle of the expression over [0, 2π) and maps its [-1, 1] range
            // onto 0–5 V: y = f·2.5 + 2.5. With PWM_Size 4, h = π/2, so f is taken at 0, π/2, π
            // and 3π/2; sin gives 2.5, 5, 2.5, 0 V. Results outside 0–5 V are clamped.
            for (int x = 0; x < pWMSettings.PWM_Size; x++)
            {
                // расчет y точки
                y[x] = FunctionTree.Calc(x * h) * mid + mid;
                // если превышен диапазон значений
                if (y[x] > MaxVal) y[x] = MaxVal;
                // Negative voltages cannot be encoded in a byte, so they are clamped to zero.
                if (y[x] < MinVal) y[x] = MinVal;
            }
        }

        /// <summary>
        /// Рисовать график
        /// </summary>
        void DrawPWMGraph()
        {
            // временные координаты
            double[] xx = new double[pWMSettings.PWM_Size];
            // расчет координат X точек
            for (int i = 0; i < pWMSettings.PWM_Size; i++)
            {
                // Point i is drawn at i·PWM_Period/1000 ms, and the axis runs to a full cycle, so
                // the last point is one step before the right edge.
                xx[i] = (double)i * (double)pWMSettings.PWM_Period/1000;
            }
            // список точек графика
            PointPairList pointPairList = new PointPairList(xx, y);
            // очищаем список кривых
            PWMGraph.GraphPane.CurveList.Clear();
            // определяем оси
            PWMGraph.GraphPane.YAxis.Scale.Min = MinVal;
            PWMGraph.GraphPane.YAxis.Scale.Max = MaxVal;
            PWMGraph.GraphPane.XAxis.Scale.Min = 0;
            // The axis is fixed to exactly one cycle, so curves of different lengths stay
            // comparable.
            PWMGraph.GraphPane.XAxis.Scale.Max = ((double)pWMSettings.PWM_Period) * pWMSettings.PWM_Size / 1000;
            // добавляем кривую
            PWMGraph.GraphPane.AddCurve("Тестовый сигнал", pointPairList, System.Drawing.Color.Green, SymbolType.None);
            // обновить график
            PWMGraph.GraphPane.AxisChange();
            // инвалидируем
            PWMGraph.Invalidate();
        }

        /// <summary>
        /// Parsing must come before SaveToSructure because CalcYPoints evaluates FunctionTree.
        /// </summary>
        private void bAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // расчет математического выражения
                FunctionTree = MathExpressionParser.Parse(textBoxPWMFunction.Text);
                // перезаписать данные
                SaveToSructure();
                // вывод полного периода и частоты
                ShowPeriodAndFreq();
                // рисовать
                DrawPWMGraph();
            }
            catch (ParseException exept)
            {
                // Errors from the expression parser are reported separately from errors in
                // computing or drawing.
                MessageBox.Show("Ошибка в функции: " + exept.Message, "Внимание", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
             }
            catch (Exception exept)
            {
                MessageBox.Show("Ошибка вывода графика: " + exept.Message, "Внимание",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        ///  Контролы изменились, возможно их нужно применить
        /// </summary>
        private void DataChange(object sender, EventArgs e)
        {
            // активировать кнопку
            bAccept.Enabled = true;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // применить изменения, как по кнопке "Применить"
            if (bAccept.Enabled)
                bAccept_Click(sender, e);
            // спрятать, если применилось: при ошибке кнопка "Применить" остается активной
            if (!bAccept.Enabled)
                Hide();
        }

        private void textBoxPWMFunction_KeyPress(object sender, KeyPressEventArgs e)
        {
            EditFunctions.KeyPressFunction(e);
        }

    }
}

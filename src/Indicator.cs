using System;
using System.Windows.Forms;
using System.Drawing;

namespace MK71
{
    /// <summary>
    /// A label that draws a round lamp in its image. The lamp can be on, off, blinking, or showing
    /// an alternative colour.
    /// </summary>
    public class Indicator: Label
    {
        ///<summary>
        ///Длина индикатора
        ///</summary>
        private const int m_LampWidth = 9;
        ///<summary>
        ///Графика индикатора
        ///</summary>
        private Graphics m_Lamp;
        ///<summary>
        ///текущий цвет индикатора
        ///</summary>
        private Color m_IndColor;
        ///<summary>
        ///Цвет выключенного состояния индикатора
        ///</summary>
        private Color m_OffColor;
        ///<summary>
        ///Цвет включенного состояния индикатора
        ///</summary>
        private Color m_OnColor;
        /// <summary>
        /// Only the constructor that takes AltColor sets this. With the other constructors it stays
        /// at the default Color.
        /// </summary>
        private Color m_AltColor;
        ///<summary>
        ///Подсказка индикатора
        ///</summary>
        private ToolTip m_ToolTip;
        public enum EIndicatorStatus : int
        {
            eOn = 0,
            eOff,
            eBlink,
            eAlternative
        }
        private Indicator.EIndicatorStatus m_IndicatorStatus;
        private Timer m_TimerBlink = null;

        ///<summary>
        ///Конструктор
        ///</summary>
        ///<param name="x">
        ///Координата x индикатора
        ///</param>
        ///<param name="y">
        ///Координата y индикатора
        ///</param>
        ///<param name="text">
        ///Текст индикатора
        ///</param>
        ///<param name="hint">
        ///Текст подсказки индикатора
        ///</param>
        ///<param name="OnColor">
        ///Цвет включенного состояния индикатора
        ///</param>
        ///<param name="Parent">
        ///Элемент управления, на котором расположен индикатор
        ///</param>
        public Indicator(int x, int y, string text, string hint, Color OnColor, Control Parent)
            : this()
        {
            // The blink timer is attached only by the longer constructors after this body runs.
            // Without one, switching to eBlink leaves the lamp unchanged.
            m_TimerBlink = null;

            m_OffColor = Color.FromArgb(192, 192, 192);
            m_OnColor = OnColor;
            this.Left = x;
            this.Top = y;
            // The leading spaces keep the text clear of the lamp image on the left.
            this.Text = "    " + text;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Image = new Bitmap(m_LampWidth, m_LampWidth);
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_ToolTip = new ToolTip();
            m_ToolTip.SetToolTip(this, hint);
            // All drawing goes onto the label's own bitmap through this Graphics object.
            // Invalidate then shows the change.
            m_Lamp = Graphics.FromImage(this.Image);
            this.Switch(false);
            Parent.Controls.Add(this);
            this.AutoSize = true;
        }
        public Indicator(
            int x, 
            int y, 
            string text, 
            string hint,
            Color OnColor,
            Control Parent,
            Timer TimerBlink
            )
            : this(x, y, text, hint, OnColor, Parent)
        {
            m_TimerBlink = TimerBlink;
        }
        public Indicator(
            int x, 
            int y, 
            string text, 
            string hint, 
            Color OnColor, 
            Color AltColor,
            Control Parent,
            Timer TimerBlink
            )
            : this(x, y, text, hint, OnColor, Parent)
        {
            m_AltColor = AltColor;
            m_TimerBlink = TimerBlink;
        }
        private Indicator()
        {
            m_TimerBlink = null;
            m_OffColor = Color.FromArgb(192, 192, 192);
        }
        ///<summary>
        ///Метод: индикация состояния: ON\OFF
        ///</summary>
        public void Switch(bool IndicatorOn)
        {
            // Detaching Blink before setting a steady colour stops the next timer tick from
            // overwriting it.
            if (m_IndicatorStatus == EIndicatorStatus.eBlink && m_TimerBlink != null)
            {
                m_TimerBlink.Tick -= Blink; 
            }
            m_IndicatorStatus = (IndicatorOn) ? EIndicatorStatus.eOn : EIndicatorStatus.eOff;
            if (IndicatorOn)
            {
                SetIndicatorColor(this.m_OnColor);
            }
            else
            {
                SetIndicatorColor(this.m_OffColor);
            }
        }
        public void Switch(EIndicatorStatus IndicatorStatus)
        {
            // Blink is detached only when leaving the blinking state, which keeps subscriptions
            // balanced with the attach below.
            if (    (IndicatorStatus != EIndicatorStatus.eBlink)
                  & (m_IndicatorStatus == EIndicatorStatus.eBlink)
                  & (m_TimerBlink != null)
                )
            {
                m_TimerBlink.Tick -= Blink; 
            }

            switch (IndicatorStatus)
            {
                case EIndicatorStatus.eOn:
                    SetIndicatorColor(this.m_OnColor);
                    break;
                case EIndicatorStatus.eOff:
                    SetIndicatorColor(this.m_OffColor);
                    break;
                case EIndicatorStatus.eAlternative:
                    SetIndicatorColor(this.m_AltColor);
                    break;
                case EIndicatorStatus.eBlink:
                    // Blink is subscribed only on entry into blinking, so repeated eBlink calls
                    // never add it twice. A lamp without a blink timer keeps its colour.
                    if (m_IndicatorStatus != EIndicatorStatus.eBlink && m_TimerBlink != null)
                    {
                        m_TimerBlink.Tick += Blink; 
                    }
                    break;
            }
            m_IndicatorStatus = IndicatorStatus;
        }
        ///<summary>
        ///Метод: Индикация состояния: ON\BLINK\OFF
        ///</summary>
        public void Switch(bool IndicatorOn, bool Blinking)
        {
            // Blinking applies only when the lamp is off. On always overrides Blinking.
            if (IndicatorOn | (!Blinking))
            {
                Switch(IndicatorOn);
            }
            else
            {
                Switch(EIndicatorStatus.eBlink);
            }
        }
        public void Switch(bool IndicatorOn, bool Blinking, bool IsAlternative)
        {
            if (IndicatorOn | (!Blinking))
            {
                // The alternative colour is shown only for off, not blinking, and IsAlternative
                // all true.
                if (!IndicatorOn && !Blinking && IsAlternative)
                {
                    Switch(EIndicatorStatus.eAlternative);
                }
                else
                {
                    Switch(IndicatorOn);
                }
            }
            else
            {
                Switch(EIndicatorStatus.eBlink);
            }
        }
        ///<summary>
        ///Метод: Перерисовка индикатора для соответствующего цвета
        ///</summary>
        private void SetIndicatorColor(Color IndCol)
        {
            m_IndColor = IndCol;
            using (SolidBrush Brush = new SolidBrush(m_IndColor))
            using (Pen Pen = new Pen(System.Drawing.Color.Black))
            {
                m_Lamp.FillEllipse(
                    Brush,
                    0,
                    0,
                    this.Image.Width - 1,
                    this.Image.Height - 1
                    );
                m_Lamp.DrawEllipse(
                    Pen,
                    0,
                    0,
                    this.Image.Width - 1,
                    this.Image.Height - 1
                    );
            }
            this.Invalidate();
        }
        ///<summary>
        ///Метод мигания
        ///</summary>
        private void Blink(Object sender, EventArgs e)
        {
            // Toggles between the on and off colours. Starting from any other colour, the first
            // tick turns the lamp on.
            if (m_IndColor == m_OnColor)
            {
                SetIndicatorColor(m_OffColor);
            }
            else
            {
                SetIndicatorColor(m_OnColor);
            }
        }
    }
}

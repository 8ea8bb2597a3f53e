using System;
using System.Globalization;
using System.Windows.Forms;

namespace MK71
{
    class EditFunctions
    {
        /// <summary>
        /// Text inside the range is left exactly as typed; with Min 1 and Max 10, "15" becomes
        /// "10", while "abc", an empty box or a number beyond int range makes Convert.ToInt32 throw
        /// and gives "1".
        /// </summary>
        public static void CheckInt(TextBox textBox, int Min, int Max)
        {

            try
            {
                int Val = Convert.ToInt32(textBox.Text);

                if (Val > Max)
                {
                    textBox.Text = Max.ToString();
                }
                if (Val < Min)
                {
                    textBox.Text = Min.ToString();
                }
            }
            catch
            {
                textBox.Text = Min.ToString();
            }

        }
        public static void CheckByte(TextBox textBox)
        {

            try
            {
                // Parsing as int rather than byte lets "300" be clamped to 255 instead of
                // throwing; only text that does not fit an int falls through to 0.
                int Val = Convert.ToInt32(textBox.Text);

                if (Val > byte.MaxValue)
                {
                    textBox.Text = byte.MaxValue.ToString();
                }
                if (Val < 0)
                {
                    textBox.Text = 0.ToString();
                }
            }
            catch
            {
                textBox.Text = 0.ToString();
            }

        }
        public static void CheckUInt16(TextBox textBox)
        {

            try
            {
                // As in CheckByte, "70000" is clamped to 65535, and unparseable text becomes 0.
                int Val = Convert.ToInt32(textBox.Text);

                if (Val > UInt16.MaxValue)
                {
                    textBox.Text = UInt16.MaxValue.ToString();
                }
                if (Val < 0)
                {
                    textBox.Text = 0.ToString();
                }
            }
            catch
            {
                textBox.Text = 0.ToString();
            }

        }
        public static void CheckFloat01(TextBox textBox, double Min, double Max)
        {

            try
            {
                double Val = Convert.ToDouble(textBox.Text);

                if (Val > Max)
                {
                    // Clamped values are written as given, without the one-decimal rounding below.
                    textBox.Text = Max.ToString();
                }
                else if (Val < Min)
                {
                    textBox.Text = Min.ToString();
                }
                else
                {
                    // Values inside the range are rounded to one decimal place; Convert.ToInt32
                    // rounds to even, so 2.37 gives 23.7 then 24, shown as 2.4.
                    textBox.Text = (Convert.ToInt32(Val * 10) / 10.0).ToString();
                }
            }
            catch
            {
                // Unparseable text, including an empty box, resets to Min.
                textBox.Text = Min.ToString();
            }

        }
        public static void KeyPressUFloat(KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                case ',':
                case '.':
                    { NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat; e.KeyChar = nfi.NumberDecimalSeparator[0]; break; }
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                // Backspace is let through so the user can still delete.
                case '\b':
                    break;
                default:
                    // Setting KeyChar to zero swallows the key.
                    e.KeyChar = (char)0; break;
            }

        }
        public static void KeyPressFloat(KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                case ',':
                case '.':
                    {NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;e.KeyChar = nfi.NumberDecimalSeparator[0]; break; }
                // The minus sign is accepted at any position; text that then fails to parse is
                // left to the Check methods.
                case '-':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '\b':
                    break;
                default:
                    e.KeyChar = (char)0; break;
            }

        }
        public static void KeyPressUInt(KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '\b':
                    break;
                default:
                    e.KeyChar = (char)0; break;
            }

        }
        public static void KeyPressInt(KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                // Same as KeyPressUInt with the minus sign added.
                case '-':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '\b':
                    break;
                default:
                    e.KeyChar = (char)0; break;
            }

        } 
        /// <summary>
        /// Keeps every other key and only changes a comma or period to the decimal separator of the
        /// current culture, which the expression parser reads.
        /// </summary>
        public static void KeyPressFunction(KeyPressEventArgs e)
        {
            
            if (e.KeyChar == ',' || e.KeyChar == '.')
            {
                NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
                e.KeyChar = nfi.NumberDecimalSeparator[0];
            }

        }

    }
}

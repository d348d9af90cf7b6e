using System.Windows.Forms;

namespace PT_Common
{
    /// <summary>
    /// A TextBox that takes digits, and one decimal point when allowDecimalPoint is true.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool allowDecimalPoint = false;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string point = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            bool isPoint = e.KeyChar.ToString() == point;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) &&
                !(isPoint && allowDecimalPoint && !Text.Remove(SelectionStart, SelectionLength).Contains(point)))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

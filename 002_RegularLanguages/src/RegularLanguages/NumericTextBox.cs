using System;
using System.Windows.Forms;

namespace RegularLanguages
{
    /// <summary>
    /// A text box that takes digits only, and spaces too when AllowSpace is true.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool allowSpace = false;

        public bool AllowSpace { get { return allowSpace; } set { allowSpace = value; } }

        /// <summary>
        /// The number typed, 0 when there is none.
        /// </summary>
        public int IntValue
        {
            get
            {
                int value;
                if (Int32.TryParse(Text, out value))
                    return value;
                return 0;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control keys such as Backspace pass, every other key but a digit (or an allowed
            // space) is dropped.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !(allowSpace && e.KeyChar == ' '))
                e.Handled = true;
        }
    }
}

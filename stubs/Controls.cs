// Stand-ins for the radio maker's BFDX.Windows.Forms controls, on the WinForms controls they extend.
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    /// <summary>A numeric up-down box that can show a text in place of its minimum or maximum value.</summary>
    public class ExNumericUpDown : NumericUpDown
    {
        /// <summary>Whether the value steps by Increment from Minimum.</summary>
        public bool Arithmetic { get; set; }

        public string MinimumText { get; set; }

        public string MaximumText { get; set; }

        protected override void UpdateEditText()
        {
            if (MinimumText != null && Value == Minimum)
            {
                Text = MinimumText;
            }
            else if (MaximumText != null && Value == Maximum)
            {
                Text = MaximumText;
            }
            else
            {
                base.UpdateEditText();
            }
        }
    }

    /// <summary>The characters a password box takes.</summary>
    public enum PasswordTypes
    {
        Any,
        Digits
    }

    /// <summary>A text box for a password: it takes only the characters its PasswordType allows.</summary>
    public class PasswordBox : TextBox
    {
        public bool PasswordFixedLength { get; set; }

        public PasswordTypes PasswordType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PasswordType == PasswordTypes.Digits && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

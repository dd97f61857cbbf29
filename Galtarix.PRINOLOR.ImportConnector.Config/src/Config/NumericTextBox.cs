using System;
using System.Windows.Forms;
using System.Globalization;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// This type supports the XML Capture SDK infrastructure and 
    /// is not intended to be used directly from your code.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        #region private members
        private bool allowSpace;
        private bool allowDecimalSeparator;
        private bool allowGroupSeparator;
        private bool allowNegativeSign;
        private bool allowPositiveSign;
        #pragma warning disable 0414
        System.ComponentModel.IContainer components = null;
        #pragma warning restore 0414
        #endregion

        #region public members
        /// <summary>
        /// Gets or sets a value indicating whether you want a blank space
        /// allowed in the TextBox.
        /// </summary>
        /// <remarks>
        /// Set AllowSpace to true if you also want a blank space allowed in the TextBox.
        /// </remarks>
        public bool AllowSpace 
        {
        get 
        {
        return allowSpace;
        }
        set 
        {
        allowSpace = value;
        }
        }
        public NumericTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This overload skips InitializeComponent, so components stays null and Dispose takes the
        /// null branch.
        /// </summary>
        public NumericTextBox(bool allowSpace, 
        bool allowDecimalSeparator,
        bool allowGroupSeparator,
        bool allowNegativeSign,
        bool allowPositiveSign)
        {
        this.allowSpace = allowSpace;
        this.allowDecimalSeparator = allowDecimalSeparator;
        this.allowGroupSeparator = allowGroupSeparator;
        this.allowPositiveSign = allowPositiveSign;
        this.allowNegativeSign = allowNegativeSign;
        }

        public int IntValue
        {
            get
            {
                // int.Parse throws FormatException on empty text and OverflowException beyond the
                // Int32 range, e.g. "3000000000".
                return int.Parse(this.Text);
            }
        }

        public decimal DecimalValue
        {
            get
            {
                // Parses with the current culture, matching the separators accepted in OnKeyPress.
                return decimal.Parse(this.Text);
            }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Filters keys as typed only. Pasted text and a lone sign or separator still get through,
        /// so IntValue and DecimalValue can throw on the result.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress (e);
            
            // Separators and signs come from the current culture, so a comma may be the decimal
            // key on one machine and the group key on another.
            System.Globalization.NumberFormatInfo numberFormatInfo 
            = CultureInfo.CurrentCulture.NumberFormat;

            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;
            string positiveSign = numberFormatInfo.PositiveSign;

            // Each culture string is compared with a single typed character, so a separator or
            // sign longer than one character can never match and is always rejected.
            string keyInput = e.KeyChar.ToString();

            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (allowGroupSeparator && 
                keyInput.Equals(groupSeparator))
            {
                // Group separator is OK
            }
            else if (allowDecimalSeparator && 
                keyInput.Equals(decimalSeparator))
            {
                // Decimal separator is OK
            }
            else if (allowNegativeSign && 
                keyInput.Equals(negativeSign))
            {
                // Negative sign is OK
            }
            else if (allowPositiveSign && 
                keyInput.Equals(positiveSign))
            {
                // Positive sign is OK
            }
            else if (e.KeyChar == '\b')
            {
                // Backspace key is OK
            }
            else if ( allowSpace && e.KeyChar == ' ')
            {
                // space key is OK
            }
            else
            {
                // Consume this invalid key and beep
                e.Handled = true;   
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}

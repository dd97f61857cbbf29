using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// A NumericUpDown that selects its number on entry and refills an emptied box with
    /// DefaultValue when focus leaves.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private System.ComponentModel.Container components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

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


        #region Constructors
        private decimal _defaultValue = 1;
        /// <summary>
        /// Initializes the NumericUpDownEx class.
        /// </summary>
        public NumericUpDownEx()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Enter += new EventHandler(NumericUpDownEx_Enter);
            this.Leave += new EventHandler(NumericUpDownEx_Leave);
        }

        /// <summary>
        /// Gets or sets the value to be used as the default on focus lost when no Value is entered
        /// </summary>
        public decimal DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                this._defaultValue = value;
            }
        }

        private void NumericUpDownEx_Leave(object sender, EventArgs e)
        {
            // The text of the second child control is tested, because emptying the box leaves
            // Value at its last number.
            if (this.Controls[1].Text == "")
            {
                // Clamping keeps the Value assignment in range, but it overwrites the stored
                // default, so DefaultValue then reads back as Minimum.
                if (_defaultValue < this.Minimum || _defaultValue > this.Maximum)
                {
                    _defaultValue = this.Minimum;
                }
                // Text is written first so the box is refilled even when Value already equals the
                // default.
                this.Controls[1].Text = _defaultValue.ToString();
                this.Value = _defaultValue;
            }
        }

        private void NumericUpDownEx_Enter(object sender, EventArgs e)
        {
            this.Select(0, this.Value.ToString().Length);
        }

        /// <summary>
        /// Initializes the NumericUpDownEx class.
        /// </summary>
        public NumericUpDownEx(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            this.Enter += new EventHandler(NumericUpDownEx_Enter);
            this.Leave += new EventHandler(NumericUpDownEx_Leave);
        }
        #endregion

    }
}

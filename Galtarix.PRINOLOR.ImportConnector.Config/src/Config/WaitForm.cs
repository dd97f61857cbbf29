namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modeless "please wait" box shown over a form while it works.
    /// </summary>
    public class WaitForm : Form
    {
        private static WaitForm _current;
        private Label lblMessage;

        private WaitForm(string text)
        {
            this.lblMessage = new Label();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Text = text;
            this.ClientSize = new Size(320, 70);
            this.Controls.Add(this.lblMessage);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public static void ShowMessage(Form owner, string text)
        {
            HideMessage();
            _current = new WaitForm(text);
            if (owner != null)
            {
                _current.StartPosition = FormStartPosition.Manual;
                _current.Location = new Point(owner.Left + (owner.Width - _current.Width) / 2,
                                              owner.Top + (owner.Height - _current.Height) / 2);
            }
            _current.Show(owner);
            _current.Refresh();
        }

        /// <summary>
        /// Closes the box; nothing happens when none is shown.
        /// </summary>
        public static void HideMessage()
        {
            if (_current != null)
            {
                _current.Close();
                _current.Dispose();
                _current = null;
            }
        }
    }
}

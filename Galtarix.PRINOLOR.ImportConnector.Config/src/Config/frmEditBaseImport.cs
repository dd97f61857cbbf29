namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the display name of an active import (SMTP, FoIP, web service).
    /// </summary>
    public class frmEditBaseImport : Form
    {
        public TextBox frmBaseImportTxtDisplayName;
        private Label lblDisplayName;
        private Button btnOK;
        private Button btnCancel;

        public frmEditBaseImport(string displayName)
        {
            this.lblDisplayName = new Label();
            this.frmBaseImportTxtDisplayName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Location = new Point(12, 15);
            this.lblDisplayName.Text = "Display name";
            this.frmBaseImportTxtDisplayName.Location = new Point(110, 12);
            this.frmBaseImportTxtDisplayName.Name = "frmBaseImportTxtDisplayName";
            this.frmBaseImportTxtDisplayName.Size = new Size(250, 20);
            this.frmBaseImportTxtDisplayName.Text = displayName;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(204, 45);
            this.btnOK.Text = "&OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 45);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 80);
            this.Controls.AddRange(new Control[] { this.lblDisplayName, this.frmBaseImportTxtDisplayName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public string DisplayName
        {
            get { return frmBaseImportTxtDisplayName.Text; }
        }
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Drawing;
    using System.Windows.Forms;
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

    /// <summary>
    /// Product name and version of the configuration tool.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Label lblProduct = new Label();
            Button btnOK = new Button();
            lblProduct.Location = new Point(12, 12);
            lblProduct.Size = new Size(330, 50);
            lblProduct.Text = BrandProviderRegistry.Instance().GetProductFriendlyName() + "\n"
                + "Version " + ConfigInfo.GetKcConnectorVersion();
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(267, 70);
            btnOK.Text = "&OK";
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
            this.ClientSize = new Size(354, 105);
            this.Controls.Add(lblProduct);
            this.Controls.Add(btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = BrandProviderRegistry.Instance().MESSAGEBOX_TITLE;
        }
    }
}

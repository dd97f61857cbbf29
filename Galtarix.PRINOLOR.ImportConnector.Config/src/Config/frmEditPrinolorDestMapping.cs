namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Destination mapping of a PRINOLOR connection: service and address filters ("*" matches any).
    /// </summary>
    public class frmEditPrinolorDestMapping : frmEditDestMapping
    {
        private TextBox txtServiceFilter;

        public frmEditPrinolorDestMapping()
        {
            InitializeComponent();
        }

        public frmEditPrinolorDestMapping(ConnectionConfig connection, ConfigInfo configuration) : base(connection, configuration)
        {
            InitializeComponent();
        }

        public frmEditPrinolorDestMapping(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, ConfigInfo configuration) : base(connection, mapping, configuration)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtServiceFilter = new TextBox();
            this.txtServiceFilter.Location = new Point(133, 19);
            this.txtServiceFilter.Name = "txtServiceFilter";
            this.txtServiceFilter.Size = new Size(287, 20);
            this.txtServiceFilter.TabIndex = 1;
            this.txtServiceFilter.Text = "*";
            this.grpDestMapping.Controls.Add(this.txtServiceFilter);
            this.Name = "frmEditPrinolorDestMapping";
        }

        protected override void ChildInitConfig()
        {
            txtServiceFilter.Text = string.IsNullOrEmpty(_mapping.Service) ? "*" : _mapping.Service;
        }

        protected override void ChildGetConfig(ConnectionConfig.ConnectionDestinationMapping config)
        {
            config.Service = string.IsNullOrEmpty(txtServiceFilter.Text) ? "*" : txtServiceFilter.Text;
        }
    }
}

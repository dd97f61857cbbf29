namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    partial class frmEditUserExtension
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditUserExtension));
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.btnUserExtensionCancel = new System.Windows.Forms.Button();
            this.btnUserExtensionOK = new System.Windows.Forms.Button();
            this.btnUserExtensionSearch = new System.Windows.Forms.Button();
            this.lvUserOrExtension = new System.Windows.Forms.ListView();
            this.columnHeaderUser = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderExtension = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(12, 73);
            this.txtGroup.MaxLength = 128;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(242, 20);
            this.txtGroup.TabIndex = 3;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(12, 53);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(36, 13);
            this.lblGroup.TabIndex = 2;
            this.lblGroup.Text = "&Group";
            // 
            // btnUserExtensionCancel
            // 
            this.btnUserExtensionCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUserExtensionCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUserExtensionCancel.Location = new System.Drawing.Point(279, 290);
            this.btnUserExtensionCancel.Name = "btnUserExtensionCancel";
            this.btnUserExtensionCancel.Size = new System.Drawing.Size(75, 23);
            this.btnUserExtensionCancel.TabIndex = 7;
            this.btnUserExtensionCancel.Text = "#Cancel";
            this.btnUserExtensionCancel.UseVisualStyleBackColor = true;
            // 
            // btnUserExtensionOK
            // 
            this.btnUserExtensionOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUserExtensionOK.Location = new System.Drawing.Point(199, 290);
            this.btnUserExtensionOK.Name = "btnUserExtensionOK";
            this.btnUserExtensionOK.Size = new System.Drawing.Size(75, 23);
            this.btnUserExtensionOK.TabIndex = 6;
            this.btnUserExtensionOK.Text = "#OK";
            this.btnUserExtensionOK.UseVisualStyleBackColor = true;
            this.btnUserExtensionOK.Click += new System.EventHandler(this.btnUserExtensionOK_Click);
            // 
            // btnUserExtensionSearch
            // 
            this.btnUserExtensionSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUserExtensionSearch.Location = new System.Drawing.Point(260, 73);
            this.btnUserExtensionSearch.Name = "btnUserExtensionSearch";
            this.btnUserExtensionSearch.Size = new System.Drawing.Size(95, 23);
            this.btnUserExtensionSearch.TabIndex = 4;
            this.btnUserExtensionSearch.Text = "#Browse...";
            this.btnUserExtensionSearch.UseVisualStyleBackColor = true;
            this.btnUserExtensionSearch.Click += new System.EventHandler(this.btnUserExtensionSearch_Click);
            // 
            // lvUserOrExtension
            // 
            this.lvUserOrExtension.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUser,
            this.columnHeaderExtension});
            this.lvUserOrExtension.FullRowSelect = true;
            this.lvUserOrExtension.Location = new System.Drawing.Point(12, 104);
            this.lvUserOrExtension.Name = "lvUserOrExtension";
            this.lvUserOrExtension.Size = new System.Drawing.Size(341, 180);
            this.lvUserOrExtension.TabIndex = 5;
            this.lvUserOrExtension.UseCompatibleStateImageBehavior = false;
            this.lvUserOrExtension.View = System.Windows.Forms.View.Details;
            this.lvUserOrExtension.DoubleClick += new System.EventHandler(this.lvUserOrExtension_DoubleClick);
            // 
            // columnHeaderUser
            // 
            this.columnHeaderUser.Text = "#User";
            this.columnHeaderUser.Width = 182;
            // 
            // columnHeaderExtension
            // 
            this.columnHeaderExtension.Text = "#Extension";
            this.columnHeaderExtension.Width = 168;
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(12, 28);
            this.textBoxUser.MaxLength = 128;
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(341, 20);
            this.textBoxUser.TabIndex = 1;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 9);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(171, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "#Type user name or select from list";
            // 
            // frmEditUserExtension
            // 
            this.AcceptButton = this.btnUserExtensionOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 323);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.lvUserOrExtension);
            this.Controls.Add(this.btnUserExtensionSearch);
            this.Controls.Add(this.btnUserExtensionCancel);
            this.Controls.Add(this.btnUserExtensionOK);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.txtGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditUserExtension";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditUserOrExtension";
            this.Shown += new System.EventHandler(this.frmEditUserExtension_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Button btnUserExtensionCancel;
        private System.Windows.Forms.Button btnUserExtensionOK;
        private System.Windows.Forms.Button btnUserExtensionSearch;
        private System.Windows.Forms.ListView lvUserOrExtension;
        private System.Windows.Forms.ColumnHeader columnHeaderUser;
        private System.Windows.Forms.ColumnHeader columnHeaderExtension;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.Label lblUser;
    }
}

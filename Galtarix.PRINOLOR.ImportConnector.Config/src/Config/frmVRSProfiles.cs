using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Dialog to pick a saved profile or, when bSave is true, to type a new name.
    /// </summary>
    public class frmVRSProfiles : Form
    {
        public bool Save;

        private List<VRSProfile> _vrsProfiles;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboProfiles;
        private System.Windows.Forms.Label lblProfile;

        /// <summary>
        /// Static, so it is shared by every instance of this dialog.
        /// </summary>
        private static string IDtoFind = string.Empty;

        /// <summary>
        /// The getter has side effects. It may show a message box, and for an unknown name it
        /// appends a new profile to the caller's list. With nothing selected and no text typed, it
        /// returns null.
        /// </summary>
        public VRSProfile SelectedProfile
        {
            get
            {
                if (cboProfiles.SelectedIndex < 0 && String.IsNullOrEmpty(cboProfiles.Text))
                {
                    MessageBox.Show("Select an existing profile name or enter a new profile name", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE);
                    return null;
                }
                else
                {
                    if (cboProfiles.SelectedIndex < 0)
                    {
                        IDtoFind = cboProfiles.Text;
                    }
                    else
                    {
                        IDtoFind = cboProfiles.SelectedItem.ToString();
                    }

                    // The match is case-sensitive, and the first profile with that name wins.
                    VRSProfile profile = _vrsProfiles.Find(p => p.Name == IDtoFind);
                    if (profile == null)
                    {
                        profile = new VRSProfile();
                        profile.Name = IDtoFind;
                        _vrsProfiles.Add(profile);
                    }
                    return profile;
                }
            }
        }

        public frmVRSProfiles(List<VRSProfile> vrsProfiles, bool bSave)
        {
            InitializeComponent();
            this.Text = Resources.frmVrsProfiles;
            btnCancel.Text = Resources.btnCancel;
            btnOk.Text = Resources.btnOk;

            _vrsProfiles = vrsProfiles;
            Save = bSave;
            if (Save)
            {
                // Editable only in save mode, so new names can be typed. Otherwise only existing
                // profiles can be chosen.
                cboProfiles.DropDownStyle = ComboBoxStyle.DropDown;
            }

            foreach (VRSProfile p in vrsProfiles)
            {
                ComboItem item = new ComboItem(p.Name, p.Name);
                cboProfiles.Items.Add(item);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Reading SelectedProfile here may add a profile to the list. An empty choice keeps
            // the dialog open.
            if (SelectedProfile != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public void SetDialogTitle(string text)
        {
            lblProfile.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboProfiles = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(106, 77);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "#Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(187, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "#Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboProfiles
            // 
            this.cboProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProfiles.FormattingEnabled = true;
            this.cboProfiles.Location = new System.Drawing.Point(15, 50);
            this.cboProfiles.Name = "cboProfiles";
            this.cboProfiles.Size = new System.Drawing.Size(247, 21);
            this.cboProfiles.TabIndex = 2;
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(12, 9);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(36, 13);
            this.lblProfile.TabIndex = 3;
            this.lblProfile.Text = "&Profile";
            // 
            // frmVRSProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 112);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.cboProfiles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVRSProfiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "#Select a VRS profile";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

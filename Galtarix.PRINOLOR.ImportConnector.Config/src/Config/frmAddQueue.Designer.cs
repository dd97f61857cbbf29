namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    partial class frmAddQueue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddQueue));
            this.lvQueues = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSearchUser = new System.Windows.Forms.TextBox();
            this.lblAddQueueHeader = new System.Windows.Forms.Label();
            this.btnFilterQueues = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvQueues
            // 
            resources.ApplyResources(this.lvQueues, "lvQueues");
            this.lvQueues.FullRowSelect = true;
            this.lvQueues.Name = "lvQueues";
            this.lvQueues.UseCompatibleStateImageBehavior = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSearchUser
            // 
            resources.ApplyResources(this.txtSearchUser, "txtSearchUser");
            this.txtSearchUser.Name = "txtSearchUser";
            // 
            // lblAddQueueHeader
            // 
            resources.ApplyResources(this.lblAddQueueHeader, "lblAddQueueHeader");
            this.lblAddQueueHeader.Name = "lblAddQueueHeader";
            // 
            // btnFilterQueues
            // 
            resources.ApplyResources(this.btnFilterQueues, "btnFilterQueues");
            this.btnFilterQueues.Name = "btnFilterQueues";
            this.btnFilterQueues.UseVisualStyleBackColor = true;
            this.btnFilterQueues.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // frmAddQueue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnFilterQueues);
            this.Controls.Add(this.lblAddQueueHeader);
            this.Controls.Add(this.txtSearchUser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvQueues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmAddQueue";
            this.Load += new System.EventHandler(this.fmrAddQueue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.ListView lvQueues;
        private System.Windows.Forms.Label lblAddQueueHeader;
        internal System.Windows.Forms.TextBox txtSearchUser;
        private System.Windows.Forms.Button btnFilterQueues;
    }
}

namespace Ambilight
{
    partial class frmFullScreenTestMode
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFullScreenTestMode));
            this.pnlScreenMode = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dialogColor = new System.Windows.Forms.ColorDialog();
            this.tmrAutoUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlScreenMode.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScreenMode
            // 
            this.pnlScreenMode.BackColor = System.Drawing.Color.Black;
            this.pnlScreenMode.Controls.Add(this.pnlMessage);
            this.pnlScreenMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreenMode.Location = new System.Drawing.Point(0, 0);
            this.pnlScreenMode.Name = "pnlScreenMode";
            this.pnlScreenMode.Size = new System.Drawing.Size(711, 426);
            this.pnlScreenMode.TabIndex = 0;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.Black;
            this.pnlMessage.Controls.Add(this.btnClose);
            this.pnlMessage.Controls.Add(this.chkAutoUpdate);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Location = new System.Drawing.Point(256, 181);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(303, 46);
            this.pnlMessage.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(223, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.AutoSize = true;
            this.chkAutoUpdate.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkAutoUpdate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkAutoUpdate.Location = new System.Drawing.Point(6, 20);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Size = new System.Drawing.Size(121, 17);
            this.chkAutoUpdate.TabIndex = 1;
            this.chkAutoUpdate.Text = "Random auto colors";
            this.chkAutoUpdate.UseVisualStyleBackColor = true;
            this.chkAutoUpdate.CheckedChanged += new System.EventHandler(this.chkAutoUpdate_CheckedChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblMessage.Location = new System.Drawing.Point(3, 3);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(295, 13);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Press ALT + F4 or click the close button to exit this test mode";
            // 
            // tmrAutoUpdate
            // 
            this.tmrAutoUpdate.Interval = 1000;
            this.tmrAutoUpdate.Tick += new System.EventHandler(this.tmrAutoUpdate_Tick);
            // 
            // frmFullScreenTestMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 426);
            this.Controls.Add(this.pnlScreenMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFullScreenTestMode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFullScreenTestMode";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFullScreenTestMode_FormClosing);
            this.pnlScreenMode.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlScreenMode;
        private System.Windows.Forms.ColorDialog dialogColor;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.CheckBox chkAutoUpdate;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tmrAutoUpdate;
        private System.Windows.Forms.Button btnClose;
    }
}

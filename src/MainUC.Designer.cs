namespace ClientServerApp
{
    partial class MainUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lHello = new System.Windows.Forms.Label();
            this.llChangePassword = new System.Windows.Forms.LinkLabel();
            this.llLogOut = new System.Windows.Forms.LinkLabel();
            this.lError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lHello
            // 
            this.lHello.Location = new System.Drawing.Point(0, 41);
            this.lHello.Name = "lHello";
            this.lHello.Size = new System.Drawing.Size(377, 24);
            this.lHello.TabIndex = 1;
            this.lHello.Text = "<hello>";
            this.lHello.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // llChangePassword
            // 
            this.llChangePassword.AutoSize = true;
            this.llChangePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llChangePassword.Location = new System.Drawing.Point(144, 123);
            this.llChangePassword.Name = "llChangePassword";
            this.llChangePassword.Size = new System.Drawing.Size(92, 13);
            this.llChangePassword.TabIndex = 2;
            this.llChangePassword.TabStop = true;
            this.llChangePassword.Text = "Change password";
            this.llChangePassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llChangePassword_LinkClicked);
            // 
            // llLogOut
            // 
            this.llLogOut.AutoSize = true;
            this.llLogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llLogOut.Location = new System.Drawing.Point(166, 151);
            this.llLogOut.Name = "llLogOut";
            this.llLogOut.Size = new System.Drawing.Size(43, 13);
            this.llLogOut.TabIndex = 3;
            this.llLogOut.TabStop = true;
            this.llLogOut.Text = "Log out";
            this.llLogOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLogOut_LinkClicked);
            // 
            // lError
            // 
            this.lError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lError.ForeColor = System.Drawing.Color.Red;
            this.lError.Location = new System.Drawing.Point(30, 185);
            this.lError.Name = "lError";
            this.lError.Size = new System.Drawing.Size(321, 26);
            this.lError.TabIndex = 21;
            this.lError.Text = "<error>";
            this.lError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lError);
            this.Controls.Add(this.llLogOut);
            this.Controls.Add(this.llChangePassword);
            this.Controls.Add(this.lHello);
            this.Name = "MainUC";
            this.Size = new System.Drawing.Size(380, 218);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lHello;
        private System.Windows.Forms.LinkLabel llChangePassword;
        private System.Windows.Forms.LinkLabel llLogOut;
        private System.Windows.Forms.Label lError;
    }
}

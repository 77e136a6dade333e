namespace ClientServerApp
{
    partial class LoginUC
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
            this.lUsername = new System.Windows.Forms.Label();
            this.tUsername = new System.Windows.Forms.TextBox();
            this.tPassword = new System.Windows.Forms.TextBox();
            this.lPassword = new System.Windows.Forms.Label();
            this.lDomain = new System.Windows.Forms.Label();
            this.cbDomain = new System.Windows.Forms.ComboBox();
            this.llCreateUser = new System.Windows.Forms.LinkLabel();
            this.bExit = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.lError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lUsername
            // 
            this.lUsername.AutoSize = true;
            this.lUsername.Location = new System.Drawing.Point(51, 50);
            this.lUsername.Name = "lUsername";
            this.lUsername.Size = new System.Drawing.Size(55, 13);
            this.lUsername.TabIndex = 1;
            this.lUsername.Text = "Username";
            // 
            // tUsername
            // 
            this.tUsername.Location = new System.Drawing.Point(178, 47);
            this.tUsername.Name = "tUsername";
            this.tUsername.Size = new System.Drawing.Size(156, 20);
            this.tUsername.TabIndex = 4;
            // 
            // tPassword
            // 
            this.tPassword.Location = new System.Drawing.Point(178, 73);
            this.tPassword.Name = "tPassword";
            this.tPassword.PasswordChar = '*';
            this.tPassword.Size = new System.Drawing.Size(156, 20);
            this.tPassword.TabIndex = 5;
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Location = new System.Drawing.Point(51, 76);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(53, 13);
            this.lPassword.TabIndex = 2;
            this.lPassword.Text = "Password";
            // 
            // lDomain
            // 
            this.lDomain.AutoSize = true;
            this.lDomain.Location = new System.Drawing.Point(51, 102);
            this.lDomain.Name = "lDomain";
            this.lDomain.Size = new System.Drawing.Size(43, 13);
            this.lDomain.TabIndex = 3;
            this.lDomain.Text = "Domain";
            // 
            // cbDomain
            // 
            this.cbDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDomain.FormattingEnabled = true;
            this.cbDomain.Location = new System.Drawing.Point(178, 99);
            this.cbDomain.Name = "cbDomain";
            this.cbDomain.Size = new System.Drawing.Size(156, 21);
            this.cbDomain.TabIndex = 6;
            // 
            // llCreateUser
            // 
            this.llCreateUser.AutoSize = true;
            this.llCreateUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llCreateUser.Location = new System.Drawing.Point(51, 165);
            this.llCreateUser.Name = "llCreateUser";
            this.llCreateUser.Size = new System.Drawing.Size(61, 13);
            this.llCreateUser.TabIndex = 0;
            this.llCreateUser.TabStop = true;
            this.llCreateUser.Text = "Create user";
            this.llCreateUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCreateUser_LinkClicked);
            // 
            // bExit
            // 
            this.bExit.Location = new System.Drawing.Point(259, 160);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(75, 23);
            this.bExit.TabIndex = 8;
            this.bExit.Text = "Exit";
            this.bExit.UseVisualStyleBackColor = true;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(178, 160);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 7;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // lError
            // 
            this.lError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lError.ForeColor = System.Drawing.Color.Red;
            this.lError.Location = new System.Drawing.Point(30, 185);
            this.lError.Name = "lError";
            this.lError.Size = new System.Drawing.Size(321, 26);
            this.lError.TabIndex = 21;
            this.lError.Text = "<error>";
            this.lError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoginUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lError);
            this.Controls.Add(this.bExit);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.cbDomain);
            this.Controls.Add(this.tPassword);
            this.Controls.Add(this.tUsername);
            this.Controls.Add(this.lDomain);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.lUsername);
            this.Controls.Add(this.llCreateUser);
            this.Name = "LoginUC";
            this.Size = new System.Drawing.Size(380, 218);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lUsername;
        private System.Windows.Forms.TextBox tUsername;
        private System.Windows.Forms.TextBox tPassword;
        private System.Windows.Forms.Label lPassword;
        private System.Windows.Forms.Label lDomain;
        private System.Windows.Forms.ComboBox cbDomain;
        private System.Windows.Forms.LinkLabel llCreateUser;
        private System.Windows.Forms.Button bExit;
        private System.Windows.Forms.Button bOK;
        protected System.Windows.Forms.Label lError;
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class CreateUserUC:UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lNewPasswordAgain = new System.Windows.Forms.Label();
            this.lNewPassword = new System.Windows.Forms.Label();
            this.lUsername = new System.Windows.Forms.Label();
            this.tNewPassword = new System.Windows.Forms.TextBox();
            this.tDomain = new System.Windows.Forms.TextBox();
            this.tUsername = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.lDomain = new System.Windows.Forms.Label();
            this.tNewPasswordAgain = new System.Windows.Forms.TextBox();
            this.lError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lNewPasswordAgain
            // 
            this.lNewPasswordAgain.AutoSize = true;
            this.lNewPasswordAgain.Location = new System.Drawing.Point(51, 128);
            this.lNewPasswordAgain.Name = "lNewPasswordAgain";
            this.lNewPasswordAgain.Size = new System.Drawing.Size(106, 13);
            this.lNewPasswordAgain.TabIndex = 17;
            this.lNewPasswordAgain.Text = "New password again";
            // 
            // lNewPassword
            // 
            this.lNewPassword.AutoSize = true;
            this.lNewPassword.Location = new System.Drawing.Point(51, 102);
            this.lNewPassword.Name = "lNewPassword";
            this.lNewPassword.Size = new System.Drawing.Size(77, 13);
            this.lNewPassword.TabIndex = 16;
            this.lNewPassword.Text = "New password";
            // 
            // lUsername
            // 
            this.lUsername.AutoSize = true;
            this.lUsername.Location = new System.Drawing.Point(51, 50);
            this.lUsername.Name = "lUsername";
            this.lUsername.Size = new System.Drawing.Size(55, 13);
            this.lUsername.TabIndex = 15;
            this.lUsername.Text = "Username";
            // 
            // tNewPassword
            // 
            this.tNewPassword.Location = new System.Drawing.Point(178, 99);
            this.tNewPassword.Name = "tNewPassword";
            this.tNewPassword.PasswordChar = '*';
            this.tNewPassword.Size = new System.Drawing.Size(156, 20);
            this.tNewPassword.TabIndex = 14;
            // 
            // tDomain
            // 
            this.tDomain.Location = new System.Drawing.Point(178, 73);
            this.tDomain.Name = "tDomain";
            this.tDomain.Size = new System.Drawing.Size(156, 20);
            this.tDomain.TabIndex = 13;
            // 
            // tUsername
            // 
            this.tUsername.Location = new System.Drawing.Point(178, 47);
            this.tUsername.Name = "tUsername";
            this.tUsername.Size = new System.Drawing.Size(156, 20);
            this.tUsername.TabIndex = 12;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(178, 160);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 10;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.bCancel.Location = new System.Drawing.Point(259, 160);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // lDomain
            // 
            this.lDomain.AutoSize = true;
            this.lDomain.Location = new System.Drawing.Point(51, 76);
            this.lDomain.Name = "lDomain";
            this.lDomain.Size = new System.Drawing.Size(43, 13);
            this.lDomain.TabIndex = 18;
            this.lDomain.Text = "Domain";
            // 
            // tNewPasswordAgain
            // 
            this.tNewPasswordAgain.Location = new System.Drawing.Point(178, 125);
            this.tNewPasswordAgain.Name = "tNewPasswordAgain";
            this.tNewPasswordAgain.PasswordChar = '*';
            this.tNewPasswordAgain.Size = new System.Drawing.Size(156, 20);
            this.tNewPasswordAgain.TabIndex = 19;
            // 
            // lError
            // 
            this.lError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lError.CausesValidation = false;
            this.lError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lError.ForeColor = System.Drawing.Color.Red;
            this.lError.Location = new System.Drawing.Point(30, 185);
            this.lError.Name = "lError";
            this.lError.Size = new System.Drawing.Size(321, 26);
            this.lError.TabIndex = 20;
            this.lError.Text = "<error>";
            this.lError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CreateUserUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lError);
            this.Controls.Add(this.tNewPasswordAgain);
            this.Controls.Add(this.lDomain);
            this.Controls.Add(this.lNewPasswordAgain);
            this.Controls.Add(this.lNewPassword);
            this.Controls.Add(this.lUsername);
            this.Controls.Add(this.tNewPassword);
            this.Controls.Add(this.tDomain);
            this.Controls.Add(this.tUsername);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Name = "CreateUserUC";
            this.Size = new System.Drawing.Size(380, 218);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lNewPasswordAgain;
        private System.Windows.Forms.Label lNewPassword;
        private System.Windows.Forms.Label lUsername;
        private System.Windows.Forms.TextBox tNewPassword;
        private System.Windows.Forms.TextBox tDomain;
        private System.Windows.Forms.TextBox tUsername;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Label lDomain;
        private System.Windows.Forms.TextBox tNewPasswordAgain;
        protected System.Windows.Forms.Label lError;
    }
}

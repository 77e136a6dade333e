using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClientServerApp
{
    public partial class ChangePasswordUC:UserControl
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
            this.bCancel = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.llLogOut = new System.Windows.Forms.LinkLabel();
            this.tPassword = new System.Windows.Forms.TextBox();
            this.tNewPassword = new System.Windows.Forms.TextBox();
            this.tNewPasswordAgain = new System.Windows.Forms.TextBox();
            this.lPassword = new System.Windows.Forms.Label();
            this.lNewPassword = new System.Windows.Forms.Label();
            this.lNewPasswordAgain = new System.Windows.Forms.Label();
            this.lError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.bCancel.Location = new System.Drawing.Point(259, 160);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 0;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(178, 160);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // llLogOut
            // 
            this.llLogOut.AutoSize = true;
            this.llLogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llLogOut.Location = new System.Drawing.Point(51, 165);
            this.llLogOut.Name = "llLogOut";
            this.llLogOut.Size = new System.Drawing.Size(43, 13);
            this.llLogOut.TabIndex = 2;
            this.llLogOut.TabStop = true;
            this.llLogOut.Text = "Log out";
            this.llLogOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLogOut_LinkClicked);
            // 
            // tPassword
            // 
            this.tPassword.Location = new System.Drawing.Point(178, 47);
            this.tPassword.Name = "tPassword";
            this.tPassword.PasswordChar = '*';
            this.tPassword.Size = new System.Drawing.Size(156, 20);
            this.tPassword.TabIndex = 3;
            // 
            // tNewPassword
            // 
            this.tNewPassword.Location = new System.Drawing.Point(178, 73);
            this.tNewPassword.Name = "tNewPassword";
            this.tNewPassword.PasswordChar = '*';
            this.tNewPassword.Size = new System.Drawing.Size(156, 20);
            this.tNewPassword.TabIndex = 4;
            // 
            // tNewPasswordAgain
            // 
            this.tNewPasswordAgain.Location = new System.Drawing.Point(178, 99);
            this.tNewPasswordAgain.Name = "tNewPasswordAgain";
            this.tNewPasswordAgain.PasswordChar = '*';
            this.tNewPasswordAgain.Size = new System.Drawing.Size(156, 20);
            this.tNewPasswordAgain.TabIndex = 5;
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Location = new System.Drawing.Point(51, 50);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(71, 13);
            this.lPassword.TabIndex = 6;
            this.lPassword.Text = "Old password";
            // 
            // lNewPassword
            // 
            this.lNewPassword.AutoSize = true;
            this.lNewPassword.Location = new System.Drawing.Point(51, 76);
            this.lNewPassword.Name = "lNewPassword";
            this.lNewPassword.Size = new System.Drawing.Size(77, 13);
            this.lNewPassword.TabIndex = 7;
            this.lNewPassword.Text = "New password";
            // 
            // lNewPasswordAgain
            // 
            this.lNewPasswordAgain.AutoSize = true;
            this.lNewPasswordAgain.Location = new System.Drawing.Point(51, 102);
            this.lNewPasswordAgain.Name = "lNewPasswordAgain";
            this.lNewPasswordAgain.Size = new System.Drawing.Size(106, 13);
            this.lNewPasswordAgain.TabIndex = 8;
            this.lNewPasswordAgain.Text = "New password again";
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
            // ChangePasswordUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lError);
            this.Controls.Add(this.lNewPasswordAgain);
            this.Controls.Add(this.lNewPassword);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.tNewPasswordAgain);
            this.Controls.Add(this.tNewPassword);
            this.Controls.Add(this.tPassword);
            this.Controls.Add(this.llLogOut);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Name = "ChangePasswordUC";
            this.Size = new System.Drawing.Size(380, 218);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.LinkLabel llLogOut;
        private System.Windows.Forms.TextBox tPassword;
        private System.Windows.Forms.TextBox tNewPassword;
        private System.Windows.Forms.TextBox tNewPasswordAgain;
        private System.Windows.Forms.Label lPassword;
        private System.Windows.Forms.Label lNewPassword;
        private System.Windows.Forms.Label lNewPasswordAgain;
        protected System.Windows.Forms.Label lError;
    }
}

namespace Quabedor.Shared
{
    partial class CustomMessageBox2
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

        private void InitializeComponent()
        {
            this.btnMsgBox1OK = new System.Windows.Forms.Button();
            this.btnMsgBox1Cancel = new System.Windows.Forms.Button();
            this.pictureBox1Icon = new System.Windows.Forms.PictureBox();
            this.lblMsgBox = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMsgBox1OK
            // 
            this.btnMsgBox1OK.Location = new System.Drawing.Point(108, 73);
            this.btnMsgBox1OK.Name = "btnMsgBox1OK";
            this.btnMsgBox1OK.Size = new System.Drawing.Size(75, 23);
            this.btnMsgBox1OK.TabIndex = 0;
            this.btnMsgBox1OK.Text = " OK";
            this.btnMsgBox1OK.UseVisualStyleBackColor = true;
            this.btnMsgBox1OK.Click += new System.EventHandler(this.btnMsgBox1OK_Click);
            // 
            // btnMsgBox1Cancel
            // 
            this.btnMsgBox1Cancel.Location = new System.Drawing.Point(196, 73);
            this.btnMsgBox1Cancel.Name = "btnMsgBox1Cancel";
            this.btnMsgBox1Cancel.Size = new System.Drawing.Size(75, 23);
            this.btnMsgBox1Cancel.TabIndex = 1;
            this.btnMsgBox1Cancel.Text = "Cancel";
            this.btnMsgBox1Cancel.UseVisualStyleBackColor = true;
            this.btnMsgBox1Cancel.Click += new System.EventHandler(this.btnMsgBox1Cancel_Click);
            // 
            // pictureBox1Icon
            // 
            this.pictureBox1Icon.Location = new System.Drawing.Point(30, 21);
            this.pictureBox1Icon.Name = "pictureBox1Icon";
            this.pictureBox1Icon.Size = new System.Drawing.Size(52, 42);
            this.pictureBox1Icon.TabIndex = 2;
            this.pictureBox1Icon.TabStop = false;
            // 
            // lblMsgBox
            // 
            this.lblMsgBox.Location = new System.Drawing.Point(80, 9);
            this.lblMsgBox.Name = "lblMsgBox";
            this.lblMsgBox.Size = new System.Drawing.Size(286, 60);
            this.lblMsgBox.TabIndex = 10;
            this.lblMsgBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomMessageBox2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 114);
            this.Controls.Add(this.lblMsgBox);
            this.Controls.Add(this.pictureBox1Icon);
            this.Controls.Add(this.btnMsgBox1Cancel);
            this.Controls.Add(this.btnMsgBox1OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomMessageBox2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1Icon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnMsgBox1OK;
        private System.Windows.Forms.Button btnMsgBox1Cancel;
        private System.Windows.Forms.PictureBox pictureBox1Icon;
        private System.Windows.Forms.Label lblMsgBox;
    }
}

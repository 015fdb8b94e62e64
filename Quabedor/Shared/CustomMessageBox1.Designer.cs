namespace Quabedor.Shared
{
    partial class CustomMessageBox1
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
            this.pictureBox2Icon = new System.Windows.Forms.PictureBox();
            this.btnMsgBox2OK = new System.Windows.Forms.Button();
            this.lblMsgBox = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2Icon
            // 
            this.pictureBox2Icon.Location = new System.Drawing.Point(23, 27);
            this.pictureBox2Icon.Name = "pictureBox2Icon";
            this.pictureBox2Icon.Size = new System.Drawing.Size(52, 42);
            this.pictureBox2Icon.TabIndex = 6;
            this.pictureBox2Icon.TabStop = false;
            // 
            // btnMsgBox2OK
            // 
            this.btnMsgBox2OK.Location = new System.Drawing.Point(148, 79);
            this.btnMsgBox2OK.Name = "btnMsgBox2OK";
            this.btnMsgBox2OK.Size = new System.Drawing.Size(75, 23);
            this.btnMsgBox2OK.TabIndex = 4;
            this.btnMsgBox2OK.Text = "OK";
            this.btnMsgBox2OK.UseVisualStyleBackColor = true;
            this.btnMsgBox2OK.Click += new System.EventHandler(this.btnMsgBox2OK_Click);
            // 
            // lblMsgBox
            // 
            this.lblMsgBox.Location = new System.Drawing.Point(74, 14);
            this.lblMsgBox.Name = "lblMsgBox";
            this.lblMsgBox.Size = new System.Drawing.Size(300, 60);
            this.lblMsgBox.TabIndex = 9;
            this.lblMsgBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomMessageBox1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 113);
            this.Controls.Add(this.lblMsgBox);
            this.Controls.Add(this.pictureBox2Icon);
            this.Controls.Add(this.btnMsgBox2OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomMessageBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2Icon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox2Icon;
        private System.Windows.Forms.Button btnMsgBox2OK;
        private System.Windows.Forms.Label lblMsgBox;
    }
}

namespace FenvaRix
{
    partial class MsgBox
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Message_Lab = new System.Windows.Forms.Label();
            this.OK_Btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Message_Lab
            // 
            this.Message_Lab.Location = new System.Drawing.Point(12, 12);
            this.Message_Lab.Name = "Message_Lab";
            this.Message_Lab.Size = new System.Drawing.Size(296, 56);
            this.Message_Lab.TabIndex = 0;
            this.Message_Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OK_Btn
            // 
            this.OK_Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Btn.Location = new System.Drawing.Point(122, 76);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.Size = new System.Drawing.Size(75, 23);
            this.OK_Btn.TabIndex = 1;
            this.OK_Btn.Text = "OK";
            // 
            // MsgBox
            // 
            this.AcceptButton = this.OK_Btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 111);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.Message_Lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Message_Lab;
        private System.Windows.Forms.Button OK_Btn;
    }
}

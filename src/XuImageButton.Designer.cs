namespace FenvaRix
{
    partial class XuImageButton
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // XuImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "XuImageButton";
            this.Size = new System.Drawing.Size(24, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.XuImageButton_Paint);
            this.MouseEnter += new System.EventHandler(this.XuImageButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.XuImageButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XuImageButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.XuImageButton_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
    }
}

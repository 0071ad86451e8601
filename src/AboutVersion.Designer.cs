namespace LantaTo
{
    partial class AboutVersion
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
            this.Version_label = new System.Windows.Forms.Label();
            this.OK_BT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Version_label
            // 
            this.Version_label.Location = new System.Drawing.Point(24, 24);
            this.Version_label.Name = "Version_label";
            this.Version_label.Size = new System.Drawing.Size(300, 24);
            this.Version_label.TabIndex = 0;
            // 
            // OK_BT
            // 
            this.OK_BT.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_BT.Location = new System.Drawing.Point(224, 64);
            this.OK_BT.Name = "OK_BT";
            this.OK_BT.Size = new System.Drawing.Size(100, 32);
            this.OK_BT.TabIndex = 1;
            this.OK_BT.Text = "OK";
            this.OK_BT.UseVisualStyleBackColor = true;
            // 
            // AboutVersion
            // 
            this.AcceptButton = this.OK_BT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 116);
            this.Controls.Add(this.OK_BT);
            this.Controls.Add(this.Version_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutVersion";
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Version_label;
        private System.Windows.Forms.Button OK_BT;
    }
}

namespace LantaTo
{
    partial class ConnectionConfig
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
            this.FEIG_Connect_BT = new System.Windows.Forms.Button();
            this.ST_CR95HF_Connect_BT = new System.Windows.Forms.Button();
            this.ConnectionStatus_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FEIG_Connect_BT
            // 
            this.FEIG_Connect_BT.Location = new System.Drawing.Point(24, 24);
            this.FEIG_Connect_BT.Name = "FEIG_Connect_BT";
            this.FEIG_Connect_BT.Size = new System.Drawing.Size(180, 50);
            this.FEIG_Connect_BT.TabIndex = 0;
            this.FEIG_Connect_BT.Text = "Connect FEIG";
            this.FEIG_Connect_BT.UseVisualStyleBackColor = true;
            this.FEIG_Connect_BT.Click += new System.EventHandler(this.FEIG_Connect_BT_Click);
            // 
            // ST_CR95HF_Connect_BT
            // 
            this.ST_CR95HF_Connect_BT.Location = new System.Drawing.Point(224, 24);
            this.ST_CR95HF_Connect_BT.Name = "ST_CR95HF_Connect_BT";
            this.ST_CR95HF_Connect_BT.Size = new System.Drawing.Size(180, 50);
            this.ST_CR95HF_Connect_BT.TabIndex = 1;
            this.ST_CR95HF_Connect_BT.Text = "Connect ST CR95HF";
            this.ST_CR95HF_Connect_BT.UseVisualStyleBackColor = true;
            this.ST_CR95HF_Connect_BT.Click += new System.EventHandler(this.ST_CR95HF_Connect_BT_Click);
            // 
            // ConnectionStatus_label
            // 
            this.ConnectionStatus_label.Location = new System.Drawing.Point(24, 92);
            this.ConnectionStatus_label.Name = "ConnectionStatus_label";
            this.ConnectionStatus_label.Size = new System.Drawing.Size(380, 24);
            this.ConnectionStatus_label.TabIndex = 2;
            this.ConnectionStatus_label.Text = "No reader connected";
            // 
            // ConnectionConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 136);
            this.Controls.Add(this.ConnectionStatus_label);
            this.Controls.Add(this.ST_CR95HF_Connect_BT);
            this.Controls.Add(this.FEIG_Connect_BT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionConfig";
            this.Text = "Connection config";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button FEIG_Connect_BT;
        private System.Windows.Forms.Button ST_CR95HF_Connect_BT;
        private System.Windows.Forms.Label ConnectionStatus_label;
    }
}

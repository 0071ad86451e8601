namespace LantaTo
{
    partial class MainInterfaceSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainInterfaceSelection));
            this.MCU_NFC_Selection_BT = new System.Windows.Forms.Button();
            this.NFC_PWM_Selection_BT = new System.Windows.Forms.Button();
            this.DALI_NFC_Selection_BT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MCU_NFC_Selection_BT
            // 
            this.MCU_NFC_Selection_BT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.MCU_NFC_Selection_BT.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MCU_NFC_Selection_BT.Location = new System.Drawing.Point(12, 81);
            this.MCU_NFC_Selection_BT.Name = "MCU_NFC_Selection_BT";
            this.MCU_NFC_Selection_BT.Size = new System.Drawing.Size(180, 80);
            this.MCU_NFC_Selection_BT.TabIndex = 0;
            this.MCU_NFC_Selection_BT.Text = "NFC-A";
            this.MCU_NFC_Selection_BT.UseVisualStyleBackColor = false;
            this.MCU_NFC_Selection_BT.Click += new System.EventHandler(this.MCU_NFC_Selection_BT_Click);
            // 
            // NFC_PWM_Selection_BT
            // 
            this.NFC_PWM_Selection_BT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.NFC_PWM_Selection_BT.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NFC_PWM_Selection_BT.Location = new System.Drawing.Point(412, 81);
            this.NFC_PWM_Selection_BT.Name = "NFC_PWM_Selection_BT";
            this.NFC_PWM_Selection_BT.Size = new System.Drawing.Size(180, 80);
            this.NFC_PWM_Selection_BT.TabIndex = 1;
            this.NFC_PWM_Selection_BT.Text = "NFC-B";
            this.NFC_PWM_Selection_BT.UseVisualStyleBackColor = false;
            this.NFC_PWM_Selection_BT.Click += new System.EventHandler(this.NFC_PWM_Selection_BT_Click);
            // 
            // DALI_NFC_Selection_BT
            // 
            this.DALI_NFC_Selection_BT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DALI_NFC_Selection_BT.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DALI_NFC_Selection_BT.Location = new System.Drawing.Point(216, 81);
            this.DALI_NFC_Selection_BT.Name = "DALI_NFC_Selection_BT";
            this.DALI_NFC_Selection_BT.Size = new System.Drawing.Size(180, 80);
            this.DALI_NFC_Selection_BT.TabIndex = 0;
            this.DALI_NFC_Selection_BT.Text = "DALI-NFC";
            this.DALI_NFC_Selection_BT.UseVisualStyleBackColor = false;
            this.DALI_NFC_Selection_BT.Click += new System.EventHandler(this.DALI_NFC_Selection_BT_Click);
            // 
            // MainInterfaceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 283);
            this.Controls.Add(this.NFC_PWM_Selection_BT);
            this.Controls.Add(this.DALI_NFC_Selection_BT);
            this.Controls.Add(this.MCU_NFC_Selection_BT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainInterfaceSelection";
            this.Text = "MainInterfaceSelection";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button MCU_NFC_Selection_BT;
        private System.Windows.Forms.Button NFC_PWM_Selection_BT;
        private System.Windows.Forms.Button DALI_NFC_Selection_BT;
    }
}

namespace Utilities.Forms
{
    partial class newKey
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
            this.newKeyInput = new System.Windows.Forms.TextBox();
            this.addKeyBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pasteBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newKeyInput
            // 
            this.newKeyInput.Location = new System.Drawing.Point(0, 28);
            this.newKeyInput.Name = "newKeyInput";
            this.newKeyInput.Size = new System.Drawing.Size(429, 20);
            this.newKeyInput.TabIndex = 0;
            // 
            // addKeyBtn
            // 
            this.addKeyBtn.Location = new System.Drawing.Point(276, 92);
            this.addKeyBtn.Name = "addKeyBtn";
            this.addKeyBtn.Size = new System.Drawing.Size(107, 30);
            this.addKeyBtn.TabIndex = 2;
            this.addKeyBtn.Text = "Add this key";
            this.addKeyBtn.UseVisualStyleBackColor = true;
            this.addKeyBtn.Click += new System.EventHandler(this.addKeyBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(402, 92);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(80, 30);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.newKeyInput);
            this.groupBox1.Controls.Add(this.pasteBtn);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 64);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add a New Key";
            // 
            // pasteBtn
            // 
            this.pasteBtn.Image = global::Utilities.Properties.Resources.Paste1;
            this.pasteBtn.Location = new System.Drawing.Point(435, 16);
            this.pasteBtn.Name = "pasteBtn";
            this.pasteBtn.Size = new System.Drawing.Size(35, 42);
            this.pasteBtn.TabIndex = 1;
            this.pasteBtn.UseVisualStyleBackColor = true;
            this.pasteBtn.Click += new System.EventHandler(this.pasteBtn_Click);
            // 
            // newKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 147);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.addKeyBtn);
            this.Name = "newKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Key";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox newKeyInput;
        private System.Windows.Forms.Button pasteBtn;
        private System.Windows.Forms.Button addKeyBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}

namespace IXTENOR
{
    partial class Advanced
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
            this.grpDepth = new System.Windows.Forms.GroupBox();
            this.radio1 = new System.Windows.Forms.RadioButton();
            this.radio4 = new System.Windows.Forms.RadioButton();
            this.radio8 = new System.Windows.Forms.RadioButton();
            this.radio16555 = new System.Windows.Forms.RadioButton();
            this.radio16565 = new System.Windows.Forms.RadioButton();
            this.radio24 = new System.Windows.Forms.RadioButton();
            this.radio32 = new System.Windows.Forms.RadioButton();
            this.radio48 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpDepth.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDepth
            // 
            this.grpDepth.Controls.Add(this.radio1);
            this.grpDepth.Controls.Add(this.radio4);
            this.grpDepth.Controls.Add(this.radio8);
            this.grpDepth.Controls.Add(this.radio16555);
            this.grpDepth.Controls.Add(this.radio16565);
            this.grpDepth.Controls.Add(this.radio24);
            this.grpDepth.Controls.Add(this.radio32);
            this.grpDepth.Controls.Add(this.radio48);
            this.grpDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.grpDepth.Location = new System.Drawing.Point(12, 12);
            this.grpDepth.Name = "grpDepth";
            this.grpDepth.Size = new System.Drawing.Size(260, 250);
            this.grpDepth.TabIndex = 0;
            this.grpDepth.TabStop = false;
            this.grpDepth.Text = "Colour depth";
            // 
            // radio1
            // 
            this.radio1.AutoSize = true;
            this.radio1.Location = new System.Drawing.Point(12, 24);
            this.radio1.Name = "radio1";
            this.radio1.Size = new System.Drawing.Size(230, 21);
            this.radio1.TabIndex = 0;
            this.radio1.Text = "1 bpp (black and white)";
            this.radio1.UseVisualStyleBackColor = true;
            // 
            // radio4
            // 
            this.radio4.AutoSize = true;
            this.radio4.Location = new System.Drawing.Point(12, 51);
            this.radio4.Name = "radio4";
            this.radio4.Size = new System.Drawing.Size(230, 21);
            this.radio4.TabIndex = 1;
            this.radio4.Text = "4 bpp (16 colours)";
            this.radio4.UseVisualStyleBackColor = true;
            // 
            // radio8
            // 
            this.radio8.AutoSize = true;
            this.radio8.Location = new System.Drawing.Point(12, 78);
            this.radio8.Name = "radio8";
            this.radio8.Size = new System.Drawing.Size(230, 21);
            this.radio8.TabIndex = 2;
            this.radio8.Text = "8 bpp (256 colours)";
            this.radio8.UseVisualStyleBackColor = true;
            // 
            // radio16555
            // 
            this.radio16555.AutoSize = true;
            this.radio16555.Location = new System.Drawing.Point(12, 105);
            this.radio16555.Name = "radio16555";
            this.radio16555.Size = new System.Drawing.Size(230, 21);
            this.radio16555.TabIndex = 3;
            this.radio16555.Text = "16 bpp (RGB 555)";
            this.radio16555.UseVisualStyleBackColor = true;
            // 
            // radio16565
            // 
            this.radio16565.AutoSize = true;
            this.radio16565.Location = new System.Drawing.Point(12, 132);
            this.radio16565.Name = "radio16565";
            this.radio16565.Size = new System.Drawing.Size(230, 21);
            this.radio16565.TabIndex = 4;
            this.radio16565.Text = "16 bpp (RGB 565)";
            this.radio16565.UseVisualStyleBackColor = true;
            // 
            // radio24
            // 
            this.radio24.AutoSize = true;
            this.radio24.Location = new System.Drawing.Point(12, 159);
            this.radio24.Name = "radio24";
            this.radio24.Size = new System.Drawing.Size(230, 21);
            this.radio24.TabIndex = 5;
            this.radio24.Text = "24 bpp (true colour)";
            this.radio24.UseVisualStyleBackColor = true;
            // 
            // radio32
            // 
            this.radio32.AutoSize = true;
            this.radio32.Location = new System.Drawing.Point(12, 186);
            this.radio32.Name = "radio32";
            this.radio32.Size = new System.Drawing.Size(230, 21);
            this.radio32.TabIndex = 6;
            this.radio32.Text = "32 bpp (with alpha)";
            this.radio32.UseVisualStyleBackColor = true;
            // 
            // radio48
            // 
            this.radio48.AutoSize = true;
            this.radio48.Location = new System.Drawing.Point(12, 213);
            this.radio48.Name = "radio48";
            this.radio48.Size = new System.Drawing.Size(230, 21);
            this.radio48.TabIndex = 7;
            this.radio48.Text = "48 bpp (16 bits a channel)";
            this.radio48.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnOK.Location = new System.Drawing.Point(84, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnCancel.Location = new System.Drawing.Point(181, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Advanced
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 312);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpDepth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Advanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Options";
            this.grpDepth.ResumeLayout(false);
            this.grpDepth.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDepth;
        private System.Windows.Forms.RadioButton radio1;
        private System.Windows.Forms.RadioButton radio4;
        private System.Windows.Forms.RadioButton radio8;
        private System.Windows.Forms.RadioButton radio16555;
        private System.Windows.Forms.RadioButton radio16565;
        private System.Windows.Forms.RadioButton radio24;
        private System.Windows.Forms.RadioButton radio32;
        private System.Windows.Forms.RadioButton radio48;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

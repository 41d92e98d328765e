namespace IXTENOR
{
    partial class ResizeDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResizeDialog));
            this.radioPercentage = new System.Windows.Forms.RadioButton();
            this.chkAspectLock = new System.Windows.Forms.CheckBox();
            this.udScaleX = new System.Windows.Forms.NumericUpDown();
            this.lblPercentageX = new System.Windows.Forms.Label();
            this.lblPercentageY = new System.Windows.Forms.Label();
            this.udScaleY = new System.Windows.Forms.NumericUpDown();
            this.radioSize = new System.Windows.Forms.RadioButton();
            this.lblHightPercentage = new System.Windows.Forms.Label();
            this.udpxWidth = new System.Windows.Forms.NumericUpDown();
            this.lblpxWidth = new System.Windows.Forms.Label();
            this.lblpxHeight = new System.Windows.Forms.Label();
            this.udpxHeight = new System.Windows.Forms.NumericUpDown();
            this.lblPixels1 = new System.Windows.Forms.Label();
            this.lblPixels2 = new System.Windows.Forms.Label();
            this.udPPI = new System.Windows.Forms.NumericUpDown();
            this.lblPPI = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.chkLimit = new System.Windows.Forms.CheckBox();
            this.lblInchy = new System.Windows.Forms.Label();
            this.lblInchx = new System.Windows.Forms.Label();
            this.udRealHeight = new System.Windows.Forms.NumericUpDown();
            this.udRealWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udpxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udpxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRealHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRealWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // radioPercentage
            // 
            this.radioPercentage.AutoSize = true;
            this.radioPercentage.Checked = true;
            this.radioPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.radioPercentage.Location = new System.Drawing.Point(12, 39);
            this.radioPercentage.Name = "radioPercentage";
            this.radioPercentage.Size = new System.Drawing.Size(123, 21);
            this.radioPercentage.TabIndex = 1;
            this.radioPercentage.TabStop = true;
            this.radioPercentage.Text = "By Percentage:";
            this.radioPercentage.UseVisualStyleBackColor = true;
            this.radioPercentage.CheckedChanged += new System.EventHandler(this.radioPercentage_CheckedChanged);
            // 
            // chkAspectLock
            // 
            this.chkAspectLock.AutoSize = true;
            this.chkAspectLock.Checked = true;
            this.chkAspectLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAspectLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkAspectLock.Location = new System.Drawing.Point(12, 12);
            this.chkAspectLock.Name = "chkAspectLock";
            this.chkAspectLock.Size = new System.Drawing.Size(158, 21);
            this.chkAspectLock.TabIndex = 0;
            this.chkAspectLock.Text = "Maintain aspect ratio";
            this.chkAspectLock.UseVisualStyleBackColor = true;
            this.chkAspectLock.CheckedChanged += new System.EventHandler(this.chkAspectLock_CheckedChanged);
            // 
            // udScaleX
            // 
            this.udScaleX.DecimalPlaces = 2;
            this.udScaleX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udScaleX.Location = new System.Drawing.Point(181, 39);
            this.udScaleX.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.udScaleX.Minimum = new decimal(new int[] {1, 0, 0, 65536});
            this.udScaleX.Name = "udScaleX";
            this.udScaleX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udScaleX.Size = new System.Drawing.Size(65, 23);
            this.udScaleX.TabIndex = 2;
            this.udScaleX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udScaleX.Value = new decimal(new int[] {100, 0, 0, 0});
            this.udScaleX.ValueChanged += new System.EventHandler(this.udScaleX_ValueChanged);
            // 
            // lblPercentageX
            // 
            this.lblPercentageX.AutoSize = true;
            this.lblPercentageX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPercentageX.Location = new System.Drawing.Point(252, 41);
            this.lblPercentageX.Name = "lblPercentageX";
            this.lblPercentageX.Size = new System.Drawing.Size(20, 17);
            this.lblPercentageX.TabIndex = 3;
            this.lblPercentageX.Text = "%";
            // 
            // lblPercentageY
            // 
            this.lblPercentageY.AutoSize = true;
            this.lblPercentageY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPercentageY.Location = new System.Drawing.Point(252, 70);
            this.lblPercentageY.Name = "lblPercentageY";
            this.lblPercentageY.Size = new System.Drawing.Size(20, 17);
            this.lblPercentageY.TabIndex = 5;
            this.lblPercentageY.Text = "%";
            // 
            // udScaleY
            // 
            this.udScaleY.DecimalPlaces = 2;
            this.udScaleY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udScaleY.Location = new System.Drawing.Point(181, 68);
            this.udScaleY.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.udScaleY.Minimum = new decimal(new int[] {1, 0, 0, 65536});
            this.udScaleY.Name = "udScaleY";
            this.udScaleY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udScaleY.Size = new System.Drawing.Size(65, 23);
            this.udScaleY.TabIndex = 4;
            this.udScaleY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udScaleY.Value = new decimal(new int[] {100, 0, 0, 0});
            // 
            // radioSize
            // 
            this.radioSize.AutoSize = true;
            this.radioSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.radioSize.Location = new System.Drawing.Point(12, 97);
            this.radioSize.Name = "radioSize";
            this.radioSize.Size = new System.Drawing.Size(77, 21);
            this.radioSize.TabIndex = 5;
            this.radioSize.TabStop = true;
            this.radioSize.Text = "By Size:";
            this.radioSize.UseVisualStyleBackColor = true;
            // 
            // lblHightPercentage
            // 
            this.lblHightPercentage.AutoSize = true;
            this.lblHightPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHightPercentage.Location = new System.Drawing.Point(131, 70);
            this.lblHightPercentage.Name = "lblHightPercentage";
            this.lblHightPercentage.Size = new System.Drawing.Size(53, 17);
            this.lblHightPercentage.TabIndex = 7;
            this.lblHightPercentage.Text = "Height:";
            // 
            // udpxWidth
            // 
            this.udpxWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udpxWidth.Location = new System.Drawing.Point(128, 151);
            this.udpxWidth.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.udpxWidth.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.udpxWidth.Name = "udpxWidth";
            this.udpxWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udpxWidth.Size = new System.Drawing.Size(65, 23);
            this.udpxWidth.TabIndex = 8;
            this.udpxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udpxWidth.Value = new decimal(new int[] {1, 0, 0, 0});
            this.udpxWidth.ValueChanged += new System.EventHandler(this.udpx_ValueChanged);
            // 
            // lblpxWidth
            // 
            this.lblpxWidth.AutoSize = true;
            this.lblpxWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblpxWidth.Location = new System.Drawing.Point(42, 153);
            this.lblpxWidth.Name = "lblpxWidth";
            this.lblpxWidth.Size = new System.Drawing.Size(48, 17);
            this.lblpxWidth.TabIndex = 9;
            this.lblpxWidth.Text = "Width:";
            // 
            // lblpxHeight
            // 
            this.lblpxHeight.AutoSize = true;
            this.lblpxHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblpxHeight.Location = new System.Drawing.Point(42, 182);
            this.lblpxHeight.Name = "lblpxHeight";
            this.lblpxHeight.Size = new System.Drawing.Size(53, 17);
            this.lblpxHeight.TabIndex = 11;
            this.lblpxHeight.Text = "Height:";
            // 
            // udpxHeight
            // 
            this.udpxHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udpxHeight.Location = new System.Drawing.Point(128, 180);
            this.udpxHeight.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.udpxHeight.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.udpxHeight.Name = "udpxHeight";
            this.udpxHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udpxHeight.Size = new System.Drawing.Size(65, 23);
            this.udpxHeight.TabIndex = 10;
            this.udpxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udpxHeight.Value = new decimal(new int[] {1, 0, 0, 0});
            this.udpxHeight.ValueChanged += new System.EventHandler(this.udpx_ValueChanged);
            // 
            // lblPixels1
            // 
            this.lblPixels1.AutoSize = true;
            this.lblPixels1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPixels1.Location = new System.Drawing.Point(199, 153);
            this.lblPixels1.Name = "lblPixels1";
            this.lblPixels1.Size = new System.Drawing.Size(44, 17);
            this.lblPixels1.TabIndex = 12;
            this.lblPixels1.Text = "Pixels";
            // 
            // lblPixels2
            // 
            this.lblPixels2.AutoSize = true;
            this.lblPixels2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPixels2.Location = new System.Drawing.Point(199, 182);
            this.lblPixels2.Name = "lblPixels2";
            this.lblPixels2.Size = new System.Drawing.Size(44, 17);
            this.lblPixels2.TabIndex = 13;
            this.lblPixels2.Text = "Pixels";
            // 
            // udPPI
            // 
            this.udPPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udPPI.Location = new System.Drawing.Point(128, 209);
            this.udPPI.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.udPPI.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.udPPI.Name = "udPPI";
            this.udPPI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udPPI.Size = new System.Drawing.Size(65, 23);
            this.udPPI.TabIndex = 14;
            this.udPPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udPPI.Value = new decimal(new int[] {96, 0, 0, 0});
            this.udPPI.ValueChanged += new System.EventHandler(this.udppi_ValueChanged);
            // 
            // lblPPI
            // 
            this.lblPPI.AutoSize = true;
            this.lblPPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPPI.Location = new System.Drawing.Point(199, 211);
            this.lblPPI.Name = "lblPPI";
            this.lblPPI.Size = new System.Drawing.Size(74, 17);
            this.lblPPI.TabIndex = 15;
            this.lblPPI.Text = "Pixels/Inch";
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblRes.Location = new System.Drawing.Point(42, 211);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(79, 17);
            this.lblRes.TabIndex = 16;
            this.lblRes.Text = "Resolution:";
            // 
            // chkLimit
            // 
            this.chkLimit.AutoSize = true;
            this.chkLimit.Checked = true;
            this.chkLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkLimit.Location = new System.Drawing.Point(40, 124);
            this.chkLimit.Name = "chkLimit";
            this.chkLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkLimit.Size = new System.Drawing.Size(103, 21);
            this.chkLimit.TabIndex = 17;
            this.chkLimit.Text = "   :Limit Size";
            this.chkLimit.UseVisualStyleBackColor = true;
            // 
            // lblInchy
            // 
            this.lblInchy.AutoSize = true;
            this.lblInchy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblInchy.Location = new System.Drawing.Point(199, 269);
            this.lblInchy.Name = "lblInchy";
            this.lblInchy.Size = new System.Drawing.Size(49, 17);
            this.lblInchy.TabIndex = 23;
            this.lblInchy.Text = "Inches";
            // 
            // lblInchx
            // 
            this.lblInchx.AutoSize = true;
            this.lblInchx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblInchx.Location = new System.Drawing.Point(199, 240);
            this.lblInchx.Name = "lblInchx";
            this.lblInchx.Size = new System.Drawing.Size(49, 17);
            this.lblInchx.TabIndex = 22;
            this.lblInchx.Text = "Inches";
            // 
            // udRealHeight
            // 
            this.udRealHeight.DecimalPlaces = 2;
            this.udRealHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udRealHeight.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.udRealHeight.Location = new System.Drawing.Point(128, 267);
            this.udRealHeight.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.udRealHeight.Minimum = new decimal(new int[] {1, 0, 0, 131072});
            this.udRealHeight.Name = "udRealHeight";
            this.udRealHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udRealHeight.Size = new System.Drawing.Size(65, 23);
            this.udRealHeight.TabIndex = 20;
            this.udRealHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udRealHeight.Value = new decimal(new int[] {1, 0, 0, 0});
            this.udRealHeight.ValueChanged += new System.EventHandler(this.udreal_ValueChanged);
            // 
            // udRealWidth
            // 
            this.udRealWidth.DecimalPlaces = 2;
            this.udRealWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.udRealWidth.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.udRealWidth.Location = new System.Drawing.Point(128, 238);
            this.udRealWidth.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.udRealWidth.Minimum = new decimal(new int[] {1, 0, 0, 131072});
            this.udRealWidth.Name = "udRealWidth";
            this.udRealWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udRealWidth.Size = new System.Drawing.Size(65, 23);
            this.udRealWidth.TabIndex = 18;
            this.udRealWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udRealWidth.Value = new decimal(new int[] {1, 0, 0, 0});
            this.udRealWidth.ValueChanged += new System.EventHandler(this.udreal_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(42, 269);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 21;
            this.label3.Text = "Height:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label4.Location = new System.Drawing.Point(42, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 17);
            this.label4.TabIndex = 19;
            this.label4.Text = "Width:";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnApply.Location = new System.Drawing.Point(84, 303);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(91, 28);
            this.btnApply.TabIndex = 24;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnCancel.Location = new System.Drawing.Point(181, 303);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ResizeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 343);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblInchy);
            this.Controls.Add(this.lblInchx);
            this.Controls.Add(this.udRealHeight);
            this.Controls.Add(this.udRealWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.lblPPI);
            this.Controls.Add(this.udPPI);
            this.Controls.Add(this.lblPixels2);
            this.Controls.Add(this.lblPixels1);
            this.Controls.Add(this.udpxHeight);
            this.Controls.Add(this.udpxWidth);
            this.Controls.Add(this.radioSize);
            this.Controls.Add(this.lblPercentageY);
            this.Controls.Add(this.udScaleY);
            this.Controls.Add(this.lblPercentageX);
            this.Controls.Add(this.udScaleX);
            this.Controls.Add(this.chkAspectLock);
            this.Controls.Add(this.radioPercentage);
            this.Controls.Add(this.lblHightPercentage);
            this.Controls.Add(this.lblpxHeight);
            this.Controls.Add(this.lblpxWidth);
            this.Controls.Add(this.chkLimit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResizeDialog";
            this.Text = "Resize";
            ((System.ComponentModel.ISupportInitialize)(this.udScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udpxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udpxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRealHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRealWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioPercentage;
        private System.Windows.Forms.CheckBox chkAspectLock;
        private System.Windows.Forms.NumericUpDown udScaleX;
        private System.Windows.Forms.Label lblPercentageX;
        private System.Windows.Forms.Label lblPercentageY;
        private System.Windows.Forms.NumericUpDown udScaleY;
        private System.Windows.Forms.RadioButton radioSize;
        private System.Windows.Forms.Label lblHightPercentage;
        private System.Windows.Forms.NumericUpDown udpxWidth;
        private System.Windows.Forms.Label lblpxWidth;
        private System.Windows.Forms.Label lblpxHeight;
        private System.Windows.Forms.NumericUpDown udpxHeight;
        private System.Windows.Forms.Label lblPixels1;
        private System.Windows.Forms.Label lblPixels2;
        private System.Windows.Forms.NumericUpDown udPPI;
        private System.Windows.Forms.Label lblPPI;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.CheckBox chkLimit;
        private System.Windows.Forms.Label lblInchy;
        private System.Windows.Forms.Label lblInchx;
        private System.Windows.Forms.NumericUpDown udRealHeight;
        private System.Windows.Forms.NumericUpDown udRealWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
    }
}

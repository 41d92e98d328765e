namespace IXTENOR
{
	partial class IXTENOR
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox previewBox;
		/// <summary>
		/// Same location and size as previewPictureLabel, so hiding the picture shows the label's
		/// status text.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox fileBox;
		private System.Windows.Forms.GroupBox operationBox;
		private System.Windows.Forms.Label exportFormatLabel;
		private System.Windows.Forms.ComboBox formatComboBox;
		private System.Windows.Forms.Button goButton;
		/// <summary>
		/// Code rebuilds these items; indices 0 to 2 are treated as fixed and never recorded as
		/// recent.
		/// </summary>
		private System.Windows.Forms.ComboBox directorySelector;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem filesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem folderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutIXTENORToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
		private System.Windows.Forms.Button browseButton;
		/// <summary>
		/// Items are named by full path, so ContainsKey catches duplicates and thumbnails find
		/// their row.
		/// </summary>
		private System.Windows.Forms.ListView fileList;
		private System.Windows.Forms.ColumnHeader fileName;
		/// <summary>
		/// Thumbnails are rendered at this 36x24 size.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label previewPictureLabel;
		private System.Windows.Forms.Label previewText;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.ToolStripMenuItem checkForNewVersionToolStripMenuItem;
		private System.Windows.Forms.Button btnResize;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXTENOR));
			this.previewBox = new System.Windows.Forms.GroupBox();
			this.previewText = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.previewPictureLabel = new System.Windows.Forms.Label();
			this.fileBox = new System.Windows.Forms.GroupBox();
			this.fileList = new System.Windows.Forms.ListView();
			this.fileName = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.operationBox = new System.Windows.Forms.GroupBox();
			this.btnResize = new System.Windows.Forms.Button();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.exportFormatLabel = new System.Windows.Forms.Label();
			this.formatComboBox = new System.Windows.Forms.ComboBox();
			this.goButton = new System.Windows.Forms.Button();
			this.directorySelector = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForNewVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutIXTENORToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.browseButton = new System.Windows.Forms.Button();
			this.previewBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.fileBox.SuspendLayout();
			this.operationBox.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewBox
			// 
			this.previewBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.previewBox.Controls.Add(this.previewText);
			this.previewBox.Controls.Add(this.pictureBox1);
			this.previewBox.Controls.Add(this.previewPictureLabel);
			this.previewBox.Location = new System.Drawing.Point(693, 27);
			this.previewBox.Name = "previewBox";
			this.previewBox.Size = new System.Drawing.Size(279, 358);
			this.previewBox.TabIndex = 1;
			this.previewBox.TabStop = false;
			this.previewBox.Text = "Preview";
			// 
			// previewText
			// 
			this.previewText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.previewText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.previewText.Location = new System.Drawing.Point(6, 208);
			this.previewText.Name = "previewText";
			this.previewText.Size = new System.Drawing.Size(267, 147);
			this.previewText.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Location = new System.Drawing.Point(3, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(273, 189);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// previewPictureLabel
			// 
			this.previewPictureLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewPictureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
			this.previewPictureLabel.Location = new System.Drawing.Point(3, 16);
			this.previewPictureLabel.Name = "previewPictureLabel";
			this.previewPictureLabel.Size = new System.Drawing.Size(273, 189);
			this.previewPictureLabel.TabIndex = 1;
			this.previewPictureLabel.Text = "No selection";
			this.previewPictureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fileBox
			// 
			this.fileBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fileBox.Controls.Add(this.fileList);
			this.fileBox.Location = new System.Drawing.Point(12, 27);
			this.fileBox.Name = "fileBox";
			this.fileBox.Size = new System.Drawing.Size(678, 534);
			this.fileBox.TabIndex = 2;
			this.fileBox.TabStop = false;
			this.fileBox.Text = "File List";
			// 
			// fileList
			// 
			this.fileList.AllowDrop = true;
			this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileName});
			this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.fileList.Location = new System.Drawing.Point(3, 16);
			this.fileList.Name = "fileList";
			this.fileList.Size = new System.Drawing.Size(672, 515);
			this.fileList.SmallImageList = this.imageList;
			this.fileList.TabIndex = 0;
			this.fileList.UseCompatibleStateImageBehavior = false;
			this.fileList.View = System.Windows.Forms.View.Details;
			this.fileList.SelectedIndexChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
			this.fileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileList_DragDrop);
			this.fileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileList_DragEnter);
			this.fileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileList_KeyDown);
			this.fileList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fileList_MouseUp);
			// 
			// fileName
			// 
			this.fileName.Text = "Image";
			this.fileName.Width = 608;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(36, 24);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// operationBox
			// 
			this.operationBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.operationBox.Controls.Add(this.btnResize);
			this.operationBox.Controls.Add(this.btnAdvanced);
			this.operationBox.Controls.Add(this.exportFormatLabel);
			this.operationBox.Controls.Add(this.formatComboBox);
			this.operationBox.Controls.Add(this.goButton);
			this.operationBox.Location = new System.Drawing.Point(693, 391);
			this.operationBox.Name = "operationBox";
			this.operationBox.Size = new System.Drawing.Size(279, 208);
			this.operationBox.TabIndex = 3;
			this.operationBox.TabStop = false;
			this.operationBox.Text = "Process";
			// 
			// btnResize
			// 
			this.btnResize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.btnResize.Location = new System.Drawing.Point(116, 105);
			this.btnResize.Name = "btnResize";
			this.btnResize.Size = new System.Drawing.Size(151, 28);
			this.btnResize.TabIndex = 8;
			this.btnResize.Text = "Resize Images";
			this.btnResize.UseVisualStyleBackColor = true;
			this.btnResize.Click += new System.EventHandler(this.btnResize_Click);
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.btnAdvanced.Location = new System.Drawing.Point(116, 71);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(151, 28);
			this.btnAdvanced.TabIndex = 7;
			this.btnAdvanced.Text = "Advanced Options";
			this.btnAdvanced.UseVisualStyleBackColor = true;
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// exportFormatLabel
			// 
			this.exportFormatLabel.AutoSize = true;
			this.exportFormatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.exportFormatLabel.Location = new System.Drawing.Point(6, 40);
			this.exportFormatLabel.Name = "exportFormatLabel";
			this.exportFormatLabel.Size = new System.Drawing.Size(104, 20);
			this.exportFormatLabel.TabIndex = 2;
			this.exportFormatLabel.Text = "Save Format:";
			// 
			// formatComboBox
			// 
			this.formatComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.formatComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.formatComboBox.FormattingEnabled = true;
			this.formatComboBox.Location = new System.Drawing.Point(116, 37);
			this.formatComboBox.Name = "formatComboBox";
			this.formatComboBox.Size = new System.Drawing.Size(151, 28);
			this.formatComboBox.TabIndex = 1;
			this.formatComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.formatComboBox_Validating);
			// 
			// goButton
			// 
			this.goButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.goButton.Location = new System.Drawing.Point(158, 165);
			this.goButton.Name = "goButton";
			this.goButton.Size = new System.Drawing.Size(109, 33);
			this.goButton.TabIndex = 0;
			this.goButton.Text = "Process";
			this.goButton.UseVisualStyleBackColor = true;
			this.goButton.Click += new System.EventHandler(this.goButton_Click);
			// 
			// directorySelector
			// 
			this.directorySelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.directorySelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.directorySelector.FormattingEnabled = true;
			this.directorySelector.Items.AddRange(new object[] {
            "Origin Folder",
            "\\Export"});
			this.directorySelector.Location = new System.Drawing.Point(141, 571);
			this.directorySelector.Name = "directorySelector";
			this.directorySelector.Size = new System.Drawing.Size(465, 28);
			this.directorySelector.TabIndex = 1;
			this.directorySelector.Text = "Origin Folder";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 574);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(123, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Export directory:";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(984, 24);
			this.menuStrip1.TabIndex = 5;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openFilesToolStripMenuItem
			// 
			this.openFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filesToolStripMenuItem,
            this.folderToolStripMenuItem});
			this.openFilesToolStripMenuItem.Name = "openFilesToolStripMenuItem";
			this.openFilesToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.openFilesToolStripMenuItem.Text = "&Open";
			// 
			// filesToolStripMenuItem
			// 
			this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
			this.filesToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.filesToolStripMenuItem.Text = "&Images...";
			this.filesToolStripMenuItem.Click += new System.EventHandler(this.filesToolStripMenuItem_Click);
			// 
			// folderToolStripMenuItem
			// 
			this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
			this.folderToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.folderToolStripMenuItem.Text = "&Folder...";
			this.folderToolStripMenuItem.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForNewVersionToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.buyNowToolStripMenuItem,
            this.aboutIXTENORToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// checkForNewVersionToolStripMenuItem
			// 
			this.checkForNewVersionToolStripMenuItem.Name = "checkForNewVersionToolStripMenuItem";
			this.checkForNewVersionToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.checkForNewVersionToolStripMenuItem.Text = "Check for new version";
			this.checkForNewVersionToolStripMenuItem.Click += new System.EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
			// 
			// registrationToolStripMenuItem
			// 
			this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
			this.registrationToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.registrationToolStripMenuItem.Text = "&Registration...";
			this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
			// 
			// buyNowToolStripMenuItem
			// 
			this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
			this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.buyNowToolStripMenuItem.Text = "&Buy Now";
			this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
			// 
			// aboutIXTENORToolStripMenuItem
			// 
			this.aboutIXTENORToolStripMenuItem.Name = "aboutIXTENORToolStripMenuItem";
			this.aboutIXTENORToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.aboutIXTENORToolStripMenuItem.Text = "&About IXTENOR";
			this.aboutIXTENORToolStripMenuItem.Click += new System.EventHandler(this.aboutIXTENORToolStripMenuItem_Click);
			// 
			// browseButton
			// 
			this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.browseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.browseButton.Location = new System.Drawing.Point(612, 571);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 28);
			this.browseButton.TabIndex = 6;
			this.browseButton.Text = "Browse";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.browse_Click);
			// 
			// IXTENOR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 611);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.directorySelector);
			this.Controls.Add(this.operationBox);
			this.Controls.Add(this.fileBox);
			this.Controls.Add(this.previewBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(1000, 650);
			this.Name = "IXTENOR";
			this.Text = "IXTENOR";
			this.previewBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.fileBox.ResumeLayout(false);
			this.operationBox.ResumeLayout(false);
			this.operationBox.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

namespace TelteLix.KanniBackup
{
	partial class ItemDetail
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblFilter = new System.Windows.Forms.Label();
            this.rdFile = new System.Windows.Forms.RadioButton();
            this.rdFolder = new System.Windows.Forms.RadioButton();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkIncludeSubfolder = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRefer = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblExclusiveExt = new System.Windows.Forms.Label();
            this.txtExclusiveExt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(14, 68);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(119, 12);
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "フィルタ (*?が使えます。)";
            // 
            // rdFile
            // 
            this.rdFile.AutoSize = true;
            this.rdFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdFile.Location = new System.Drawing.Point(12, 12);
            this.rdFile.Name = "rdFile";
            this.rdFile.Size = new System.Drawing.Size(56, 16);
            this.rdFile.TabIndex = 0;
            this.rdFile.TabStop = true;
            this.rdFile.Text = "ファイル";
            this.rdFile.UseVisualStyleBackColor = true;
            this.rdFile.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
            // 
            // rdFolder
            // 
            this.rdFolder.AutoSize = true;
            this.rdFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdFolder.Location = new System.Drawing.Point(75, 12);
            this.rdFolder.Name = "rdFolder";
            this.rdFolder.Size = new System.Drawing.Size(57, 16);
            this.rdFolder.TabIndex = 1;
            this.rdFolder.TabStop = true;
            this.rdFolder.Text = "フォルダ";
            this.rdFolder.UseVisualStyleBackColor = true;
            this.rdFolder.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Location = new System.Drawing.Point(14, 46);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(210, 19);
            this.txtPath.TabIndex = 3;
            this.toolTip.SetToolTip(this.txtPath, "バックアップ対象を指定");
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 31);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(24, 12);
            this.lblPath.TabIndex = 3;
            this.lblPath.Text = "パス";
            // 
            // txtFilter
            // 
            this.txtFilter.AccessibleDescription = "";
            this.txtFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter.Location = new System.Drawing.Point(14, 83);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(119, 19);
            this.txtFilter.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(133, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 22);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(198, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 22);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkIncludeSubfolder
            // 
            this.chkIncludeSubfolder.AutoSize = true;
            this.chkIncludeSubfolder.Enabled = false;
            this.chkIncludeSubfolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIncludeSubfolder.Location = new System.Drawing.Point(139, 13);
            this.chkIncludeSubfolder.Name = "chkIncludeSubfolder";
            this.chkIncludeSubfolder.Size = new System.Drawing.Size(97, 16);
            this.chkIncludeSubfolder.TabIndex = 2;
            this.chkIncludeSubfolder.Text = "サブフォルダ含む";
            this.chkIncludeSubfolder.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "バックアップ対象選択";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "バックアップ対象を選択してください。";
            // 
            // btnRefer
            // 
            this.btnRefer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefer.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnRefer.Image = global::TelteLix.KanniBackup.Properties.Resources.openfolderHS;
            this.btnRefer.Location = new System.Drawing.Point(232, 40);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(27, 25);
            this.btnRefer.TabIndex = 4;
            this.btnRefer.UseVisualStyleBackColor = true;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // btnTest
            // 
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Location = new System.Drawing.Point(14, 108);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(71, 22);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "テスト";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblExclusiveExt
            // 
            this.lblExclusiveExt.AutoSize = true;
            this.lblExclusiveExt.Location = new System.Drawing.Point(139, 68);
            this.lblExclusiveExt.Name = "lblExclusiveExt";
            this.lblExclusiveExt.Size = new System.Drawing.Size(65, 12);
            this.lblExclusiveExt.TabIndex = 9;
            this.lblExclusiveExt.Text = "除外拡張子";
            // 
            // txtExclusiveExt
            // 
            this.txtExclusiveExt.AccessibleDescription = "";
            this.txtExclusiveExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExclusiveExt.Location = new System.Drawing.Point(139, 83);
            this.txtExclusiveExt.Name = "txtExclusiveExt";
            this.txtExclusiveExt.Size = new System.Drawing.Size(119, 19);
            this.txtExclusiveExt.TabIndex = 5;
            // 
            // ItemDetail
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(271, 139);
            this.Controls.Add(this.lblExclusiveExt);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.chkIncludeSubfolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtExclusiveExt);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.btnRefer);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.rdFile);
            this.Controls.Add(this.rdFolder);
            this.Controls.Add(this.lblFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "詳細設定";
            this.Load += new System.EventHandler(this.ItemDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.RadioButton rdFile;
        private System.Windows.Forms.RadioButton rdFolder;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkIncludeSubfolder;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblExclusiveExt;
        private System.Windows.Forms.TextBox txtExclusiveExt;
	}
}

/*
 * Shows a modal options dialog that loads a BackupOption into check boxes, a combo box, a numeric
 * spinner and text boxes, and writes the controls back only when OK is pressed. ShowDialog stores
 * the object in the option field, Refresh copies its values into the controls, and the OK handler
 * copies them back into that same object before closing, so the caller's instance is changed in
 * place. The Close button sets option to null, which ShowDialog then returns. Two check-box
 * handlers keep the interval spinner and the logon fields enabled only while their check box is
 * ticked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TelteLix.KanniBackup.Config;

namespace TelteLix.KanniBackup
{
	public class OptionDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pairs an enum value with its display text so the combo box can bind to it; binding reads
		/// Value and Item as properties by name, so they must stay public properties rather than
		/// fields.
		/// </summary>
		private class CopyErrorAction
		{
			private BackupOption.CopyErrorAction myValue;
			private string myItem;

			public CopyErrorAction(BackupOption.CopyErrorAction value,string item)
			{
				myValue = value;
				myItem = item;
			}

			public BackupOption.CopyErrorAction Value
			{
				get{return myValue;}
				set{myValue = value;}
			}

			public string Item
			{
				get{return myItem;}
				set{myItem = value;}
			}
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Must be used instead of the inherited ShowDialog, because Refresh and the OK handler
		/// both dereference option and would throw on a null field. After OK it returns the same
		/// object that was passed in. After Close or Escape (CancelButton clicks btnClose) it
		/// returns null. Closing from the title bar returns the object as passed, with no values
		/// copied.
		/// </summary>
		public BackupOption ShowDialog(BackupOption backupOption,IWin32Window owner)
		{
			option = backupOption;
			Refresh();
			this.ShowDialog(owner);
			return option;
		}

		/// <summary>
		/// Hides Control.Refresh with new, so only calls through an OptionDialog reference load the
		/// option; a call through a Control or Form reference just repaints. Setting Checked on
		/// chkInterval and chkLogOn raises their CheckedChanged handlers when the state changes,
		/// which enables or disables the dependent controls. SelectedValue works only because the
		/// constructor has already bound the combo box with ValueMember set, and udInterval.Value
		/// throws if AutoExecInterval lies outside 1 to 3600.
		/// </summary>
		public new void Refresh()
		{
			this.chkFileSize.Checked = option.OverWriteCheck.FileSize;
			this.chkUpdateTime.Checked = option.OverWriteCheck.UpdateTime;
			this.chkMD5.Checked = option.OverWriteCheck.MD5;
			this.chkCopyAttributes.Checked = option.CopyAttributes;
			this.chkCreateSubFolder.Checked = option.CreateSubFolder;
			this.chkDustToDustBox.Checked = option.DustToDustBox;
			this.chkFileList.Checked = option.FileList;
			this.cmbCopyError.SelectedValue = option.CopyError;
			this.chkInterval.Checked = option.AutoExec;
			this.udInterval.Value = option.AutoExecInterval;
			this.txtSubFolder.Text = option.SubFolder;
			this.chkSaveOldFiles.Checked = option.SaveOldFile;
			this.chkLogOn.Checked = option.LogOnToBackupPath;
			this.txtLogOnUserName.Text = option.LogOnUserName;
			this.txtLogOnPassWord.Text = option.LogOnPassWord;
			this.chkSyncRemove.Checked = option.SyncDelete;
			base.Refresh ();
		}
		private System.Windows.Forms.CheckBox chkFileSize;
		private System.Windows.Forms.CheckBox chkUpdateTime;
		private System.Windows.Forms.CheckBox chkMD5;
		private System.Windows.Forms.CheckBox chkCreateSubFolder;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkSyncRemove;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkCopyAttributes;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox chkDustToDustBox;
		private System.Windows.Forms.CheckBox chkFileList;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.Label lblCopyError;
		private System.Windows.Forms.ComboBox cmbCopyError;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkInterval;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.NumericUpDown udInterval;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtSubFolder;
		private System.Windows.Forms.Label lblSubFolder;
		/// <summary>
		/// Holds the object being edited between ShowDialog and the button handlers; btnClose_Click
		/// sets it to null to signal cancel.
		/// </summary>
		private BackupOption option;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnShowVals;
		private System.Windows.Forms.CheckBox chkSaveOldFiles;
		private System.Windows.Forms.Label lblLogOnUserName;
		private System.Windows.Forms.TextBox txtLogOnPassWord;
		private System.Windows.Forms.TextBox txtLogOnUserName;
		private System.Windows.Forms.CheckBox chkLogOn;
		private System.Windows.Forms.Label lblLogOnPassWord;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.chkFileSize = new System.Windows.Forms.CheckBox();
			this.chkUpdateTime = new System.Windows.Forms.CheckBox();
			this.chkMD5 = new System.Windows.Forms.CheckBox();
			this.chkCreateSubFolder = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkSaveOldFiles = new System.Windows.Forms.CheckBox();
			this.chkSyncRemove = new System.Windows.Forms.CheckBox();
			this.chkCopyAttributes = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.chkDustToDustBox = new System.Windows.Forms.CheckBox();
			this.chkFileList = new System.Windows.Forms.CheckBox();
			this.lblCopyError = new System.Windows.Forms.Label();
			this.cmbCopyError = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblLogOnPassWord = new System.Windows.Forms.Label();
			this.lblLogOnUserName = new System.Windows.Forms.Label();
			this.txtLogOnPassWord = new System.Windows.Forms.TextBox();
			this.txtLogOnUserName = new System.Windows.Forms.TextBox();
			this.chkLogOn = new System.Windows.Forms.CheckBox();
			this.lblInterval = new System.Windows.Forms.Label();
			this.udInterval = new System.Windows.Forms.NumericUpDown();
			this.chkInterval = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnShowVals = new System.Windows.Forms.Button();
			this.txtSubFolder = new System.Windows.Forms.TextBox();
			this.lblSubFolder = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.udInterval ) ).BeginInit(  );
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkFileSize
			// 
			this.chkFileSize.AutoSize = true;
			this.chkFileSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFileSize.Location = new System.Drawing.Point( 6, 18 );
			this.chkFileSize.Name = "chkFileSize";
			this.chkFileSize.Size = new System.Drawing.Size( 84, 16 );
			this.chkFileSize.TabIndex = 19;
			this.chkFileSize.Text = "ファイルサイズ";
			this.chkFileSize.UseVisualStyleBackColor = true;
			// 
			// chkUpdateTime
			// 
			this.chkUpdateTime.AutoSize = true;
			this.chkUpdateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUpdateTime.Location = new System.Drawing.Point( 99, 18 );
			this.chkUpdateTime.Name = "chkUpdateTime";
			this.chkUpdateTime.Size = new System.Drawing.Size( 69, 16 );
			this.chkUpdateTime.TabIndex = 20;
			this.chkUpdateTime.Text = "更新日時";
			this.chkUpdateTime.UseVisualStyleBackColor = true;
			// 
			// chkMD5
			// 
			this.chkMD5.AutoSize = true;
			this.chkMD5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMD5.Location = new System.Drawing.Point( 6, 34 );
			this.chkMD5.Name = "chkMD5";
			this.chkMD5.Size = new System.Drawing.Size( 143, 16 );
			this.chkMD5.TabIndex = 21;
			this.chkMD5.Text = "MD5(時間がかかります。）";
			this.chkMD5.UseVisualStyleBackColor = true;
			// 
			// chkCreateSubFolder
			// 
			this.chkCreateSubFolder.AutoSize = true;
			this.chkCreateSubFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCreateSubFolder.Location = new System.Drawing.Point( 6, 18 );
			this.chkCreateSubFolder.Name = "chkCreateSubFolder";
			this.chkCreateSubFolder.Size = new System.Drawing.Size( 174, 16 );
			this.chkCreateSubFolder.TabIndex = 17;
			this.chkCreateSubFolder.Text = "タブ名のサブフォルダを作成する。";
			this.chkCreateSubFolder.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.groupBox2 );
			this.groupBox1.Controls.Add( this.chkSaveOldFiles );
			this.groupBox1.Controls.Add( this.chkSyncRemove );
			this.groupBox1.Controls.Add( this.chkCreateSubFolder );
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point( 198, 89 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 233, 131 );
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "非世代コピーの設定";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.chkFileSize );
			this.groupBox2.Controls.Add( this.chkUpdateTime );
			this.groupBox2.Controls.Add( this.chkMD5 );
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point( 6, 36 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 220, 55 );
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "上書き時の判定方法";
			// 
			// chkSaveOldFiles
			// 
			this.chkSaveOldFiles.AutoSize = true;
			this.chkSaveOldFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSaveOldFiles.Location = new System.Drawing.Point( 6, 109 );
			this.chkSaveOldFiles.Name = "chkSaveOldFiles";
			this.chkSaveOldFiles.Size = new System.Drawing.Size( 206, 16 );
			this.chkSaveOldFiles.TabIndex = 22;
			this.chkSaveOldFiles.Text = "上書き/削除されるファイルを退避する。";
			this.chkSaveOldFiles.UseVisualStyleBackColor = true;
			// 
			// chkSyncRemove
			// 
			this.chkSyncRemove.AutoSize = true;
			this.chkSyncRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSyncRemove.Location = new System.Drawing.Point( 6, 94 );
			this.chkSyncRemove.Name = "chkSyncRemove";
			this.chkSyncRemove.Size = new System.Drawing.Size( 217, 16 );
			this.chkSyncRemove.TabIndex = 18;
			this.chkSyncRemove.Text = "コピー元に存在しないファイルは削除する。";
			this.chkSyncRemove.UseVisualStyleBackColor = true;
			// 
			// chkCopyAttributes
			// 
			this.chkCopyAttributes.AutoSize = true;
			this.chkCopyAttributes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCopyAttributes.Location = new System.Drawing.Point( 6, 18 );
			this.chkCopyAttributes.Name = "chkCopyAttributes";
			this.chkCopyAttributes.Size = new System.Drawing.Size( 108, 16 );
			this.chkCopyAttributes.TabIndex = 1;
			this.chkCopyAttributes.Text = "属性もコピーする。";
			this.chkCopyAttributes.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point( 101, 221 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnClose.TabIndex = 24;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Location = new System.Drawing.Point( 20, 221 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 75, 23 );
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// chkDustToDustBox
			// 
			this.chkDustToDustBox.AutoSize = true;
			this.chkDustToDustBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDustToDustBox.Location = new System.Drawing.Point( 6, 18 );
			this.chkDustToDustBox.Name = "chkDustToDustBox";
			this.chkDustToDustBox.Size = new System.Drawing.Size( 93, 16 );
			this.chkDustToDustBox.TabIndex = 13;
			this.chkDustToDustBox.Text = "ごみはごみ箱へ";
			this.chkDustToDustBox.UseVisualStyleBackColor = true;
			// 
			// chkFileList
			// 
			this.chkFileList.AutoSize = true;
			this.chkFileList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFileList.Location = new System.Drawing.Point( 6, 34 );
			this.chkFileList.Name = "chkFileList";
			this.chkFileList.Size = new System.Drawing.Size( 112, 16 );
			this.chkFileList.TabIndex = 2;
			this.chkFileList.Text = "ファイルリストを出力";
			this.chkFileList.UseVisualStyleBackColor = true;
			// 
			// lblCopyError
			// 
			this.lblCopyError.AutoSize = true;
			this.lblCopyError.Location = new System.Drawing.Point( 4, 52 );
			this.lblCopyError.Name = "lblCopyError";
			this.lblCopyError.Size = new System.Drawing.Size( 105, 12 );
			this.lblCopyError.TabIndex = 3;
			this.lblCopyError.Text = "コピーエラー時の対処";
			// 
			// cmbCopyError
			// 
			this.cmbCopyError.DisplayMember = "1,2,3";
			this.cmbCopyError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCopyError.FormattingEnabled = true;
			this.cmbCopyError.Items.AddRange( new object[] {
            "1,あ",
            "2,い",
            "3,う"} );
			this.cmbCopyError.Location = new System.Drawing.Point( 6, 67 );
			this.cmbCopyError.Name = "cmbCopyError";
			this.cmbCopyError.Size = new System.Drawing.Size( 148, 20 );
			this.cmbCopyError.TabIndex = 4;
			this.cmbCopyError.ValueMember = "1,2,3";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.lblLogOnPassWord );
			this.groupBox4.Controls.Add( this.lblLogOnUserName );
			this.groupBox4.Controls.Add( this.txtLogOnPassWord );
			this.groupBox4.Controls.Add( this.txtLogOnUserName );
			this.groupBox4.Controls.Add( this.chkLogOn );
			this.groupBox4.Controls.Add( this.lblInterval );
			this.groupBox4.Controls.Add( this.udInterval );
			this.groupBox4.Controls.Add( this.chkInterval );
			this.groupBox4.Controls.Add( this.chkCopyAttributes );
			this.groupBox4.Controls.Add( this.cmbCopyError );
			this.groupBox4.Controls.Add( this.lblCopyError );
			this.groupBox4.Controls.Add( this.chkFileList );
			this.groupBox4.Location = new System.Drawing.Point( 11, 6 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 181, 201 );
			this.groupBox4.TabIndex = 21;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "基本設定";
			// 
			// lblLogOnPassWord
			// 
			this.lblLogOnPassWord.AutoSize = true;
			this.lblLogOnPassWord.Enabled = false;
			this.lblLogOnPassWord.Location = new System.Drawing.Point( 7, 179 );
			this.lblLogOnPassWord.Name = "lblLogOnPassWord";
			this.lblLogOnPassWord.Size = new System.Drawing.Size( 52, 12 );
			this.lblLogOnPassWord.TabIndex = 11;
			this.lblLogOnPassWord.Text = "パスワード";
			// 
			// lblLogOnUserName
			// 
			this.lblLogOnUserName.AutoSize = true;
			this.lblLogOnUserName.Enabled = false;
			this.lblLogOnUserName.Location = new System.Drawing.Point( 7, 158 );
			this.lblLogOnUserName.Name = "lblLogOnUserName";
			this.lblLogOnUserName.Size = new System.Drawing.Size( 45, 12 );
			this.lblLogOnUserName.TabIndex = 9;
			this.lblLogOnUserName.Text = "ユーザー";
			// 
			// txtLogOnPassWord
			// 
			this.txtLogOnPassWord.Enabled = false;
			this.txtLogOnPassWord.Location = new System.Drawing.Point( 65, 176 );
			this.txtLogOnPassWord.Name = "txtLogOnPassWord";
			this.txtLogOnPassWord.PasswordChar = '*';
			this.txtLogOnPassWord.Size = new System.Drawing.Size( 110, 19 );
			this.txtLogOnPassWord.TabIndex = 12;
			// 
			// txtLogOnUserName
			// 
			this.txtLogOnUserName.Enabled = false;
			this.txtLogOnUserName.Location = new System.Drawing.Point( 65, 155 );
			this.txtLogOnUserName.Name = "txtLogOnUserName";
			this.txtLogOnUserName.Size = new System.Drawing.Size( 110, 19 );
			this.txtLogOnUserName.TabIndex = 10;
			// 
			// chkLogOn
			// 
			this.chkLogOn.AutoSize = true;
			this.chkLogOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLogOn.Location = new System.Drawing.Point( 6, 135 );
			this.chkLogOn.Name = "chkLogOn";
			this.chkLogOn.Size = new System.Drawing.Size( 155, 16 );
			this.chkLogOn.TabIndex = 8;
			this.chkLogOn.Text = "バックアップ先にログオンする。";
			this.chkLogOn.UseVisualStyleBackColor = true;
			this.chkLogOn.CheckedChanged += new System.EventHandler( this.chkLogOn_CheckedChanged );
			// 
			// lblInterval
			// 
			this.lblInterval.AutoSize = true;
			this.lblInterval.Location = new System.Drawing.Point( 90, 115 );
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size( 17, 12 );
			this.lblInterval.TabIndex = 23;
			this.lblInterval.Text = "分";
			// 
			// udInterval
			// 
			this.udInterval.Enabled = false;
			this.udInterval.Location = new System.Drawing.Point( 22, 110 );
			this.udInterval.Maximum = new decimal( new int[] {
            3600,
            0,
            0,
            0} );
			this.udInterval.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.udInterval.Name = "udInterval";
			this.udInterval.Size = new System.Drawing.Size( 62, 19 );
			this.udInterval.TabIndex = 6;
			this.udInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.udInterval.Value = new decimal( new int[] {
            30,
            0,
            0,
            0} );
			// 
			// chkInterval
			// 
			this.chkInterval.AutoSize = true;
			this.chkInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkInterval.Location = new System.Drawing.Point( 6, 91 );
			this.chkInterval.Name = "chkInterval";
			this.chkInterval.Size = new System.Drawing.Size( 172, 16 );
			this.chkInterval.TabIndex = 5;
			this.chkInterval.Text = "一定間隔ごとにバックアップする。";
			this.chkInterval.UseVisualStyleBackColor = true;
			this.chkInterval.CheckedChanged += new System.EventHandler( this.chkInterval_CheckedChanged );
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add( this.btnShowVals );
			this.groupBox5.Controls.Add( this.txtSubFolder );
			this.groupBox5.Controls.Add( this.lblSubFolder );
			this.groupBox5.Controls.Add( this.chkDustToDustBox );
			this.groupBox5.Location = new System.Drawing.Point( 198, 6 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size( 233, 77 );
			this.groupBox5.TabIndex = 22;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "世代コピーの設定";
			// 
			// btnShowVals
			// 
			this.btnShowVals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnShowVals.Location = new System.Drawing.Point( 163, 25 );
			this.btnShowVals.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnShowVals.Name = "btnShowVals";
			this.btnShowVals.Size = new System.Drawing.Size( 60, 24 );
			this.btnShowVals.TabIndex = 16;
			this.btnShowVals.Text = "変数(&V)";
			this.btnShowVals.UseVisualStyleBackColor = true;
			this.btnShowVals.Click += new System.EventHandler( this.btnShowVals_Click );
			// 
			// txtSubFolder
			// 
			this.txtSubFolder.Location = new System.Drawing.Point( 6, 51 );
			this.txtSubFolder.MaxLength = 50;
			this.txtSubFolder.Name = "txtSubFolder";
			this.txtSubFolder.Size = new System.Drawing.Size( 217, 19 );
			this.txtSubFolder.TabIndex = 15;
			// 
			// lblSubFolder
			// 
			this.lblSubFolder.AutoSize = true;
			this.lblSubFolder.Location = new System.Drawing.Point( 6, 36 );
			this.lblSubFolder.Name = "lblSubFolder";
			this.lblSubFolder.Size = new System.Drawing.Size( 145, 12 );
			this.lblSubFolder.TabIndex = 14;
			this.lblSubFolder.Text = "バックアップ先サブフォルダ書式";
			// 
			// OptionDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size( 441, 253 );
			this.Controls.Add( this.groupBox5 );
			this.Controls.Add( this.groupBox4 );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( this.groupBox1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "オプション";
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout(  );
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout(  );
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout(  );
			( (System.ComponentModel.ISupportInitialize)( this.udInterval ) ).EndInit(  );
			this.groupBox5.ResumeLayout( false );
			this.groupBox5.PerformLayout(  );
			this.ResumeLayout( false );

		}
		#endregion

		public OptionDialog()
		{
			InitializeComponent();

			// Replaces the designer's combo entries with bound CopyErrorAction objects. After the
			// DisplayMember and ValueMember lines below, the list shows each Item text and
			// SelectedValue yields the enum, which Refresh and btnOK_Click both rely on.
			ArrayList caList = new ArrayList();

			//コンボボックスにアイテムを追加
			caList.Add(new CopyErrorAction(
						BackupOption.CopyErrorAction.QueryUser,
						"ユーザに問い合わせる")
					);
			caList.Add(new CopyErrorAction(
						BackupOption.CopyErrorAction.Ignore,
						"無視して処理を継続")
					);
			caList.Add(new CopyErrorAction(
						BackupOption.CopyErrorAction.Abort,
						"処理を中断する")
					);

			//コンボボックスに登録
			this.cmbCopyError.DataSource = caList;
			this.cmbCopyError.DisplayMember = "Item";
			this.cmbCopyError.ValueMember = "Value";

			toolTip.SetToolTip(this.chkCopyAttributes,"コピーしたファイルに元のファイルの属性をコピーする。");
			toolTip.SetToolTip(this.chkDustToDustBox,"旧世代ファイルを削除する場合にごみ箱に入れる。");
			toolTip.SetToolTip(this.chkFileList,"バックアップ先フォルダにバックアップしたファイルの一覧を出力する。");
			toolTip.SetToolTip(this.lblCopyError,"コピーエラーが発生した場合にどのように処理するか。");
			toolTip.SetToolTip(this.cmbCopyError,"コピーエラーが発生した場合にどのように処理するか。");
			toolTip.SetToolTip(this.chkInterval,"指定時間を経過した場合にバックアップ処理を実行。\n" +
												"設定の自動実行がオンになっている場合のみ有効");
			toolTip.SetToolTip(this.lblSubFolder
				,"バックアップ先に作成するフォルダ名を指定する。変数が使用可能。\n\\でフォルダ階層も可能");
			toolTip.SetToolTip(this.txtSubFolder
				,"バックアップ先に作成するフォルダ名を指定する。変数が使用可能。\n\\でフォルダ階層も可能");
			toolTip.SetToolTip(this.chkCreateSubFolder,"バックアップ先にタブ名のサブフォルダを作成するか。");
			toolTip.SetToolTip(this.chkSyncRemove,"コピー元で削除されたファイルをコピー先でも削除する。");

			toolTip.SetToolTip(this.groupBox2,"上書きする場合の条件を設定する。" + 
												"無チェックの場合は、無条件上書き");
			toolTip.SetToolTip(this.chkFileSize,"ファイルサイズが異なる場合に上書きする。");
			toolTip.SetToolTip(this.chkUpdateTime,"更新時刻が異なる場合に上書きする。\n" +
												   "なお、2秒以内の差は無視。");
			toolTip.SetToolTip(this.chkMD5,"MD5で算出したハッシュが異なる場合に上書きする。\n" +
										    "一旦ファイル全体を読み込むため時間を要する。");
			toolTip.SetToolTip(this.chkSaveOldFiles,"上書き/削除されるファイルを、コピー先フォルダに$RESTOREフォルダを作って退避する。");
			toolTip.SetToolTip(this.chkLogOn,"バックアップ先にログオンを試みる。\nバックアップ先がUNCの場合に有効");
			toolTip.SetToolTip(this.txtLogOnUserName,"ログオンを試みるユーザ名(ex.server\\admin)");
			toolTip.SetToolTip(this.txtLogOnPassWord,"ログオンを試みるパスワード");

		}
		/// <summary>
		/// Runs before the form closes, since the button's OK DialogResult ends the modal loop only
		/// after the Click event. Copies every control back into option, mirroring Refresh. The
		/// cast on SelectedValue expects an item to be selected, and decimal.ToInt32 truncates any
		/// fractional part of the spinner value.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//入力画面の値をオプションに持ち直す。
			option.OverWriteCheck.FileSize = this.chkFileSize.Checked;
			option.OverWriteCheck.UpdateTime = this.chkUpdateTime.Checked;
			option.OverWriteCheck.MD5 = this.chkMD5.Checked;
			option.CopyAttributes = this.chkCopyAttributes.Checked;
			option.CreateSubFolder = this.chkCreateSubFolder.Checked;
			option.DustToDustBox = this.chkDustToDustBox.Checked;
			option.FileList = this.chkFileList.Checked;
			option.CopyError = (BackupOption.CopyErrorAction)this.cmbCopyError.SelectedValue;
			option.AutoExec = this.chkInterval.Checked;
			option.AutoExecInterval = decimal.ToInt32( this.udInterval.Value);
			option.SubFolder = this.txtSubFolder.Text;
			option.SaveOldFile = this.chkSaveOldFiles.Checked;
			option.LogOnToBackupPath = this.chkLogOn.Checked;
			option.LogOnUserName = this.txtLogOnUserName.Text;
			option.LogOnPassWord = this.txtLogOnPassWord.Text;
			option.SyncDelete = this.chkSyncRemove.Checked;
	
			this.Close();
		}

		/// <summary>
		/// Clears option so ShowDialog returns null, telling the caller nothing changed; the edits
		/// in the controls are discarded.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			option = null;
			this.Close();
		}

		/// <summary>
		/// Keeps the interval spinner usable only while automatic execution is ticked; this also
		/// fires when Refresh sets Checked to a new value.
		/// </summary>
		private void chkInterval_CheckedChanged(object sender, System.EventArgs e)
		{
			this.udInterval.Enabled = this.chkInterval.Checked;
		}

		/// <summary>
		/// Opens the variables dialog modally without an owner; on OK, focus moves to txtSubFolder.
		/// The dialog is disposed explicitly because a form shown with ShowDialog is not disposed
		/// when it closes.
		/// </summary>
		private void btnShowVals_Click(object sender, System.EventArgs e)
		{
			VariablesDialog dlg = new VariablesDialog();
			DialogResult ret = dlg.ShowDialog();
			if( ret == DialogResult.OK )
			{
				this.txtSubFolder.Focus();
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Enables both labels and both text boxes together with the logon check box; the designer
		/// starts them disabled, matching an unticked box.
		/// </summary>
		private void chkLogOn_CheckedChanged(object sender, System.EventArgs e)
		{
			//パスワード関連を操作
			this.lblLogOnUserName.Enabled = this.chkLogOn.Checked;
			this.lblLogOnPassWord.Enabled = this.chkLogOn.Checked;

			this.txtLogOnUserName.Enabled = this.chkLogOn.Checked;
			this.txtLogOnPassWord.Enabled = this.chkLogOn.Checked;
		}
		private void chkLogging_CheckedChanged(object sender, System.EventArgs e)
		{
		}
	}
}

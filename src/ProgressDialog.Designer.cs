using System;
using System.Windows.Forms;

namespace TelteLix.KanniBackup
{
    public class ProgressDialog : Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label[] lblStatus = new Label[3];
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblStatus2;
		private System.Windows.Forms.Label lblStatus1;
		private System.Windows.Forms.Label lblStatus3;

		public ProgressDialog()
        {
            InitializeComponent();
			lblStatus[0] = lblStatus1;
			lblStatus[1] = lblStatus2;
			lblStatus[2] = lblStatus3;
        }

		public string Title
		{
			get { return this.Text; }
			set
			{
				if (value == "")
				{
					this.Text = "バックアップ中";
				}
				else
				{
					this.Text = "バックアップ中[" + value + "]";
				}
			}
		}

		public Label[] Status
		{
			get { return lblStatus; }
		}

		public ProgressBar PB
		{
			get { return progressBar; }
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (btnCancel.Enabled == false) return;
			DialogResult result = MessageBox.Show("処理を中止しますか？", "バックアップ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				BackupCore.BackupExec.Abort();
			}
		}

		/// <summary>
		/// [キャンセル]ボタンの有効状態
		/// </summary>
		public bool CancelEnabled
		{
			get { return btnCancel.Enabled; }
			set { btnCancel.Enabled = value; }
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			this.btnCancel.Enabled = false;
			this.lblStatus1.Text = "";
			this.lblStatus2.Text = "";
			this.lblStatus3.Text = "";
			this.Text = "バックアップ中";
			this.progressBar.Value = 0;
		}

		private void ProgressDialog_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 進捗ダイアログを表示する
		/// </summary>
		/// <param name="owner">親フォーム</param>
		public new void Show(Form owner)
		{
			if (owner != null && owner.Visible == false) owner = null;
			if (owner == null)
			{
				this.Left = Screen.AllScreens[0].Bounds.Width - this.Width - 50;
				this.Top = Screen.AllScreens[0].Bounds.Height - this.Height - 50;
				this.TopMost = false;
			}
			else
			{
				this.Left = owner.Left + owner.Width / 2 - this.Width / 2;
				this.Top = owner.Top + owner.Height / 2 - this.Height / 2;
				this.TopMost = true;
			}
			base.Show();
		}

		private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				btnCancel_Click(null, null);
			}
		}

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this.btnCancel = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblStatus2 = new System.Windows.Forms.Label();
			this.lblStatus1 = new System.Windows.Forms.Label();
			this.lblStatus3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Enabled = false;
			this.btnCancel.Location = new System.Drawing.Point(177, 51);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 60);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(159, 14);
			this.progressBar.TabIndex = 1;
			// 
			// lblStatus2
			// 
			this.lblStatus2.Location = new System.Drawing.Point(10, 21);
			this.lblStatus2.Name = "lblStatus2";
			this.lblStatus2.Size = new System.Drawing.Size(240, 24);
			this.lblStatus2.TabIndex = 2;
			this.lblStatus2.Text = "らべる";
			// 
			// lblStatus1
			// 
			this.lblStatus1.AutoSize = true;
			this.lblStatus1.Location = new System.Drawing.Point(10, 9);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(71, 12);
			this.lblStatus1.TabIndex = 3;
			this.lblStatus1.Text = "がんばってます";
			// 
			// lblStatus3
			// 
			this.lblStatus3.AutoSize = true;
			this.lblStatus3.Location = new System.Drawing.Point(10, 45);
			this.lblStatus3.Name = "lblStatus3";
			this.lblStatus3.Size = new System.Drawing.Size(26, 12);
			this.lblStatus3.TabIndex = 4;
			this.lblStatus3.Text = "n/m";
			// 
			// ProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(262, 84);
			this.Controls.Add(this.lblStatus3);
			this.Controls.Add(this.lblStatus1);
			this.Controls.Add(this.lblStatus2);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ProgressDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "バックアップ中";
			this.Load += new System.EventHandler(this.ProgressDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}

using System;
using System.Windows.Forms;

namespace TelteLix.KanniBackup
{
    public class VariablesDialog : Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView lvVariables;
		private System.Windows.Forms.ColumnHeader colVariable;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.ColumnHeader colSample;
		private System.Windows.Forms.Button btnCopyAndClose;
		private string[][] variables = new string[][]{
			new string[]{"[NAME]", "タブ名称", "簡易バックアップ"},
			new string[]{"[TIMESTAMP]", "タイムスタンプ", "070905144810"},
			new string[]{"[Y]", "2桁の年", "07"},
			new string[]{"[YY]", "4桁の年", "2007"},
			new string[]{"[M]", "月", "09"},
			new string[]{"[D]", "日", "05"},
			new string[]{"[H]", "時", "14"},
			new string[]{"[N]", "分", "48"},
			new string[]{"[S]", "秒", "10"}
		};

		public VariablesDialog()
        {
			InitializeComponent();

			foreach(string[] var in variables)
			{
				ListViewItem item = new ListViewItem(var);
				lvVariables.Items.Add(item);
			}
		}

		private void lvVariables_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvVariables.SelectedItems.Count > 0)
			{
				btnCopyAndClose.Enabled = true;
			}
			else
			{
				btnCopyAndClose.Enabled = false;
			}
		}

		private void btnCopyAndClose_Click(object sender, EventArgs e)
		{
			if (lvVariables.SelectedItems.Count == 1)
			{
				Clipboard.SetText(lvVariables.SelectedItems[0].Text);
			}
		}

		private void VariablesDialog_Load(object sender, EventArgs e)
		{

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
			this.btnClose = new System.Windows.Forms.Button();
			this.lvVariables = new System.Windows.Forms.ListView();
			this.colVariable = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colSample = new System.Windows.Forms.ColumnHeader();
			this.btnCopyAndClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(220, 122);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 25);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// lvVariables
			// 
			this.lvVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvVariables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvVariables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colVariable,
			this.colDescription,
			this.colSample});
			this.lvVariables.FullRowSelect = true;
			this.lvVariables.GridLines = true;
			this.lvVariables.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvVariables.HideSelection = false;
			this.lvVariables.Location = new System.Drawing.Point(2, 3);
			this.lvVariables.MultiSelect = false;
			this.lvVariables.Name = "lvVariables";
			this.lvVariables.Size = new System.Drawing.Size(289, 113);
			this.lvVariables.TabIndex = 2;
			this.lvVariables.UseCompatibleStateImageBehavior = false;
			this.lvVariables.View = System.Windows.Forms.View.Details;
			this.lvVariables.SelectedIndexChanged += new System.EventHandler(this.lvVariables_SelectedIndexChanged);
			// 
			// colVariable
			// 
			this.colVariable.Text = "変数";
			this.colVariable.Width = 75;
			// 
			// colDescription
			// 
			this.colDescription.Text = "説明";
			this.colDescription.Width = 93;
			// 
			// colSample
			// 
			this.colSample.Text = "例";
			this.colSample.Width = 90;
			// 
			// btnCopyAndClose
			// 
			this.btnCopyAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopyAndClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCopyAndClose.Enabled = false;
			this.btnCopyAndClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopyAndClose.Location = new System.Drawing.Point(114, 122);
			this.btnCopyAndClose.Name = "btnCopyAndClose";
			this.btnCopyAndClose.Size = new System.Drawing.Size(100, 25);
			this.btnCopyAndClose.TabIndex = 0;
			this.btnCopyAndClose.Text = "コピーして閉じる";
			this.btnCopyAndClose.UseVisualStyleBackColor = true;
			this.btnCopyAndClose.Click += new System.EventHandler(this.btnCopyAndClose_Click);
			// 
			// VariablesDialog
			// 
			this.AcceptButton = this.btnCopyAndClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(292, 172);
			this.Controls.Add(this.lvVariables);
			this.Controls.Add(this.btnCopyAndClose);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 180);
			this.Name = "VariablesDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "使用可能な変数";
			this.Load += new System.EventHandler(this.VariablesDialog_Load);
			this.ResumeLayout(false);
		}
    }
}

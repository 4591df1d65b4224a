/*
 * Modal dialog that edits one backup entry, or the shared filter settings when several folder
 * entries are edited together. A caller passes the entry and count to ShowDialog, which stores
 * them, loads the controls through Refresh and blocks until the dialog closes. OK writes the
 * controls back into that same entry, while the close button sets it to null so the caller gets
 * null back. The type radio buttons switch which inputs are editable, and the test button runs a
 * search with a temporary entry built from the current inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.BackupCore;

namespace TelteLix.KanniBackup
{
    /// <summary>
    /// チェック項目指定画面
    /// </summary>
    public partial class ItemDetail : Form
    {
        /// <summary>
        /// Entry being edited; replaced by null on the close button, which is how ShowDialog
        /// reports cancellation.
        /// </summary>
        private BackupItem item;
        /// <summary>
        /// Number of entries being edited at once; above 1 the type and path are locked and the
        /// folder existence check is skipped.
        /// </summary>
        private int ItemCount = 1;

        public ItemDetail()
        {
            InitializeComponent();
            this.toolTip.SetToolTip(this.txtPath, "バックアップ対象を指定");
            // The filter and excluded-extension fields take several patterns separated by |, as
            // the tooltip examples show.
            this.toolTip.SetToolTip(this.lblFilter, "バックアップファイル名。*?が使用可能。\n複数指定する場合は|で区切る。\n例:*.exe|fo?.*");
            this.toolTip.SetToolTip(this.txtFilter, "バックアップファイル名。*?が使用可能。\n複数指定する場合は|で区切る。\n例:*.exe|fo?.*");
            this.toolTip.SetToolTip(this.txtExclusiveExt, "バックアップから除外する拡張子。\n複数指定する場合は|で区切る。\n例:doc|xls");
            this.toolTip.SetToolTip(this.btnTest, "現在の設定で対象ファイルを検索してみる。");
        }

        /// <summary>
        /// Leaves the dialog open when InputCheck fails; otherwise copies the inputs into the
        /// passed entry in place and closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InputCheck())
            {
                if (rdFile.Checked)
                {
                    item.backupType = BackupItem.BackupType.File;
                    item.FilePath = txtPath.Text.Trim();
                    item.Filter = txtFilter.Text.Trim();
                    item.ExclusiveExt = txtExclusiveExt.Text.Trim();
                    item.IncludeSubFolders = chkIncludeSubfolder.Checked;
                }
                else
                {
                    item.backupType = BackupItem.BackupType.Folder;
                    item.FilePath = txtPath.Text.Trim();
                    // An empty folder filter is stored as the wildcard *; in file mode the filter
                    // is stored exactly as typed.
                    if (txtFilter.Text.Trim() == "") {
                        item.Filter = "*";
                    }
                    else {
                        item.Filter = txtFilter.Text.Trim();
                    }
                    item.ExclusiveExt = txtExclusiveExt.Text.Trim();
                    item.IncludeSubFolders = chkIncludeSubfolder.Checked;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Shows a warning box and returns false when the path fails its check: an existing file in
        /// file mode, an existing folder in folder mode.
        /// </summary>
        private bool InputCheck()
        {
            bool result = true;

            if (rdFile.Checked) {
                if (!System.IO.File.Exists(txtPath.Text.Trim())) {
                    MessageBox.Show("パスが不正です。\n存在しているファイルを設定してください。", "パスエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }
            else {
                // With several entries the path box holds a count text such as "3個のフォルダ" rather
                // than a path, so it cannot be checked.
                if (ItemCount == 1 && !System.IO.Directory.Exists(txtPath.Text.Trim())) {
                    MessageBox.Show("パスが不正です。\n存在しているフォルダを指定してください。", "パスエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Blocks until the dialog closes and returns the same entry, updated if OK was pressed,
        /// null after the close button, and unchanged if closed any other way.
        /// </summary>
        public BackupItem ShowDialog(BackupItem backupItem, int itemCount, IWin32Window owner)
        {
            item = backupItem;
            ItemCount = itemCount;

            // The fields must be set first because Refresh reads item and ItemCount to fill the
            // controls.
            Refresh();
            ShowDialog(owner);

            return item;
        }

        public BackupItem ShowDialog(BackupItem backupItem, IWin32Window owner)
        {
            return ShowDialog(backupItem, 1, owner);
        }

        /// <summary>
        /// Hides Control.Refresh with new, so only calls through an ItemDetail reference reach this
        /// loading code.
        /// </summary>
        public new void Refresh()
        {
            switch (item.backupType)
            {
                case BackupItem.BackupType.File:
                    // Checking a radio button raises rdType_CheckedChanged, which enables or
                    // disables the folder-only inputs.
                    rdFile.Checked = true;
                    break;
                case BackupItem.BackupType.Folder:
                    rdFolder.Checked = true;
                    break;
            }

            if (ItemCount > 1) {
                rdFile.Enabled = false;
                rdFolder.Enabled = false;
            }
            else {
                rdFile.Enabled = true;
                rdFolder.Enabled = true;
            }
            chkIncludeSubfolder.Checked = item.IncludeSubFolders;
            if (ItemCount > 1)
            {
                txtPath.Text = ItemCount + "個のフォルダ";
                txtPath.Enabled = false;
                this.btnRefer.Enabled = false;
            }
            else
            {
                txtPath.Text = item.FilePath;
                txtPath.Enabled = true;
                this.btnRefer.Enabled = true;
            }
            txtFilter.Text = item.Filter;
            txtExclusiveExt.Text = item.ExclusiveExt;
            base.Refresh();
        }

        /// <summary>
        /// Nulling the entry tells the ShowDialog caller the edit was cancelled; the Esc key
        /// reaches here too, since this button is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            item = null;
            this.Close();
        }

        private void rdType_CheckedChanged(object sender, EventArgs e)
        {
            // Matches on the control Name, so these strings must stay equal to the designer names;
            // both radio buttons share this handler.
            switch (((RadioButton)sender).Name)
            {
                case "rdFile":
                    this.chkIncludeSubfolder.Enabled = false;
                    this.lblFilter.Enabled = false;
                    this.txtFilter.Enabled = false;
                    this.lblExclusiveExt.Enabled = false;
                    this.txtExclusiveExt.Enabled = false;
                    break;
                case "rdFolder":
                    this.chkIncludeSubfolder.Enabled = true;
                    this.lblFilter.Enabled = true;
                    this.txtFilter.Enabled = true;
                    this.lblExclusiveExt.Enabled = true;
                    this.txtExclusiveExt.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Starts the picker at the current path when it exists and only overwrites the text box
        /// when the picker returns OK.
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            if (rdFile.Checked)
            {
                this.openFileDialog.Filter = "すべてのファイル|*.*";
                this.openFileDialog.Title = "バックアップ対象選択";
                if (System.IO.File.Exists(txtPath.Text))
                {
                    this.openFileDialog.FileName = txtPath.Text;
                }
                DialogResult dr = this.openFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    txtPath.Text = this.openFileDialog.FileName;
                }
            }
            else
            {
                this.folderBrowserDialog.Description = "バックアップ対象フォルダ選択";
                if (System.IO.Directory.Exists(txtPath.Text))
                {
                    this.folderBrowserDialog.SelectedPath = txtPath.Text;
                }
                DialogResult dr = this.folderBrowserDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    txtPath.Text = this.folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void ItemDetail_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// テストボタンクリック時
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Works on a fresh entry so that testing never alters the entry being edited.
            BackupItem backupItem = new BackupItem();

            if (!this.InputCheck()) return;

            DialogResult yn = MessageBox.Show("設定によっては長い時間がかかることがあります。\nテストを行いますか？", "テスト", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (yn == DialogResult.No) return;
            this.Enabled = false;
            this.UseWaitCursor = true;
            // Lets the disabled state and wait cursor paint before the search blocks the UI
            // thread.
            Application.DoEvents();

            if (rdFile.Checked)
            {
                backupItem.backupType = BackupItem.BackupType.File;
                backupItem.FilePath = txtPath.Text.Trim();
                backupItem.Filter = txtFilter.Text.Trim();
                backupItem.ExclusiveExt = txtExclusiveExt.Text.Trim();
                backupItem.IncludeSubFolders = chkIncludeSubfolder.Checked;
            }
            else
            {
                backupItem.backupType = BackupItem.BackupType.Folder;
                backupItem.FilePath = txtPath.Text.Trim();
                if (txtFilter.Text.Trim() == "") {
                    backupItem.Filter = "*";
                }
                else {
                    backupItem.Filter = txtFilter.Text.Trim();
                }
                backupItem.ExclusiveExt = txtExclusiveExt.Text.Trim();
                backupItem.IncludeSubFolders = chkIncludeSubfolder.Checked;
            }

            // Passes a fixed C:\\ as the second argument; a null or empty result is treated as
            // nothing found.
            List<string[]> result = BackupExec.SearchBackupItems(backupItem, "C:\\");
            if (result == null || result.Count == 0)
            {
                MessageBox.Show("対象がありませんでした。", "テスト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                yn = MessageBox.Show("検索果は、" + result.Count + "件です。\n結果をクリップボードにコピーしますか？", "テスト", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (yn == DialogResult.Yes) {
                    StringBuilder stb = new StringBuilder();
                    // Only the first element of each result row is copied, one per line.
                    foreach (string[] dir in result) {
                        stb.AppendLine(dir[0]);
                    }
                    Clipboard.SetText(stb.ToString());
                }
            }

            if (result != null) result.Clear();
            result = null;
            // Restores what was disabled before the search.
            this.Enabled = true;
            this.UseWaitCursor = false;
        }

    }

}

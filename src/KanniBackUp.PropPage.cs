/*
 * Edits one BackupProp through a user control. Every control handler writes its value into prop
 * and raises Changed with prop as the sender. Refresh pushes prop back into the controls and
 * rebuilds the list. Items can be added from a dialog or by drag and drop, and edited or deleted
 * from the list. Each list row keeps its BackupItem in Tag, so handlers map rows back to the same
 * objects inside prop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.Properties;

namespace TelteLix.KanniBackup
{
    public class PropPage : UserControl
    {
        private IContainer components;
        private NumericUpDown udGenerations;
        private Label lblBackupTo;
        private TextBox txtBackupTo;
        private Button btnBackupTo;
        private Button btnEdit;
        private Button btnDel;
        private FolderBrowserDialog folderBrowserDialog;
        private Button btnOption;
        private CheckBox chkGenerations;
        private ListView lvItems;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnAdd;
        private CheckBox chkLump;
        private ToolTip toolTip;
        private ContextMenuStrip ctxList;
        private ToolStripMenuItem menuAdd;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuDel;
        private Label lblLastBackup;

        /// <summary>
        /// Raised after any edit, with the edited BackupProp as sender and EventArgs.Empty.
        /// </summary>
        public event EventHandler Changed;
        /// <summary>
        /// The object being edited. SetProperties and InitProperties replace it, and GetProperties
        /// hands out this same reference.
        /// </summary>
        private BackupProp prop;

        public PropPage()
        {
            // The controls must exist before tooltips are attached and before Refresh writes into
            // them.
            InitializeComponent();
            toolTip.SetToolTip(lblBackupTo, "バックアップ先を指定\nダブルクリックでバックアップ先を開く");
            toolTip.SetToolTip(txtBackupTo, "バックアップ先を指定");
            toolTip.SetToolTip(btnBackupTo, "バックアップ先を選択");
            toolTip.SetToolTip(chkGenerations, "世代バックアップを行う。");
            toolTip.SetToolTip(udGenerations, "世代バックアップ時の世代数。0～100を指定。0の場合は無限");
            toolTip.SetToolTip(chkLump, "一括バックアップに含める。");
            toolTip.SetToolTip(lvItems, "バックアップ対象一覧\nファイル/フォルダをドラッグ＆ドロップで追加可能");
            toolTip.SetToolTip(btnOption, "バックアップに関するオプション");
            toolTip.SetToolTip(btnAdd, "バックアップ対象を追加する。");
            toolTip.SetToolTip(btnDel, "選択中のバックアップ対象を削除する。");
            toolTip.SetToolTip(btnEdit, "選択中のバックアップ対象を変更する。");
            // Refresh pushes the new object's defaults into the controls so the page starts in
            // step with prop.
            prop = new BackupProp();
            Refresh();
        }
        #region イベント
        private void lvItems_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Dropping onto the list is accepted for any file-drop data; files and folders are
                // told apart only in lvItems_DragDrop.
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void txtBackupTo_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped path is checked. If it is not an existing directory,
                // Effect stays None and the drop is refused.
                if (Directory.Exists(fileNames[0]))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else if (e.Data.GetDataPresent(typeof(string)))
            {
                string fileName = e.Data.GetData(typeof(string)) as string;
                if (Directory.Exists(fileName))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void lvItems_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Folders are collected so that a single dialog can set options for all of them.
                List<string> folder = new List<string>();
                foreach (string file in fileNames)
                {
                    if (Directory.Exists(file))
                    {
                        folder.Add(file);
                        continue;
                    }
                    // Each plain file becomes a File item straight away, with no dialog, and
                    // Changed is raised once per file.
                    BackupItem item = new BackupItem();
                    item.FilePath = file;
                    item.backupType = BackupItem.BackupType.File;
                    item.IncludeSubFolders = true;
                    prop.AddBackupItem(item);
                    if (Changed != null)
                    {
                        Changed(prop, EventArgs.Empty);
                    }
                }
                if (folder.Count != 0)
                {
                    ItemDetail itemDetail = new ItemDetail();
                    BackupItem item = new BackupItem();
                    item.backupType = BackupItem.BackupType.Folder;
                    item.IncludeSubFolders = true;
                    item.FilePath = folder[0];
                    // The dialog is prefilled from the first folder and told how many folders
                    // there are; a null result means it was cancelled and nothing is added.
                    item = itemDetail.ShowDialog(item, folder.Count, this.Parent);
                    if (item != null)
                    {
                        foreach (string dir in folder)
                        {
                            // Every folder gets its own path, but IncludeSubFolders, Filter and
                            // ExclusiveExt all come from the one dialog result.
                            BackupItem backupItem = new BackupItem();
                            backupItem.backupType = BackupItem.BackupType.Folder;
                            backupItem.FilePath = dir;
                            backupItem.IncludeSubFolders = item.IncludeSubFolders;
                            backupItem.Filter = item.Filter;
                            backupItem.ExclusiveExt = item.ExclusiveExt;
                            prop.AddBackupItem(backupItem);
                            if (Changed != null)
                            {
                                Changed(prop, EventArgs.Empty);
                            }
                        }
                    }
                    itemDetail.Dispose();
                }
                // The list is rebuilt from prop so the new items show up in prop's order.
                Refresh();
            }
        }

        private void txtBackupTo_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (Directory.Exists(fileNames[0]))
                {
                    // Setting Text also runs txtBackupTo_TextChanged, which copies the path into
                    // prop.BackupTo.
                    txtBackupTo.Text = fileNames[0];
                    if (Changed != null)
                    {
                        Changed(prop, EventArgs.Empty);
                    }
                }
            }
            else if (e.Data.GetDataPresent(typeof(string)))
            {
                string fileName = e.Data.GetData(typeof(string)) as string;
                if (Directory.Exists(fileName))
                {
                    txtBackupTo.Text = fileName;
                    if (Changed != null)
                    {
                        Changed(prop, EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        #region メソッド

        public void SetProperties(BackupProp backupProp)
        {
            prop = backupProp;
            Refresh();
        }

        public BackupProp GetProperties()
        {
            return prop;
        }

        /// <summary>
        /// プロパティを新規に作り直す
        /// </summary>
        public void InitProperties()
        {
            prop = new BackupProp();
            Refresh();
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a PropPage reference; a call
        /// through a Control reference runs the base Refresh instead.
        /// </summary>
        public new void Refresh()
        {
            // Setting control values here can fire their change handlers, which write the same
            // values back into prop and may raise Changed.
            txtBackupTo.Text = prop.BackupTo;
            chkGenerations.Checked = prop.GenerationFlg;
            // NumericUpDown throws if Value is outside Minimum..Maximum, which are left at the
            // default 0 to 100.
            udGenerations.Value = prop.Generations;
            chkLump.Checked = prop.Lump;

            // The selection is cleared before the items so that no row points at an item being
            // discarded.
            lvItems.SelectedItems.Clear();
            lvItems.Items.Clear();
            foreach (BackupItem item in prop.BackupItems)
            {
                ListViewItem lvi = new ListViewItem();
                SetLvItem(lvi, item);
                lvItems.Items.Add(lvi);
            }
            // With no rows nothing can be selected, so delete and edit are turned off.
            if (lvItems.Items.Count == 0)
            {
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
            }
            // A default DateTime means no backup has been recorded, so the label shows its caption
            // instead of a date.
            if (prop.LastBackupDate != new DateTime())
            {
                lblLastBackup.Text = prop.LastBackupDate.ToShortDateString() + " " + prop.LastBackupDate.ToShortTimeString();
            }
            else
            {
                lblLastBackup.Text = "最終バックアップ日時";
            }
            base.Refresh();
        }

        /// <summary>
        /// Updates only the last-backup label, leaving the list and other controls untouched.
        /// </summary>
        public void RefreshLastUpdate()
        {
            if (prop.LastBackupDate != new DateTime())
            {
                lblLastBackup.Text = prop.LastBackupDate.ToShortDateString() + " " + prop.LastBackupDate.ToShortTimeString();
            }
            else
            {
                lblLastBackup.Text = "最終バックアップ日時";
            }
        }

        /// <summary>
        /// Fills the three columns for one item. Example: FilePath C:\data\docs as a folder with
        /// Filter *.txt, ExclusiveExt bak and subfolders on gives C:\data, docs[*.txt]-[bak] and ○.
        /// </summary>
        private void SetLvItem(ListViewItem lvi, BackupItem item)
        {
            string Folder = Path.GetDirectoryName(item.FilePath);
            string FileName = Path.GetFileName(item.FilePath);
            string flg = "";

            lvi.SubItems[0].Text = Folder;

            if (item.backupType == BackupItem.BackupType.Folder)
            {
                // An empty filter is shown as [*].
                if (item.Filter == "")
                {
                    FileName += "[*]";
                }
                else
                {
                    FileName += "[" + item.Filter + "]";
                }
                if (item.ExclusiveExt != "")
                {
                    FileName += "-[" + item.ExclusiveExt + "]";
                }
                if (item.IncludeSubFolders)
                {
                    flg = "○";
                }
            }
            // A File item shows only its name, and its third column stays empty.
            lvi.SubItems.Add(FileName);
            lvi.SubItems.Add(flg);
            // Tag holds the same BackupItem object that prop holds, so edit and delete can find it
            // in prop by reference.
            lvi.Tag = item;
        }
        #endregion
        #region 各種イベント
        private void btnBackupTo_Click(object sender, EventArgs e)
        {
            string strDir = txtBackupTo.Text;
            if (System.IO.Directory.Exists(strDir))
            {
                // The dialog opens at the current path only if that folder still exists.
                folderBrowserDialog.SelectedPath = txtBackupTo.Text;
            }
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The new text reaches prop through txtBackupTo_TextChanged.
                txtBackupTo.Text = folderBrowserDialog.SelectedPath;
            }

        }

        private void txtBackupTo_TextChanged(object sender, EventArgs e)
        {
            prop.BackupTo = txtBackupTo.Text;
            if (Changed != null)
            {
                Changed(prop, EventArgs.Empty);
            }
        }

        private void chkGenerations_CheckedChanged(object sender, EventArgs e)
        {
            prop.GenerationFlg = chkGenerations.Checked;
            // The generation count can only be edited while generation backup is checked.
            udGenerations.Enabled = chkGenerations.Checked;
            if (Changed != null)
            {
                Changed(prop, EventArgs.Empty);
            }
        }

        private void udGenerations_ValueChanged(object sender, EventArgs e)
        {
            // When Refresh writes a value equal to prop.Generations, this check keeps Changed from
            // being raised.
            if (prop.Generations != udGenerations.Value)
            {
                // decimal.ToInt32 drops any fraction, though the control shows whole numbers only.
                prop.Generations = decimal.ToInt32(udGenerations.Value);
                if (Changed != null)
                {
                    Changed(prop, EventArgs.Empty);
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Reached from the button, the menu or a double-click. The button and menu are enabled
            // only when exactly one row is selected, and the double-click checks for a selection
            // first.
            int index = lvItems.SelectedItems[0].Index;
            ItemDetail item = new ItemDetail();
            BackupItem bitem = (BackupItem)lvItems.SelectedItems[0].Tag;
            // The dialog gets a clone, so the edits do not touch the stored item until they are
            // accepted.
            BackupItem rItem = item.ShowDialog(bitem.Clone(), this.Parent);
            // A null result (cancel) or an unchanged item leaves prop and the list as they were.
            if (rItem != null && !rItem.Equals(bitem))
            {
                // The position in prop is found from the original object, because the list index
                // and the prop index are looked up separately.
                int pIndex = prop.IndexOf(bitem);
                prop.ReplaceBackupItem(rItem, pIndex);
                ListViewItem lvItem = new ListViewItem();
                SetLvItem(lvItem, rItem);
                // Only this row is replaced, and it is selected again, so the user keeps their
                // place without a full Refresh.
                lvItems.Items[index] = lvItem;
                lvItems.Items[index].Selected = true;
                if (Changed != null)
                {
                    Changed(prop, EventArgs.Empty);
                }
            }
            item.Dispose();
        }

        private void lvItems_DoubleClick(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count != 0)
            {
                btnEdit_Click(null, null);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("削除します。よろしいですか？", "アイテム削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // Every selected row is removed from prop, and the list is then rebuilt once by
                // Refresh.
                foreach (ListViewItem lvItem in lvItems.SelectedItems)
                {
                    prop.RemoveBackupItem((BackupItem)lvItem.Tag);
                }
                if (Changed != null)
                {
                    Changed(prop, EventArgs.Empty);
                }
                Refresh();
            }
        }

        private void lvItems_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Delete follows the selection state of the row in this event, so it works with
            // several rows selected.
            btnDel.Enabled = e.IsSelected;
            menuDel.Enabled = e.IsSelected;
            // Edit needs exactly one selected row, because btnEdit_Click acts on SelectedItems[0].
            if (e.IsSelected && lvItems.SelectedItems.Count == 1)
            {
                btnEdit.Enabled = true;
                menuEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                menuEdit.Enabled = false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ItemDetail itemDetail = new ItemDetail();
            // The dialog starts from a new BackupItem and returns null on cancel.
            BackupItem item = itemDetail.ShowDialog(new BackupItem(), this.Parent);
            if (item != null)
            {
                prop.AddBackupItem(item);
                if (Changed != null)
                {
                    Changed(prop, EventArgs.Empty);
                }
                Refresh();
            }
            itemDetail.Dispose();
        }

        private void chkLump_CheckedChanged(object sender, EventArgs e)
        {
            prop.Lump = chkLump.Checked;
            if (Changed != null)
            {
                Changed(prop, EventArgs.Empty);
            }
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            OptionDialog optionDialog = new OptionDialog();
            // The dialog edits a clone of the options, so prop.Option changes only after OK.
            BackupOption option = optionDialog.ShowDialog(prop.Option.Clone(), this.Parent);
            // Changed is raised only when the returned options differ from the current ones.
            if (optionDialog.DialogResult == DialogResult.OK && !(prop.Option.Equals(option)))
            {
                prop.Option = option;
                if (Changed != null)
                {
                    Changed(prop, EventArgs.Empty);
                }
            }
            optionDialog.Dispose();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Column widths as a pipe-separated string in column order, for example 113|97|34 with the
        /// layout defaults.
        /// </summary>
        public string ColWidth
        {
            set
            {
                // The setter needs at least three parts, each a whole number.
                columnHeader1.Width = int.Parse(value.Split('|')[0]);
                columnHeader2.Width = int.Parse(value.Split('|')[1]);
                columnHeader3.Width = int.Parse(value.Split('|')[2]);
            }
            get => columnHeader1.Width + "|" + columnHeader2.Width + "|" + columnHeader3.Width;
        }
        #endregion

        private void lblBackupTo_DoubleClick(object sender, EventArgs e)
        {
            if (Directory.Exists(txtBackupTo.Text))
            {
                // Starting a process on a directory path opens that folder in the shell.
                Process.Start(txtBackupTo.Text);
            }
        }

        private void btnOpenBackUpTo_Click(object sender, EventArgs e)
        {
            string strDir = txtBackupTo.Text;
            // An empty path does nothing, and a path that does not exist brings up a warning.
            if (strDir != "")
            {
                if (Directory.Exists(strDir))
                {
                    Process.Start(txtBackupTo.Text);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("指定したディレクトリが存在しません。", "簡易バックアップ.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }




        #region VS2005によって作成されたコード

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.udGenerations = new System.Windows.Forms.NumericUpDown();
            this.lblBackupTo = new System.Windows.Forms.Label();
            this.txtBackupTo = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnOption = new System.Windows.Forms.Button();
            this.chkGenerations = new System.Windows.Forms.CheckBox();
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ctxList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdd = new System.Windows.Forms.Button();
            this.chkLump = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBackupTo = new System.Windows.Forms.Button();
            this.lblLastBackup = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udGenerations)).BeginInit();
            this.ctxList.SuspendLayout();
            this.SuspendLayout();
            // 
            // udGenerations
            // 
            this.udGenerations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.udGenerations.Enabled = false;
            this.udGenerations.Location = new System.Drawing.Point(56, 38);
            this.udGenerations.Name = "udGenerations";
            this.udGenerations.Size = new System.Drawing.Size(40, 19);
            this.udGenerations.TabIndex = 3;
            this.udGenerations.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udGenerations.ValueChanged += new System.EventHandler(this.udGenerations_ValueChanged);
            // 
            // lblBackupTo
            // 
            this.lblBackupTo.AutoSize = true;
            this.lblBackupTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBackupTo.Location = new System.Drawing.Point(3, 2);
            this.lblBackupTo.Name = "lblBackupTo";
            this.lblBackupTo.Size = new System.Drawing.Size(67, 12);
            this.lblBackupTo.TabIndex = 9;
            this.lblBackupTo.Text = "バックアップ先";
            this.lblBackupTo.DoubleClick += new System.EventHandler(this.lblBackupTo_DoubleClick);
            // 
            // txtBackupTo
            // 
            this.txtBackupTo.AllowDrop = true;
            this.txtBackupTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackupTo.Location = new System.Drawing.Point(5, 17);
            this.txtBackupTo.Name = "txtBackupTo";
            this.txtBackupTo.Size = new System.Drawing.Size(221, 19);
            this.txtBackupTo.TabIndex = 0;
            this.txtBackupTo.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtBackupTo_DragDrop);
            this.txtBackupTo.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtBackupTo_DragEnter);
            this.txtBackupTo.TextChanged += new System.EventHandler(this.txtBackupTo_TextChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(196, 147);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDel.Image = global::TelteLix.KanniBackup.Properties.Resources.DeleteHS;
            this.btnDel.Location = new System.Drawing.Point(166, 147);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(24, 23);
            this.btnDel.TabIndex = 9;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "バックアップ先を選択してください。";
            // 
            // btnOption
            // 
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Location = new System.Drawing.Point(5, 147);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 23);
            this.btnOption.TabIndex = 7;
            this.btnOption.Text = "オプション(&O)";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // chkGenerations
            // 
            this.chkGenerations.AutoSize = true;
            this.chkGenerations.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGenerations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkGenerations.Location = new System.Drawing.Point(5, 41);
            this.chkGenerations.Name = "chkGenerations";
            this.chkGenerations.Size = new System.Drawing.Size(45, 16);
            this.chkGenerations.TabIndex = 2;
            this.chkGenerations.Text = "世代";
            this.chkGenerations.UseVisualStyleBackColor = true;
            this.chkGenerations.CheckedChanged += new System.EventHandler(this.chkGenerations_CheckedChanged);
            // 
            // lvItems
            // 
            this.lvItems.AllowDrop = true;
            this.lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvItems.ContextMenuStrip = this.ctxList;
            this.lvItems.FullRowSelect = true;
            this.lvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(5, 63);
            this.lvItems.Name = "lvItems";
            this.lvItems.ShowItemToolTips = true;
            this.lvItems.Size = new System.Drawing.Size(245, 78);
            this.lvItems.TabIndex = 6;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            this.lvItems.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvItems_DragEnter);
            this.lvItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvItems_DragDrop);
            this.lvItems.DoubleClick += new System.EventHandler(this.lvItems_DoubleClick);
            this.lvItems.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvItems_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "フォルダ";
            this.columnHeader1.Width = 113;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ファイル";
            this.columnHeader2.Width = 97;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "含";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 34;
            // 
            // ctxList
            // 
            this.ctxList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdd,
            this.menuEdit,
            this.menuDel});
            this.ctxList.Name = "ctxList";
            this.ctxList.Size = new System.Drawing.Size(125, 70);
            // 
            // menuAdd
            // 
            this.menuAdd.Image = global::TelteLix.KanniBackup.Properties.Resources.NoteHS;
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(124, 22);
            this.menuAdd.Text = "追加(&A)";
            this.menuAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.Enabled = false;
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(124, 22);
            this.menuEdit.Text = "編集(&E)";
            this.menuEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // menuDel
            // 
            this.menuDel.Enabled = false;
            this.menuDel.Image = global::TelteLix.KanniBackup.Properties.Resources.DeleteHS;
            this.menuDel.Name = "menuDel";
            this.menuDel.Size = new System.Drawing.Size(124, 22);
            this.menuDel.Text = "削除(&D)";
            this.menuDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAdd.Image = global::TelteLix.KanniBackup.Properties.Resources.NoteHS;
            this.btnAdd.Location = new System.Drawing.Point(136, 147);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // chkLump
            // 
            this.chkLump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLump.AutoSize = true;
            this.chkLump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLump.Location = new System.Drawing.Point(165, 41);
            this.chkLump.Name = "chkLump";
            this.chkLump.Size = new System.Drawing.Size(85, 16);
            this.chkLump.TabIndex = 5;
            this.chkLump.Text = "一括に含める";
            this.chkLump.UseVisualStyleBackColor = true;
            this.chkLump.CheckedChanged += new System.EventHandler(this.chkLump_CheckedChanged);
            // 
            // btnBackupTo
            // 
            this.btnBackupTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackupTo.AutoSize = true;
            this.btnBackupTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupTo.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnBackupTo.Image = global::TelteLix.KanniBackup.Properties.Resources.openfolderHS;
            this.btnBackupTo.Location = new System.Drawing.Point(229, 14);
            this.btnBackupTo.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupTo.Name = "btnBackupTo";
            this.btnBackupTo.Size = new System.Drawing.Size(24, 24);
            this.btnBackupTo.TabIndex = 1;
            this.btnBackupTo.UseVisualStyleBackColor = true;
            this.btnBackupTo.Click += new System.EventHandler(this.btnBackupTo_Click);
            // 
            // lblLastBackup
            // 
            this.lblLastBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastBackup.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblLastBackup.Location = new System.Drawing.Point(88, 1);
            this.lblLastBackup.Name = "lblLastBackup";
            this.lblLastBackup.Size = new System.Drawing.Size(168, 11);
            this.lblLastBackup.TabIndex = 11;
            this.lblLastBackup.Text = "2007/12/12 23:59:59";
            this.lblLastBackup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PropPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.lblLastBackup);
            this.Controls.Add(this.chkLump);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.udGenerations);
            this.Controls.Add(this.chkGenerations);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lblBackupTo);
            this.Controls.Add(this.txtBackupTo);
            this.Controls.Add(this.btnBackupTo);
            this.MinimumSize = new System.Drawing.Size(250, 173);
            this.Name = "PropPage";
            this.Size = new System.Drawing.Size(256, 173);
            ((System.ComponentModel.ISupportInitialize)(this.udGenerations)).EndInit();
            this.ctxList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}

/*
 * Main window of a backup tool. Each tab hosts a PropPage that edits one BackupProp, and the list
 * of those props lives in a KanniBackupSetting that is loaded and saved through Common.LoadSetting
 * and Common.SaveSetting. Backups run synchronously on the UI thread through BackupExec. Its Copy
 * and BackupInfo events drive the progress dialog and a blinking tray icon, pumping messages with
 * DoEvents so the window keeps repainting. The Active setter locks the UI for a run and restores
 * the auto-backup timer afterwards. Window options persist in application settings, and
 * propChanged plus a trailing '*' on tab captions track unsaved edits until the next successful
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.BackupCore;
using TelteLix.KanniBackup.Util;

namespace TelteLix.KanniBackup
{
	/// <summary>
	/// Every tab page's Controls[0] is a PropPage; the casts throughout this class depend on that
	/// shape, which GetNewPropPage builds.
	/// </summary>
	public class MainForm : Form {
		//----------------------------------------------------------------------------
		// Datafield
		//----------------------------------------------------------------------------
		#region MainForm Datafield
		#region define value

		/// <summary>タブ最大数</summary>
		private const int TAB_MAX = 20;

		#endregion // define value

		#region private datafield

		/// <summary>設定関連情報</summary>
		private KanniBackupSetting setting = new KanniBackupSetting();

		/// <summary>プロパティ変更フラグ</summary>
		private bool propChanged;

		/// <summary>プロパティファイル保存先</summary>
		private string settingFile = "KanniBackup.xml";

		/// <summary>進捗表示ダイアログ</summary>
		private ProgressDialog progressDialog = new ProgressDialog();

		/// <summary>自動実行の起点となる時間</summary>
		private DateTime autoExecStartTime = DateTime.Now;

		/// <summary>自動実行フラグ</summary>
		private bool autoExecFlg = false;

		/// <summary>NotifyIconの点滅フラグ</summary>
		private bool notifyIconBlinkFlg = false;

		/// <summary>タブ移動関連処理のマウスクリック位置</summary>
		private Point tab_click_point = Point.Empty;

		/// <summary>タブ移動時移動元Index</summary>
		private int tab_move_from_index = -1;

		/// <summary>タブ移動時移動先Index</summary>
		private int tab_move_to_index = -1;
		#endregion // private datafield

		#region public datafield
		#endregion // public datafield

		#endregion // MainForm Datafield
		//----------------------------------------------------------------------------
		// property
		//----------------------------------------------------------------------------
		#region MainForm property


		private BackupProp activeProp {
			// Reads the prop of whichever tab is selected, so it throws when no tab is selected,
			// and any code that removes or moves tabs must read it before the selection changes.
			get {
				PropPage pp = (PropPage)tabBackup.SelectedTab.Controls[0];
				return pp.GetProperties();
			}
		}

		private BackupProp[] Props {
			get {
				// Builds a new array in tab order on every read, so its order follows the tabs as
				// displayed, including after a drag move.
				BackupProp[] props = new BackupProp[tabBackup.TabPages.Count];
				for(int i=0; i<tabBackup.TabPages.Count; i++) {
					props[i] = ((PropPage)tabBackup.TabPages[i].Controls[0]).GetProperties();
				}
				return props;
			}
		}


		/// <summary>
		/// 処理中フラグ
		/// </summary>
		/// <value>外部から設定する場合はtrue:待機 false:処理中を設定する</value>
		private bool Active {
			// False locks every control that could start another backup or edit settings during a
			// run and always stops the auto-backup timer; true unlocks them and re-enables the
			// timer only if auto execution is checked. The tray menu items are touched only while
			// the tray icon is shown.
			set {
				tabBackup.Enabled = value;
				btnAddTab.Enabled = value;
				menuStrip.Enabled = value;
				btnBackupExec.Enabled = value;
				btnBackupExecLump.Enabled = value;

				//タイマー作動中なら停止
				if(value) {
					//activeなら自動実行設定に依存
					timerBackup.Enabled = menuAutoExecute.Checked;
				} else {
					//非active なら無条件ストップ
					timerBackup.Enabled = false;
				}

				//ResidentIcon関連
				if(notifyIcon.Visible) {
					menuResidentBackup.Enabled = value;
					menuResidentBackupLump.Enabled = value;
					menuResidentBackupLumpAndShutDown.Enabled = value;
					menuResidentExit.Enabled = value;
				}
			}
		}


		public bool ShowAtStart {
			get {
				// False only when both resident and start-minimized are checked; e.g. resident on
				// with minimize off gives true, so the window is shown.
				return !(menuResident.Checked && menuMinimize.Checked);
			}
		}

		#endregion // MainForm property

		//----------------------------------------------------------------------------
		// method
		//----------------------------------------------------------------------------
		#region MainForm method
		//--------------------------------------------------
		// constructor / destructor
		//--------------------------------------------------
		/// <summary>Windowsフォーム デザイナでサポートされるコンストラクタです。</summary>
		public MainForm() {
			//Mono では InitializeComponent 中の Resize で保存値が上書きされるので、先に取っておく
			Size savedSize = TelteLix.KanniBackup.Properties.Settings.Default.Size;
			//
			// InitializeComponent() の呼び出しは、Windows フォーム デザイナで必要です。
			//
			InitializeComponent();

			Console.WriteLine(base.Location);
			//コントロールにツールチップを設定する
			toolTip.SetToolTip(btnAddTab, "設定タブを追加する。");
			toolTip.SetToolTip(btnBackupExec,"現在表示中のタブ設定でバックアップを開始。");
			toolTip.SetToolTip(btnBackupExecLump,"すべてのタブ設定でバックアップを開始。");

			//アイコンの設定
			this.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup;
			this.notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16;

			//前回値の復帰
			this.menuResident.Checked = TelteLix.KanniBackup.Properties.Settings.Default.Resident;
			this.menuMinimize.Checked = TelteLix.KanniBackup.Properties.Settings.Default.MinimizeStart;
			// Assigning Checked raises CheckedChanged when the value differs, so restoring true
			// for auto execution and logging also runs their handlers, which enable the timer and
			// start the log file.
			this.menuAutoExecute.Checked = TelteLix.KanniBackup.Properties.Settings.Default.AutoExecute;
			this.menuWinPos.Checked = TelteLix.KanniBackup.Properties.Settings.Default.SaveLocation;
			this.menuLogOutput.Checked = TelteLix.KanniBackup.Properties.Settings.Default.LogOutput;

			if(this.menuResident.Checked) {
				this.notifyIcon.Visible = true;
			}

			//自動実行が有効になっていれば自動実行を開始
			if(this.menuAutoExecute.Checked) {
				// Intervals are counted in whole minutes from autoExecStartTime, so it is reset
				// before the timer starts.
				this.ResetTimer();
				this.timerBackup.Enabled = true;
			}

			//前回終了時のWindow位置を信じて利用する
			if(this.menuWinPos.Checked) {
				// Manual is required for the assigned Location to be honoured when the form is
				// first shown.
				this.StartPosition = FormStartPosition.Manual;
				this.Location = TelteLix.KanniBackup.Properties.Settings.Default.Location;
				this.Size = savedSize;

			} else {
				this.StartPosition = FormStartPosition.WindowsDefaultLocation;
			}

			//各設定の正しさのメンドウは起動後にみる。
			Init();
		}

		/// <summary>
		/// ファイル名を指定したコンストラクタ
		/// </summary>
		/// <param name="filePath"></param>
		public MainForm(string filePath)  : this() {
			// ファイルの存在確認
			if(!File.Exists(filePath)) {
				// A missing path is reported and blanked, so File.Exists below is false and the
				// empty configuration built by Init stays in place with no file name; the next
				// save then goes through Save As.
				MessageBox.Show("設定ファイルが存在ません。\n"+filePath+"\n新規作成します。","簡易バックアップ.NET",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				filePath="";
			}

			settingFile = filePath;
			if(File.Exists(settingFile)) {
				LoadSettingFile(settingFile);
			}
		}


		//--------------------------------------------------
		// event handler
		//--------------------------------------------------

		#region Form event handler

		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			//Formの閉じるボタン > 終了のつもり
			//最終的なプロパティの寄せ集め。
			if(e.CloseReason == CloseReason.UserClosing) {
				// The close box either hides to the tray (minimizing makes MainForm_Resize hide
				// the window while resident) or goes through menuExit_Click with a null sender, so
				// the unsaved-changes prompt runs and Application.Exit ends the program instead of
				// this close.
				if(this.menuResident.Checked) {
					e.Cancel = true;
					this.WindowState = FormWindowState.Minimized;
				} else {
					e.Cancel = true;
					this.menuExit_Click(null, null);
				}
			} else {
				//Mono の Application.Exit は FormClosed を発生させないので、ここでも保存する
				this.MainForm_FormClosed(sender, null);
			}
		}

		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			// Writes the option checkboxes and the current settings file path back to the
			// application settings; Size is stored by MainForm_Resize and Location only by
			// menuWinPos_Click.
			TelteLix.KanniBackup.Properties.Settings.Default.Resident = this.menuResident.Checked;
			TelteLix.KanniBackup.Properties.Settings.Default.MinimizeStart = this.menuMinimize.Checked;
			TelteLix.KanniBackup.Properties.Settings.Default.AutoExecute = this.menuAutoExecute.Checked;

			TelteLix.KanniBackup.Properties.Settings.Default.SaveLocation = this.menuWinPos.Checked;

			TelteLix.KanniBackup.Properties.Settings.Default.LogOutput = this.menuLogOutput.Checked;

			TelteLix.KanniBackup.Properties.Settings.Default.SettingFile = this.settingFile;

			TelteLix.KanniBackup.Properties.Settings.Default.Save();
		}

		private void MainForm_Resize(object sender, System.EventArgs e) {
			//常駐時 最小化で最小化ではなく非表示にする
			if(this.menuResident.Checked && this.WindowState == FormWindowState.Minimized) {
				// While resident, a minimized window is hidden so it lives only in the tray until
				// notifyIcon_DoubleClick or the Open item shows it again.
				this.Hide();
			}

			//ウィンドウサイズ保存（準備）
			if(this.WindowState != FormWindowState.Minimized) {
				// Only a non-minimized size is recorded, so the size saved at exit is the last
				// normal or maximized one.
				TelteLix.KanniBackup.Properties.Settings.Default.Size = this.Size;
			}
		}

		private void btnAddTab_Click(object sender, System.EventArgs e) {
			this.AddTab();
		}

		private void btnBackupExec_Click(object sender, System.EventArgs e) {
			// activeProp is read several times below; each read goes through the selected tab, and
			// the tab control stays disabled while Active is false.
			DialogResult dr = MessageBox.Show("バックアップを開始します。\n["+this.activeProp.Title+"]","バックアップ",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
			if( dr == DialogResult.Cancel) return;

			this.Active = false;
			this.UseWaitCursor = true;

			try {
				// Each run uses a new BackupExec with this form's handlers subscribed. Execute
				// returns only when the run ends, and the Count of its list is reported as the
				// number of copied files.
				BackupExec be = new BackupExec();
				be.Copy += new BackupExec.CopyEvent(Backup_Copy);
				be.BackupInfo += new BackupExec.BackupEvent(Backup_Info);

				List<string[]> result = be.Execute(this.activeProp);
				// The backup date is stamped on the prop and shown on the page, then
				// menuSave_Click persists it, which opens Save As if no settings file has been
				// chosen yet.
				this.activeProp.LastBackupDate = DateTime.Now;
				((PropPage)tabBackup.SelectedTab.Controls[0]).RefreshLastUpdate();

				MessageBox.Show("バックアップ完了\n"+result.Count+"個のファイルをコピーしました。","バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

				menuSave_Click(null,null);
			} catch(BackupUserAbortException ex) {
				// A user abort is reported as a warning, while other BackupException failures and
				// unexpected exceptions are shown as errors. In all three cases nothing is saved.
				MessageBox.Show("処理を中断しました。\n" + ex.Message, "バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}catch(BackupException ex) {
				MessageBox.Show(ex.Message + "\nバックアップが完了しませんでした。","バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} catch(Exception ex) {
				MessageBox.Show("予期せぬエラーが発生しました。\n["+ex.Message+"]\n処理を終了します。","バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} finally {
				// Runs on success and failure alike, so the UI is always unlocked and the auto
				// timer restored.
				this.Active = true;
				this.UseWaitCursor = false;
				this.Activate();
			}
		}

		private void btnBackupExecLump_Click(object sender, System.EventArgs e) {
			DialogResult dr = MessageBox.Show("一括バックアップを開始します。\n","一括バックアップ",MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if( dr == DialogResult.Cancel) return;

			this.Active = false;
			this.UseWaitCursor = true;

			try {
				BackupExec be = new BackupExec();
				be.Copy += new BackupExec.CopyEvent(Backup_Copy);
				be.BackupInfo += new BackupExec.BackupEvent(Backup_Info);
				// Runs every tab's prop in tab order through one BackupExec. Only the selected
				// page's last-update display is refreshed afterwards; other pages refresh when
				// selected, through tabBackup_Selected.
				be.ExecuteAll(Props);

				MessageBox.Show("一括バックアップ完了","一括バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				//最後のバックアップの日付を更新しないといかん
				((PropPage)tabBackup.SelectedTab.Controls[0]).RefreshLastUpdate();
				menuSave_Click(null,null);
			} catch(BackupUserAbortException ex) {
				MessageBox.Show("処理を中断しました。\n" + ex.Message, "一括バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} catch(BackupException ex) {
				MessageBox.Show(ex.Message + "\nバックアップが完了しませんでした。","一括バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} catch(Exception ex) {
				MessageBox.Show("予期せぬエラーが発生しました。\n["+ex.Message+"]\n処理を終了します。","一括バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} finally {
				this.Active = true;
				this.UseWaitCursor = false;
				this.Activate();
			}
		}

		private void menuBackupLumpAndShutDown_Click(object sender, System.EventArgs e) {
			// Button2 makes Cancel the default, so pressing Enter does not start a backup that
			// ends in shutdown.
			DialogResult dr = MessageBox.Show("一括バックアップを開始します。\n完了後にマシンをシャットダウンします。","一括バックアップ＆シャットダウン",MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if( dr == DialogResult.Cancel) return;

			this.Active = false;
			this.UseWaitCursor = true;

			try {
				BackupExec be = new BackupExec();
				be.Copy += new BackupExec.CopyEvent(Backup_Copy);
				be.BackupInfo += new BackupExec.BackupEvent(Backup_Info);
				be.ExecuteAll(Props);

				((PropPage)this.tabBackup.SelectedTab.Controls[0]).Refresh();
					menuSave_Click(null,null);

				// Reached only when ExecuteAll and the save returned without throwing, so any
				// exception skips the shutdown; a user abort is swallowed without a message.
				Common.ShutdownWithQuery(this);

			} catch(BackupUserAbortException) {
			} catch(BackupException ex) {
				MessageBox.Show(ex.Message + "\nバックアップが完了しませんでした。","一括バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} catch(Exception ex) {
				MessageBox.Show("予期せぬエラーが発生しました。\n["+ex.Message+"]\n処理を終了します。","一括バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} finally {
				this.Active = true;
				this.UseWaitCursor = false;
				this.Activate();
			}
		}

		private void tabBackup_DoubleClick(object sender, System.EventArgs e) {
			this.TitleChange();
		}

		private void tabBackup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			//どうやらここで選択対象にしておかないと反映が遅いようだ
			if(e.Button == MouseButtons.Right) {
				// Selecting the tab under a right-click before the context menu opens makes its
				// commands, which all act on the selected tab, apply to the tab that was clicked.
				for ( int i = 0; i < tabBackup.TabPages.Count; i++ ) {
					Rectangle r = tabBackup.GetTabRect(i);
					if ( r.Contains(e.X,e.Y)) {
						this.tabBackup.SelectedIndex = i;
						break;
					}
				}
			} else if(e.Button == MouseButtons.Left) {
				System.Console.WriteLine("MouseDown:"+e.Location);
				// A left press on a tab header records where it happened and which tab it hit,
				// arming tabBackup_MouseMove to start a drag.
				for ( int i = 0; i < tabBackup.TabPages.Count; i++ ) {
					if(tabBackup.GetTabRect(i).Contains(e.X, e.Y)) {
						this.tab_click_point = e.Location;
						this.tab_move_from_index = i;
						break;
					}
				}
			}
		}

		private void tabBackup_Selected(object sender, System.Windows.Forms.TabControlEventArgs e) {
			// SelectedIndex is -1 while MoveTab has deselected everything, and SelectedTab would
			// then be null.
			if(tabBackup.SelectedIndex != -1)
				((PropPage)tabBackup.SelectedTab.Controls[0]).RefreshLastUpdate();
		}

		private void tabBackup_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {

			if(!this.tab_click_point.IsEmpty && e.Button == MouseButtons.Left) {
				//押したままドラッグしたかどうかを判定する。
				Rectangle ss = new Rectangle(new Point(this.tab_click_point.X - SystemInformation.DragSize.Width/2, this.tab_click_point.Y - SystemInformation.DragSize.Height /2), SystemInformation.DragSize);
				// A drag starts only after the pointer leaves a DragSize box centred on the press
				// point; e.g. a 4x4 DragSize and a press at (50,10) give a 4x4 box at (48,8), so
				// jitter during a click does not start a drag.
				if(!ss.Contains(e.Location)) {
					//クリックした位置からドラッグしたらD＆Dを開始する
					this.tabBackup.DoDragDrop(this.tabBackup.TabPages[this.tab_move_from_index], DragDropEffects.All);
					// DoDragDrop returns only after the drag ends; clearing the press point then
					// stops further moves from starting another drag until the next MouseDown.
					this.tab_click_point = Point.Empty;
				}
			}
		}

		private void tabBackup_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			//ドラッグエリアに入ってきた時の動作
			if( (string)e.Data.GetData(DataFormats.StringFormat) == "hoge") {
				for ( int i = 0; i < tabBackup.TabPages.Count; i++ ) {
					Rectangle r = RectangleToScreen(tabBackup.GetTabRect(i));
					System.Console.WriteLine(r.ToString()+ ":" + e.ToString());
					if( r.Contains( e.X, e.Y )) {
						e.Effect = DragDropEffects.Move;
					}
				}
			}
		}

		private void tabBackup_DragLeave(object sender, System.EventArgs e) {
			// Hides the insertion marker when the pointer leaves the tab control.
			picDropPoint.Visible = false;
		}

		private void tabBackup_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			if(sender != this.tabBackup) {
				// 他の子コントロールの上にドラッグ（ドロップ）されている
				e.Effect = DragDropEffects.None;
			} else {
				// dragging within TabControl 
				// 挿入位置を示す線を表示する

				//フォームに対するマウスの位置を取得する
				Point point = tabBackup.PointToClient(new Point(e.X, e.Y));
				// Drag coordinates arrive in screen space and are converted to tab control client
				// space before the headers are hit-tested. If the pointer is over no header, the
				// target index and marker keep their last values.
				for(int i = 0; i<tabBackup.TabCount; i++) {
					Rectangle rect = tabBackup.GetTabRect(i);

					if(rect.Contains(point)) {
						if(this.tab_move_from_index != i) {
							this.tab_move_to_index = i;
							e.Effect = DragDropEffects.Move;

							//挿入位置を赤い線で示します (insert indicator above tab header)
							if(tab_move_to_index < tab_move_from_index) {
								// Moving left places the marker just before the target's left
								// edge; moving right places it just after its right edge, offset
								// by tabBackup.Left because picDropPoint belongs to the form. E.g.
								// header Left 80, Width 60, tabBackup.Left 4 and marker width 2
								// give 82 when moving left and 144 when moving right.
								picDropPoint.Left = tabBackup.Left+tabBackup.GetTabRect(i).Left - picDropPoint.Width;
							} else {
								picDropPoint.Left = tabBackup.Left+tabBackup.GetTabRect(i).Left + tabBackup.GetTabRect(i).Width;
							}

							picDropPoint.Visible = true;
						} else {
							// Hovering over the dragged tab itself clears the target, so a drop
							// there moves nothing.
							picDropPoint.Visible = false;
							this.tab_move_to_index = -1;
							e.Effect = DragDropEffects.None;
						}

						break;
					}
				}
			}
		}

		private void tabBackup_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			picDropPoint.Visible = false;
			System.Console.WriteLine("Tab "+this.tab_move_from_index+" move to "+this.tab_move_to_index);

			// A move happens only when the drop target differs from the source tab.
			if(this.tab_move_from_index != this.tab_move_to_index) {
				this.MoveTab(this.tab_move_from_index, this.tab_move_to_index);
			}
		}

		private void tabBackup_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			// Shows a hand cursor while a move is allowed.
			if((e.Effect & DragDropEffects.Move) == DragDropEffects.Move) {
				Cursor.Current = System.Windows.Forms.Cursors.Hand;
			}
		}

		private void tabBackup_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e) {
			// Escape cancels the drag, and the marker is hidden here directly.
			if(e.EscapePressed) {
				this.picDropPoint.Visible = false;
				e.Action = DragAction.Cancel;
			}
		}

		private void Backup_Copy(string title, string filePath, int nowCnt, int totalCnt) {
			// The progress dialog is shown only while the main window is visible, so a run started
			// from the tray reports progress through the tray tooltip alone.
			if(this.Visible && !this.progressDialog.Visible) {
				this.progressDialog.Show(this);
			}

			Label[] status = this.progressDialog.Status;
			ProgressBar pb = this.progressDialog.PB;

			if(status[0].Text != "コピーしています。") {
				status[0].Text = "コピーしています。";
			}

			status[1].Text = Path.GetFileName(filePath);
			status[2].Text = "("+nowCnt+"/"+totalCnt+")";

			// Maximum is set before Value so that nowCnt is within range when it is assigned.
			if(pb.Maximum != totalCnt) {
				pb.Maximum = totalCnt;
			}
			pb.Value = nowCnt;

			// Integer percentage with a guard for an empty run: nowCnt 3 of totalCnt 8 gives 300/8
			// = 37, and totalCnt 0 gives 0 instead of a division by zero.
			int p = totalCnt == 0 ? 0 : (100 * nowCnt / totalCnt);

			string cap = "簡易バックアップ.NET - バックアップ中["+title+"]("+p+"%)";
			// The tooltip is reassigned only when the text changes, that is when the percentage or
			// title moves.
			if(this.notifyIcon.Text != cap) {
				this.SetNotifyIconText(cap);
			}

			// The backup runs on the UI thread, so pumping messages here lets the dialog repaint
			// and handle its buttons between files.
			System.Windows.Forms.Application.DoEvents();
		}

		private void Backup_Info(string title, BackupExec.EventType eventType , string info) {
			Label[] status = this.progressDialog.Status;
			// START and FINISH or ABORT bracket a run: they show and hide the dialog, start and
			// stop the blink timer and swap the tray icon. The phases in between only relabel the
			// dialog and tooltip.
			switch(eventType) {
			case BackupExec.EventType.START:
				this.progressDialog.Init();
				if(this.Visible && !this.progressDialog.Visible) {
					this.progressDialog.Show(this);
				}

				//NotifyIconを点滅させる
				timerNotifyIcon.Enabled = true;

				//全部クリアするのとか、最初だけそれっぽくやっときたいわよね
				status[0].Text = "開始します。";
				status[1].Text = info;

				this.progressDialog.Title = title;

				// Starts with the alternate icon and the flag false, so the first blink tick shows
				// the normal icon.
				notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16A;
				notifyIconBlinkFlg = false;
				this.SetNotifyIconText("簡易バックアップ.NET - バックアップ中["+title+"]");
				break;

			case BackupExec.EventType.BEFORE_WORK:
				// Cancel is enabled from the target search on, which includes the copy phase, and
				// is disabled again for deletion and after-work.
				this.progressDialog.CancelEnabled = true;
				status[0].Text = "対象を探しています。";
				status[1].Text = info;

				this.SetNotifyIconText("簡易バックアップ.NET - 対象検索中["+title+"]");
				break;

			case BackupExec.EventType.DELETE:
				this.progressDialog.CancelEnabled = false;
				status[0].Text = "削除処理を行っています。";
				status[1].Text = info;
				status[2].Text = "";

				this.SetNotifyIconText("簡易バックアップ.NET - 削除処理中["+title+"]");
				break;

			case BackupExec.EventType.AFTER_WORK:
				this.progressDialog.CancelEnabled = false;
				status[0].Text = "後処理をしています。";
				status[1].Text = info;
				status[2].Text = "";

				this.SetNotifyIconText("簡易バックアップ.NET - 後処理中["+title+"]");
				break;

			case BackupExec.EventType.FINISH:
				status[0].Text = "完了しました。";
				status[1].Text = info;
				status[2].Text = "";

				this.progressDialog.Hide();

				//NotifyIconの点滅を解除する
				timerNotifyIcon.Enabled = false;
				// This fixed text fits the tooltip limit, so it is assigned directly.
				notifyIcon.Text = "簡易バックアップ.NET";
				notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16;
				break;

			case BackupExec.EventType.ABORT:
				status[0].Text = "中断しました。";
				status[1].Text = info;

				this.progressDialog.Hide();

				//NotifyIconの点滅を解除する
				timerNotifyIcon.Enabled = false;
				notifyIcon.Text = "簡易バックアップ.NET";
				notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16;
				break;

			default:
				break;
			}

			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// NotifyIconのテキストは63文字までなので、長いタブ名は切り詰めて設定する
		/// </summary>
		private void SetNotifyIconText(string text) {
			// E.g. a 70-character caption keeps only its first 63 characters; shorter text is used
			// as is.
			this.notifyIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
		}
		#endregion //Form event handler

		#region menu event handler
		private void menuNew_Click(object sender, System.EventArgs e) {
			if(this.propChanged) {
				// Button2 makes No the default, so Enter keeps the unsaved changes.
				DialogResult dr = MessageBox.Show("設定が変更されています。\n破棄されますがよろしいですか？","新規作成", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(dr == DialogResult.No)
					return;
			}

			this.Init();
		}

		private void menuLoad_Click(object sender, System.EventArgs e) {
			if(this.propChanged) {
				DialogResult dr = MessageBox.Show("設定が変更されています。\n破棄されますがよろしいですか？","開く", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if(dr == DialogResult.No)
					return;
			}

			// Clearing FileName stops the dialog from proposing the designer's placeholder or a
			// previous name; nothing is loaded unless OK is pressed.
			openFileDialog.FileName = "";
			DialogResult result = openFileDialog.ShowDialog(this);
			string fileName = openFileDialog.FileName;

			if(result == DialogResult.OK) {
				LoadSettingFile(fileName);
			}
		}

		private void menuSave_Click(object sender, System.EventArgs e) {
			// With no file chosen yet, saving falls through to Save As.
			if(settingFile=="") {
				this.menuSaveAs_Click(sender,e);
			} else {
				this.SaveSettingFile(settingFile);
			}
		}


		private void menuSaveAs_Click(object sender, System.EventArgs e) {
			// Proposes the current file, or a default name for a new configuration.
			if(settingFile == "") {
				saveFileDialog.FileName = "KanniBackup.xml";
			} else {
				saveFileDialog.FileName = settingFile;
			}
			DialogResult result = saveFileDialog.ShowDialog(this);

			if(result == DialogResult.OK) {
				// settingFile takes the chosen path before the write, and the title bar is updated
				// only if the write succeeds.
				settingFile = saveFileDialog.FileName;
				if(SaveSettingFile(settingFile)) {
					this.SetAppSubTitle(System.IO.Path.GetFileName(this.settingFile));
				}
			}
		}

		private void menuExit_Click(object sender, System.EventArgs e) {
			// With unsaved changes the user gets Yes, No or Cancel. Yes saves through
			// menuSave_Click, which may itself open Save As, and Cancel leaves the program
			// running.
			bool exec = true;
			if(this.propChanged) {
				DialogResult dr = MessageBox.Show("設定が変更されています。\n保存しますか？","終了", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(dr) {
				case DialogResult.Yes:
					//保存処理
					this.menuSave_Click(null, null);
					break;
				case DialogResult.No:
					//保存せずプログラム終了
					break;
				case DialogResult.Cancel:
					//キャンセル
					exec = false;
					break;
				default:
					break;
				}
			}

			if(exec) {
				// propChanged is cleared first so that re-entry through MainForm_FormClosing does
				// not prompt again, and the tray icon is removed before exit. A null sender comes
				// from MainForm_FormClosing, whose close was already cancelled, so Close is
				// skipped and Application.Exit ends the program.
				this.propChanged = false;
				this.notifyIcon.Visible = false;
				if(sender != null) {
					this.Close();
				}
				Application.Exit();
			}
		}

		private void menuVer_Click(object sender, System.EventArgs e) {
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void menuWinPos_Click(object sender, System.EventArgs e) {
			if(this.Visible) {
				// Checking the item while the window is visible snapshots position, size and the
				// first tab's column widths. GetNewPropPage later applies those widths to every
				// page it creates.
				if(this.menuWinPos.Checked) {
					Properties.Settings.Default.Location = this.Location;
					Properties.Settings.Default.Size = this.Size;

					Properties.Settings.Default.ColWidth = ((PropPage)this.tabBackup.TabPages[0].Controls[0]).ColWidth;
				}
			}
		}

		private void menuLink_Click(object sender, System.EventArgs e) {
			DialogResult result = MessageBox.Show("TelteLixのサイトを開きますか？","自己主張",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(result == DialogResult.Yes) {
				System.Diagnostics.Process.Start("http://teltelix.example");
			}
		}

		private void menuAddTab_Click(object sender, System.EventArgs e) {
			this.AddTab();
		}

		private void menuTab_DropDownOpening(object sender, System.EventArgs e) {
			//タブが1つだったら削除できない
			if(this.tabBackup.TabPages.Count == 1) {
				this.menuDelTab.Enabled = false;
			} else {
				this.menuDelTab.Enabled = true;
			}

			TabsDropDownItemsGenerate(this.menuTabs);
		}

		private void ctxTab_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			Console.WriteLine(((ContextMenuStrip)sender).SourceControl.Name);

			//タブが1つだったら削除できない
			if(this.tabBackup.TabPages.Count == 1) {
				this.DelTabToolStripMenuItem.Enabled = false;
			} else {
				this.DelTabToolStripMenuItem.Enabled = true;
			}

			TabsDropDownItemsGenerate(this.TabsToolStripMenuItem);
		}

		private void TabsDropDownItemsGenerate(ToolStripMenuItem tsmi) {
			// The list is cleared and rebuilt from the current tabs each time the menu opens. Each
			// item's Tag holds its TabPage, which tsi_Click selects.
			tsmi.DropDownItems.Clear();
			foreach(TabPage tp in this.tabBackup.TabPages) {
				ToolStripItem tsi = tsmi.DropDownItems.Add(tp.Text);
				tsi.Tag = tp;
				tsi.Click += this.tsi_Click;
			}
		}

		private void tsi_Click(object sender, System.EventArgs e) {
			ToolStripItem o = (ToolStripItem)sender;
			TabPage tp = (TabPage)o.Tag;
			this.tabBackup.SelectedTab = tp;
		}

		private void TitleChange_Click(object sender, System.EventArgs e) {
			this.TitleChange();
		}

		private void CopyTabMenu_Click(object sender, System.EventArgs e) {
			this.CopyTab();
		}

		private void DeleteTabMenu_Click(object sender, System.EventArgs e) {
			this.DelTab();
		}

		/// <summary>
		/// Start-minimized only takes effect together with resident mode (see ShowAtStart), so it
		/// is enabled only then.
		/// </summary>
		private void menuOption_DropDownOpening(object sender, System.EventArgs e) {
			//常駐・非常駐
			menuMinimize.Enabled = menuResident.Checked;
		}

		private void menuResident_CheckedChanged(object sender, System.EventArgs e) {
			//trayにicon出すか、トレイを使わないかか？　非常駐なら見えないでOK
			this.notifyIcon.Visible = menuResident.Checked;

		}

		private void menuResidentOpen_Click(object sender, System.EventArgs e) {
			this.Visible = true;
			this.WindowState = FormWindowState.Normal;
		}

		private void notifyIcon_DoubleClick(object sender, System.EventArgs e) {
			// Toggles between hidden in the tray and shown in the normal state.
			if(this.Visible) {
				this.WindowState = FormWindowState.Minimized;
				this.Visible = false;
			} else {
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
			}
		}

		private void menuFile_DropDownOpening(object sender, System.EventArgs e) {
			// The log path is relative, so it resolves against the current working directory; it
			// is the same name LogStateUpdate passes to LogWriter.SetLog.
			menuOpenLog.Enabled = System.IO.File.Exists("KanniBackup.log");
		}

		private void ctxResident_Opening(object sender, CancelEventArgs e) {
			menuResidentOpenLog.Enabled = System.IO.File.Exists("KanniBackup.log");
		}

		private void menuOpenLog_Click(object sender, System.EventArgs e) {
			ProcessStartInfo psi = new ProcessStartInfo("KanniBackup.log");
			psi.ErrorDialog = true;
			// UseShellExecute opens the log with the program associated with its file type.
			// ErrorDialog lets the shell report its own errors, and any exception is also shown
			// here.
			psi.UseShellExecute = true;
			try {
				Process.Start(psi);
			} catch(Exception ex) {
				MessageBox.Show("ログファイルが開けませんでした。\n[" + ex.Message + "]");
			}
		}


		private void menuLogOutput_CheckedChanged(object sender, System.EventArgs e) {
			LogStateUpdate();
		}

		#endregion // menu event handler

		#region subroutine

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Init() {
			// Resets to an unsaved, unnamed configuration holding one default prop.
			// RefreshTabPages then replaces every tab, including the designer's tabPage1, with one
			// page for that prop.
			this.settingFile = "";

			this.setting = new KanniBackupSetting();

			BackupProp bp = new BackupProp();
			bp.Title = "簡易バックアップ";

			setting.AddBackupProp(bp);

			SetAppSubTitle(settingFile);
			this.propChanged = false;

			this.RefreshTabPages();
		}


		/// <summary>
		/// デフォルトのタブの追加
		/// </summary>
		private void AddTab() {
			// At most TAB_MAX (20) tabs; with 20 already open the add is refused with a warning.
			if(this.tabBackup.TabCount >= TAB_MAX) {
				MessageBox.Show("タブは" + TAB_MAX + "個以下でお願いします。","タブ追加",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			this.SuspendLayout();

			// The 15-digit millisecond timestamp gives each new tab a distinct default title. The
			// caption gets '*' to mark it unsaved, and ClearChanged strips that mark after a save.
			string tabName = "簡易バックアップ_" + DateTime.Now.ToString("yyMMddHHmmssfff");

			TabPage tp = this.GetNewPropPage(tabName+"*");
			PropPage pp = (PropPage)tp.Controls[0];

			// The prop obtained from the new page is the one registered in the settings list.
			BackupProp bp = pp.GetProperties();
			bp.Title = tabName;

			this.setting.AddBackupProp(bp);
			//バックアップ設定一覧に追加
			this.tabBackup.TabPages.Add(tp);

			this.tabBackup.SelectTab(tp);

			this.ResumeLayout();

			this.propChanged = true;
		}

		/// <summary>
		/// 現在の設定を複製する
		/// </summary>
		private void CopyTab() {
			if(this.tabBackup.TabCount >= TAB_MAX) {
				MessageBox.Show("タブは" + TAB_MAX + "個以下でお願いします。","タブ追加",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			this.SuspendLayout();

			string tabName = this.activeProp.Title;
			// 複製するときだけ対策入れるくらいで
			// かっこ悪いんだよなぁwww
			if(tabName.Length > 34) {
				tabName = tabName.Substring(0,34);
			}

			tabName = tabName + "_" + DateTime.Now.ToString("yyMMddHHmmssfff");
			
			TabPage tp = this.GetNewPropPage(tabName+"*");
			PropPage pp = (PropPage)tp.Controls[0];


			// The clone is attached to the new page and registered in the settings list under the
			// new title, separate from the prop it was copied from.
			BackupProp bp = this.activeProp.Clone();
			pp.SetProperties(bp);
			bp.Title = tabName;

			this.setting.AddBackupProp(bp);
			this.tabBackup.TabPages.Add(tp);

			this.tabBackup.SelectTab(tp);
			this.ResumeLayout();
			this.propChanged = true;
		}

		/// <summary>
		/// タブの削除
		/// </summary>
		private void DelTab() {
			//ユーザに削除の確認をとる
			DialogResult result = MessageBox.Show("タブを削除します。\n元には戻せません。","タブ削除",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);

			if(result == DialogResult.OK) {
				// activeProp reads whichever tab is selected, so the settings entry has to be
				// removed before the tab itself; the other order would remove the wrong prop.
				this.SuspendLayout();

				//バックアップ設定一覧から削除
				this.setting.RemoveBackupProp(this.activeProp);
				this.tabBackup.Focus();
				this.tabBackup.TabPages.Remove(this.tabBackup.SelectedTab);
				//選択が移ったタブのページを表示する(Mono は移すだけで表示しない)
				this.tabBackup.SelectedTab.Show();

				this.ResumeLayout();				
				this.propChanged = true;
			}
		}

		private void MoveTab(int from_index, int to_index) {
			// Reorders the settings list by the drag indices so a save keeps the same order as the
			// tabs.
			this.setting.MoveBackupProp(this.tab_move_from_index, this.tab_move_to_index);
			this.SuspendLayout();
			TabPage tp = this.tabBackup.TabPages[from_index];
			//選択を外してから抜く(Mono は最後のタブを抜くと前のタブを表示し、隠さずに残す)
			this.tabBackup.SelectedIndex = -1;
			// Remove-then-insert semantics: moving index 0 to 2 in [A,B,C] gives [B,C] and then
			// [B,C,A].
			this.tabBackup.TabPages.Remove(tp);
			this.tabBackup.TabPages.Insert(to_index, tp);
			this.tabBackup.SelectTab(to_index);
			this.ResumeLayout();
			this.propChanged = true;
		}

		/// <summary>
		/// Tabの設定内容をすべて変更
		/// </summary>
		private void RefreshTabPages() {
			this.tabBackup.Focus();
			// Clearing and rebuilding gives every page a new PropPage bound to a prop of the
			// current setting.
			this.tabBackup.TabPages.Clear();

			foreach(BackupProp prop in setting.BackupProps) {
				TabPage tp = GetNewPropPage(prop.Title);
				PropPage pp = (PropPage)tp.Controls[0];
				pp.SetProperties(prop);

				this.tabBackup.TabPages.Add(tp);
			}
		}

		private TabPage GetNewPropPage(string title) {
			TabPage tp = new TabPage(title);
			tp.Padding = new System.Windows.Forms.Padding(3);

			PropPage pp = new PropPage();
			tp.Controls.Add(pp);
			// The Changed subscription is what marks the tab with '*' and sets propChanged when
			// the page edits its prop.
			pp.Changed += this.propPage_Changed;

			pp.Dock = System.Windows.Forms.DockStyle.Fill;
			tp.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();

			//窓位置チェックONならカラム設定も復帰しておく
			if(this.menuWinPos.Checked) {
				// Column widths are restored only while position saving is on.
				pp.ColWidth = Properties.Settings.Default.ColWidth;
			}

			return tp;
		}


		/// <summary>
		/// 状態変更を受け取り、属性タイトルより、対象Tabの特定。タイトルをへんこー。
		/// </summary>
		/// <param name="sender">BackupProp型で名称変更するPropを送ってくれ</param>
		/// <param name="e">空振りぎみ</param>
		public void propPage_Changed(object sender, System.EventArgs e) {
			Console.WriteLine(((BackupProp)sender).Title);
			// sender is the BackupProp that changed. It is matched by reference against each
			// page's prop to find its tab, and only that tab's caption is marked.
			foreach(TabPage tp in this.tabBackup.TabPages) {
				BackupProp bp = ((PropPage)tp.Controls[0]).GetProperties();
				if( bp ==(BackupProp)sender) {
					tp.Text = bp.Title + "*";
					this.propChanged = true;
					break;
				}
			}
		}

		/// <summary>
		/// Tab名称を変更さるる
		/// </summary>
		private void TitleChange() {
			string title = this.activeProp.Title;

			TitleChange tc = new TitleChange();
			tc.Title = title;
			bool accepted = false;

			// Reopens the dialog until the user cancels, keeps the same title, or enters a title
			// no tab uses. E.g. with tabs 'A' and 'B', renaming 'A' to 'B' warns and reopens,
			// while OK with 'A' unchanged exits with no change.
			while(true) {
				DialogResult result = tc.ShowDialog(this);

				if(result == DialogResult.OK && this.activeProp.Title != tc.Title) {
					bool match = false;
					foreach(BackupProp prop in this.Props) {
						if(prop.Title == tc.Title) {
							match = true;
							break;
						}
					}
					if(!match) {
						accepted = true;
						break;
					} else {
						MessageBox.Show("その名称のタブはすでに存在しています。\n違う名称にしてください。", "名称変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				} else {
					break;
				}
			}

			if(accepted) {
				this.tabBackup.SelectedTab.Text = tc.Title + "*";
				this.activeProp.Title = tc.Title;
				this.propChanged = true;
			}

			tc.Dispose();
		}



		private void ClearChanged() {
			this.propChanged = false;
			// Resets every caption to its bare title, removing the '*' unsaved marks.
			foreach(TabPage tp in this.tabBackup.TabPages) {
				tp.Text = ((PropPage)tp.Controls[0]).GetProperties().Title;
			}
		}

		/// <summary>
		/// 設定ファイルを読み込む
		/// </summary>
		/// <param name="fileName">読み込むファイル名</param>
		/// <returns>読み込み成功：true</returns>
		private bool LoadSettingFile(string fileName) {
			// On a load failure the current tabs, setting and file name are left untouched and
			// false is returned.
			try {
				this.setting = Common.LoadSetting(fileName);
			} catch(Exception ex) {
				MessageBox.Show("設定ファイルの読み込みに失敗しました。\n[" + ex.Message + "]\nファイルが壊れていないか確認してください。","簡易バックアップ.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			this.settingFile = fileName;

			SetAppSubTitle(System.IO.Path.GetFileName(fileName));
			this.propChanged = false;
			//タブ変更
			RefreshTabPages();
			return true;
		}

		/// <summary>
		/// 設定ファイルへの書き込み
		/// </summary>
		/// <param name="fileName">保存先ファイル名</param>
		/// <returns>true：書き込み成功</returns>
		private bool SaveSettingFile(string fileName) {
			try {
				// Only a successful write clears the unsaved marks.
				Common.SaveSetting(this.setting, fileName);
			} catch(Exception ex) {
				MessageBox.Show("設定ファイルの保存に失敗しました。\n[" + ex.Message + "]","簡易バックアップ.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			ClearChanged();
			return true;
		}

		/// <summary>
		/// アプリケーションタイトルにサブタイトルを設定する
		/// </summary>
		/// <param name="subTitle">サブタイトル</param>
		private void SetAppSubTitle(string subTitle) {
			if(subTitle == "") {
				this.Text = "簡易バックアップ.NET";
			} else {
				this.Text = "簡易バックアップ.NET - [" + subTitle + "]";
			}
		}
		#endregion // subroutine

		#region timerNotifyIcon event handler
		private void timerNotifyIcon_Tick(object sender, System.EventArgs e) {
			// Alternates the two tray icons on each tick (every 500 ms, as set in
			// InitializeComponent) while a run is in progress.
			if(notifyIconBlinkFlg) {
				notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16A;
				notifyIconBlinkFlg = false;
			} else {
				notifyIcon.Icon = TelteLix.KanniBackup.Properties.Resources.KanniBackup16;
				notifyIconBlinkFlg = true;
			}
		}
		#endregion // timerNotifyIcon event handler

		#region LogWriter method

		private void LogStateUpdate() {
			if(menuLogOutput.Checked) {
				// Logging goes to the relative file that the open-log menu items check for.
				LogWriter.SetLog("KanniBackup.log");
			} else {
				LogWriter.UnsetLog();
			}
		}
		#endregion // LogWriter method


		#region Auto Execute method

		private void timerBackup_Tick(object sender, System.EventArgs e) {
			// Skips a tick while a previous tick is still running its backups.
			if(autoExecFlg) return;

			autoExecFlg = true;

			BackupProp[] props = this.Props;
			bool executed = false;

			// Truncated to whole minutes since autoExecStartTime, and a prop runs when that count
			// is a multiple of its interval. With the one-minute timer and interval 30, the ticks
			// at minutes 30, 60 and 90 fire, and minute 45 does not.
			System.TimeSpan leadTime = DateTime.Now - this.autoExecStartTime;
			foreach(BackupProp prop in props) {
				if(prop.Option.AutoExec) {
					int interval = prop.Option.AutoExecInterval;
					if(((int)leadTime.TotalMinutes % interval == 0)) {
						this.Active = false;
						this.UseWaitCursor = true;
						executed = true;

						try {
							LogWriter.Write("自動バックアップ開始,["+prop.Title+"]");

							BackupExec be = new BackupExec();
							be.Copy += new BackupExec.CopyEvent(Backup_Copy);
							be.BackupInfo += new BackupExec.BackupEvent(Backup_Info);
							be.Execute(prop);
							prop.LastBackupDate = DateTime.Now;
							LogWriter.Write("自動バックアップ完了,["+prop.Title+"]");

						} catch(BackupUserAbortException) {
						} catch(BackupException ex) {
							// A BackupException logs, shows an error, and the break skips the
							// remaining props for this tick. An unexpected exception is shown and
							// the loop continues, and a user abort moves on silently.
							LogWriter.Write("自動バックアップエラー,["+prop.Title+"]");
							MessageBox.Show(ex.Message + "\nバックアップが完了しませんでした。","自動バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						} catch(Exception ex) {
							LogWriter.Write("自動バックアップエラー,["+prop.Title+"]");
							MessageBox.Show("バックアップ中に予期せぬエラーが発生しました。["+prop.Title+"]\n["+ex.Message+"]\n処理を終了します。","自動バックアップ",MessageBoxButtons.OK,MessageBoxIcon.Error);
						} finally {
							this.Active = true;
							this.UseWaitCursor = false;
						}
					}
				}
			}
			((PropPage)this.tabBackup.SelectedTab.Controls[0]).RefreshLastUpdate();
			//バックアップしたときだけ保存する
			if(executed) {
				// menuSave_Click opens Save As when no settings file exists, so this can show a
				// dialog from a timer tick.
				menuSave_Click(null,null);
			}
			this.autoExecFlg = false;
		}

		private void ResetTimer() {
			autoExecStartTime = DateTime.Now;
		}
 
		private void menuAutoExecute_CheckedChanged(object sender, System.EventArgs e) {
			// Enabling restarts the minute count from now, so intervals are measured from the
			// moment auto execution is switched on.
			timerBackup.Enabled = menuAutoExecute.Checked;
			if(timerBackup.Enabled) {
				this.ResetTimer();
			}
		}

		#endregion // Auto Execute method

		#endregion // MainForm method

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabBackup;
		/// <summary>
		/// Designer-made page; at startup Init replaces it through RefreshTabPages.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnAddTab;
		private PropPage propPage1;
		private System.Windows.Forms.Button btnBackupExec;
		private System.Windows.Forms.Button btnBackupExecLump;
		private System.Windows.Forms.ContextMenuStrip ctxTab;
		private System.Windows.Forms.ToolStripMenuItem ChangeNameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DelTabToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ContextMenuStrip ctxResident;
		private System.Windows.Forms.ToolStripMenuItem menuResidentBackup;
		private System.Windows.Forms.ToolStripMenuItem menuResidentBackupLump;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuResidentOpen;
		private System.Windows.Forms.ToolStripMenuItem menuResidentExit;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuNew;
		private System.Windows.Forms.ToolStripMenuItem menuLoad;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuTab;
		private System.Windows.Forms.ToolStripMenuItem menuChangeName;
		private System.Windows.Forms.ToolStripMenuItem menuAddTab;
		private System.Windows.Forms.ToolStripMenuItem menuDelTab;
		private System.Windows.Forms.ToolStripMenuItem menuOption;
		private System.Windows.Forms.ToolStripMenuItem menuResident;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ToolStripMenuItem menuMinimize;
		/// <summary>
		/// Ticks every 60000 ms (one minute), the step that the minute arithmetic in
		/// timerBackup_Tick relies on.
		/// </summary>
		private System.Windows.Forms.Timer timerBackup;
		private System.Windows.Forms.ToolStripMenuItem menuAbout;
		private System.Windows.Forms.ToolStripMenuItem menuVer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem menuLink;
		private System.Windows.Forms.ToolStripMenuItem menuWinPos;
		private System.Windows.Forms.Timer timerNotifyIcon;
		private System.Windows.Forms.ToolStripMenuItem バックアップBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuBackup;
		private System.Windows.Forms.ToolStripMenuItem menuBackupLump;
		private System.Windows.Forms.ToolStripMenuItem menuOpenLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem menuResidentOpenLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem menuBackupLumpAndShutDown;
		private System.Windows.Forms.ToolStripMenuItem menuResidentBackupLumpAndShutDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem menuLogOutput;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem menuAutoExecute;
		private System.Windows.Forms.ToolStripMenuItem TabsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuTabs;
		/// <summary>
		/// A 2x19 red bar that tabBackup_DragOver moves to mark the drop position.
		/// </summary>
		private System.Windows.Forms.PictureBox picDropPoint;
		private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuCopyTab;

		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				return base.CreateParams;
			}
		}

		protected override void Dispose(bool disposing) {
			// components owns the timers, tray icon, tooltip and both context menus created with
			// it in InitializeComponent.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring; the form's closing, closed and resize handlers and all
		/// tab drag handlers are hooked here, and menuResident's Checked is bound to the saved
		/// setting before the constructor assigns it again.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tabBackup = new System.Windows.Forms.TabControl();
			this.ctxTab = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ChangeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DelTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.propPage1 = new PropPage();
			this.btnAddTab = new System.Windows.Forms.Button();
			this.btnBackupExec = new System.Windows.Forms.Button();
			this.btnBackupExecLump = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ctxResident = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuResidentOpenLog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResidentBackupLumpAndShutDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResidentBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResidentBackupLump = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResidentOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResidentExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuOpenLog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTab = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChangeName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAddTab = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCopyTab = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDelTab = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTabs = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOption = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResident = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMinimize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWinPos = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLogOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.バックアップBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBackupLump = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBackupLumpAndShutDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAutoExecute = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLink = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuVer = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.timerBackup = new System.Windows.Forms.Timer(this.components);
			this.timerNotifyIcon = new System.Windows.Forms.Timer(this.components);
			this.picDropPoint = new System.Windows.Forms.PictureBox();
			this.tabBackup.SuspendLayout();
			this.ctxTab.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.ctxResident.SuspendLayout();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDropPoint)).BeginInit();
			this.SuspendLayout();
			// 
			// tabBackup
			// 
			this.tabBackup.AllowDrop = true;
			this.tabBackup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabBackup.ContextMenuStrip = this.ctxTab;
			this.tabBackup.Controls.Add(this.tabPage1);
			this.tabBackup.Location = new System.Drawing.Point(4, 27);
			this.tabBackup.Name = "tabBackup";
			this.tabBackup.SelectedIndex = 0;
			this.tabBackup.Size = new System.Drawing.Size(315, 209);
			this.tabBackup.TabIndex = 0;
			this.tabBackup.DoubleClick += new System.EventHandler(this.tabBackup_DoubleClick);
			this.tabBackup.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabBackup_Selected);
			this.tabBackup.DragOver += new System.Windows.Forms.DragEventHandler(this.tabBackup_DragOver);
			this.tabBackup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabBackup_MouseDown);
			this.tabBackup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabBackup_MouseMove);
			this.tabBackup.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabBackup_DragDrop);
			this.tabBackup.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabBackup_DragEnter);
			this.tabBackup.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tabBackup_GiveFeedback);
			this.tabBackup.DragLeave += new System.EventHandler(this.tabBackup_DragLeave);
			this.tabBackup.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.tabBackup_QueryContinueDrag);
			// 
			// ctxTab
			// 
			this.ctxTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ChangeNameToolStripMenuItem,
				this.CopyToolStripMenuItem,
				this.DelTabToolStripMenuItem,
				this.TabsToolStripMenuItem});
			this.ctxTab.Name = "ctxTab";
			this.ctxTab.Size = new System.Drawing.Size(153, 114);
			this.ctxTab.Opening += new System.ComponentModel.CancelEventHandler(this.ctxTab_Opening);
			// 
			// ChangeNameToolStripMenuItem
			// 
			this.ChangeNameToolStripMenuItem.Image = TelteLix.KanniBackup.Properties.Resources.RenameFolderHS;
			this.ChangeNameToolStripMenuItem.Name = "ChangeNameToolStripMenuItem";
			this.ChangeNameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.ChangeNameToolStripMenuItem.Text = "名称変更";
			this.ChangeNameToolStripMenuItem.Click += new System.EventHandler(this.TitleChange_Click);
			// 
			// CopyToolStripMenuItem
			// 
			this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
			this.CopyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.CopyToolStripMenuItem.Text = "タブを複製";
			this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyTabMenu_Click);
			// 
			// DelTabToolStripMenuItem
			// 
			this.DelTabToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DelTabToolStripMenuItem.Image")));
			this.DelTabToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.DelTabToolStripMenuItem.Name = "DelTabToolStripMenuItem";
			this.DelTabToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.DelTabToolStripMenuItem.Text = "タブを削除";
			this.DelTabToolStripMenuItem.Click += new System.EventHandler(this.DeleteTabMenu_Click);
			// 
			// TabsToolStripMenuItem
			// 
			this.TabsToolStripMenuItem.Name = "TabsToolStripMenuItem";
			this.TabsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.TabsToolStripMenuItem.Text = "タブたち";
			// 
			// tabPage1
			// 
			this.tabPage1.ContextMenuStrip = this.ctxTab;
			this.tabPage1.Controls.Add(this.propPage1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(307, 184);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "簡易バックアップ";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// propPage1
			// 
			this.propPage1.AutoSize = true;
			this.propPage1.ColWidth = "113|97|34";
			this.propPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propPage1.Location = new System.Drawing.Point(3, 3);
			this.propPage1.MinimumSize = new System.Drawing.Size(185, 173);
			this.propPage1.Name = "propPage1";
			this.propPage1.Size = new System.Drawing.Size(301, 178);
			this.propPage1.TabIndex = 1;
			// 
			// btnAddTab
			// 
			this.btnAddTab.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnAddTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddTab.Location = new System.Drawing.Point(4, 242);
			this.btnAddTab.Name = "btnAddTab";
			this.btnAddTab.Size = new System.Drawing.Size(58, 26);
			this.btnAddTab.TabIndex = 2;
			this.btnAddTab.Text = "追加";
			this.btnAddTab.UseVisualStyleBackColor = true;
			this.btnAddTab.Click += new System.EventHandler(this.btnAddTab_Click);
			// 
			// btnBackupExec
			// 
			this.btnBackupExec.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnBackupExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupExec.Location = new System.Drawing.Point(219, 242);
			this.btnBackupExec.Name = "btnBackupExec";
			this.btnBackupExec.Size = new System.Drawing.Size(47, 26);
			this.btnBackupExec.TabIndex = 6;
			this.btnBackupExec.Text = "単発";
			this.btnBackupExec.UseVisualStyleBackColor = true;
			this.btnBackupExec.Click += new System.EventHandler(this.btnBackupExec_Click);
			// 
			// btnBackupExecLump
			// 
			this.btnBackupExecLump.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnBackupExecLump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupExecLump.Location = new System.Drawing.Point(272, 242);
			this.btnBackupExecLump.Name = "btnBackupExecLump";
			this.btnBackupExecLump.Size = new System.Drawing.Size(47, 26);
			this.btnBackupExecLump.TabIndex = 5;
			this.btnBackupExecLump.Text = "一括";
			this.btnBackupExecLump.UseVisualStyleBackColor = true;
			this.btnBackupExecLump.Click += new System.EventHandler(this.btnBackupExecLump_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog";
			this.openFileDialog.Filter = "簡易バックアップ設定ファイル|*.xml";
			this.openFileDialog.Title = "設定を開く";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "簡易バックアップ設定|*.xml";
			this.saveFileDialog.Title = "名前を付けて保存";
			// 
			// ctxResident
			// 
			this.ctxResident.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuResidentOpenLog,
				this.toolStripSeparator7,
				this.menuResidentBackupLumpAndShutDown,
				this.toolStripSeparator8,
				this.menuResidentBackup,
				this.menuResidentBackupLump,
				this.toolStripSeparator3,
				this.menuResidentOpen,
				this.toolStripSeparator6,
				this.menuResidentExit});
			this.ctxResident.Name = "ctxResident";
			this.ctxResident.Size = new System.Drawing.Size(223, 160);
			this.ctxResident.Opening += new System.ComponentModel.CancelEventHandler(this.ctxResident_Opening);
			// 
			// menuResidentOpenLog
			// 
			this.menuResidentOpenLog.Name = "menuResidentOpenLog";
			this.menuResidentOpenLog.Size = new System.Drawing.Size(222, 22);
			this.menuResidentOpenLog.Text = "ログファイルを開く(&L)";
			this.menuResidentOpenLog.Click += new System.EventHandler(this.menuOpenLog_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(219, 6);
			// 
			// menuResidentBackupLumpAndShutDown
			// 
			this.menuResidentBackupLumpAndShutDown.Name = "menuResidentBackupLumpAndShutDown";
			this.menuResidentBackupLumpAndShutDown.Size = new System.Drawing.Size(222, 22);
			this.menuResidentBackupLumpAndShutDown.Text = "一括バックアップ→電源断(&H)";
			this.menuResidentBackupLumpAndShutDown.Click += new System.EventHandler(this.menuBackupLumpAndShutDown_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(219, 6);
			// 
			// menuResidentBackup
			// 
			this.menuResidentBackup.Name = "menuResidentBackup";
			this.menuResidentBackup.Size = new System.Drawing.Size(222, 22);
			this.menuResidentBackup.Text = "バックアップ(&B)";
			this.menuResidentBackup.Click += new System.EventHandler(this.btnBackupExec_Click);
			// 
			// menuResidentBackupLump
			// 
			this.menuResidentBackupLump.Name = "menuResidentBackupLump";
			this.menuResidentBackupLump.Size = new System.Drawing.Size(222, 22);
			this.menuResidentBackupLump.Text = "一括バックアップ(&L)";
			this.menuResidentBackupLump.Click += new System.EventHandler(this.btnBackupExecLump_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(219, 6);
			// 
			// menuResidentOpen
			// 
			this.menuResidentOpen.Name = "menuResidentOpen";
			this.menuResidentOpen.Size = new System.Drawing.Size(222, 22);
			this.menuResidentOpen.Text = "画面を開く(&O)";
			this.menuResidentOpen.Click += new System.EventHandler(this.menuResidentOpen_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(219, 6);
			// 
			// menuResidentExit
			// 
			this.menuResidentExit.Name = "menuResidentExit";
			this.menuResidentExit.Size = new System.Drawing.Size(222, 22);
			this.menuResidentExit.Text = "終了(&X)";
			this.menuResidentExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuNew,
				this.menuLoad,
				this.toolStripSeparator1,
				this.menuSave,
				this.menuSaveAs,
				this.toolStripSeparator2,
				this.menuOpenLog,
				this.toolStripSeparator5,
				this.menuExit});
			this.menuFile.Name = "menuFile";
			this.menuFile.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F;
			this.menuFile.Size = new System.Drawing.Size(67, 20);
			this.menuFile.Text = "ファイル(&F)";
			this.menuFile.DropDownOpening += new System.EventHandler(this.menuFile_DropDownOpening);
			// 
			// menuNew
			// 
			this.menuNew.Image = TelteLix.KanniBackup.Properties.Resources.NewDocumentHS;
			this.menuNew.Name = "menuNew";
			this.menuNew.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.menuNew.Size = new System.Drawing.Size(194, 22);
			this.menuNew.Text = "新規作成(&N)";
			this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
			// 
			// menuLoad
			// 
			this.menuLoad.Image = TelteLix.KanniBackup.Properties.Resources.openfolderHS;
			this.menuLoad.Name = "menuLoad";
			this.menuLoad.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
			this.menuLoad.Size = new System.Drawing.Size(194, 22);
			this.menuLoad.Text = "開く(&O)";
			this.menuLoad.Click += new System.EventHandler(this.menuLoad_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
			// 
			// menuSave
			// 
			this.menuSave.Image = TelteLix.KanniBackup.Properties.Resources.saveHS;
			this.menuSave.Name = "menuSave";
			this.menuSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.menuSave.Size = new System.Drawing.Size(194, 22);
			this.menuSave.Text = "上書き保存(&S)";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Name = "menuSaveAs";
			this.menuSaveAs.Size = new System.Drawing.Size(194, 22);
			this.menuSaveAs.Text = "名前を付けて保存(&A)";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
			// 
			// menuOpenLog
			// 
			this.menuOpenLog.Name = "menuOpenLog";
			this.menuOpenLog.Size = new System.Drawing.Size(194, 22);
			this.menuOpenLog.Text = "ログファイルを開く(&L)";
			this.menuOpenLog.Click += new System.EventHandler(this.menuOpenLog_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(191, 6);
			// 
			// menuExit
			// 
			this.menuExit.Name = "menuExit";
			this.menuExit.Size = new System.Drawing.Size(194, 22);
			this.menuExit.Text = "終了(&X)";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuTab
			// 
			this.menuTab.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuChangeName,
				this.menuAddTab,
				this.menuCopyTab,
				this.menuDelTab,
				this.menuTabs});
			this.menuTab.Name = "menuTab";
			this.menuTab.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
			this.menuTab.Size = new System.Drawing.Size(50, 20);
			this.menuTab.Text = "タブ(&T)";
			this.menuTab.DropDownOpening += new System.EventHandler(this.menuTab_DropDownOpening);
			// 
			// menuChangeName
			// 
			this.menuChangeName.Image = TelteLix.KanniBackup.Properties.Resources.RenameFolderHS;
			this.menuChangeName.Name = "menuChangeName";
			this.menuChangeName.Size = new System.Drawing.Size(188, 22);
			this.menuChangeName.Text = "名称変更(&N)";
			this.menuChangeName.Click += new System.EventHandler(this.TitleChange_Click);
			// 
			// menuAddTab
			// 
			this.menuAddTab.Image = TelteLix.KanniBackup.Properties.Resources.NewFolderHS;
			this.menuAddTab.Name = "menuAddTab";
			this.menuAddTab.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
			this.menuAddTab.Size = new System.Drawing.Size(188, 22);
			this.menuAddTab.Text = "タブを追加(&A)";
			this.menuAddTab.Click += new System.EventHandler(this.menuAddTab_Click);
			// 
			// menuCopyTab
			// 
			this.menuCopyTab.Name = "menuCopyTab";
			this.menuCopyTab.Size = new System.Drawing.Size(188, 22);
			this.menuCopyTab.Text = "タブを複製";
			this.menuCopyTab.Click += new System.EventHandler(this.CopyTabMenu_Click);
			// 
			// menuDelTab
			// 
			this.menuDelTab.Image = TelteLix.KanniBackup.Properties.Resources.DeleteFolderHS;
			this.menuDelTab.Name = "menuDelTab";
			this.menuDelTab.Size = new System.Drawing.Size(188, 22);
			this.menuDelTab.Text = "タブを削除(&D)";
			this.menuDelTab.Click += new System.EventHandler(this.DeleteTabMenu_Click);
			// 
			// menuTabs
			// 
			this.menuTabs.Name = "menuTabs";
			this.menuTabs.Size = new System.Drawing.Size(188, 22);
			this.menuTabs.Text = "タブたち";
			// 
			// menuOption
			// 
			this.menuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuResident,
				this.menuMinimize,
				this.menuWinPos,
				this.menuLogOutput});
			this.menuOption.Name = "menuOption";
			this.menuOption.Size = new System.Drawing.Size(57, 20);
			this.menuOption.Text = "設定(&S)";
			this.menuOption.DropDownOpening += new System.EventHandler(this.menuOption_DropDownOpening);
			// 
			// menuResident
			// 
			this.menuResident.Checked = TelteLix.KanniBackup.Properties.Settings.Default.Resident;
			this.menuResident.CheckOnClick = true;
			this.menuResident.Image = TelteLix.KanniBackup.Properties.Resources.ExpirationHS;
			this.menuResident.Name = "menuResident";
			this.menuResident.Size = new System.Drawing.Size(219, 22);
			this.menuResident.Text = "常駐する(&R)";
			this.menuResident.CheckedChanged += new System.EventHandler(this.menuResident_CheckedChanged);
			// 
			// menuMinimize
			// 
			this.menuMinimize.CheckOnClick = true;
			this.menuMinimize.Name = "menuMinimize";
			this.menuMinimize.Size = new System.Drawing.Size(219, 22);
			this.menuMinimize.Text = "起動時に最小化(&M)";
			// 
			// menuWinPos
			// 
			this.menuWinPos.CheckOnClick = true;
			this.menuWinPos.Name = "menuWinPos";
			this.menuWinPos.Size = new System.Drawing.Size(219, 22);
			this.menuWinPos.Text = "今の位置とサイズを保存(&W)";
			this.menuWinPos.Click += new System.EventHandler(this.menuWinPos_Click);
			// 
			// menuLogOutput
			// 
			this.menuLogOutput.CheckOnClick = true;
			this.menuLogOutput.Name = "menuLogOutput";
			this.menuLogOutput.Size = new System.Drawing.Size(219, 22);
			this.menuLogOutput.Text = "ログを出力(&L)";
			this.menuLogOutput.CheckedChanged += new System.EventHandler(this.menuLogOutput_CheckedChanged);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuFile,
				this.menuTab,
				this.バックアップBToolStripMenuItem,
				this.menuOption,
				this.menuAbout});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.menuStrip.Size = new System.Drawing.Size(322, 24);
			this.menuStrip.TabIndex = 10;
			this.menuStrip.Text = "menuStrip";
			// 
			// バックアップBToolStripMenuItem
			// 
			this.バックアップBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuBackup,
				this.menuBackupLump,
				this.menuBackupLumpAndShutDown,
				this.toolStripSeparator9,
				this.menuAutoExecute});
			this.バックアップBToolStripMenuItem.Name = "バックアップBToolStripMenuItem";
			this.バックアップBToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
			this.バックアップBToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
			this.バックアップBToolStripMenuItem.Text = "バックアップ(&B)";
			// 
			// menuBackup
			// 
			this.menuBackup.Name = "menuBackup";
			this.menuBackup.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
			this.menuBackup.Size = new System.Drawing.Size(246, 22);
			this.menuBackup.Text = "バックアップ";
			this.menuBackup.Click += new System.EventHandler(this.btnBackupExec_Click);
			// 
			// menuBackupLump
			// 
			this.menuBackupLump.Name = "menuBackupLump";
			this.menuBackupLump.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
			this.menuBackupLump.Size = new System.Drawing.Size(246, 22);
			this.menuBackupLump.Text = "一括バックアップ";
			this.menuBackupLump.Click += new System.EventHandler(this.btnBackupExecLump_Click);
			// 
			// menuBackupLumpAndShutDown
			// 
			this.menuBackupLumpAndShutDown.Name = "menuBackupLumpAndShutDown";
			this.menuBackupLumpAndShutDown.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
			this.menuBackupLumpAndShutDown.Size = new System.Drawing.Size(246, 22);
			this.menuBackupLumpAndShutDown.Text = "一括バックアップ→電源断";
			this.menuBackupLumpAndShutDown.Click += new System.EventHandler(this.menuBackupLumpAndShutDown_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(243, 6);
			// 
			// menuAutoExecute
			// 
			this.menuAutoExecute.CheckOnClick = true;
			this.menuAutoExecute.Name = "menuAutoExecute";
			this.menuAutoExecute.Size = new System.Drawing.Size(246, 22);
			this.menuAutoExecute.Text = "自動実行(&A)";
			this.menuAutoExecute.CheckedChanged += new System.EventHandler(this.menuAutoExecute_CheckedChanged);
			// 
			// menuAbout
			// 
			this.menuAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuLink,
				this.toolStripSeparator4,
				this.menuVer});
			this.menuAbout.Name = "menuAbout";
			this.menuAbout.Size = new System.Drawing.Size(63, 20);
			this.menuAbout.Text = "About(&A)";
			// 
			// menuLink
			// 
			this.menuLink.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuLink.Name = "menuLink";
			this.menuLink.Size = new System.Drawing.Size(168, 22);
			this.menuLink.Text = "TelteLix.NET(&T)";
			this.menuLink.Click += new System.EventHandler(this.menuLink_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(165, 6);
			// 
			// menuVer
			// 
			this.menuVer.Name = "menuVer";
			this.menuVer.Size = new System.Drawing.Size(168, 22);
			this.menuVer.Text = "バージョン情報(&V)";
			this.menuVer.Click += new System.EventHandler(this.menuVer_Click);
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.ctxResident;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "簡易バックアップ.NET";
			this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
			// 
			// timerBackup
			// 
			this.timerBackup.Interval = 60000;
			this.timerBackup.Tick += new System.EventHandler(this.timerBackup_Tick);
			// 
			// timerNotifyIcon
			// 
			this.timerNotifyIcon.Interval = 500;
			this.timerNotifyIcon.Tick += new System.EventHandler(this.timerNotifyIcon_Tick);
			// 
			// picDropPoint
			// 
			this.picDropPoint.BackColor = System.Drawing.Color.Red;
			this.picDropPoint.Location = new System.Drawing.Point(78, 27);
			this.picDropPoint.Margin = new System.Windows.Forms.Padding(0);
			this.picDropPoint.Name = "picDropPoint";
			this.picDropPoint.Size = new System.Drawing.Size(2, 19);
			this.picDropPoint.TabIndex = 11;
			this.picDropPoint.TabStop = false;
			this.picDropPoint.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(322, 273);
			this.Controls.Add(this.picDropPoint);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.tabBackup);
			this.Controls.Add(this.btnBackupExec);
			this.Controls.Add(this.btnBackupExecLump);
			this.Controls.Add(this.btnAddTab);
			this.MinimumSize = new System.Drawing.Size(320, 300);
			this.Name = "MainForm";
			this.Text = "簡易バックアップ.NET";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.tabBackup.ResumeLayout(false);
			this.ctxTab.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ctxResident.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDropPoint)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion // Windows Form Designer generated code
	}
}

/*
 * Runs backups without the main window. Init loads the saved settings from the given file, creates
 * the backup executor, subscribes to its status and copy events, and may turn on logging. Each
 * DoBackup overload calls Init, runs one entry or all entries, then writes the settings back to
 * the same file. The two handlers drive an optional progress dialog, so each checks ShowDialog
 * before touching it.
 */
using System.Windows.Forms;
using System.IO;

using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.Util;
using TelteLix.KanniBackup.BackupCore;

namespace TelteLix.KanniBackup
{
    class ProgramNoform
    {
        private ProgressDialog progressDialog = null;
        private KanniBackupSetting setting;
        private BackupExec backup;
        private bool ShowDialog = true;

        /// <summary>
        /// The progress dialog is created only when showDialog is true; otherwise progressDialog
        /// stays null, and both handlers rely on the ShowDialog flag to avoid it.
        /// </summary>
        public ProgramNoform(bool showDialog)
        {
            ShowDialog = showDialog;
            if (showDialog)
            {
                progressDialog = new ProgressDialog();
            }
        }
        
        /// <summary>
        /// 共通初期化
        /// </summary>
        /// <param name="fileName"></param>
        private void Init(string fileName)
        {
            // Must run before any backup, because setting and backup are null until it does; each
            // call replaces both with new instances and subscribes the handlers on the new
            // executor.
            setting = Common.LoadSetting(fileName);

            backup = new BackupExec();
            backup.BackupInfo += new BackupExec.BackupEvent(Backup_Info);
            backup.Copy += new BackupExec.CopyEvent(Backup_Copy);

            // Logging to KanniBackup.log depends on the LogOutput application setting.
            if (Properties.Settings.Default.LogOutput)
            {
                LogWriter.SetLog("KanniBackup.log");            
            }            
        }


        /// <summary>
        /// コマンドラインからの起動時
        /// </summary>
        /// <param name="fileName"></param>
        public void DoBackup(string fileName)
        {
            // Runs every saved entry, then saves the settings even if nothing changed.
            Init(fileName);

           // バックアップ実行
            backup.ExecuteAll(setting.BackupProps);

            // 更新済みの場合はタイムスタンプを更新
            Common.SaveSetting(setting, fileName);
        }

        /// <summary>
        /// バックアップをコマンドラインから単体の名前で指定して起動時
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="title"></param>
        public void DoBackup(string fileName, string title)
        {
            Init(fileName);

            // A null title selects the first saved entry, or none when there is none; any other
            // title is looked up through the settings indexer.
            BackupProp bp;
            // バックアップ対象を指定
            if (title == null)
            {
                bp = setting.BackupProps.Length > 0 ? setting.BackupProps[0] : null;
            }
            else
            {
                bp = setting[title];
            }
            // When the lookup yields null, nothing runs, but the settings are still saved below.
            if (bp != null)
            {
                backup.Execute(bp);
                bp.LastBackupDate = System.DateTime.Now;
            }

            // 更新済みの場合はタイムスタンプを更新
            Common.SaveSetting(setting, fileName);
        }


        #region 進捗ダイアログ処理

        /// <summary>
        /// ステータス表示処理
        /// </summary>
        /// <param name="title"></param>
        /// <param name="eventType"></param>
        /// <param name="info"></param>
        private void Backup_Info(string title, BackupExec.EventType eventType, string info)
        {
            if (ShowDialog)
            {
                Label[] lbl = progressDialog.Status;

                switch (eventType)
                {
                    // START resets the dialog, shows it without blocking, and puts the job title
                    // in its caption.
                    case BackupExec.EventType.START:
                        progressDialog.Init();
                        progressDialog.Show(null);
                        lbl[0].Text = "開始します。";
                        lbl[1].Text = info;
                        progressDialog.Title = title;
                        break;
                    // Cancel becomes available once the search phase starts and stays on through
                    // copying; the delete and post-processing phases turn it off again.
                    case BackupExec.EventType.BEFORE_WORK:
                        progressDialog.CancelEnabled = true;
                        lbl[0].Text = "対象を探しています。";
                        lbl[1].Text = info;
                        break;
                    case BackupExec.EventType.DELETE:
                        progressDialog.CancelEnabled = false;
                        lbl[0].Text = "削除処理をしています。";
                        lbl[1].Text = info;
                        lbl[2].Text = "";
                        break;
                    case BackupExec.EventType.AFTER_WORK:
                        progressDialog.CancelEnabled = false;
                        lbl[0].Text = "後処理をしています。";
                        lbl[1].Text = info;
                        lbl[2].Text = "";
                        break;
                    // FINISH and ABORT hide the dialog rather than closing it.
                    case BackupExec.EventType.FINISH:
                        lbl[0].Text = "完了しました。";
                        lbl[1].Text = info;
                        lbl[2].Text = "";
                        progressDialog.Visible = false;
                        break;
                    case BackupExec.EventType.ABORT:
                        lbl[0].Text = "中断しました。";
                        lbl[1].Text = info;
                        progressDialog.Visible = false;
                        break;
                }
                // Handles pending window messages so the new label text is painted before the
                // handler returns.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// コピー進捗処理
        /// </summary>
        /// <param name="title"></param>
        /// <param name="filePath"></param>
        /// <param name="nowCnt"></param>
        /// <param name="totalCnt"></param>
        private void Backup_Copy(string title, string filePath, int nowCnt, int totalCnt)
        {
            if (ShowDialog)
            {
                Label[] lbl = progressDialog.Status;
                ProgressBar pb = progressDialog.PB;

                // 処理表示を更新
                lbl[0].Text = "コピーしています。";
                // Shows only the file name, not the full path.
                lbl[1].Text = Path.GetFileName(filePath);
                lbl[2].Text = "(" + nowCnt + "/" + totalCnt + ")";

                // Maximum is set before Value because a ProgressBar rejects a Value above its
                // Maximum. For example, nowCnt 5 and totalCnt 10 show "(5/10)" and a half-full
                // bar.
                pb.Maximum = totalCnt;
                pb.Value = nowCnt;

                Application.DoEvents();
            }
        }

        #endregion
    }

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [System.STAThread]
        static int Main(string[] args)
        {
            CommandLineParameters param = new CommandLineParameters(args);
            string file = param.FileName;
            if (string.IsNullOrEmpty(file))
            {
                file = Properties.Settings.Default.SettingFile;
            }

            // コマンドラインからのバックアップ(画面なし)
            if (param.ExecuteAll || param.Execute)
            {
                if (string.IsNullOrEmpty(file))
                {
                    file = Common.CONFIG_FILE_NAME;
                }
                try
                {
                    ProgramNoform noform = new ProgramNoform(!param.SirentMode);
                    if (param.ExecuteAll)
                    {
                        noform.DoBackup(file);
                    }
                    else
                    {
                        noform.DoBackup(file, param.Title);
                    }
                }
                catch (System.Exception ex)
                {
                    LogWriter.Write(ex.Message);
                    return 1;
                }
                if (param.Shutdown)
                {
                    if (param.SirentMode)
                    {
                        Common.Shutdown();
                    }
                    else
                    {
                        Common.ShutdownWithQuery(null);
                    }
                }
                return 0;
            }

            Application.EnableVisualStyles();
            MainForm mainForm = string.IsNullOrEmpty(file) ? new MainForm() : new MainForm(file);
            if (!mainForm.ShowAtStart)
            {
                // 常駐かつ最小化起動ならタスクトレイのみ
                mainForm.WindowState = FormWindowState.Minimized;
            }
            Application.Run(mainForm);
            return 0;
        }
    }
}

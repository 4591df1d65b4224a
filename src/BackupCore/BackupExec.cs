/*
 * Runs backup profiles. For each profile it optionally connects to the target, picks the
 * destination folder and builds a list of source/target path pairs. It then copies the pairs that
 * need copying, optionally mirrors deletions and prunes old generation folders. ExecuteAll calls
 * Execute once per selected profile; Execute calls copyItems, which uses SearchBackupItems,
 * CheckOverWrite, SaveOldPath and GetRemoveList. Progress goes out through the BackupInfo and Copy
 * events, which are raised without a null check, so a caller subscribes to both before running. A
 * stop request travels through a static flag that Abort sets and copyItems polls, and error
 * handling is decided by GetCopyErrorAction, which either shows a dialog or answers from the
 * profile's setting.
 */
using System;
using System.Collections.Generic;
using TelteLix.KanniBackup.Util;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace TelteLix.KanniBackup.BackupCore
{
    public class BackupExec
    {
        /// <summary>
        /// Name of the folder directly under the backup destination that receives copies set aside
        /// by SaveOldPath, one timestamped subfolder per run; the sync-delete scan skips top-level
        /// folders whose path starts with it.
        /// </summary>
        private const string RESTORE_FOLDER = "$RESTORE";
        //バックアッププロパティから、ファイル一覧出力用のファイル名
        private const string FILE_LIST_NAME = "FileList.txt";
        #region イベント宣言
        /// <summary>
        /// Raised with a profile title and a stage; info carries the item path for the per-item
        /// BEFORE_WORK event and is empty otherwise.
        /// </summary>
        public delegate void BackupEvent(string title, EventType eventType, string info);
        public event BackupEvent BackupInfo;
        /// <summary>
        /// Raised once per planned file before deciding whether it needs copying, with a 1-based
        /// position and the total, e.g. 3 and 10 for the third of ten files.
        /// </summary>
        public delegate void CopyEvent(string title, string Path, int NowCnt, int TotalCount);
        public event CopyEvent Copy;
        /// <summary>
        /// Within one Execute call the order is START, BEFORE_WORK (once with empty info, then once
        /// per item), DELETE when sync delete runs, AFTER_WORK, then FINISH; ABORT is raised
        /// instead when the run fails or is stopped.
        /// </summary>
        public enum EventType
        {
            START, BEFORE_WORK, DELETE, AFTER_WORK, FINISH, ABORT
        }
        #endregion

        /// <summary>
        /// Static, so it is shared by every instance and by the static Abort method; only the
        /// constructor clears it, so after an abort it stays set until a new BackupExec is created.
        /// </summary>
        private static bool AbortFlg = false;
        /// <summary>
        /// Message for the BackupUserAbortException thrown when copyItems sees the flag; it is
        /// always set together with the flag.
        /// </summary>
        private static string AbortReason = "";

        public BackupExec()
        {
            // Clears an abort left over from an earlier run so this instance can copy again.
            AbortFlg = false;
        }

        /// <summary>
        /// プロパティに定義された全バックアップを実行する
        /// </summary>
        /// <param name="props">バックアッププロパティ</param>
        public bool ExecuteAll(Config.BackupProp[] props)
        {
            // Always true, because failures surface as exceptions instead. Profiles run in array
            // order, and only those with Lump set are run.
            bool retVal = true;

            foreach (Config.BackupProp prop in props)
            {
                if (prop.Lump) // 一覧にあるプロパティのみ、かつ、プロパティがアクティブな物だけ
                {
                    // Each pass is one attempt at the whole profile; Retry jumps back here, and
                    // every other outcome reaches the break below and moves on to the next
                    // profile.
                    while (true)
                    {
                        // LastBackupDate is updated only after Execute returns, so a failed or
                        // ignored profile keeps its previous date. A BackupUserAbortException,
                        // from Abort or from choosing Abort on a file copy error, goes straight to
                        // the caller and ends the batch without a prompt here.
                        try
                        {
                            //バックアップ実行
                            Execute(prop);

                            // バックアップ時刻更新
                            prop.LastBackupDate = DateTime.Now;

                        }
                        catch (BackupUserAbortException ex)
                        {
                            //ユーザー中断　呼元に上げる
                            throw ex;    
                        }
                        catch (BackupException ex)
                        {
                            // Reached by a BackupException from Execute, such as an unreachable or
                            // missing destination or a failed set-aside during sync delete; other
                            // exceptions go to the caller unprompted. With the setting Abort or
                            // Ignore no dialog is shown.
                            DialogResult dlgRet = GetCopyErrorAction(prop.Option,//コピーエラー時の動作を判定
                                "バックアップ中にエラーが発生しました。[" + prop.Title + "]\n[" + ex.Message + "]", "一括バックアップ");

                            // Retry reruns the whole profile from the connection step, not only
                            // the failed part.
                            if (dlgRet == DialogResult.Retry) //リトライの場合
                            {
                                continue;//実行に戻る          
                            }
                            else if (dlgRet == DialogResult.Abort) //中断の場合
                            {
                                // Turns the Abort answer into a user abort so the caller stops the
                                // remaining profiles the same way as for Abort().
                                LogWriter.Write("処理が中断されました。");
                                BackupInfo(prop.Title, EventType.ABORT, "");
                                throw new BackupUserAbortException(ex.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            //メインソフトで判断して処理
                            throw ex;
                        }
                        // Ignore, or any answer other than Retry and Abort, falls through to here
                        // and the next profile runs.
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// プロパティに定義されたバックアップを実行する
        /// </summary>
        /// <param name="prop">バックアッププロパティ</param>
        public List<string[]> Execute(Config.BackupProp prop)
        {
            // Stays null until the destination folder is chosen; WriteFileList writes into this
            // folder after a successful run.
            string backupFullPath = null; //バックアップの実体パス
            List<string[]> fileList = null;

            // START and the first log entry come before any check, so even a profile that fails at
            // once reports START followed by ABORT.
            BackupInfo(prop.Title, EventType.START, "");
            LogWriter.Write("バックアップを開始します。,[" + prop.Title + "]");

            try
            {
                //バックアップ先のパス
                ///////////////////////////////////////////
                //バックアップ先パスのチェック
                ///////////////////////////////////////////
                if (prop.Option.LogOnToBackupPath)
                {
                    // Only the boolean result is checked; false ends the profile with a
                    // BackupException, which ExecuteAll hands to the copy-error setting.
                    bool retVal = Util.Common.EstablishConnect(prop.BackupTo, prop.Option.LogOnUserName,
                                                      prop.Option.LogOnPassWord);
                    if (retVal == false)
                    {
                        BackupInfo(prop.Title, EventType.ABORT, "");
                        throw new BackupException("バックアップ先[" + prop.BackupTo + "]に接続できませんでした。");
                    }
                }

                // The destination root must already exist; only the folder below it is created
                // here.
                if (System.IO.Directory.Exists(prop.BackupTo))
                {
                    ///////////////////////////////////////////
                    //バックアップ先のフォルダ名
                    ///////////////////////////////////////////
                    string addPath;
                    // A generation folder takes precedence over CreateSubFolder, so with
                    // GenerationFlg set the Title subfolder is never used.
                    if (prop.GenerationFlg)
                    {
                        // The pruning step below finds generations through PathFactory.GetPattern,
                        // so names from GetPath must match that pattern to be pruned.
                        addPath = Util.PathFactory.GetPath(prop);
                    }
                    else if (prop.Option.CreateSubFolder)
                    {
                        addPath = prop.Title;
                    }
                    else
                    {
                        // With an empty addPath, Path.Combine returns BackupTo unchanged, so files
                        // go straight into the destination root.
                        addPath = "";
                    }
                    backupFullPath = Path.Combine(prop.BackupTo , addPath);
                    // CreateDirectory does nothing when the folder exists, so a non-generation
                    // profile reuses the same folder on every run.
                    Directory.CreateDirectory(backupFullPath);
                }
                else
                {
                    BackupInfo(prop.Title, EventType.ABORT, "");    
                    throw new BackupException("バックアップ先[" + prop.BackupTo + "]が存在しません。");
                }

                // Does the copy and, if enabled, the sync delete; an abort or error inside skips
                // the pruning and the file list below.
                fileList = copyItems(prop, backupFullPath);

                BackupInfo(prop.Title, EventType.AFTER_WORK, "");

                //世代管理対象の場合古い世代を削除する
                if (prop.GenerationFlg)
                {
                    // Pruning runs only after copying succeeded, so a failed run never deletes
                    // older generations.
                    string pattern = Util.PathFactory.GetPattern(prop);
                    string[] dires = Directory.GetDirectories(prop.BackupTo, pattern);
                    // The delete loop removes entries from the start of this sorted order, so
                    // generation names must sort oldest first under the default string comparison.
                    Array.Sort(dires);
                    // Generations 0 turns pruning off.
                    if (dires.Length > prop.Generations && prop.Generations != 0)
                    {
                        for (int i = 0; i < dires.Length; i++)
                        {
                            string dire = dires[i];
                            // Example: with 5 matching folders and Generations 3 the bound is
                            // 5-3 = 2, so indexes 0 and 1 are deleted and 3 folders remain, the
                            // one just written included.
                            if (i < dires.Length - prop.Generations)
                            {
                                TelteLix.KanniBackup.Util.LogWriter.Write("旧世代を削除します。[" + dire + "]");

                                // DustToDustBox chooses the recycle bin; UICancelOption.DoNothing
                                // keeps a cancelled error dialog from throwing.
                                if (prop.Option.DustToDustBox) //ゴミ箱へ
                                {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(dire,
                                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin,
                                        Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                                else //ゴミ箱を通さずに
                                {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(dire,
                                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                                        Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently,
                                        Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                            }
                        }
                    }
                }
                BackupInfo(prop.Title, EventType.FINISH, "");
                // Counts only files actually copied in this run; files skipped as unchanged are
                // not included.
                TelteLix.KanniBackup.Util.LogWriter.Write("バックアップ対象ファイル数," + fileList.Count);
                LogWriter.Write("バックアップが完了しました。,[" + prop.Title + "]");
            }
            catch (BackupUserAbortException ex)
            {
                // Logged, reported and re-raised with its type intact so ExecuteAll passes it on
                // without prompting.
                LogWriter.Write("処理が中断されました。");
                BackupInfo(prop.Title, EventType.ABORT, "");
                throw ex;
            }
            catch (Exception ex)
            {
                // Every other exception, BackupException included, is re-raised as the same
                // object, which lets ExecuteAll still tell BackupException apart.
                LogWriter.Write("予期せぬエラーが発生しました。");
                LogWriter.Write(ex.Message);
                BackupInfo(prop.Title, EventType.ABORT, "");
                throw ex;
            }

            // Reached only after a run without exception, when fileList is already set, so in
            // practice only the FileList option decides.
            if (prop.Option.FileList && fileList != null)
            {
                WriteFileList(backupFullPath, fileList);
            }
            return fileList;
        }
        /// <summary>
        /// バックアップ対象のアイテムのファイルをコピーする
        /// </summary>
        /// <param name="backupFullPath">バックアップ先のパス</param>
        private List<string[]> copyItems(Config.BackupProp prop, string backupFullPath)
        {
            Config.BackupItem[] items = prop.BackupItems;
            Config.BackupOption option = prop.Option;

            // One timestamp for the whole call, so every file and folder set aside in this run
            // lands in the same $RESTORE subfolder.
            DateTime saveTimeStamp = DateTime.Now;

            // Only pairs copied successfully are added; this list becomes the return value and the
            // content of the file list.
            List<string[]> fileList = new List<string[]>(); // コピー実績リスト

            // Each entry is a two-element array: [0] source path, [1] target path.
            List<string[]> copyingFileList = new List<string[]>(); // コピー対象リスト

            // Despite the labels, both lists hold target-side paths (ss[1]) of every planned copy,
            // including files later skipped as unchanged; sync delete keeps anything that matches
            // them.
            List<string> copyFileNameList = new List<string>(); // バックアップ元ファイル名リスト
            List<string> copyDirNameList = new List<string>(); // バックアップ元フォルダ名リスト

            // コピーを行うファイル一覧を作る
            BackupInfo(prop.Title, EventType.BEFORE_WORK, ""); // イベント
            foreach (Config.BackupItem item in items)
            {
                // Announces each item before its search, with the item's path as info.
                BackupInfo(prop.Title, EventType.BEFORE_WORK, item.FilePath); // イベント
                List<string[]> list = SearchBackupItems(item, backupFullPath);
                copyingFileList.AddRange(list);

                foreach (string[] ss in list)
                {
                    copyFileNameList.Add(ss[1]);
                    copyDirNameList.Add(Path.GetDirectoryName(ss[1]));
                }

                // Checked only between items, so a long search of one item runs to its end before
                // stopping.
                if (AbortFlg)
                {
                    throw new BackupUserAbortException();
                }
            }

            Console.WriteLine("対象件数:" + copyingFileList.Count);

            //バックアップ実行
            for (int i = 0; i < copyingFileList.Count; i++)
            {
                string[] strs = copyingFileList[i];
                string fromPath = strs[0];
                string toPath = strs[1];
                // Raised for every planned file, including ones then skipped as unchanged.
                Copy(prop.Title, fromPath, (i + 1), copyingFileList.Count); // イベント
                FileInfo fromFile = new FileInfo(fromPath);
                FileInfo toFile = new FileInfo(toPath);

                //コピーの必要性を判定
                bool overWrite = false;
                // Generation runs always copy because their folder is new; otherwise a missing
                // target is copied, and an existing one only when CheckOverWrite finds a
                // difference.
                if (!prop.GenerationFlg)
                {
                    if (File.Exists(toPath))
                    {
                        overWrite = CheckOverWrite(option, fromFile, toFile);//文字列の関数引数で値渡しがあるから この関数に入れるタイミングに注意
                    }
                    else
                    {
                        overWrite = true;
                    }
                }
                else
                {
                    overWrite = true;
                }
                if (overWrite)
                {
                    // Repeats the set-aside and the copy while the error answer is Retry; every
                    // other path reaches the break at the end.
                    while (true)
                    {
                        try
                        {
                            //必要なら退避
                            bool isSave = false;

                            if (!prop.GenerationFlg)
                            {
                                // Only an existing target is set aside before being overwritten;
                                // generation runs never set aside.
                                if (option.SaveOldFile && toFile.Exists)
                                {
                                    SaveOldPath(backupFullPath, toPath, saveTimeStamp);
                                    isSave = true;
                                }
                            }

                            //進捗ログに残す
                            LogWriter.Write("バックアップ," + fromPath + (isSave ? ",退避" : ""));

                            //コピー実行
                            Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(fromPath, toPath, true);

                            //属性コピー　フォルダも結果的にファイルのコピーになるので、ここでフォルダ指定も見る必要なし
                            if (option.CopyAttributes == true)
                            {
                                File.SetAttributes(toPath, File.GetAttributes(fromPath));
                            }

                            // Recorded only after the copy and the attribute step both succeed, so
                            // a failed or ignored file is missing from the result.
                            fileList.Add(strs);
                        }
                        catch (Exception ex)
                        {
                            string res = "";

                            // With CopyError set to Abort or Ignore the answer comes without a
                            // dialog.
                            DialogResult dres = GetCopyErrorAction(option, "ファイルコピーでエラーが発生しました。\n" + ex.Message, "ファイルコピー");
                            switch (dres)
                            {
                                case DialogResult.Retry:
                                    continue;//リトライの場合は、コピーのwhile先頭部分に戻る
                                case DialogResult.Abort:
                                    res = "中断"; //中断の場合はログに残す
                                    // Sets the shared flag so the check after the loop throws;
                                    // this break leaves only the switch, so the error is still
                                    // logged first.
                                    AbortFlg = true;
                                    AbortReason = "コピーエラーが発生しました。";
                                    break;
                                case DialogResult.Ignore:
                                    res = "無視"; //無視の場合はログに残す
                                    break;
                            }
                            Util.LogWriter.Write("コピーエラー[" + ex.Message + "]," + res + "," + fromPath);
                        }
                        break;
                    }
                }
                // Polled after every file, so a call to Abort takes effect once the current file's
                // copy ends.
                if (AbortFlg)
                {
                    throw new BackupUserAbortException(AbortReason);
                }
            }

            //世代バックアップでなく、差分削除オプションの場合
            if (!prop.GenerationFlg && prop.Option.SyncDelete)
            {
                // *$RESTORE\以下は見てはならない

                //コピー先のディレクトリで、コピー対象に無いものは削除する(あるものは残す=差分)
                BackupInfo(prop.Title, EventType.DELETE, ""); // イベント
                Microsoft.VisualBasic.FileIO.SearchOption searchOpt = Microsoft.VisualBasic.FileIO.SearchOption.SearchAllSubDirectories;
                List<string> toDirList = new List<string>();

                // Only folders below each top-level folder are gathered, not the top-level folders
                // or root files themselves, so those are never removed; a top-level folder whose
                // path starts with $RESTORE, such as $RESTORE2, is skipped entirely.
                foreach (string dirStr in Directory.GetDirectories(backupFullPath))
                {
                    if (!dirStr.StartsWith(Path.Combine(backupFullPath, RESTORE_FOLDER)))
                    {
                        toDirList.AddRange(Microsoft.VisualBasic.FileIO.FileSystem.GetDirectories(
                            dirStr,
                            searchOpt,
                            "*"
                            ));
                    }
                }

                // A target folder survives if a planned file's folder equals it or lies inside it;
                // a planned file in D:\bk\Docs\sub keeps both D:\bk\Docs\sub and D:\bk\Docs.
                List<string> deleteDirList = GetRemoveList(copyDirNameList, toDirList); // 削除対象のフォルダのリスト

                foreach (string dirPath in deleteDirList)
                {
                    // The list is sorted, so a parent comes before its subfolders; once the parent
                    // is gone the subfolders no longer exist and this check skips them.
                    if (Directory.Exists(dirPath))
                    {
                        bool isSave = false;
                        //必要なら退避
                        if (prop.Option.SaveOldFile)
                        {
                            // The whole folder is copied aside before it is deleted for good; a
                            // failed set-aside throws out of copyItems and ends the profile.
                            SaveOldPath(backupFullPath, dirPath, saveTimeStamp);
                            isSave = true;
                        }
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(dirPath,
                            Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        Util.LogWriter.Write("ディレクトリ削除," + dirPath + (isSave ? ",退避" : ""));
                    }
                }


                // Files are listed only after the folder deletion, so files inside removed folders
                // are not handled a second time.
                List<string> toFileList = new List<string>();
                foreach (string dirStr in Directory.GetDirectories(backupFullPath))
                {
                    if (!dirStr.StartsWith(Path.Combine(backupFullPath, RESTORE_FOLDER)))
                    {
                        toFileList.AddRange(Microsoft.VisualBasic.FileIO.FileSystem.GetFiles(
                            dirStr,
                            searchOpt,
                            "*"
                            ));
                    }
                }

                // A file kept unchanged is still among the planned target paths, so it survives.
                List<string> deleteList = GetRemoveList(copyFileNameList, toFileList); // 削除対象のファイルリスト

                foreach (string filePath in deleteList)
                {
                    if (filePath == Path.Combine(backupFullPath, FILE_LIST_NAME)) // ファイルリストの出力ファイルは削除対象から除く
                    { continue; }

                    if (File.Exists(filePath))
                    {
                        bool isSave = false;
                        //必要なら退避
                        if (prop.Option.SaveOldFile)
                        {
                            SaveOldPath(backupFullPath, filePath, saveTimeStamp);
                            isSave = true;
                        }
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(filePath,
                            Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        Util.LogWriter.Write("ファイル削除," + filePath + (isSave ? ",退避" : ""));
                    }
                    
                }
            }

            return fileList;
        }

        /// <summary>
        /// バックアップ元のリストの、
        /// 削除対象になるバックアップ先のリストの中の項目を取得する
        /// </summary>
        /// <param name="fromList"></param>
        /// <param name="toList"></param>
        /// <returns></returns>
        private List<string> GetRemoveList(List<string> fromList, List<string> toList)
        {
            // A candidate is kept if fromList holds the same path or an entry inside it (its path
            // followed by the directory separator), so D:\bk\Doc is not kept by D:\bk\Docs\a.txt.
            // Windows paths ignore case, so there D:\bk\a.txt is also kept by D:\bk\A.txt.
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            List<string> removeFileList = new List<string>();

            bool isFoundDir; // 対象のディレクトリありフラグ

            foreach (string str in toList)
            {
                isFoundDir = false;

                if (fromList.Exists(from => string.Equals(from, str, comparison)))
                {
                    isFoundDir = true;
                }
                // ディレクトリの先頭に?
                foreach (string str2 in fromList)
                {
                    if (str2.StartsWith(str + Path.DirectorySeparatorChar, comparison)) // ディレクトリで始まるファイルがあるなら見つかったとみなす (子フォルダでファイルがある場合)
                    {
                        isFoundDir = true;
                        break;
                    }
                }
                if (!isFoundDir) // 対象ディレクトリなし
                {
                    removeFileList.Add(str);
                }
            }
            // Sorting puts parents before children, which the folder-delete loop depends on.
            removeFileList.Sort();
            return removeFileList;
        }


        /// <summary>
        /// コピー時のエラー対策（聞く、中断、無視）の戻り値を取得する
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        private static DialogResult GetCopyErrorAction(Config.BackupOption option, string text, string caption)
        {
            // An unrecognised CopyError value yields Ignore.
            DialogResult dres = DialogResult.Ignore;
            switch (option.CopyError)
            {
                case Config.BackupOption.CopyErrorAction.QueryUser:
                    // Blocks the calling thread until the user answers.
                    dres = MessageBox.Show(text,
                                            caption,
                                            MessageBoxButtons.AbortRetryIgnore,
                                            MessageBoxIcon.Exclamation);
                    break;
                case Config.BackupOption.CopyErrorAction.Abort:
                    dres = DialogResult.Abort;
                    break;
                case Config.BackupOption.CopyErrorAction.Ignore:
                    dres = DialogResult.Ignore;
                    break;
            }
            return dres;
        }

        /// <summary>
           /// バックアップ先に同名コピーが必要かどうか
           /// </summary>
           /// <param name="option"></param>
           /// <param name="fromInfo"></param>
           /// <param name="toInfo"></param>
           /// <returns></returns>
        private static bool CheckOverWrite(Config.BackupOption option, FileInfo fromInfo, FileInfo toInfo)
        {
            // Checks run in the order size, time, content, each only while no difference has been
            // found, so hashing happens only when size and time match. With no check enabled every
            // existing target is copied again.
            bool overWrite = false;
            // 絶対コピー判定　いずれか
            if (option.OverWriteCheck.FileSize == false && option.OverWriteCheck.UpdateTime == false
                && option.OverWriteCheck.MD5 == false)
            {
                overWrite = true;
            }

            // フォルダ以外のファイルにマッチしない項目がないか(ファイルサイズ、更新日時、内容が一致か)

            // サイズチェック
            if (!overWrite && option.OverWriteCheck.FileSize)
            {
                if (fromInfo.Length != toInfo.Length)
                {
                    overWrite = true;
                }
            }

            // 最終更新時刻比較
            if (!overWrite && option.OverWriteCheck.UpdateTime)
            {
                // Example: times 10:00:03 and 10:00:01 differ by 2 s, which is not more than 2, so
                // time alone does not trigger a copy; 3 s would.
                if (Math.Abs((fromInfo.LastWriteTime - toInfo.LastWriteTime).TotalSeconds) > 2) // 2秒間精度の誤差あり
                {
                    overWrite = true;
                }
            }
            // 内容比較
            if (!overWrite && option.OverWriteCheck.MD5)
            {
                string md5valfrom = TelteLix.KanniBackup.Util.Security.getMD5String(fromInfo);
                string md5valto = TelteLix.KanniBackup.Util.Security.getMD5String(toInfo);
                if (!md5valfrom.Equals(md5valto))
                {
                    overWrite = true;
                }
            }
            return overWrite;
        }

        /// <summary>
        /// 指定されたパスを基準パスへ退避する
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="path"></param>
        private static void SaveOldPath(string basePath, string path, DateTime saveTimeStamp)
        {
            string savePath = Path.Combine(basePath, RESTORE_FOLDER); // 退避ディレクトリ指定

            savePath = Path.Combine(savePath, saveTimeStamp.ToString("yyMMddHHmmss"));

            if (!Directory.Exists(savePath))
            {
                Util.LogWriter.Write("退避先," + savePath);
                Directory.CreateDirectory(savePath); // ディレクトリが無い場合は作る
            }

            // Precondition: path starts with basePath and is longer than it, or pre[0] throws.
            // Example: basePath D:\bk, path D:\bk\Docs\a.txt gives Docs\a.txt, saved as
            // D:\bk\$RESTORE\<stamp>\Docs\a.txt.
            string pre = path.Substring(basePath.Length);
            // The leading separator is dropped because Path.Combine would treat a rooted remainder
            // as absolute and discard savePath; when basePath ends in a separator there is none to
            // drop.
            if (pre[0] == Path.DirectorySeparatorChar)
            {
                pre = pre.Substring(1);
            }
            string filePath = Path.Combine(savePath, pre);

            if (Directory.Exists(path))
            {
                // Overwriting lets repeated saves into the same stamp folder replace earlier
                // copies.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(path,filePath,true); // フォルダコビーの場合
            }
            else if (File.Exists(path))
            {
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(path, filePath, true); // 普通のコピーの場合
            }
            else
            {
                // Neither a folder nor a file exists at path, so the caller's error handling
                // decides.
                throw new BackupException("ファイルの退避に失敗しました。," + path + "," + filePath);
            }
        }


        /// <summary>
        /// バックアップ対象情報からフィルター条件と除外拡張子条件でかかった、対象のリストを取得する
        /// </summary>
        /// <param name="item">１バックアップ対象情報</param>
        /// <param name="backupFullPath">保存先ディレクトリ情報</param>
        /// <returns></returns>
        public static List<string[]> SearchBackupItems(Config.BackupItem item, string backupFullPath)
        {
            List<string[]> retDics = new List<string[]>();
            bool isMatchExtension = false;
            string[] filters;
            // A string without '|', or whose only '|' is the first character, stays one filter;
            // "*.txt|*.doc" becomes two.
            if (item.Filter.IndexOf('|') <= 0)
            {
                filters = new string[] { item.Filter };
            }
            else
            {
                filters = item.Filter.Split('|');
            }

            string[] exts;
            // Blank exclusions give null, which turns the extension test off.
            if (item.ExclusiveExt.Trim().Length == 0)
            {
                exts = null;
            }
            else
            {
                if (item.ExclusiveExt.IndexOf('|') <= 0)
                {
                    exts = new string[] { item.ExclusiveExt };
                }
                else
                {
                    exts = item.ExclusiveExt.Split('|');
                }
            }

            switch (item.backupType)
            {
                case Config.BackupItem.BackupType.Folder:
                    // The last segment of the source folder becomes the folder created under the
                    // destination.
                    // A trailing separator is dropped first, so C:\Data\ is named Data like C:\Data.
                    string folderPath = item.FilePath.TrimEnd(Path.DirectorySeparatorChar);
                    string foldername = System.IO.Path.GetFileName(folderPath);
                    Microsoft.VisualBasic.FileIO.SearchOption opt = Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly;

                    if (item.IncludeSubFolders == true)
                    {
                        opt = Microsoft.VisualBasic.FileIO.SearchOption.SearchAllSubDirectories;
                    }

                    System.Collections.ObjectModel.ReadOnlyCollection<string> list =
                        Microsoft.VisualBasic.FileIO.FileSystem.GetFiles(item.FilePath, opt, filters);

                    foreach (string fpath in list)
                    {
                        isMatchExtension = false;
                        if (exts != null)
                        {
                            foreach (string ext in exts)
                            {
                                // The test ignores case and surrounding spaces and expects entries
                                // without the dot: " tmp" excludes both a.tmp and b.TMP.
                                if (Path.GetExtension(fpath).ToUpper() == "." + ext.Trim().ToUpper())
                                {
                                    isMatchExtension = true;
                                    break;
                                }
                            }
                        }
                        if (!isMatchExtension)
                        {
                            // Example: item C:\Data\Work, file C:\Data\Work\sub\a.txt and
                            // destination D:\bk give D:\bk\Work\sub\a.txt.
                            retDics.Add(
                                new string[] { fpath, Path.Combine(backupFullPath, foldername) + fpath.Substring(folderPath.Length) }
                                );
                        }
                    }

                    break;
                case Config.BackupItem.BackupType.File:
                    // File items bypass Filter, IncludeSubFolders and ExclusiveExt and land in the
                    // destination by file name, so two File items with the same name target the
                    // same path.
                    retDics.Add(
                        new string[] { item.FilePath, Path.Combine(backupFullPath, Path.GetFileName(item.FilePath)) }
                        );
                    break;
            }

            return retDics;
        }

        public static void Abort()
        {
            // Only sets the shared fields; the run stops at copyItems' next poll, after the
            // current item search or file copy.
            AbortReason = "ユーザによる中断";
            AbortFlg = true;
        }

        /// <summary>
        /// コピーしたファイルの一覧を出力する
        /// </summary>
        /// <param name="fileList"></param>
        private void WriteFileList(string filePath, List<string[]> fileList)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Create replaces an earlier list in the same folder; each line is the
                // source path ([0]) of one copied file.
                fs = new FileStream(Path.Combine(filePath, FILE_LIST_NAME), FileMode.Create);
                sw = new StreamWriter(fs);
                foreach (string[] ss in fileList)
                {
                    sw.WriteLine(ss[0]);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a failed list never fails the backup.
                Util.LogWriter.Write("ファイルリスト出力エラー," + ex.Message);
            }
            finally
            {
                if (sw != null)
                {
                    // The writer is closed before the stream it wraps.
                    sw.Close();
                    sw.Dispose();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                sw = null;
                fs = null;
            }

        }

    }
}

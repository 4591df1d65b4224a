/*
 * Holds one backup configuration in a shape XmlSerializer can read and write: title, destination,
 * generation settings, last backup date, the Lump flag and an option object as scalar members,
 * plus an ordered list of items. The list is private, and callers reach it only through the
 * indexer, the BackupItems array property and the add, remove, find and replace methods. Clone
 * builds a copy whose list and option are fresh objects. Equals and GetHashCode rest on the title
 * alone, so two configurations with the same title count as one in hash-based collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TelteLix.KanniBackup.Config
{
    /// <summary>
    /// バックアッププロパティクラスです。
    /// </summary>
    public class BackupProp {

        /// <summary>
        /// Starts as an empty string rather than null, so Equals and GetHashCode on a new instance
        /// work on the empty string.
        /// </summary>
        private string title = "";

        /// <summary>
        /// タイトルを取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string backupTo = "";

        /// <summary>
        /// バックアップ先を取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public string BackupTo
        {
            get { return backupTo; }
            set { backupTo = value; }
        }

        /// <summary>
        /// Defaults to 5 and is exposed through Generations below; nothing in this class ties it to
        /// GenerationFlg.
        /// </summary>
        private int generations = 5;

        /// <summary>
        /// Keeps item order, and is replaced as a whole by the BackupItems setter and by Clone.
        /// </summary>
        private List<BackupItem> backupItems = new List<BackupItem>();

        /// <summary>
        /// バックアップアイテムのインデクサです。
        /// </summary>
        public BackupItem this[int index] {
            // Reads and writes the stored list directly, so an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException, and the setter skips the duplicate check that
            // AddBackupItem makes.
            get { return backupItems[index]; }
            set { backupItems[index] = value; }
        }

        /// <summary>
        /// バックアップアイテムを取得・設定します。
        /// </summary>
        public BackupItem[] BackupItems
        {
            // ToArray returns a new array on each call, so changing its slots leaves this object
            // unchanged, though the items inside are the same objects.
            get { return backupItems.ToArray(); }
            // Copies the incoming array into a new list, which is how deserialized items get
            // stored; a null array makes the List constructor throw ArgumentNullException.
            set { backupItems = new List<BackupItem>(value); }
        }

        private bool generationFlg = false;

        /// <summary>
        /// 世代管理の有無を取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public bool GenerationFlg
        {
            get { return generationFlg; }
            set { generationFlg = value; }
        }

        /// <summary>
        /// 世代管理数を取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public int Generations
        {
            get { return generations; }
            set { generations = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, the earliest value the type can hold, until a date is
        /// assigned.
        /// </summary>
        private DateTime lastBackupDate = System.DateTime.MinValue;

        /// <summary>
        /// 最終バックアップ日時を取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public DateTime LastBackupDate
        {
            get { return lastBackupDate; }
            set { lastBackupDate = value; }
        }

        private bool lump = true;

        /// <summary>
        /// 一括適用フラグを取得・設定します。
        /// </summary>
        [XmlAttribute()]
        public bool Lump
        {
            get { return lump; }
            set { lump = value; }
        }

        private BackupOption option = new BackupOption();

        /// <summary>
        /// バックアップオプションを取得・設定します。
        /// </summary>
        public BackupOption Option
        {
            get { return option; }
            set { option = value; }
        }

        /// <summary>
        /// バックアップアイテムを追加します。
        /// </summary>
        /// <param name="backupItem">バックアップアイテム</param>
        public void AddBackupItem(BackupItem backupItem)
        {
            // Adds nothing when an equal item is already present, equality being whatever
            // BackupItem.Equals defines, so a duplicate add is silently ignored.
            if (!backupItems.Contains(backupItem))
            {
                backupItems.Add(backupItem);
            }
        }

        /// <summary>
        /// バックアップアイテムを削除します。
        /// </summary>
        /// <param name="backupItem">バックアップアイテム</param>
        public void RemoveBackupItem(BackupItem backupItem)
        {
            // List.Remove drops only the first equal item and does nothing when none matches.
            backupItems.Remove(backupItem);
        }

        /// <summary>
        /// バックアップアイテムを含むかどうかを返します。
        /// </summary>
        /// <param name="backupItem">バックアップアイテム</param>
        /// <returns>含む場合はtrue</returns>
        public bool ContainsBackupItem(BackupItem backupItem)
        {
            return backupItems.Contains(backupItem);
        }

        /// <summary>
        /// バックアップアイテムの位置を返します。
        /// </summary>
        /// <param name="backupItem">バックアップアイテム</param>
        /// <returns>バックアップアイテムの位置</returns>
        public int IndexOf(BackupItem backupItem)
        {
            // Returns -1 when no equal item is in the list.
            return backupItems.IndexOf(backupItem);
        }
        
        /// <summary>
        /// バックアップアイテムを置換します。
        /// </summary>
        /// <param name="backupItem">バックアップアイテム</param>
        /// <param name="index">置換対象のインデックス</param>
        public void ReplaceBackupItem(BackupItem backupItem, int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list, and makes no
            // duplicate check.
            backupItems[index] = backupItem;
        }

        /// <summary>
        /// バックアッププロパティのクローンを作成します。
        /// </summary>
        /// <returns>クローン</returns>
        public BackupProp Clone()
        {
            // MemberwiseClone copies the value fields and shares the immutable strings, but it
            // would also share the list and option, so both are replaced below.
            BackupProp clone = (BackupProp)this.MemberwiseClone();

            clone.backupItems = new List<BackupItem>();
            foreach (BackupItem item in this.backupItems)
            {
                // Each item goes through its own Clone, so edits to the clone's list don't reach
                // this object's list.
                clone.backupItems.Add(item.Clone());
            }

            clone.option = this.option.Clone();

            return clone;
        }


        /// <summary>
        /// 同一判定を行います。
        /// </summary>
        /// <param name="obj">判定対象のオブジェクト</param>
        /// <returns>判定結果 true 同一 false 同一でない</returns>
        public override bool Equals(object obj)
        {
            // Two BackupProp objects are equal exactly when their titles match by ordinal string
            // comparison, whatever their items or settings; any other object falls to
            // Object.Equals, whose reference check cannot match here.
            if (obj is BackupProp)
            {
                //タイトルが一緒だったら一致
                if (this.title == ((BackupProp)obj).title)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// ハッシュコードを取得します。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            //Equals と同じくタイトルから求める
            return this.title == null ? 0 : this.title.GetHashCode();
        }
    }
}

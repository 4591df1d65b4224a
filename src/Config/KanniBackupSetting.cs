/*
 * Holds the ordered list of backup entries for one configuration: read it as an array copy, find
 * an entry by title, add, remove, reorder, or clone it.
 */
using System.Collections.Generic;

namespace TelteLix.KanniBackup.Config
{
    /// <summary>
    /// 設定情報保持
    /// </summary>
    public class KanniBackupSetting
    {
        /// <summary>
        /// バックアップ設定情報
        /// </summary>
        private List<BackupProp> backupProps = new List<BackupProp>();

        /// <summary>
        /// Getter returns a new array and setter copies into a new list, so neither array stays
        /// tied to the stored order.
        /// </summary>
        public BackupProp[] BackupProps
        {
            get
            {
                return this.backupProps.ToArray();
            }
            set
            {
                this.backupProps = new List<BackupProp>(value);
            }
        }

        /// <summary>
        /// Linear search returning the first entry whose Title equals the key exactly, or null when
        /// none does.
        /// </summary>
        public BackupProp this[string title]
        {
            get
            {
                foreach (BackupProp prop in this.backupProps)
                {
                    if (prop.Title == title)
                    {
                        return prop;
                    }
                }
                return null;
            }
        }

        public void AddBackupProp(BackupProp backupProp)
        {
            this.backupProps.Add(backupProp);
        }

        public void RemoveBackupProp(BackupProp backupProp)
        {
            this.backupProps.Remove(backupProp);
        }

        /// <summary>
        /// Rebuilds the list, skipping fromIndex and reinserting that entry before toIndex when
        /// moving up or after it when moving down; for A,B,C,D, moving 0 to 2 gives B,C,A,D and 3
        /// to 1 gives A,D,B,C.
        /// </summary>
        public void MoveBackupProp(int fromIndex, int toIndex)
        {
            List<BackupProp> moveList = new List<BackupProp>();
            for (int i = 0; i < this.backupProps.Count; i++)
            {
                BackupProp prop = this.backupProps[i];
                if (i != fromIndex)
                {
                    if (fromIndex > toIndex && i == toIndex)
                    {
                        moveList.Add(this.backupProps[fromIndex]);
                    }
                    moveList.Add(prop);
                    if (fromIndex < toIndex && i == toIndex)
                    {
                        moveList.Add(this.backupProps[fromIndex]);
                    }
                }
            }

            this.backupProps = moveList;
        }

        /// <summary>
        /// Copies the list so adding, removing or moving in the clone leaves this instance alone;
        /// the BackupProp objects themselves are shared.
        /// </summary>
        public KanniBackupSetting Clone()
        {
            KanniBackupSetting clone = (KanniBackupSetting)this.MemberwiseClone();
            clone.backupProps = new List<BackupProp>(this.backupProps);
            return clone;
        }

    }
}

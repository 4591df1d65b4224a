/*
 * Holds one backup source entry: a file or folder path with a filter pattern, excluded extensions
 * and a subfolder flag. XmlSerializer writes each property as an XML attribute. Equals compares
 * every public property, and Clone gives a separate copy.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace TelteLix.KanniBackup.Config
{
    public class BackupItem
    {
        public enum BackupType
        {
            File,
            Folder,
        }

        private BackupType mBackupType;
        /// <summary>
        /// Defaults are an empty path, the filter "*" and no excluded extensions, so an attribute
        /// left out of the XML keeps these values.
        /// </summary>
        private string mFilePath = "";
        private string mFilter = "*";
        private string mExclusiveExt = "";
        private bool mIncludeSubFolders;

        [XmlAttribute]
        public BackupType backupType
        {
            get { return mBackupType; }
            set { mBackupType = value; }
        }

        [XmlAttribute]
        public string FilePath
        {
            get { return mFilePath; }
            set { mFilePath = value; }
        }

        [XmlAttribute]
        public bool IncludeSubFolders
        {
            get { return mIncludeSubFolders; }
            set { mIncludeSubFolders = value; }
        }


        [XmlAttribute]
        public string Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        [XmlAttribute]
        public string ExclusiveExt
        {
            get { return mExclusiveExt; }
            set { mExclusiveExt = value; }
        }

        /// <summary>
        /// Reads every public property of both objects through reflection and compares each pair
        /// with Equals, stopping at the first mismatch; any object that is not a BackupItem is
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BackupItem)
            {
                System.Reflection.PropertyInfo[] pi = GetType().GetProperties();
                bool flag = true;
                foreach (System.Reflection.PropertyInfo p in pi)
                {
                    if (!p.GetValue(this, null).Equals(p.GetValue(obj, null)))
                    {
                        flag = false;
                        break;
                    }
                }

                return flag;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses only FilePath and Filter, which Equals also compares, so items that are equal
        /// always get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return FilePath.GetHashCode() ^ Filter.GetHashCode();
        }

        /// <summary>
        /// Copies all five fields into a new item; strings are immutable, so later changes to the
        /// copy never alter the original.
        /// </summary>
        public BackupItem Clone()
        {
            BackupItem bp = new BackupItem();
            bp.mBackupType = mBackupType;
            bp.mFilePath = mFilePath;
            bp.mFilter = mFilter;
            bp.ExclusiveExt = ExclusiveExt;
            bp.mIncludeSubFolders = mIncludeSubFolders;
            return bp;
        }

    }
}

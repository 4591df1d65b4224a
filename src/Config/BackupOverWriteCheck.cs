/*
 * Holds three XML-attribute switches that choose which file properties are compared: update time
 * and size are on by default, MD5 is off. Equality compares the public properties by reflection,
 * and the hash packs the three flags into a value from 0 to 7.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace TelteLix.KanniBackup.Config
{
    public class BackupOverWriteCheck
    {
        private bool updateTime = true;
        private bool fileSize = true;
        private bool md5 = false;
        /// <summary>
        /// 更新日時をチェックするかどうか
        /// </summary>
        [XmlAttribute]
        public bool UpdateTime { get => updateTime; set => updateTime = value; }
        /// <summary>
        /// ファイルサイズをチェックするかどうか
        /// </summary>
        [XmlAttribute]
        public bool FileSize { get => fileSize; set => fileSize = value; }
        /// <summary>
        /// MD5チェックをするかどうか
        /// </summary>
        [XmlAttribute]
        public bool MD5 { get => md5; set => md5 = value; }

        public override bool Equals(object obj)
        {
            Type type = this.GetType();
            PropertyInfo[] propetyInfos = type.GetProperties();
            bool Flg = true;
            for (int i = 0; i < propetyInfos.Length; i++)
            {
                // Reads each public property from this object and from obj, and stops at the first
                // pair that differs.
                if (!(propetyInfos[i].GetValue(this, null).Equals(propetyInfos[i].GetValue(obj, null))))
                {
                    Flg = false;
                    break;
                }
            }
            return Flg;
        }

        public override int GetHashCode()
        {
            // Weights 4, 2 and 1 give each flag combination its own value; the defaults (true,
            // true, false) give 6.
            return (updateTime ? 4 : 0) + (fileSize ? 2 : 0) + (md5 ? 1 : 0);
        }

        public BackupOverWriteCheck Clone()
        {
            // Every field is a bool, so the shallow copy shares no state with this object.
            return (BackupOverWriteCheck)this.MemberwiseClone();
        }
    }
}

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TelteLix.KanniBackup.BackupCore
{
    /// <summary>
    /// バックアップ中に発生する例外クラスです。
    /// </summary>
    [Serializable]
    public class BackupException : Exception
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BackupException() : base() { }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        public BackupException(string message) : base(message) { }
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        /// <param name="inner">内部例外オブジェクト</param>
        public BackupException(string message, Exception inner) : base(message, inner) { }
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">ストリーミングコンテキスト</param>
        protected BackupException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}

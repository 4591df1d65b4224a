/*
 * Exception that marks a deliberate stop, from Abort or from an Abort answer to a copy error, so
 * callers can tell it apart from BackupException and end all remaining profiles without prompting.
 */
using System;
using System.Runtime.Serialization;

namespace TelteLix.KanniBackup.BackupCore
{
    [Serializable]
    public class BackupUserAbortException : Exception
    {
        public BackupUserAbortException()
            : base()
        {
 
        }

        public BackupUserAbortException(string message)
            : base(message)
        {
 
        }
        public BackupUserAbortException(string message, Exception inner)
            : base(message, inner)
        {
 
        }
        protected BackupUserAbortException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
 
        }

    }
}

/*
 * Static file logger: writes are dropped until SetLog supplies a path, and the single append-mode
 * stream is opened on the first write and kept until UnsetLog closes it.
 */
using System;
using System.Text;
using System.IO;

namespace TelteLix.KanniBackup.Util
{
	public class LogWriter
	{
		static private FileStream logFs = null;
		static private bool LogFlg = false;
		static private string LogPath;

		public static void SetLog(string logPath)
		{
			LogPath = logPath;
			LogFlg = true;
		}

		public static void Write(string line)
		{
			if (LogFlg == false) return;
			string logLine = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ff") + "," + line;
			WriteRaw(logLine);
		}

		public static void WriteRaw(string line)
		{
			if (LogFlg == false) return;
			if (logFs == null) logFs = new FileStream(LogPath, FileMode.Append);
			// Code page 932 is Shift-JIS; the writer is flushed but not disposed, which leaves the
			// shared stream open.
			StreamWriter wr = new StreamWriter(logFs, Encoding.GetEncoding(932));
			wr.WriteLine(line);
			wr.Flush();
		}

		public static void UnsetLog()
		{
			if (logFs != null)
			{
				logFs.Close();
				logFs.Dispose();
				logFs = null;
			}
			LogFlg = false;
		}
	}
}

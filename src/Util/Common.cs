/*
 * Gathers static helpers: XML save and load of the whole setting, a power-off with or without user
 * confirmation, and opening a UNC share with credentials only when it cannot already be listed.
 */
using System;
using TelteLix.KanniBackup.Config;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace TelteLix.KanniBackup.Util
{
	class Common
	{

		public const string APP_TITLE = "簡易バックアップ.NET";
		public const string CONFIG_FILE_NAME = "KanniBackup.xml";
		public const string LOG_FILE_NAME = "KanniBackup.log";

		/// <summary>
		/// 設定を保存する
		/// </summary>
		public static void SaveSetting(KanniBackupSetting setting, string file)
		{
			FileStream fs = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(KanniBackupSetting));
				// FileMode.Create overwrites an existing file; errors from opening or serializing
				// propagate, and the finally block still closes the stream.
				fs = new FileStream(file, FileMode.Create);
				serializer.Serialize(fs, setting);
			}finally
			{
				if (fs != null) fs.Close();
			}
		}

		/// <summary>
		/// 設定を読みこむ
		/// </summary>
		public static KanniBackupSetting LoadSetting(string file)
		{
			KanniBackupSetting setting;
			FileStream fs = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(KanniBackupSetting));
				// FileMode.Open throws if the file is missing, so the caller gets that exception
				// rather than a default setting.
				fs = new FileStream(file, FileMode.Open);
				setting = (KanniBackupSetting)serializer.Deserialize(fs);
			}
			finally
			{
				if (fs != null) fs.Close();
			}

			return setting;
		}

		
		/// <summary>
		/// シャットダウンする
		/// </summary>
		/// <returns>失敗はfalse</returns>
		public static bool Shutdown()
		{
			LogWriter.Write("シャットダウンします。");

			int flag = 0x08; // EWX_POWEROFF

			// The force-if-hung flag is added on every platform except the Win32Windows family.
			if (Environment.OSVersion.Platform != System.PlatformID.Win32Windows)
				flag |= 0x10; // EWX_FORCEIFHUNG

			return Velsavex.Util.ShutdownLibWrap.DoExitWindows(flag);
		}

		/// <summary>
		/// シャットダウンする
		/// </summary>
		/// <returns>失敗はfalse</returns>
		public static bool ShutdownWithQuery(IWin32Window owner)
		{
			DialogResult dr;
			ShutdownConfirm shutdownDialog = new ShutdownConfirm();
			// The dialog is disposed before its result is used; any answer other than OK returns
			// false without logging or shutting down.
			dr = shutdownDialog.Confirm(owner);
			shutdownDialog.Dispose();
			if (dr == DialogResult.OK)
			{
				return Shutdown();
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 指定したネット上のリソースへの接続を確立する
		/// </summary>
		/// <param name="unc">接続するUNCパス</param>
		/// <param name="username">ユーザー名</param>
		/// <param name="passwod">パスワード</param>
		/// <returns>true:接続成功/false:接続失敗</returns>
		public static bool EstablishConnect(string unc, string username, string passwod)
		{
			// Credentials are used only when the path cannot already be listed, and success is
			// judged by listing again, not by the NetUse result alone.
			bool connected = TryAccessUNC(unc);

			if (!connected)
			{
				bool ret = NetUse.ConnectUnc(unc, username, passwod);
				if (ret)
				{
					connected = TryAccessUNC(unc);
				}
			}
			return connected;
		}

		/// <summary>
		/// UNCパスのディレクトリにアクセスする。エラーが起きなければ例外を発生させず true を戻す
		/// </summary>
		/// <param name="unc"></param>
		private static bool TryAccessUNC(string unc)
		{
			// Lists the files only as a probe; any exception, IO or otherwise, becomes false.
			try
			{
				Directory.GetFiles(unc);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}

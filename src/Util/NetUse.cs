/*
 * Connects to a network share by running the net use command without the shell or a window, and
 * reports success by its exit code.
 */
using System;
using System.Diagnostics;

namespace TelteLix.KanniBackup.Util
{
	class NetUse
	{
		/// <summary>
		/// net use でネット上のリソースに接続する
		/// </summary>
		/// <param name="unc">接続するUNCパス</param>
		/// <param name="username">ユーザー名</param>
		/// <param name="password">パスワード</param>
		/// <returns>true:接続成功/false:接続失敗</returns>
		public static bool ConnectUnc(string unc, string username, string password)
		{
			ProcessStartInfo psi = new ProcessStartInfo("net",
				"use \"" + unc + "\" \"" + password + "\" /user:\"" + username + "\"");
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			try
			{
				using (Process p = Process.Start(psi))
				{
					p.WaitForExit();
					return p.ExitCode == 0;
				}
			}
			catch (Exception)
			{
				// A failure to start the process counts as a failed connection instead of
				// throwing.
				return false;
			}
		}
	}
}

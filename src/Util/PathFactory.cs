/*
 * Builds backup subfolder names from the SubFolder template, either filled in with the current
 * time or as a wildcard pattern of the same shape.
 */
using System;
using TelteLix.KanniBackup.Config;

namespace TelteLix.KanniBackup.Util
{
	static class PathFactory
	{
		/// <summary>
		/// サブフォルダ名を取得する
		/// </summary>
		public static string GetPath(BackupProp prop)
		{
			string path = prop.Option.SubFolder;

			// Read once so that all tags in one call describe the same instant; for example at
			// 14:48:10 the template [H][N][S] becomes 144810.
			DateTime dt = DateTime.Now;

			string[][] tags = new string[][]{
				new string[]{"[NAME]", prop.Title},
				new string[]{"[TIMESTAMP]", dt.ToString("yyMMddHHmmss")},
				new string[]{"[Y]", dt.ToString("yy")},
				new string[]{"[YY]", dt.ToString("yyyy")},
				new string[]{"[M]", dt.ToString("MM")},
				new string[]{"[D]", dt.ToString("dd")},
				new string[]{"[H]", dt.ToString("HH")},
				new string[]{"[N]", dt.ToString("mm")},
				new string[]{"[S]", dt.ToString("ss")},
				new string[]{"[D]", dt.ToString("dd")}
			};

			foreach (string[] tag in tags)
			{
				path = path.Replace(tag[0], tag[1]);
			}

			return path;
		}

		/// <summary>
		/// サブフォルダのパターン名を取得する
		/// </summary>
		public static string GetPattern(BackupProp prop)
		{
			string path = prop.Option.SubFolder;

			// The title is inserted literally here, so only the time parts become wildcards.
			path = path.Replace("[NAME]",  prop.Title);

			DateTime dt = DateTime.Now;

			string[][] tags = new string[][]{
				new string[]{"[TIMESTAMP]", dt.ToString("yyMMddHHmmss")},
				new string[]{"[Y]", dt.ToString("yy")},
				new string[]{"[YY]", dt.ToString("yyyy")},
				new string[]{"[M]", dt.ToString("MM")},
				new string[]{"[D]", dt.ToString("dd")},
				new string[]{"[H]", dt.ToString("HH")},
				new string[]{"[N]", dt.ToString("mm")},
				new string[]{"[S]", dt.ToString("ss")},
				new string[]{"[D]", dt.ToString("dd")}
			};

			foreach (string[] tag in tags)
			{
				// Each time tag becomes a run of '?' as long as its formatted value, so the title
				// Docs with the default template gives Docs_ followed by twelve '?' for the
				// twelve-digit timestamp.
				path = path.Replace(tag[0], new string('?', tag[1].Length));
			}


			return path;
		}
	}
}

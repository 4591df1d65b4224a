/*
 * Runs whole backups in a throwaway directory tree and checks the rules a profile controls. Each
 * test builds a profile with TestDir.Prop, creates the destination itself where it must exist, and
 * runs it through TestDir.Run. The result of TestDir.Run holds one entry per copied file, with the
 * source path first. Each test then inspects what is left on disk. xUnit makes a new instance per
 * test, so each test gets its own TestDir, which Dispose removes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using TelteLix.KanniBackup.BackupCore;
using TelteLix.KanniBackup.Config;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    public class BackupRuleTests : IDisposable
    {
        private readonly TestDir dir = new TestDir();

        /// <summary>
        /// Parses what follows prefix as yyMMddHHmmss in the invariant culture; a name that doesn't
        /// fit throws, which fails the test.
        /// </summary>
        private static DateTime Stamp(string name, string prefix)
        {
            return DateTime.ParseExact(name.Substring(prefix.Length), "yyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        private void AssertNow(DateTime stamp, DateTime before)
        {
            // The stamp holds only whole seconds and can fall just under before, so one second of
            // slack is allowed on each side.
            Assert.InRange(stamp, before.AddSeconds(-1), DateTime.Now.AddSeconds(1));
        }

        [Fact]
        public void GenerationsAreNamedByThePatternAndPrunedToTheCount()
        {
            dir.Write("a", "src", "a.txt");
            BackupProp prop = TestDir.Prop("gen", dir.P("dst"), TestDir.Folder(dir.P("src")));
            Directory.CreateDirectory(prop.BackupTo);
            prop.GenerationFlg = true;
            prop.Generations = 2;
            DateTime before = DateTime.Now;
            for (int run = 0; run < 3; run++)
            {
                // Waits over a second between runs so each generation gets a distinct stamp
                // instead of reusing the previous folder's name.
                if (run > 0) Thread.Sleep(1100);
                TestDir.Run(prop);
            }

            // The fixed-width stamps sort by name in time order, so with two kept after three runs
            // the second entry is the newest generation.
            string[] generations = Directory.GetDirectories(prop.BackupTo).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(2, generations.Length);
            AssertNow(Stamp(generations[1], "gen_"), before);
            Assert.True(File.Exists(dir.P("dst", generations[1], "src", "a.txt")));
        }

        [Fact]
        public void CreateSubFolderPutsTheBackupUnderTheTabName()
        {
            dir.Write("a", "src", "a.txt");
            BackupProp prop = TestDir.Prop("tab", dir.P("dst"), TestDir.Folder(dir.P("src")));
            Directory.CreateDirectory(prop.BackupTo);
            prop.Option.CreateSubFolder = true;
            TestDir.Run(prop);
            // With CreateSubFolder the copy goes under a folder named after the profile title,
            // above the source folder's own name.
            Assert.True(File.Exists(dir.P("dst", "tab", "src", "a.txt")));
        }

        [Fact]
        public void OverwriteChecksDecideWhatIsCopiedAgain()
        {
            string src = dir.Write("abc", "src", "f.txt");
            DateTime old = new DateTime(2020, 1, 1, 12, 0, 0);
            File.SetLastWriteTime(src, old);
            BackupProp prop = TestDir.Prop("ow", dir.P("dst"), TestDir.Folder(dir.P("src")));
            Directory.CreateDirectory(prop.BackupTo);
            Assert.Single(TestDir.Run(prop));
            Assert.Empty(TestDir.Run(prop));

            File.WriteAllText(src, "abcd");
            File.SetLastWriteTime(src, old);
            // The content grows from three to four bytes while the write time stays put, so the
            // size check alone forces the recopy.
            Assert.Single(TestDir.Run(prop));

            File.SetLastWriteTime(src, old.AddSeconds(3));
            // Same size with the time moved by three seconds: the time check forces the copy.
            Assert.Single(TestDir.Run(prop));

            prop.Option.OverWriteCheck = new BackupOverWriteCheck { FileSize = false, UpdateTime = false, MD5 = true };
            File.WriteAllText(src, "abce");
            File.SetLastWriteTime(src, old.AddSeconds(3));
            // With only MD5 on, equal size and time but different content still copy; the next run
            // finds equal hashes and copies nothing.
            Assert.Single(TestDir.Run(prop));
            Assert.Equal("abce", File.ReadAllText(dir.P("dst", "src", "f.txt")));
            Assert.Empty(TestDir.Run(prop));

            prop.Option.OverWriteCheck = new BackupOverWriteCheck { FileSize = false, UpdateTime = false, MD5 = false };
            // With every check off, the file is copied on each run although nothing changed.
            Assert.Single(TestDir.Run(prop));
        }

        [Fact]
        public void OverwrittenAndDeletedFilesAreSetAsideUnderRestore()
        {
            string keep = dir.Write("old", "src", "W", "keep.txt");
            string gone = dir.Write("gone", "src", "W", "gone.txt");
            BackupProp prop = TestDir.Prop("save", dir.P("dst"), TestDir.Folder(dir.P("src", "W")));
            Directory.CreateDirectory(prop.BackupTo);
            prop.Option.SaveOldFile = true;
            prop.Option.SyncDelete = true;
            TestDir.Run(prop);

            File.WriteAllText(keep, "newer");
            File.Delete(gone);
            DateTime before = DateTime.Now;
            TestDir.Run(prop);

            // The first run replaced and deleted nothing, so exactly one stamp folder, with no
            // prefix, exists under $RESTORE.
            string stamp = Directory.GetDirectories(dir.P("dst", "$RESTORE")).Single();
            AssertNow(Stamp(Path.GetFileName(stamp), ""), before);
            // Set-aside files keep their path below the source folder, holding the old contents of
            // both files.
            Assert.Equal("old", File.ReadAllText(Path.Combine(stamp, "W", "keep.txt")));
            Assert.Equal("gone", File.ReadAllText(Path.Combine(stamp, "W", "gone.txt")));
            Assert.Equal("newer", File.ReadAllText(dir.P("dst", "W", "keep.txt")));
            Assert.False(File.Exists(dir.P("dst", "W", "gone.txt")));
        }

        [Fact]
        public void SyncDeleteRemovesWhatTheSourceLostEvenBesideLongerNames()
        {
            dir.Write("x", "src", "W", "Doc", "x.txt");
            dir.Write("y", "src", "W", "Docs", "y.txt");
            dir.Write("a", "src", "W", "a.txt");
            dir.Write("b", "src", "W", "a.txt.bak");
            BackupProp prop = TestDir.Prop("sync", dir.P("dst"), TestDir.Folder(dir.P("src", "W")));
            Directory.CreateDirectory(prop.BackupTo);
            prop.Option.SyncDelete = true;
            TestDir.Run(prop);

            Directory.Delete(dir.P("src", "W", "Doc"), true);
            File.Delete(dir.P("src", "W", "a.txt"));
            TestDir.Run(prop);

            // Doc and a.txt are removed, while Docs and a.txt.bak, whose names begin with theirs,
            // must survive.
            Assert.False(Directory.Exists(dir.P("dst", "W", "Doc")));
            Assert.False(File.Exists(dir.P("dst", "W", "a.txt")));
            Assert.True(File.Exists(dir.P("dst", "W", "Docs", "y.txt")));
            Assert.True(File.Exists(dir.P("dst", "W", "a.txt.bak")));
        }

        [Fact]
        public void FiltersExclusionsSubfoldersAndFileItemsChooseTheFilesListed()
        {
            foreach (string name in new[] { "a.txt", "b.doc", "c.tmp", "d.log", "sub/e.txt" })
            {
                dir.Write(name, "top", name);
                dir.Write(name, "deep", name);
            }
            string single = dir.Write("f", "f.dat");
            // top takes three patterns but excludes TMP, written with spaces and in upper case,
            // and false keeps its sub folder out; deep, given with a trailing separator, takes
            // *.txt including its sub folder.
            BackupProp prop = TestDir.Prop("filter", dir.P("dst"),
                TestDir.Folder(dir.P("top"), "*.txt|*.doc|*.tmp", " TMP |zip", false),
                TestDir.Folder(dir.P("deep") + Path.DirectorySeparatorChar, "*.txt"),
                new BackupItem { backupType = BackupItem.BackupType.File, FilePath = single });
            Directory.CreateDirectory(prop.BackupTo);
            prop.Option.FileList = true;

            string[] copied = TestDir.Run(prop).Select(pair => pair[0]).OrderBy(p => p).ToArray();
            string[] expected = new[] { dir.P("deep", "a.txt"), dir.P("deep", "sub", "e.txt"), single, dir.P("top", "a.txt"), dir.P("top", "b.doc") }
                .OrderBy(p => p).ToArray();
            // c.tmp is dropped by the exclusion and d.log by the patterns, while the file item
            // adds f.dat, copied straight into the destination.
            Assert.Equal(expected, copied);
            Assert.True(File.Exists(dir.P("dst", "deep", "sub", "e.txt")));
            Assert.True(File.Exists(dir.P("dst", "f.dat")));
            Assert.Equal(expected, File.ReadAllLines(dir.P("dst", "FileList.txt")).OrderBy(p => p));
        }

        [Fact]
        public void CopyErrorsAreIgnoredOrAbortAndAMissingDestinationFails()
        {
            dir.Write("good", "src", "good.txt");
            dir.Write("bad", "src", "bad.txt");
            // A directory where bad.txt would be copied makes that one copy fail; creating it also
            // creates the destination.
            Directory.CreateDirectory(dir.P("dst", "src", "bad.txt"));
            BackupProp prop = TestDir.Prop("err", dir.P("dst"), TestDir.Folder(dir.P("src")));

            // By default the failed copy is skipped and the rest of the backup goes on.
            Assert.Equal(new[] { dir.P("src", "good.txt") }, TestDir.Run(prop).Select(pair => pair[0]));
            Assert.True(File.Exists(dir.P("dst", "src", "good.txt")));

            prop.Option.CopyError = BackupOption.CopyErrorAction.Abort;
            Assert.Throws<BackupUserAbortException>(() => TestDir.Run(prop));

            prop.BackupTo = dir.P("missing");
            // A destination that doesn't exist throws BackupException rather than being handled as
            // a copy error.
            Assert.Throws<BackupException>(() => TestDir.Run(prop));
        }

        public void Dispose()
        {
            dir.Dispose();
        }
    }
}

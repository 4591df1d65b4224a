/*
 * Tests that saved settings survive a round trip through an XML file, that profiles can be
 * reordered, and that command-line switches are parsed. The round-trip test fills one profile with
 * set values, writes it to disk, and reads it back to compare them. The other two tests build
 * their input in memory.
 */
using System.IO;
using System.Linq;
using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.Util;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveThenLoadKeepsEveryProfileItemAndOption()
        {
            // TestDir makes a fresh temporary folder and deletes it on dispose, so the saved file
            // does not outlast the test.
            using (TestDir dir = new TestDir())
            {
                KanniBackupSetting setting = new KanniBackupSetting();
                // Prop sets CopyError to Ignore, and the Abort set below replaces it, so the
                // stored value is the one written here.
                BackupProp prop = TestDir.Prop("one", "/bk", TestDir.Folder("/data", "*.txt|*.doc", "tmp", false),
                    new BackupItem { backupType = BackupItem.BackupType.File, FilePath = "/data/a.txt" });
                prop.GenerationFlg = true;
                prop.Generations = 7;
                prop.Lump = false;
                prop.LastBackupDate = new System.DateTime(2026, 1, 2, 3, 4, 5);
                BackupOption o = prop.Option;
                // The chained assignment sets seven flags to true, and the next line sets
                // CopyAttributes to false, so every boolean option carries a value written here.
                o.CreateSubFolder = o.DustToDustBox = o.FileList = o.AutoExec = o.SaveOldFile = o.SyncDelete = o.LogOnToBackupPath = true;
                o.CopyAttributes = false;
                o.CopyError = BackupOption.CopyErrorAction.Abort;
                o.AutoExecInterval = 15;
                o.SubFolder = "[NAME]_[Y][M][D]";
                o.LogOnUserName = "server\\admin";
                o.LogOnPassWord = "p@ssw0rd";
                o.OverWriteCheck = new BackupOverWriteCheck { UpdateTime = false, FileSize = false, MD5 = true };
                setting.AddBackupProp(prop);
                setting.AddBackupProp(TestDir.Prop("two", "/bk2"));

                string file = dir.P("s.xml");
                Common.SaveSetting(setting, file);
                // The password must not show up as plain text in the file, yet it comes back
                // unchanged after loading.
                Assert.DoesNotContain("p@ssw0rd", File.ReadAllText(file));
                KanniBackupSetting loaded = Common.LoadSetting(file);

                // Profiles load in the order they were added.
                Assert.Equal(new[] { "one", "two" }, loaded.BackupProps.Select(p => p.Title));
                BackupProp back = loaded["one"];
                Assert.Equal(prop.BackupTo, back.BackupTo);
                Assert.True(back.GenerationFlg);
                Assert.Equal(7, back.Generations);
                Assert.False(back.Lump);
                Assert.Equal(prop.LastBackupDate, back.LastBackupDate);
                Assert.Equal(prop.BackupItems, back.BackupItems);
                Assert.Equal("p@ssw0rd", back.Option.LogOnPassWord);
                Assert.Equal(prop.Option, back.Option);
            }
        }

        [Fact]
        public void MovingAProfileKeepsTheOrderBothWays()
        {
            KanniBackupSetting setting = new KanniBackupSetting();
            foreach (string title in new[] { "A", "B", "C" }) setting.AddBackupProp(new BackupProp { Title = title });

            // Moving index 0 to 2 takes A out and puts it last, giving B, C, A; moving 2 back to 0
            // restores A, B, C.
            setting.MoveBackupProp(0, 2);
            Assert.Equal(new[] { "B", "C", "A" }, setting.BackupProps.Select(p => p.Title));
            setting.MoveBackupProp(2, 0);
            Assert.Equal(new[] { "A", "B", "C" }, setting.BackupProps.Select(p => p.Title));
        }

        [Fact]
        public void CommandLineOptionsAreParsed()
        {
            // /L alone turns on ExecuteAll and leaves Execute off.
            CommandLineParameters all = new CommandLineParameters(new[] { "/L" });
            Assert.True(all.ExecuteAll);
            Assert.False(all.Execute);

            // A switch's value follows its colon.
            CommandLineParameters one = new CommandLineParameters(new[] { "/B:two", "/F:x.xml", "/S", "/SHUTDOWN" });
            Assert.True(one.Execute);
            Assert.Equal("two", one.Title);
            Assert.Equal("x.xml", one.FileName);
            Assert.True(one.SirentMode);
            Assert.True(one.Shutdown);

            // /B with no value still turns on Execute but leaves Title null.
            CommandLineParameters first = new CommandLineParameters(new[] { "/B" });
            Assert.True(first.Execute);
            Assert.Null(first.Title);
            Assert.Null(first.FileName);
            Assert.False(first.SirentMode || first.Shutdown || first.ExecuteAll);

            // Only the first colon splits the switch from its value, so the drive letter's colon
            // stays in the file name.
            Assert.Equal(@"C:\x.xml", new CommandLineParameters(new[] { @"/F:C:\x.xml" }).FileName);
        }
    }
}

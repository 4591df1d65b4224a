/*
 * Runs a backup whose profile logs on to its destination before copying. The user name is set in
 * the constructor, and only the password varies per test. NET_USE_SHARES points at a file whose
 * single line holds the share path, the user backup and the password secret.
 */
using System;
using System.IO;
using TelteLix.KanniBackup.BackupCore;
using TelteLix.KanniBackup.Config;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    /// <summary>Log on to the destination through the stand-in for `net use` (stubs/ on PATH).</summary>
    public class LogOnTests : IDisposable
    {
        private readonly TestDir dir = new TestDir();
        private readonly BackupProp prop;

        public LogOnTests()
        {
            dir.Write("a", "src", "a.txt");
            string share = dir.P("share");
            Environment.SetEnvironmentVariable("NET_USE_SHARES", dir.Write(share + " backup secret\n", "shares.txt"));
            prop = TestDir.Prop("logon", share, TestDir.Folder(dir.P("src")));
            prop.Option.LogOnToBackupPath = true;
            prop.Option.LogOnUserName = "backup";
        }

        [Fact]
        public void TheRightPasswordConnectsAndBacksUp()
        {
            prop.Option.LogOnPassWord = "secret";
            Assert.Single(TestDir.Run(prop));
            Assert.True(File.Exists(dir.P("share", "src", "a.txt")));
        }

        [Fact]
        public void AWrongPasswordThrowsAndCopiesNothing()
        {
            prop.Option.LogOnPassWord = "wrong";
            BackupException ex = Assert.Throws<BackupException>(() => TestDir.Run(prop));
            Assert.Contains("に接続できませんでした。", ex.Message);
            // A refused log-on stops the backup before anything creates the share folder.
            Assert.False(Directory.Exists(dir.P("share")));
        }

        public void Dispose()
        {
            // Clears the variable so later tests in the same process don't see this share list.
            Environment.SetEnvironmentVariable("NET_USE_SHARES", null);
            dir.Dispose();
        }
    }
}

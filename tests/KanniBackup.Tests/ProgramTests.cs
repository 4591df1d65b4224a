/*
 * Exercises the command-line entry point and the main window, both working from one settings file.
 * The constructor saves two profiles, one and two, to x.xml, each with its own source and an
 * existing empty destination; two has Lump off. Command-line tests read the exit code and printed
 * output through the private Main helper. Window tests build MainForm on the file and call its
 * private handlers by reflection, then reload the file to see what was saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelteLix.KanniBackup.Config;
using TelteLix.KanniBackup.Util;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    public class ProgramTests : IDisposable
    {
        private readonly TestDir dir = new TestDir();
        private readonly string file;

        public ProgramTests()
        {
            KanniBackupSetting setting = new KanniBackupSetting();
            dir.Write("a", "src1", "a.txt");
            dir.Write("b", "src2", "b.txt");
            Directory.CreateDirectory(dir.P("dst1"));
            Directory.CreateDirectory(dir.P("dst2"));
            setting.AddBackupProp(TestDir.Prop("one", dir.P("dst1"), TestDir.Folder(dir.P("src1"))));
            BackupProp two = TestDir.Prop("two", dir.P("dst2"), TestDir.Folder(dir.P("src2")));
            two.Lump = false;
            setting.AddBackupProp(two);
            file = dir.P("x.xml");
            Common.SaveSetting(setting, file);
        }

        /// <summary>Runs Main as the command line does and returns its exit code and what it printed.</summary>
        private static int Main(out string output, params string[] args)
        {
            TextWriter stdout = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                // Calls the assembly's entry point with the arguments as one string array and
                // casts its return value to the exit code.
                return (int)typeof(ProgramNoform).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restores standard output even when the entry point throws, and only then reads
                // the writer, so output holds everything printed.
                Console.SetOut(stdout);
                output = writer.ToString();
            }
        }

        [Fact]
        public void AllAndTitleRunSilentlyAndSaveTheirDates()
        {
            string output;
            // Profile two has Lump off, so /L backs up only one; the output must also contain the
            // DoExitWindows call for the shutdown switch.
            Assert.Equal(0, Main(out output, "/S", "/L", "/F:" + file, "/SHUTDOWN"));
            Assert.True(File.Exists(dir.P("dst1", "src1", "a.txt")));
            Assert.Empty(Directory.GetFileSystemEntries(dir.P("dst2")));
            Assert.Contains("DoExitWindows 0x18", output);
            KanniBackupSetting saved = Common.LoadSetting(file);
            Assert.NotEqual(DateTime.MinValue, saved["one"].LastBackupDate);
            // Only the profile that ran gets its last backup date written back into the file.
            Assert.Equal(DateTime.MinValue, saved["two"].LastBackupDate);

            // /B: names one profile by title, which runs two although /L skipped it.
            Assert.Equal(0, Main(out output, "/S", "/B:two", "/F:" + file));
            Assert.True(File.Exists(dir.P("dst2", "src2", "b.txt")));
            Assert.NotEqual(DateTime.MinValue, Common.LoadSetting(file)["two"].LastBackupDate);
        }

        [Fact]
        public void AFailedRunExitsNonZeroWithoutShutdown()
        {
            KanniBackupSetting setting = Common.LoadSetting(file);
            setting["one"].BackupTo = dir.P("missing");
            setting["one"].Option.CopyError = BackupOption.CopyErrorAction.Abort;
            Common.SaveSetting(setting, file);

            string output;
            // With one's destination missing and errors set to abort, the run exits with 1, asks
            // for no shutdown and saves no date.
            Assert.Equal(1, Main(out output, "/S", "/L", "/F:" + file, "/SHUTDOWN"));
            Assert.DoesNotContain("DoExitWindows", output);
            Assert.Equal(DateTime.MinValue, Common.LoadSetting(file)["one"].LastBackupDate);
        }

        [Fact]
        public void MainWindowShowsATabPerProfileAndKeepsADraggedTabsOrder()
        {
            using (MainForm form = new MainForm(file))
            {
                TabControl tabs = form.Controls.OfType<TabControl>().Single();
                Assert.Equal(new[] { "one", "two" }, tabs.TabPages.Cast<TabPage>().Select(tp => tp.Text));
                Assert.Equal("簡易バックアップ.NET - [x.xml]", form.Text);

                // The drag handler reads the source and target tab indexes from these fields, so
                // setting them and calling it moves tab 0 after tab 1 with no mouse input.
                TestDir.Field(form, "tab_move_from_index").SetValue(form, 0);
                TestDir.Field(form, "tab_move_to_index").SetValue(form, 1);
                TestDir.Call(form, "tabBackup_DragDrop", null, null);
                // Saving here writes the order two, one, which the file still holds after the form
                // closes because the later drag is never saved.
                TestDir.Call(form, "menuSave_Click", null, null);
                Assert.Equal(new[] { "two", "one" }, tabs.TabPages.Cast<TabPage>().Select(tp => tp.Text));

                // After the last tab moves to the front, a tab added later shows its own page alone.
                form.Show();
                TestDir.Field(form, "tab_move_from_index").SetValue(form, 1);
                TestDir.Field(form, "tab_move_to_index").SetValue(form, 0);
                TestDir.Call(form, "tabBackup_DragDrop", null, null);
                TestDir.Call(form, "AddTab");
                Assert.Equal(new[] { tabs.SelectedTab }, tabs.TabPages.Cast<TabPage>().Where(tp => tp.Visible));
            }
            Assert.Equal(new[] { "two", "one" }, Common.LoadSetting(file).BackupProps.Select(p => p.Title));
        }

        [Fact]
        public void TheTimerRunsAutoExecProfilesAndSavesTheFile()
        {
            KanniBackupSetting setting = Common.LoadSetting(file);
            setting["two"].Option.AutoExec = true;
            setting["two"].Option.AutoExecInterval = 1;
            Common.SaveSetting(setting, file);

            using (MainForm form = new MainForm(file))
            {
                // Only two has AutoExec on, with an interval of 1, so the tick backs up src2 alone
                // and writes its date to the file.
                TestDir.Call(form, "timerBackup_Tick", null, EventArgs.Empty);
                Assert.True(File.Exists(dir.P("dst2", "src2", "b.txt")));
                Assert.False(File.Exists(dir.P("dst1", "src1", "a.txt")));
                Assert.NotEqual(DateTime.MinValue, Common.LoadSetting(file)["two"].LastBackupDate);

                // A tick with no profile due saves nothing.
                TabControl tabs = form.Controls.OfType<TabControl>().Single();
                ((PropPage)tabs.TabPages[1].Controls[0]).GetProperties().Option.AutoExec = false;
                // With the only auto profile switched off in its live page and the file deleted, a
                // tick that saved would recreate the file.
                File.Delete(file);
                TestDir.Call(form, "timerBackup_Tick", null, EventArgs.Empty);
                Assert.False(File.Exists(file));

                // The progress of a copied tab's backup fits a long name into the tray icon.
                TestDir.Call(form, "Backup_Copy", "簡易バックアップ_261218193000000_261218194330558", "a.txt", 1, 2);
            }
        }

        [Fact]
        public void NewWithTheFocusInATabGivesOneUnchangedTab()
        {
            using (MainForm form = new MainForm(file))
            {
                form.Show();
                TabControl tabs = form.Controls.OfType<TabControl>().Single();
                Control box = tabs.SelectedTab.Controls.Find("txtBackupTo", true).Single();
                // The focus sits in a text box inside the tab that Init will replace.
                box.Focus();
                Assert.True(box.Focused);
                FieldInfo changed = TestDir.Field(form, "propChanged");
                changed.SetValue(form, true);
                TestDir.Call(form, "Init");
                Assert.Equal(new[] { "簡易バックアップ" }, tabs.TabPages.Cast<TabPage>().Select(tp => tp.Text));
                // Init leaves a single default tab and resets the changed flag, even though it was
                // set and a control in the old tab had focus.
                Assert.False((bool)changed.GetValue(form));
            }
        }

        [Fact]
        public void TheSavedWindowSizeComesBackOnTheNextStart()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.SaveLocation = true;
            settings.Size = new System.Drawing.Size(708, 587);
            try
            {
                using (MainForm form = new MainForm(file))
                {
                    // The form takes its size from the saved setting when SaveLocation is on.
                    Assert.Equal(new System.Drawing.Size(708, 587), form.Size);
                }
            }
            finally
            {
                // Reload drops the size and SaveLocation set above and reads the stored values
                // again, so later tests don't start with them.
                settings.Reload();
            }
        }

        public void Dispose()
        {
            dir.Dispose();
        }
    }
}

/*
 * Drives the item detail, option and profile page forms in process, reaching their private fields
 * and handlers by reflection through TestDir. The tests check that closing a dialog keeps the
 * typed values but drops the edited object. They also check that reloading a page turns off its
 * selection-dependent buttons.
 */
using System;
using System.Windows.Forms;
using TelteLix.KanniBackup.Config;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    public class DialogTests
    {
        /// <summary>Disables and enables the dialog, as a message box over it does, then presses its 閉じる.</summary>
        private static void DisableThenClose(Form dialog, string closeHandler)
        {
            // Shown first so the Visible check after closing shows the handler really hid it.
            dialog.Show();
            dialog.Enabled = false;
            dialog.Enabled = true;
            // The handler is invoked by name with a null sender and empty event args.
            TestDir.Call(dialog, closeHandler, null, EventArgs.Empty);
            Assert.False(dialog.Visible);
        }

        [Fact]
        public void DialogsKeepWhatWasTypedAndCloseWithNothingChanged()
        {
            using (ItemDetail detail = new ItemDetail())
            {
                TestDir.Field(detail, "item").SetValue(detail, TestDir.Folder("/tmp"));
                detail.Refresh();
                TextBox filter = (TextBox)TestDir.Field(detail, "txtFilter").GetValue(detail);
                filter.Text = "*.doc";
                DisableThenClose(detail, "btnCancel_Click");
                Assert.Equal("*.doc", filter.Text);
                // Closing keeps the text typed into the box but clears the dialog's item field to
                // null.
                Assert.Null(TestDir.Field(detail, "item").GetValue(detail));
            }
            using (OptionDialog dialog = new OptionDialog())
            {
                TestDir.Field(dialog, "option").SetValue(dialog, new BackupOption());
                dialog.Refresh();
                CheckBox dust = (CheckBox)TestDir.Field(dialog, "chkDustToDustBox").GetValue(dialog);
                dust.Checked = true;
                DisableThenClose(dialog, "btnClose_Click");
                Assert.True(dust.Checked);
                Assert.Null(TestDir.Field(dialog, "option").GetValue(dialog));
            }
        }

        [Fact]
        public void AReloadedProfilePageLeavesNothingToEditOrDelete()
        {
            using (Form form = new Form())
            {
                PropPage page = new PropPage();
                form.Controls.Add(page);
                page.SetProperties(TestDir.Prop("one", "/tmp", TestDir.Folder("/tmp/a"), TestDir.Folder("/tmp/b")));
                form.Show();
                ((ListView)TestDir.Field(page, "lvItems").GetValue(page)).Items[0].Selected = true;
                Button edit = (Button)TestDir.Field(page, "btnEdit").GetValue(page);
                // Selecting the first item enabled Edit; Refresh must turn both Edit and Delete
                // off although the page still holds the same profile.
                Assert.True(edit.Enabled);
                page.Refresh();
                Assert.False(edit.Enabled);
                Assert.False(((Button)TestDir.Field(page, "btnDel").GetValue(page)).Enabled);
            }
        }
    }
}

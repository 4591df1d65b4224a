using System;
using System.Reflection;
using System.Windows.Forms;
using TelteLix.KanniBackup.Config;
using Xunit;

namespace TelteLix.KanniBackup.Tests
{
    public class DialogTests
    {
        private static FieldInfo Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>Disables and enables the dialog, as a message box over it does, then presses its 閉じる.</summary>
        private static void DisableThenClose(Form dialog, string closeHandler)
        {
            dialog.Show();
            dialog.Enabled = false;
            dialog.Enabled = true;
            dialog.GetType().GetMethod(closeHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            Assert.False(dialog.Visible);
        }

        [Fact]
        public void DialogsKeepWhatWasTypedAndCloseWithNothingChanged()
        {
            using (ItemDetail detail = new ItemDetail())
            {
                Field(detail, "item").SetValue(detail, TestDir.Folder("/tmp"));
                detail.Refresh();
                TextBox filter = (TextBox)Field(detail, "txtFilter").GetValue(detail);
                filter.Text = "*.doc";
                DisableThenClose(detail, "btnCancel_Click");
                Assert.Equal("*.doc", filter.Text);
                Assert.Null(Field(detail, "item").GetValue(detail));
            }
            using (OptionDialog dialog = new OptionDialog())
            {
                Field(dialog, "option").SetValue(dialog, new BackupOption());
                dialog.Refresh();
                CheckBox dust = (CheckBox)Field(dialog, "chkDustToDustBox").GetValue(dialog);
                dust.Checked = true;
                DisableThenClose(dialog, "btnClose_Click");
                Assert.True(dust.Checked);
                Assert.Null(Field(dialog, "option").GetValue(dialog));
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
                ((ListView)Field(page, "lvItems").GetValue(page)).Items[0].Selected = true;
                Button edit = (Button)Field(page, "btnEdit").GetValue(page);
                Assert.True(edit.Enabled);
                page.Refresh();
                Assert.False(edit.Enabled);
                Assert.False(((Button)Field(page, "btnDel").GetValue(page)).Enabled);
            }
        }
    }
}

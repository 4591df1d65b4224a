/*
 * Dialog for renaming a tab: Title reads and writes the text box directly, so callers set it
 * before showing the dialog and read it back after OK.
 */
using System;
using System.Windows.Forms;

namespace TelteLix.KanniBackup
{
    /// <summary>
    /// タブ名称変更画面
    /// </summary>
    public partial class TitleChange : Form
    {
        public TitleChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// タブ名称
        /// </summary>
        public string Title
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }
    }
}

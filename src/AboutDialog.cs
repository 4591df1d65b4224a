/*
 * Fills the about box's labels, after the designer builds them, with the shared application title
 * and the product version.
 */
using System;
using System.Windows.Forms;
using TelteLix.KanniBackup.Util;

namespace TelteLix.KanniBackup
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
            lblAppName.Text = Common.APP_TITLE;
            lblVersion.Text = "バージョン " + Application.ProductVersion;
        }
    }
}

/*
 * Shows a topmost shutdown countdown and returns how it ended. The result is OK when time runs out
 * or the now button is pressed, and Cancel when cancel is pressed. Confirm sets the deadline and
 * starts the timer before opening the dialog modally, so each tick can compare the clock against
 * that deadline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelteLix.KanniBackup
{
    /// <summary>
    /// シャットダウン確認画面
    /// </summary>
    public partial class ShutdownConfirm : Form
    {
        
        /// <summary>
        /// Countdown length in seconds; Confirm derives the deadline from it.
        /// </summary>
        private const int TIMEOUT = 20;

        public ShutdownConfirm()
        {
            InitializeComponent();
            this.Text = "簡易バックアップ.NET";
            lblTimeRemain.Text = TIMEOUT.ToString();

        }

        private DateTime TimeoutTime;

        /// <summary>
        /// 確認ダイアログ表示
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public DialogResult Confirm(IWin32Window owner)
        {
            // The deadline is fixed when the dialog opens, so the countdown starts from the full
            // TIMEOUT each time.
            TimeoutTime = DateTime.Now.AddSeconds(TIMEOUT);
            timerShutdown.Enabled = true;
            this.ShowDialog(owner);
            return this.DialogResult;
        }

        // ラベルカウントダウン処理
        private void timerShutdown_Tick(object sender, EventArgs e)
        {
            // Each 500 ms tick swaps the message colour between black and red, so the message
            // flashes.
            if (lblMessage.ForeColor == Color.Black)
            {
                lblMessage.ForeColor = Color.Red;
            }
            else
            {
                lblMessage.ForeColor = Color.Black;
            }
            // Shows only the whole-seconds part of the time left, so 12.7 seconds remaining
            // displays 12.
            lblTimeRemain.Text = (TimeoutTime - DateTime.Now).Seconds.ToString() ;

            // タイムアウトでシャットダウン
            if (DateTime.Now > TimeoutTime)
            {
                // Setting DialogResult ends the modal loop with OK, the same result the now button
                // gives.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        // キャンセルボタン押下時、フォームクローズ
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

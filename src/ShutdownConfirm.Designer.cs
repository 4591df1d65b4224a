namespace TelteLix.KanniBackup
{
    partial class ShutdownConfirm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTimeRemain = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timerShutdown = new System.Windows.Forms.Timer(this.components);
            this.btnNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(162, 12);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "コンピュータをシャットダウンします。";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(69, 59);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTimeRemain
            // 
            this.lblTimeRemain.Location = new System.Drawing.Point(53, 34);
            this.lblTimeRemain.Name = "lblTimeRemain";
            this.lblTimeRemain.Size = new System.Drawing.Size(35, 12);
            this.lblTimeRemain.TabIndex = 2;
            this.lblTimeRemain.Text = "20";
            this.lblTimeRemain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "秒前";
            // 
            // timerShutdown
            // 
            this.timerShutdown.Interval = 500;
            this.timerShutdown.Tick += new System.EventHandler(this.timerShutdown_Tick);
            // 
            // btnNow
            // 
            this.btnNow.BackColor = System.Drawing.SystemColors.Control;
            this.btnNow.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNow.Location = new System.Drawing.Point(12, 59);
            this.btnNow.Name = "btnNow";
            this.btnNow.Size = new System.Drawing.Size(51, 23);
            this.btnNow.TabIndex = 1;
            this.btnNow.Text = "今すぐ";
            this.btnNow.UseVisualStyleBackColor = false;
            this.btnNow.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ShutdownConfirm
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(185, 90);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTimeRemain);
            this.Controls.Add(this.btnNow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShutdownConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShutdownConfirm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTimeRemain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timerShutdown;
        private System.Windows.Forms.Button btnNow;
    }
}

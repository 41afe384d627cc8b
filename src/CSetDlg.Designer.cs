namespace 休憩タイマー
{
    partial class CSetDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.L_WorkTimer = new System.Windows.Forms.Label();
            this.N_WorkTimer = new System.Windows.Forms.NumericUpDown();
            this.L_RestTimer = new System.Windows.Forms.Label();
            this.N_RestTimer = new System.Windows.Forms.NumericUpDown();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.N_WorkTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.N_RestTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // L_WorkTimer
            // 
            this.L_WorkTimer.Location = new System.Drawing.Point(12, 14);
            this.L_WorkTimer.Name = "L_WorkTimer";
            this.L_WorkTimer.Size = new System.Drawing.Size(120, 23);
            this.L_WorkTimer.TabIndex = 0;
            this.L_WorkTimer.Text = "作業時間 (分)";
            // 
            // N_WorkTimer
            // 
            this.N_WorkTimer.Location = new System.Drawing.Point(140, 12);
            this.N_WorkTimer.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.N_WorkTimer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.N_WorkTimer.Name = "N_WorkTimer";
            this.N_WorkTimer.Size = new System.Drawing.Size(100, 23);
            this.N_WorkTimer.TabIndex = 1;
            this.N_WorkTimer.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // L_RestTimer
            // 
            this.L_RestTimer.Location = new System.Drawing.Point(12, 45);
            this.L_RestTimer.Name = "L_RestTimer";
            this.L_RestTimer.Size = new System.Drawing.Size(120, 23);
            this.L_RestTimer.TabIndex = 2;
            this.L_RestTimer.Text = "休憩時間 (分)";
            // 
            // N_RestTimer
            // 
            this.N_RestTimer.Location = new System.Drawing.Point(140, 43);
            this.N_RestTimer.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.N_RestTimer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.N_RestTimer.Name = "N_RestTimer";
            this.N_RestTimer.Size = new System.Drawing.Size(100, 23);
            this.N_RestTimer.TabIndex = 3;
            this.N_RestTimer.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(59, 80);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(85, 28);
            this.B_OK.TabIndex = 4;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(155, 80);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(85, 28);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CSetDlg
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 120);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.N_RestTimer);
            this.Controls.Add(this.L_RestTimer);
            this.Controls.Add(this.N_WorkTimer);
            this.Controls.Add(this.L_WorkTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSetDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.N_WorkTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.N_RestTimer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label L_WorkTimer;
        private System.Windows.Forms.NumericUpDown N_WorkTimer;
        private System.Windows.Forms.Label L_RestTimer;
        private System.Windows.Forms.NumericUpDown N_RestTimer;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
    }
}

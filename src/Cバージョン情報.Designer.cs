namespace 休憩タイマー
{
    partial class Cバージョン情報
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
            this.L_ProductName = new System.Windows.Forms.Label();
            this.L_Version = new System.Windows.Forms.Label();
            this.B_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // L_ProductName
            // 
            this.L_ProductName.Font = new System.Drawing.Font("Yu Gothic UI", 14F, System.Drawing.FontStyle.Bold);
            this.L_ProductName.Location = new System.Drawing.Point(12, 12);
            this.L_ProductName.Name = "L_ProductName";
            this.L_ProductName.Size = new System.Drawing.Size(228, 30);
            this.L_ProductName.TabIndex = 0;
            this.L_ProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_Version
            // 
            this.L_Version.Location = new System.Drawing.Point(12, 46);
            this.L_Version.Name = "L_Version";
            this.L_Version.Size = new System.Drawing.Size(228, 23);
            this.L_Version.TabIndex = 1;
            this.L_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(84, 80);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(85, 28);
            this.B_OK.TabIndex = 2;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            // 
            // Cバージョン情報
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 120);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.L_Version);
            this.Controls.Add(this.L_ProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cバージョン情報";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label L_ProductName;
        private System.Windows.Forms.Label L_Version;
        private System.Windows.Forms.Button B_OK;
    }
}

namespace 休憩タイマー
{
    partial class CMainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.T_Main = new System.Windows.Forms.Timer(this.components);
            this.L_Timer = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取扱説明書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.サポートページToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンアップチェックToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不具合報告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.B_Action = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // T_Main
            // 
            this.T_Main.Tick += new System.EventHandler(this.T_Main_Tick);
            // 
            // L_Timer
            // 
            this.L_Timer.Font = new System.Drawing.Font("Yu Gothic UI", 16F, System.Drawing.FontStyle.Bold);
            this.L_Timer.Location = new System.Drawing.Point(12, 33);
            this.L_Timer.Name = "L_Timer";
            this.L_Timer.Size = new System.Drawing.Size(228, 30);
            this.L_Timer.TabIndex = 1;
            this.L_Timer.Text = "label1";
            this.L_Timer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem,
            this.閉じるToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(252, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            this.設定SToolStripMenuItem.Click += new System.EventHandler(this.設定SToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem,
            this.取扱説明書ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.サポートページToolStripMenuItem,
            this.バージョンアップチェックToolStripMenuItem,
            this.不具合報告ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // 取扱説明書ToolStripMenuItem
            // 
            this.取扱説明書ToolStripMenuItem.Name = "取扱説明書ToolStripMenuItem";
            this.取扱説明書ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.取扱説明書ToolStripMenuItem.Text = "取扱説明書";
            this.取扱説明書ToolStripMenuItem.Click += new System.EventHandler(this.取扱説明書ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 6);
            // 
            // サポートページToolStripMenuItem
            // 
            this.サポートページToolStripMenuItem.Name = "サポートページToolStripMenuItem";
            this.サポートページToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.サポートページToolStripMenuItem.Text = "サポートページ";
            this.サポートページToolStripMenuItem.Click += new System.EventHandler(this.サポートページToolStripMenuItem_Click);
            // 
            // バージョンアップチェックToolStripMenuItem
            // 
            this.バージョンアップチェックToolStripMenuItem.Name = "バージョンアップチェックToolStripMenuItem";
            this.バージョンアップチェックToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.バージョンアップチェックToolStripMenuItem.Text = "バージョンアップチェック";
            this.バージョンアップチェックToolStripMenuItem.Click += new System.EventHandler(this.バージョンアップチェックToolStripMenuItem_Click);
            // 
            // 不具合報告ToolStripMenuItem
            // 
            this.不具合報告ToolStripMenuItem.Name = "不具合報告ToolStripMenuItem";
            this.不具合報告ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.不具合報告ToolStripMenuItem.Text = "不具合報告";
            this.不具合報告ToolStripMenuItem.Click += new System.EventHandler(this.不具合報告ToolStripMenuItem_Click);
            // 
            // 閉じるToolStripMenuItem
            // 
            this.閉じるToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.閉じるToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.閉じるToolStripMenuItem.Name = "閉じるToolStripMenuItem";
            this.閉じるToolStripMenuItem.Size = new System.Drawing.Size(31, 20);
            this.閉じるToolStripMenuItem.Text = "―";
            this.閉じるToolStripMenuItem.Click += new System.EventHandler(this.閉じるToolStripMenuItem_Click);
            // 
            // B_Action
            // 
            this.B_Action.Font = new System.Drawing.Font("Yu Gothic UI", 14F, System.Drawing.FontStyle.Bold);
            this.B_Action.Location = new System.Drawing.Point(10, 74);
            this.B_Action.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.B_Action.Name = "B_Action";
            this.B_Action.Size = new System.Drawing.Size(231, 37);
            this.B_Action.TabIndex = 2;
            this.B_Action.TabStop = false;
            this.B_Action.UseVisualStyleBackColor = true;
            this.B_Action.Click += new System.EventHandler(this.B_Action_Click);
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 122);
            this.ControlBox = false;
            this.Controls.Add(this.B_Action);
            this.Controls.Add(this.L_Timer);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CMainForm";
            this.Text = "休憩タイマー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainForm_FormClosing);
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.Resize += new System.EventHandler(this.CMainForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Timer T_Main;
        private System.Windows.Forms.Label L_Timer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取扱説明書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem サポートページToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョンアップチェックToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 不具合報告ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 閉じるToolStripMenuItem;
        private System.Windows.Forms.Button B_Action;
    }
}

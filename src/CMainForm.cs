/*
 * Runs a three-state break timer in a small window. Data.RestMode 0 counts work minutes down, 1
 * flashes red and yellow to ask for a break, and 2 counts the break down before returning to 0.
 * WorkTimeStart, RestRequestStart and RestTimerStart set the mode, texts, icon, window state and
 * T_Main interval, and T_Main_Tick moves between them when Timer runs out. Load restores the
 * settings through CBackup and FormClosing saves them. WndProc and UpdateThumbnail draw the
 * taskbar thumbnail from the same mode and Timer, so each state change calls
 * DwmInvalidateIconicBitmaps to make DWM ask again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DllShare;

namespace 休憩タイマー
{
    public partial class CMainForm : Form
    {
        //ミューテックス(2重起動防止)
        Mutex mutex;

        internal CShareData ShareData;
        internal CAppData Data = new CAppData();

        /// <summary>
        /// Minutes left in the current work or rest countdown. In mode 1 it keeps the value it
        /// ended with (at most 1), so T_Main_Tick goes straight to the flashing branch.
        /// </summary>
        private int Timer = 0;
        /// <summary>
        /// Ticks left before a window restored during work is minimized again; zero means nothing
        /// is pending.
        /// </summary>
        private int ViewTimer = 0;

        private Icon IconNormal;
        private Icon IconAlert;
        private Icon IconRed;
        private Icon IconYerrow;


        // サムネイルに表示する文字列を描画するためのフォント
        private Font Thumbnailfont;


        //DWM拡張のインポート
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int value, int size);

        //画像の再描画やDpcリクエストに関しいてのDWMのインポート
        [DllImport("dwmapi.dll")]
        public static extern int DwmInvalidateIconicBitmaps(IntPtr hwnd);


        //DWMにアイコンが変わったことを通知
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetIconicThumbnail(IntPtr hwnd, IntPtr hbitmap, int flags);

        //GetHbitmapで作ったビットマップの解放
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        //アイコン変更のビットマップ
        private const int DWMWA_HAS_ICONIC_BITMAP = 10;

        //メッセージフックレジスタ用定義
        private const int DWMWA_FORCE_ICONIC_REPRESENTATION = 7;

        //メッセージフック用定義
        private const int WM_DWMSENDICONICTHUMBNAIL = 0x0323;

        /// <summary>
        /// Reading Handle here creates the window handle, so the DWM attributes are set before the
        /// form is shown. Together they make DWM ask for the thumbnail through
        /// WM_DWMSENDICONICTHUMBNAIL.
        /// </summary>
        public CMainForm()
        {
            InitializeComponent();

            //タスクバー登録属性
            int value = 1;

            //DWMにアイコンを要求する属性をセット
            DwmSetWindowAttribute(Handle, DWMWA_HAS_ICONIC_BITMAP, ref value, sizeof(int));

            // サムネイル製造を有効にする（これがないと表示も書き換わらない）
            DwmSetWindowAttribute(Handle, DWMWA_FORCE_ICONIC_REPRESENTATION, ref value, sizeof(int));

            //バージョン情報をセット
            ShareData = Cバージョン情報.GetShareData();

            IconNormal = new Icon(new MemoryStream(Properties.Resources.Tokei));
            IconAlert = new Icon(new MemoryStream(Properties.Resources.Tokei2));
            IconRed = new Icon(new MemoryStream(Properties.Resources.Tokei_Red));
            IconYerrow = new Icon(new MemoryStream(Properties.Resources.Tokei_Yerrow));


            // サムネイルのフォント指定
            Thumbnailfont = new Font("Arial", 16);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DWMSENDICONICTHUMBNAIL)
            {
                // Width is the high word of LParam and height the low word; 0x00C80064 gives width
                // 200 and height 100.
                int width = (int)((long)m.LParam >> 16);
                int height = (int)((long)m.LParam & 0xFFFF);
                UpdateThumbnail(width, height);
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        //DWMのサムネイル要求(WM_DWMSENDICONICTHUMBNAIL)に応じて描画する
        private void UpdateThumbnail(int width, int height)
        {
            // サイズに合わせて Bitmap を用意
            using (var bmp = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // 状態に応じた文字列を描画
                    string text = "";

                    // A RestMode outside 0 to 2 leaves the text empty, so a blank bitmap is sent.
                    switch (Data.RestMode)
                    {
                        case 0: text = "休憩まで " + Timer.ToString() + " 分";break;
                        case 1: text = "休憩してください"; break;
                        case 2: text = "あと " + Timer.ToString() + " 分休憩です"; break;
                    }
                    
                    g.DrawString(text, Thumbnailfont, Brushes.Black, new PointF(10, 10));
                }

                // DWM にサムネイルをセット
                IntPtr hbitmap = bmp.GetHbitmap();
                // GetHbitmap creates a separate GDI bitmap that the using block does not free,
                // which is why DeleteObject follows.
                DwmSetIconicThumbnail(Handle, hbitmap, 0);
                // DWM は渡したビットマップを写し取るので、ここで解放する
                DeleteObject(hbitmap);
            }
        }



        /// <summary>
        /// Set only at the end of a full Load. Before that, Resize ignores changes, and FormClosing
        /// skips saving, as when a second instance closes itself.
        /// </summary>
        private bool Init;


        private void CMainForm_Load(object sender, EventArgs e)
        {
            //2重起動確認
            mutex = new Mutex(false, "休憩タイマー");
            // A zero wait returns false at once if another running instance holds the named mutex,
            // and this one closes before loading anything.
            if (mutex.WaitOne(0, false) == false)
            {
                Close();
                return;
            }

            //データファイルの読み込み
            CBackup.LoadFile(this);

            //画面位置を復帰
            if (Screen.PrimaryScreen != null && Data.FormLocation.X > 0)
            {
                // The saved point is used only if it lies strictly inside the primary screen with
                // room for the whole form. For a 1920-wide screen and a 260-wide form, X must be 1
                // to 1659. The unsaved default (-1, -1) fails the X > 0 test above.
                if (Data.FormLocation.X < Screen.PrimaryScreen.Bounds.Width - Size.Width &&
                       Data.FormLocation.Y > 0)
                {
                    if (Data.FormLocation.Y < Screen.PrimaryScreen.Bounds.Height - Size.Height)
                    {
                        DesktopLocation = Data.FormLocation;
                    }
                }
            }

            //初回起動の場合は、設定を確認
            if (Data.FirstStart)
            {
                // Cleared first so the Run entry is tried once. The change persists only if
                // FormClosing later saves Data.
                Data.FirstStart = false;
                if (IsStartupEnabled() == false)
                {
                    StartupEable();
                }
            }

            if (Data.RestMode == 0)
            {
                WorkTimeStart();
            }
            else
            {
                // A saved break resumes with the minutes still left since Data.RestStartTime, so a
                // pending request from mode 1 comes back as a running break. Once no minutes are
                // left, the work countdown starts fresh.
                int tm = CheckRestTime();
                if (tm > 0)
                {
                    RestTimerStart(tm);
                }
                else
                {
                    WorkTimeStart();
                }
            }

            Init = true;
        }

        private bool IsStartupEnabled()
        {
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Run";
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName))
            {
                // A missing Run key counts as not registered.
                return key?.GetValue(Application.ProductName) != null;
            }
        }

        private void StartupEable()
        {
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Run";
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName, true))
            {
                if (key != null)
                {
                    if (Application.ProductName != null)
                    {
                        key.SetValue(Application.ProductName, Application.ExecutablePath);
                        key.Close();
                    }
                }
            }
        }

        private void CMainForm_Resize(object sender, EventArgs e)
        {
            // Restoring the window during work schedules a re-minimize after five T_Main ticks,
            // about five minutes at the 60000 ms work interval.
            if (Init && WindowState == FormWindowState.Normal)
            {
                if (Data.RestMode == 0)
                {
                    ViewTimer = 5;
                }
            }
        }

        private void WorkTimeStart()
        {
            Data.RestMode = 0;
            
            B_Action.Text = "タイマーリセット";
            if (Icon != IconNormal) Icon = IconNormal;

            Timer = Data.WorkTimerInit;
            // One tick per minute. With WorkTimerInit 60, the label runs from 60 down to 1, and
            // the 60th tick requests the break.
            CFunction.TimerReStart(T_Main, 60000);

            BackColor = SystemColors.Control;
            L_Timer.ForeColor = SystemColors.ControlText;
            L_Timer.Text = "休憩まで " + Timer.ToString() + " 分";

            WindowState = FormWindowState.Minimized;
            TopMost = false;

            
            DwmInvalidateIconicBitmaps(Handle);
            
        }

        private void RestRequestStart()
        {
            Data.RestMode = 1;

            B_Action.Text = "休憩開始";
            L_Timer.ForeColor = Color.White;
            L_Timer.Text = "休憩してください";

            // The 500 ms interval drives the flashing in T_Main_Tick. Timer is left unchanged, so
            // the countdown branch is skipped.
            CFunction.TimerReStart(T_Main, 500);

            WindowState = FormWindowState.Normal;
            TopMost = true;

            DwmInvalidateIconicBitmaps(Handle);
        }

        private int CheckRestTime()
        {
            TimeSpan ts = DateTime.Now - Data.RestStartTime;

            // The cast truncates, so only whole elapsed minutes count. With RestTimerInit 15 and
            // 7.9 minutes gone, 15 - 7 = 8. Zero or less means the break is over.
            return Data.RestTimerInit - (int)ts.TotalMinutes;

        }

        private void RestTimerStart(int _Timer)
        {
            Data.RestMode = 2;

            B_Action.Text = "休憩終了";
            Timer = _Timer;
            CFunction.TimerReStart(T_Main, 60000);

            Icon = IconRed;
            BackColor = Color.Red;
            L_Timer.ForeColor = Color.White;
            L_Timer.Text = "あと " + Timer.ToString() + " 分休憩です";

            WindowState = FormWindowState.Normal;
            TopMost = false;

            DwmInvalidateIconicBitmaps(Handle);
        }

        private void B_Action_Click(object sender, EventArgs e)
        {
            switch (Data.RestMode)
            {
                case 0: WorkTimeStart(); break;
                // Pressing during the request stamps the break start, which CheckRestTime uses
                // after a restart, and starts the full RestTimerInit countdown.
                case 1: Data.RestStartTime = DateTime.Now; RestTimerStart(Data.RestTimerInit); break;
                case 2: WorkTimeStart(); break;
            }
        }


        private void T_Main_Tick(object sender, EventArgs e)
        {
            if (ViewTimer > 0)
            {
                ViewTimer -= 1;
                // The re-minimize applies only in work mode, so a break request reached meanwhile
                // keeps the window open.
                if(ViewTimer == 0)
                {
                    if (Data.RestMode == 0)
                    {
                        WindowState = FormWindowState.Minimized;
                    }
                }
            }

            // Counting continues while more than one minute is left. The tick that finds 1
            // switches state instead of showing 0.
            if (Timer > 1)
            {
                Timer -= 1;

                if (Data.RestMode == 0)
                {
                    L_Timer.Text = "休憩まで " + Timer.ToString() + " 分";

                    // The alert icon appears when five minutes of work remain. It stays until a
                    // state change or the flashing replaces it.
                    if (Timer == 5)
                    {
                        Icon = IconAlert;
                    }
                }
                else if (Data.RestMode == 2)
                {
                    L_Timer.Text = "あと " + Timer.ToString() + " 分休憩です";
                }

                DwmInvalidateIconicBitmaps(Handle);
            }
            else
            {
                switch (Data.RestMode)
                {
                    case 0:
                        RestRequestStart();

                        DwmInvalidateIconicBitmaps(Handle);

                        break;
                    case 1:
                        // Colours and icon alternate each 500 ms tick. The first tick after the
                        // request sees the SystemColors.Control background and turns it red.
                        if (BackColor == Color.Red)
                        {
                            L_Timer.ForeColor = Color.Black;
                            BackColor = Color.Yellow;
                            
                            Icon = IconYerrow;
                        }
                        else
                        {
                            L_Timer.ForeColor = Color.White;
                            BackColor = Color.Red;
                            Icon = IconRed;
                        }
                        break;
                    case 2:
                        WorkTimeStart();

                        DwmInvalidateIconicBitmaps(Handle);
                        break;
                }

            }
        }

        private void CMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //読み込みが終わっていない (2重起動で閉じる) 時は、起動中の設定を上書きしない
            if (Init == false) return;

            // A minimized window reports a location far off screen, so the position is taken only
            // from the normal state.
            if (WindowState == FormWindowState.Normal) 
            {
                //画面の位置を登録
                Data.FormLocation = Location;
            }

            if (Data.RestMode == 1)
            {
                // An unanswered request is saved as a break starting now, so the next Load resumes
                // it through CheckRestTime.
                Data.RestStartTime = DateTime.Now;
            }

            CBackup.SaveFile(this);
        }

        private void 設定SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Timer reads the init values from Data only when a countdown starts, so a value
            // changed through this dialog applies from the next start.
            using (CSetDlg Child = new CSetDlg(Data))
            {
                Child.ShowDialog();
            }
        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Cバージョン情報 Child = new Cバージョン情報(ShareData))
            {
                Child.ShowDialog();
            }
        }

        private void 取扱説明書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionDlg.ViewManual();
        }

        
        private void サポートページToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CFunction.ProcessStart(CShareData.SupportWebAddress);
        }

        private void バージョンアップチェックToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionCheckDlg.Check(ShareData);
        }

        private void 不具合報告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionDlg.ErrorReportReq(ShareData);
        }

        private void 閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item only minimizes. The location is recorded first because FormClosing skips
            // it for a minimized window.
            Data.FormLocation = Location;

            WindowState = FormWindowState.Minimized;
        }
    }
}

// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
using System;
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
    public static class CVersionDlg
    {
        //プログラムの横の取扱説明書を開く
        public static void ViewManual()
        {
            CFunction.ProcessStart(Path.Combine(Application.StartupPath, "取扱説明書.html"));
        }

        //製品名とバージョンを付けて不具合報告のページを開く
        public static void ErrorReportReq(CShareData Data)
        {
            CFunction.ProcessStart(CShareData.SupportWebAddress +
                "?product=" + Uri.EscapeDataString(Data.ProductName) +
                "&version=" + Uri.EscapeDataString(Data.ProductVersion));
        }
    }
}

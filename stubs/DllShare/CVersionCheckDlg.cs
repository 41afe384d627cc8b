// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace DllShare
{
    public static class CVersionCheckDlg
    {
        //App.config の VersionCheckAddress から最新のバージョン番号を読み、今のバージョンと比べる
        public static void Check(CShareData Data)
        {
            Version Newest;
            try
            {
                using (WebClient Client = new WebClient())
                {
                    Newest = Version.Parse(Client.DownloadString(ConfigurationManager.AppSettings["VersionCheckAddress"]).Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("バージョン情報を取得できませんでした。\n" + ex.Message, "バージョンアップチェック");
                return;
            }

            if (Newest > Version.Parse(Data.ProductVersion))
            {
                MessageBox.Show("新しいバージョン " + Newest + " があります。", "バージョンアップチェック");
            }
            else
            {
                MessageBox.Show("最新のバージョンです。", "バージョンアップチェック");
            }
        }
    }
}

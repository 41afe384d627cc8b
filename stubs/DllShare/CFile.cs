// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
    public static class CFile
    {
        //読み込むファイルを Path に用意する (なければ BACKUP ファイルから復帰する)
        public static bool LoadFileSet(ref bool IsBackup, string Path, string BakPath)
        {
            if (IsBackup == false && File.Exists(Path)) return true;

            //BACKUPファイルもない
            if (File.Exists(BakPath) == false) return false;

            File.Copy(BakPath, Path, true);
            IsBackup = true;
            return true;
        }

        //読み込み失敗を知らせ、1回目は BACKUP ファイルで再読み込み、BACKUP でも失敗したら終わる
        public static void LoadErrorAction(ref bool IsBackup, string Name)
        {
            if (IsBackup == false)
            {
                MessageBox.Show(Name + "を読み込めませんでした。BACKUPファイルから復帰します。", "読み込みエラー");
            }
            else
            {
                MessageBox.Show(Name + "のBACKUPファイルも読み込めませんでした。初期設定で起動します。", "読み込みエラー");
            }
            IsBackup = !IsBackup;
        }

        //上書きする前のファイルを BACKUP ファイルにコピーする
        public static void FileBackup(string Path, string BakPath)
        {
            if (File.Exists(Path)) File.Copy(Path, BakPath, true);
        }
    }
}

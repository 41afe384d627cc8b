// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
using System.Windows.Forms;

namespace DllShare
{
    public static class CApp
    {
        //このプログラムのユーザー別データフォルダ (なければ作られる)
        public static string GetUserAppDataPath()
        {
            return Application.UserAppDataPath;
        }
    }
}

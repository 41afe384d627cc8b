// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DllShare
{
    public static class CFunction
    {
        //タイマーを止め、間隔を変えて、また動かす
        public static void TimerReStart(Timer Timer, int Interval)
        {
            Timer.Stop();
            Timer.Interval = Interval;
            Timer.Start();
        }

        //アドレスやファイルをデスクトップの既定のアプリで開く
        public static void ProcessStart(string Target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(new ProcessStartInfo(Target) { UseShellExecute = true });
            }
            else
            {
                Process.Start("xdg-open", "\"" + Target + "\"");
            }
        }
    }
}

/*
 * Runs every test's forms on one background STA thread that executes queued work in order. Run
 * blocks the test thread until its work is done and rethrows any failure there. The other helpers
 * pump messages, answer modal dialogs, fire CMainForm's T_Main by hand, find menu items and read
 * private fields by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using DllShare;

// テストはみな同じデータフォルダーを使うので、1つずつ動かす
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace 休憩タイマー.Tests
{
    // テストのフォームはすべて1つのスレッドで動かす (プログラムと同じく、ミューテックスはそのスレッドが持ち続ける)
    internal static class CUi
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static CUi()
        {
            Thread UiThread = new Thread(() =>
            {
                foreach (Action Work in Queue.GetConsumingEnumerable()) Work();
            });
            UiThread.SetApartmentState(ApartmentState.STA);
            // As a background thread it lets the test process exit even though its loop never
            // ends.
            UiThread.IsBackground = true;
            UiThread.Start();
        }

        public static void Run(Action Work)
        {
            Exception Error = null;
            using (ManualResetEventSlim Done = new ManualResetEventSlim())
            {
                Queue.Add(() =>
                {
                    try { Work(); }
                    catch (Exception ex) { Error = ex; }
                    finally { Done.Set(); }
                });
                // Done is set in finally, so this wait ends even when the work throws.
                Done.Wait();
            }
            // Rethrows on the test thread with the original stack trace, so xUnit reports the
            // assertion that failed on the UI thread.
            if (Error != null) ExceptionDispatchInfo.Capture(Error).Throw();
        }

        // Work の間に出たモーダルのダイアログやメッセージを Answer に渡して閉じる。渡した数を返す
        public static int AnswerModal(Action Work, Action<Form> Answer)
        {
            int Count = 0;
            using (Timer Watch = new Timer { Interval = 100 })
            {
                // This handler fires only while the UI thread pumps messages, as ShowDialog's loop
                // does inside Work. It closes at most one modal form per 100 ms tick.
                Watch.Tick += (sender, e) =>
                {
                    foreach (Form Open in Application.OpenForms)
                    {
                        if (Open.Modal && Open.Visible)
                        {
                            Count++;
                            Answer(Open);
                            Open.Close();
                            break;
                        }
                    }
                };
                Watch.Start();
                Work();
            }
            return Count;
        }

        // ウィンドウマネージャーの最小化などが届くまで (Until が真になるまで、最長 3 秒) イベントを回す
        public static FormWindowState Pump(Form Form, FormWindowState? Until = null)
        {
            // With no target the state check never matches, so the loop runs all 10 rounds, about
            // 300 ms. With a target it stops on a match or after 100 rounds of 30 ms.
            for (int i = 0; i < (Until == null ? 10 : 100) && Form.WindowState != Until; i++)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return Form.WindowState;
        }

        public static string DataPath(string Name)
        {
            return System.IO.Path.Combine(CApp.GetUserAppDataPath(), Name);
        }

        // 設定ファイルを消して、テストを空のデータフォルダーから始める
        public static void ClearData()
        {
            System.IO.File.Delete(DataPath("SetupData.xml"));
            System.IO.File.Delete(DataPath("SetupData.xbak"));
        }

        // T_Main の Tick を、タイマーが鳴った時と同じように起こす
        public static void Tick(CMainForm Form, int Count = 1)
        {
            Timer T_Main = Field<Timer>(Form, "T_Main");
            MethodInfo OnTick = typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic);
            // The protected OnTick raises Tick at once, whatever the timer's Interval or Enabled
            // state, so 60 calls stand in for an hour at 60000 ms.
            for (int i = 0; i < Count; i++) OnTick.Invoke(T_Main, new object[] { EventArgs.Empty });
        }

        public static ToolStripMenuItem MenuItem(Form Form, string Name)
        {
            // Looks only at top-level items and their direct drop-downs and returns null when the
            // name is not found. A top-level item that is not a ToolStripMenuItem makes the cast
            // throw.
            foreach (ToolStripMenuItem Top in Form.MainMenuStrip.Items)
            {
                if (Top.Name == Name) return Top;
                if (Top.DropDownItems.ContainsKey(Name)) return (ToolStripMenuItem)Top.DropDownItems[Name];
            }
            return null;
        }

        public static T Field<T>(object Target, string Name)
        {
            // Throws NullReferenceException when the target's runtime type declares no non-public
            // instance field of that name.
            return (T)Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Target);
        }
    }
}

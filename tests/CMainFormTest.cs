/*
 * xUnit tests that drive CMainForm through its button, menus and T_Main timer on the shared UI
 * thread. They check the countdown text, button caption, colours, icon and window state, and the
 * settings and version dialogs. CUi.Tick stands in for the timer, so at the 60000 ms work interval
 * one call counts one minute.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace 休憩タイマー.Tests
{
    public class CMainFormTest
    {
        /// <summary>
        /// Controls[Name] searches only direct children and gives null for an unknown name, so a
        /// wrong or nested name fails with NullReferenceException.
        /// </summary>
        private static string Text(CMainForm Form, string Name)
        {
            return Form.Controls[Name].Text;
        }

        // 既定の 60 分の作業、15 分の休憩で始まったメイン画面をテストに渡す
        private static void WithForm(Action<CMainForm> Test)
        {
            CUi.Run(() =>
            {
                CUi.ClearData();
                using (CMainForm Form = new CMainForm())
                {
                    Form.Show();
                    CUi.Pump(Form);
                    Test(Form);
                    // If the test throws, Close is skipped, but the using block still disposes the
                    // form.
                    Form.Close();
                }
            });
        }

        [Fact]
        public void StartOpensInWorkMode()
        {
            WithForm(Form =>
            {
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));
                Assert.Equal("タイマーリセット", Text(Form, "B_Action"));
                // Waits up to 3 seconds for the window manager to apply the minimize before
                // comparing.
                Assert.Equal(FormWindowState.Minimized, CUi.Pump(Form, FormWindowState.Minimized));
            });
        }

        [Fact]
        public void WorkCountsDownThenRequestsRestThenCountsRest()
        {
            WithForm(Form =>
            {
                Button B_Action = (Button)Form.Controls["B_Action"];
                // One tick per minute, so Tick(Form, 55) leaves 5 of the 60 minutes.
                Assert.Equal(60000, CUi.Field<Timer>(Form, "T_Main").Interval);

                CUi.Tick(Form, 55);
                Assert.Equal("休憩まで 5 分", Text(Form, "L_Timer"));
                // Same checks that the form now holds the exact alert icon instance, not an equal
                // copy.
                Assert.Same(CUi.Field<Icon>(Form, "IconAlert"), Form.Icon);

                CUi.Tick(Form, 5);
                Assert.Equal("休憩してください", Text(Form, "L_Timer"));
                Assert.Equal("休憩開始", B_Action.Text);
                // During the rest request the interval drops to 500 ms so the colour can flash.
                Assert.Equal(500, CUi.Field<Timer>(Form, "T_Main").Interval);
                Assert.True(Form.TopMost);
                Assert.Equal(FormWindowState.Normal, CUi.Pump(Form, FormWindowState.Normal));

                // Each tick swaps the colour, starting with Red: after three ticks it is Red,
                // Yellow, Red.
                CUi.Tick(Form);
                Assert.Equal(Color.Red, Form.BackColor);
                CUi.Tick(Form);
                Assert.Equal(Color.Yellow, Form.BackColor);
                CUi.Tick(Form);
                Assert.Equal(Color.Red, Form.BackColor);

                B_Action.PerformClick();
                Assert.Equal("あと 15 分休憩です", Text(Form, "L_Timer"));
                Assert.Equal("休憩終了", B_Action.Text);
                // Starting the rest keeps the last flash colour and goes back to one tick per
                // minute.
                Assert.Equal(Color.Red, Form.BackColor);
                Assert.Equal(60000, CUi.Field<Timer>(Form, "T_Main").Interval);

                CUi.Tick(Form, 14);
                Assert.Equal("あと 1 分休憩です", Text(Form, "L_Timer"));
                // The 15th rest tick ends the rest and restarts work at the full 60 minutes.
                CUi.Tick(Form);
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));
                Assert.Equal("タイマーリセット", B_Action.Text);
            });
        }

        [Fact]
        public void ButtonResetsWorkAndEndsRest()
        {
            WithForm(Form =>
            {
                Button B_Action = (Button)Form.Controls["B_Action"];
                CUi.Tick(Form, 10);
                // A click during work resets the countdown after 10 used minutes.
                B_Action.PerformClick();
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));

                CUi.Tick(Form, 60);
                B_Action.PerformClick();
                CUi.Tick(Form, 3);
                // A click during the rest ends it after 3 of its 15 minutes and restores the
                // normal control colour.
                B_Action.PerformClick();
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));
                Assert.Equal(SystemColors.Control, Form.BackColor);
            });
        }

        [Fact]
        public void ShownDuringWorkMinimizesAfterFiveTicksAndDashMinimizesKeepingPosition()
        {
            WithForm(Form =>
            {
                Form.WindowState = FormWindowState.Normal;
                CUi.Pump(Form, FormWindowState.Normal);
                CUi.Tick(Form, 4);
                // With no target state, Pump runs events for about 300 ms so a pending minimize
                // can show. Four ticks must not minimize the window; the fifth must.
                Assert.Equal(FormWindowState.Normal, CUi.Pump(Form));
                CUi.Tick(Form);
                Assert.Equal(FormWindowState.Minimized, CUi.Pump(Form, FormWindowState.Minimized));

                Form.WindowState = FormWindowState.Normal;
                CUi.Pump(Form, FormWindowState.Normal);
                Point Position = Form.Location;
                // The close menu item is expected to minimize, not close, and to store the
                // window's current location in Data.FormLocation.
                CUi.MenuItem(Form, "閉じるToolStripMenuItem").PerformClick();
                Assert.Equal(FormWindowState.Minimized, CUi.Pump(Form, FormWindowState.Minimized));
                Assert.Equal(Position, Form.Data.FormLocation);
            });
        }

        [Fact]
        public void ThumbnailRequestIsHandledInEveryMode()
        {
            WithForm(Form =>
            {
                Button B_Action = (Button)Form.Controls["B_Action"];
                Action Request = () =>
                {
                    object[] Args = { Message.Create(Form.Handle, 0x0323, IntPtr.Zero, (IntPtr)0x00C80064) };
                    // WndProc is protected, so it is called by reflection. Its Message parameter
                    // is by ref, so Invoke writes the changed message back into Args[0], and
                    // Result is read from there.
                    typeof(CMainForm).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Form, Args);
                    Assert.Equal(IntPtr.Zero, ((Message)Args[0]).Result);
                };
                // The request is sent three times: in work mode, in the rest request after 60
                // ticks, and during the rest after the click.
                Request();
                CUi.Tick(Form, 60);
                Request();
                B_Action.PerformClick();
                Request();
            });
        }

        [Fact]
        public void SettingsDialogChangesTheNextCountdownsOnlyOnOk()
        {
            WithForm(Form =>
            {
                Button B_Action = (Button)Form.Controls["B_Action"];
                ToolStripMenuItem Setting = CUi.MenuItem(Form, "設定SToolStripMenuItem");

                // While the dialog's modal loop runs, the answer sets 99 and presses Cancel, so
                // the reset below must still count 60.
                CUi.AnswerModal(Setting.PerformClick, Dialog =>
                {
                    ((NumericUpDown)Dialog.Controls["N_WorkTimer"]).Value = 99;
                    ((Button)Dialog.Controls["B_Cancel"]).PerformClick();
                });
                B_Action.PerformClick();
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));

                int Shown = CUi.AnswerModal(Setting.PerformClick, Dialog =>
                {
                    // The dialog opens with the current setting, not the rejected 99.
                    Assert.Equal(60, ((NumericUpDown)Dialog.Controls["N_WorkTimer"]).Value);
                    ((NumericUpDown)Dialog.Controls["N_WorkTimer"]).Value = 25;
                    ((NumericUpDown)Dialog.Controls["N_RestTimer"]).Value = 7;
                    ((Button)Dialog.Controls["B_OK"]).PerformClick();
                });
                Assert.Equal(1, Shown);
                // OK changes only the stored setting; the running countdown stays at 60 until the
                // next reset click.
                Assert.Equal("休憩まで 60 分", Text(Form, "L_Timer"));
                B_Action.PerformClick();
                Assert.Equal("休憩まで 25 分", Text(Form, "L_Timer"));
                CUi.Tick(Form, 25);
                B_Action.PerformClick();
                Assert.Equal("あと 7 分休憩です", Text(Form, "L_Timer"));
            });
        }

        [Fact]
        public void VersionDialogShowsProductAndVersion()
        {
            WithForm(Form =>
            {
                string Product = null, Version = null;
                CUi.AnswerModal(CUi.MenuItem(Form, "バージョン情報ToolStripMenuItem").PerformClick, Dialog =>
                {
                    Product = Dialog.Controls["L_ProductName"].Text;
                    Version = Dialog.Controls["L_Version"].Text;
                });
                Assert.Equal("休憩タイマー", Product);
                Assert.Contains(typeof(CMainForm).Assembly.GetName().Version.ToString(), Version);
            });
        }
    }
}

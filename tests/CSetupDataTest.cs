/*
 * xUnit tests of how CMainForm keeps its state across runs. They cover saving to SetupData.xml on
 * close with the old file copied to SetupData.xbak, falling back when loading fails, resuming a
 * rest, registering to run at sign-in and closing a second instance. Each restart closes and
 * disposes one form and shows a new one, so the new form must get its data from what the close
 * wrote.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Xunit;

namespace 休憩タイマー.Tests
{
    public class CSetupDataTest
    {
        private static CMainForm Start()
        {
            CMainForm Form = new CMainForm();
            Form.Show();
            CUi.Pump(Form);
            return Form;
        }

        private static CMainForm Restart(CMainForm Form)
        {
            Form.Close();
            Form.Dispose();
            return Start();
        }

        /// <summary>
        /// Only WorkTimerInit is set and every other field keeps CAppData's defaults, which gives a
        /// readable file with a known marker value.
        /// </summary>
        private static void Write(string Name, int WorkTimerInit)
        {
            using (StreamWriter Writer = new StreamWriter(CUi.DataPath(Name)))
            {
                new XmlSerializer(typeof(CAppData)).Serialize(Writer, new CAppData { WorkTimerInit = WorkTimerInit });
            }
        }

        [Fact]
        public void SettingsAreSavedOnCloseWithBackupAndLoadedOnStart()
        {
            CUi.Run(() =>
            {
                CUi.ClearData();
                CMainForm Form = Start();
                Form.Data.WorkTimerInit = 30;
                Form.WindowState = FormWindowState.Normal;
                CUi.Pump(Form, FormWindowState.Normal);
                Form.Location = new System.Drawing.Point(200, 150);
                CUi.Pump(Form);
                // Read back after the move, since the window manager may place the window other
                // than asked.
                System.Drawing.Point Position = Form.Location;
                Form = Restart(Form);
                // Read after the restart. The later assertion expects the next close to copy
                // exactly this text into the backup.
                string First = File.ReadAllText(CUi.DataPath("SetupData.xml"));
                Assert.Equal("休憩まで 30 分", Form.Controls["L_Timer"].Text);
                Assert.Equal(Position, Form.Data.FormLocation);
                Assert.Equal(Position, Form.DesktopLocation);

                Form.Data.RestTimerInit = 5;
                Form.Close();
                Form.Dispose();
                Assert.Equal(First, File.ReadAllText(CUi.DataPath("SetupData.xbak")));
                Assert.Contains("<RestTimerInit>5</RestTimerInit>", File.ReadAllText(CUi.DataPath("SetupData.xml")));
            });
        }

        [Fact]
        public void UnreadableSettingsFallBackToBackupThenToDefaults()
        {
            CUi.Run(() =>
            {
                using (CMainForm Form = new CMainForm())
                {
                    // The form is never shown, and the files are cleared after it is constructed.
                    // Each case writes its own files and then calls CBackup.LoadFile directly.
                    CUi.ClearData();
                    File.WriteAllText(CUi.DataPath("SetupData.xml"), "壊れたファイル");
                    Write("SetupData.xbak", 42);
                    // A corrupt main file with a good backup: one dialog is expected, and the
                    // backup's 42 is loaded.
                    Assert.Equal(1, CUi.AnswerModal(() => CBackup.LoadFile(Form), Box => { }));
                    Assert.Equal(42, Form.Data.WorkTimerInit);

                    CUi.ClearData();
                    Write("SetupData.xbak", 43);
                    // No main file: the backup is used with no dialog.
                    Assert.Equal(0, CUi.AnswerModal(() => CBackup.LoadFile(Form), Box => { }));
                    Assert.Equal(43, Form.Data.WorkTimerInit);

                    // Resetting Data means the expected 60 cannot be the 43 left over from the
                    // previous case. With both files corrupt, two dialogs appear and the defaults
                    // remain.
                    Form.Data = new CAppData();
                    File.WriteAllText(CUi.DataPath("SetupData.xml"), "壊れたファイル");
                    File.WriteAllText(CUi.DataPath("SetupData.xbak"), "壊れたファイル");
                    Assert.Equal(2, CUi.AnswerModal(() => CBackup.LoadFile(Form), Box => { }));
                    Assert.Equal(60, Form.Data.WorkTimerInit);
                }
            });
        }

        [Fact]
        public void RestResumesAfterRestartWithTheMinutesLeft()
        {
            CUi.Run(() =>
            {
                CUi.ClearData();
                CMainForm Form = Start();
                CUi.Tick(Form, 60);
                ((Button)Form.Controls["B_Action"]).PerformClick();
                Form = Restart(Form);
                Assert.Equal("あと 15 分休憩です", Form.Controls["L_Timer"].Text);

                // 6.5 of the 15 minutes gone leaves 8.5, which the label shows as 9, so partial
                // minutes round up.
                Form.Data.RestStartTime = DateTime.Now.AddMinutes(-6.5);
                Form = Restart(Form);
                Assert.Equal("あと 9 分休憩です", Form.Controls["L_Timer"].Text);

                // 20 minutes is longer than the 15-minute rest, so the restarted form is back at
                // the start of work.
                Form.Data.RestStartTime = DateTime.Now.AddMinutes(-20);
                Form = Restart(Form);
                Assert.Equal("休憩まで 60 分", Form.Controls["L_Timer"].Text);

                // 休憩のお願いに答えずに閉じたら、次の起動で休憩を最初から
                CUi.Tick(Form, 60);
                Form = Restart(Form);
                Assert.Equal("あと 15 分休憩です", Form.Controls["L_Timer"].Text);
                Form.Close();
                Form.Dispose();
            });
        }

        [Fact]
        public void FirstStartRegistersTheProgramToRunAtSignIn()
        {
            CUi.Run(() =>
            {
                CUi.ClearData();
                string Key = @"Software\Microsoft\Windows\CurrentVersion\Run";
                using (RegistryKey Run = Registry.CurrentUser.CreateSubKey(Key))
                {
                    // Passing false keeps DeleteValue from throwing when the value is missing, so
                    // the test starts unregistered either way.
                    Run.DeleteValue("休憩タイマー", false);
                }
                using (CMainForm Form = Start())
                {
                    Form.Close();
                }
                using (RegistryKey Run = Registry.CurrentUser.OpenSubKey(Key))
                {
                    Assert.Equal(Application.ExecutablePath, Run.GetValue("休憩タイマー"));
                }
                Assert.Contains("<FirstStart>false</FirstStart>", File.ReadAllText(CUi.DataPath("SetupData.xml")));
            });
        }

        [Fact]
        public void SecondInstanceClosesWithoutSaving()
        {
            CUi.Run(() =>
            {
                CUi.ClearData();
                CMainForm Running = Start();
                Running.Data.WorkTimerInit = 33;
                Running.Close();
                Running.Dispose();
            });

            bool Closed = false;
            // Runs on a new STA thread, not CUi's thread, which still holds the mutex from the
            // first form, so this form starts as a second instance.
            Thread Second = new Thread(() =>
            {
                using (CMainForm Form = new CMainForm())
                {
                    Form.Show();
                    // One DoEvents lets a close requested during Show take effect before the
                    // check.
                    Application.DoEvents();
                    Closed = Form.IsDisposed || Form.Visible == false;
                }
            });
            Second.SetApartmentState(ApartmentState.STA);
            Second.Start();
            Second.Join();

            Assert.True(Closed);
            Assert.Contains("<WorkTimerInit>33</WorkTimerInit>", File.ReadAllText(CUi.DataPath("SetupData.xml")));
            // After ClearData, the first close had no SetupData.xml to back up. A backup file here
            // would therefore mean the second instance saved.
            Assert.False(File.Exists(CUi.DataPath("SetupData.xbak")));
        }
    }
}

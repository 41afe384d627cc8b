/*
 * Holds the timer settings and window state that CBackup writes to and reads back from XML, with
 * first-run defaults.
 */
using System;
using System.Drawing;

namespace 休憩タイマー
{
    public class CAppData
    {
        public int WorkTimerInit = 60;
        public int RestTimerInit = 15;
        public bool AutoRunReq = false;
        public int RestMode;
        public bool FirstStart = true;
        public Point FormLocation = new Point(-1, -1);
        public DateTime RestStartTime;
    }
}

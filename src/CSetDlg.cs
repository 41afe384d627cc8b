/*
 * Edits the work and rest minutes held in the CAppData passed in; the Cancel button has no click
 * handler, so only OK writes the spinner values back.
 */
using System;
using System.Windows.Forms;

namespace 休憩タイマー
{
    public partial class CSetDlg : Form
    {
        private CAppData Data;

        public CSetDlg(CAppData Data)
        {
            InitializeComponent();

            this.Data = Data;
            // A stored value below 1 or above 999, the range set in the designer, makes this
            // assignment throw ArgumentOutOfRangeException.
            N_WorkTimer.Value = Data.WorkTimerInit;
            N_RestTimer.Value = Data.RestTimerInit;
        }

        //OKの時だけ設定に反映する (次のタイマー開始から使われる)
        private void B_OK_Click(object sender, EventArgs e)
        {
            Data.WorkTimerInit = (int)N_WorkTimer.Value;
            Data.RestTimerInit = (int)N_RestTimer.Value;
        }
    }
}

/*
 * Shows the product name and version held in a CShareData; GetShareData builds one from the
 * running application's product name and version.
 */
using System.Windows.Forms;
using DllShare;

namespace 休憩タイマー
{
    public partial class Cバージョン情報 : Form
    {
        public Cバージョン情報(CShareData ShareData)
        {
            InitializeComponent();

            L_ProductName.Text = ShareData.ProductName;
            L_Version.Text = "バージョン " + ShareData.ProductVersion;
        }

        //このプログラムの製品名とバージョン
        public static CShareData GetShareData()
        {
            return new CShareData(Application.ProductName, Application.ProductVersion);
        }
    }
}

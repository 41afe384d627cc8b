// メーカーの共有ライブラリ DllShare の代わり (stand-in)。休憩タイマーが呼ぶメンバーだけを持つ。
namespace DllShare
{
    public class CShareData
    {
        //サポートページ (メーカーのサイトの代わりの仮のアドレス)
        public static string SupportWebAddress = "https://example.com/support/";

        public string ProductName;
        public string ProductVersion;

        public CShareData(string ProductName, string ProductVersion)
        {
            this.ProductName = ProductName;
            this.ProductVersion = ProductVersion;
        }
    }
}

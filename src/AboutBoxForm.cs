/*
 * Shows the executing assembly's name and version in the about dialog.
 */
using System.Reflection;

namespace Kindlist
{
    public partial class AboutBoxForm : Form
    {
        // バージョン情報フォーム
        public AboutBoxForm()
        {
            // Must come first, because the labels filled below are created here.
            InitializeComponent();

            // アセンブリから名前とバージョンを取得して表示する
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            this.lblProductName.Text = assemblyName.Name;
            this.lblVersion.Text = "バージョン " + assemblyName.Version;
        }
    }
}

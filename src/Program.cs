/*
 * Enables visual styles and then runs the message loop with MainForm as the main window.
 */
namespace Kindlist
{
    internal static class Program
    {
        // アプリケーションのエントリポイント
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}

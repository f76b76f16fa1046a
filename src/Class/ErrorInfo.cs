/*
 * Collects error messages. Any added message, even an empty one, makes HasError true, and all
 * messages are joined one per line for display.
 */
namespace Kindlist.Class
{
    // エラー情報
    public class ErrorInfo
    {
        // エラーメッセージのリスト
        private readonly List<string> errorMessageList = new List<string>();

        // エラーの有無
        public bool HasError => this.errorMessageList.Count > 0;

        // 表示用のエラーメッセージ(1行に1件)
        public string DisplayErrorMessage => string.Join(Environment.NewLine, this.errorMessageList);

        // エラーメッセージを追加する
        public void AddErrorMessage(string message)
        {
            this.errorMessageList.Add(message);
        }
    }
}

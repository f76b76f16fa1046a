/*
 * Reformats date text with the invariant culture. Unparseable input, such as an empty date, gives
 * an empty string.
 */
using System.Globalization;

namespace Kindlist.Class
{
    // 共通処理
    public static class Utility
    {
        // 日付文字列(例: 2019-01-02T12:34:56+0000)を指定の形式に変換する。日付でなければ空文字
        public static string ToDateString(string value, string format)
        {
            if (!DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset date))
            {
                return string.Empty;
            }

            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}

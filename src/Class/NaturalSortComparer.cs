/*
 * Splits both strings into alternating runs of digits and non-digits and compares the runs pair by
 * pair. Digit runs are compared by numeric value and other runs with the current culture, so "2"
 * sorts before "10".
 */
namespace Kindlist.Class
{
    // 数字の並びを数値として比較する(例: 「2」は「10」より前)
    public class NaturalSortComparer : IComparer<string>
    {
        public int Compare(string? x, string? y)
        {
            // Null is treated as empty, so null equals "" and sorts before any non-empty string.
            x ??= string.Empty;
            y ??= string.Empty;
            int i = 0;
            int j = 0;

            while (i < x.Length && j < y.Length)
            {
                // 数字同士・文字同士の塊を切り出す
                bool isDigit = char.IsDigit(x[i]);
                string chunkX = TakeChunk(x, ref i, isDigit);
                // Each side's run kind comes from its own first character. When the kinds differ,
                // the culture comparison below orders them, as with "巻2" against "巻A".
                string chunkY = TakeChunk(y, ref j, char.IsDigit(y[j]));

                // chunkY has at least one character, because j was below y.Length.
                int result = isDigit && char.IsDigit(chunkY[0])
                    ? CompareNumber(chunkX, chunkY)
                    : string.Compare(chunkX, chunkY, StringComparison.CurrentCulture);

                if (result != 0)
                {
                    return result;
                }
            }

            // Once one string is used up, the one with characters left is greater: "巻" against
            // "巻1" leaves 0 and 1, giving a negative result.
            return (x.Length - i).CompareTo(y.Length - j);
        }

        // 同じ種類(数字か文字か)の文字が続く塊を取り出す
        private static string TakeChunk(string value, ref int index, bool isDigit)
        {
            int start = index;
            while (index < value.Length && char.IsDigit(value[index]) == isDigit)
            {
                index++;
            }

            return value.Substring(start, index - start);
        }

        // 数字の並びを数値として比較する(桁数に上限なし・全角数字も可)
        private static int CompareNumber(string x, string y)
        {
            // Strips leading ASCII and fullwidth zeros, so "007" equals "7". An all-zero run trims
            // to empty.
            string trimmedX = x.TrimStart('0', '０');
            string trimmedY = y.TrimStart('0', '０');

            // More significant digits mean a larger number. No parsing is done, so runs of any
            // length cannot overflow.
            if (trimmedX.Length != trimmedY.Length)
            {
                return trimmedX.Length.CompareTo(trimmedY.Length);
            }

            for (int k = 0; k < trimmedX.Length; k++)
            {
                // GetNumericValue makes fullwidth '２' compare as 2.
                int result = char.GetNumericValue(trimmedX[k]).CompareTo(char.GetNumericValue(trimmedY[k]));
                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }
    }
}

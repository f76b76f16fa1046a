namespace Kindlist.Class
{
    // 著者情報
    public class Author
    {
        // 著者名
        public string AuthorName { get; set; } = string.Empty;

        // 著者名(読み)
        public string AuthorNameKana { get; set; } = string.Empty;
    }
}

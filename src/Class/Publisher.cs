namespace Kindlist.Class
{
    // 出版社情報
    public class Publisher
    {
        // 出版社名
        public string PublisherName { get; set; } = string.Empty;
    }
}

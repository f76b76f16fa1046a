namespace Kindlist.Class
{
    // 書籍情報
    public class KindleInfo
    {
        // 商品ページのURL(末尾にASINを付ける)
        private const string AMAZON_PRODUCT_URL = @"https://www.amazon.co.jp/dp/";

        // ASIN
        public string Asin { get; set; } = string.Empty;

        // 書籍名
        public string Title { get; set; } = string.Empty;

        // 書籍名(読み)
        public string TitleKana { get; set; } = string.Empty;

        // 購入日
        public string PurchaseDate { get; set; } = string.Empty;

        // 出版日
        public string PublicationDate { get; set; } = string.Empty;

        // 著者リスト
        public List<Author> AuthorList { get; } = new List<Author>();

        // 出版社リスト
        public List<Publisher> PublisherList { get; } = new List<Publisher>();

        // 表示用の著者(1行に1名)
        public string DisplayAuthor => string.Join("\n", this.AuthorList.Select(author => author.AuthorName));

        // 表示用の出版社(1行に1社)
        public string DisplayPublisher => string.Join("\n", this.PublisherList.Select(publisher => publisher.PublisherName));

        // 商品ページのURL
        public string AmazonAffiliateUrl => AMAZON_PRODUCT_URL + this.Asin;
    }
}

/*
 * Carries one book's catalogue data as text, plus a stock count and two shelf-related ids. Every
 * string property except Imageurl trims leading and trailing whitespace in its setter and lets
 * null through unchanged, so stored values are either null or trimmed. The Image getter rewrites
 * its own backing field, removing a "/book_img/" prefix the first time it is read. Numeric-looking
 * values such as Price, Pages, Count and Rating stay strings with no parsing or validation. Stock,
 * libbusid and bookshelfid are public fields rather than properties.
 */
namespace model
{
    /// <summary>
    /// 图书（API）
    /// </summary>
    public class Books
    {

        /// <summary>
        /// Backing field for Imageurl. Unlike the other string fields, it is stored exactly as
        /// given, with no trimming.
        /// </summary>
        private string imageurl;
        private int id;

        /// <summary>
        /// Public int field, not a property, so no setter logic runs and zero or negative counts
        /// are stored as given.
        /// </summary>
        public int stock;//库存
        public int libbusid;//bookshelve存放ID
        /// <summary>
        /// Public int field like stock. It holds 0 until something assigns it.
        /// </summary>
        public int bookshelfid;

        public virtual string Imageurl
        {
            get { return imageurl; }
            set { imageurl = value; }
        }

        /// <summary>
        /// Plain int id with no setter logic. It stays 0 until assigned.
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string isbn;
        private string title;
        private string chinatype;
        private string author;
        private string publisher;
        private string pubdate;
        private string image;
        private string binding;
        private string catalog;
        private string pages;
        private string isbn10;
        private string authorIntro;
        private string summary;
        private string series;
        private string price;
        private string salePrice;
        private string count;
        private string version;
        private string format;
        private string src;
        private string type;
        private string tag1;
        private string tag2;
        private string tag3;
        private string rating;

        /// <summary>
        /// 国际标准图书编码
        /// </summary>
        public virtual string Isbn
        {
            get { return isbn; }
            // The null-conditional Trim keeps null as null instead of throwing. For example, "
            // abc  " is stored as "abc". The same pattern repeats in every trimmed setter below.
            set { isbn = value?.Trim(); }
        }
        /// <summary>
        /// 图书名称
        /// </summary>
        public virtual string Title
        {
            get { return title; }
            set { title = value?.Trim(); }
        }
        /// <summary>
        /// chinaType
        /// </summary>
        public virtual string Chinatype
        {
            get { return chinatype; }
            set { chinatype = value?.Trim(); }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public virtual string Author
        {
            get { return author; }
            set { author = value?.Trim(); }
        }
        /// <summary>
        /// 出版社
        /// </summary>
        public virtual string Publisher
        {
            get { return publisher; }
            set { publisher = value?.Trim(); }
        }
        /// <summary>
        /// 出版日期
        /// </summary>
        public virtual string Pubdate
        {
            get { return pubdate; }
            set { pubdate = value?.Trim(); }
        }
        /// <summary>
        /// 大图
        /// </summary>
        public virtual string Image
        {
            get
            {
                // Only values longer than 10 characters are considered. That is the length of
                // "/book_img/" itself, so a value that is exactly the prefix is returned
                // unchanged, and null is skipped without error.
                if (image != null && image.Length > 10)
                {
                    // Ordinal comparison matches the prefix character by character, ignoring
                    // culture and requiring exact case.
                    if (image.StartsWith("/book_img/", System.StringComparison.Ordinal))
                    {
                        // Replace removes every occurrence of the prefix, not only the leading
                        // one. The result is written back into the field, so the getter changes
                        // stored state: "/book_img/a.jpg" becomes "a.jpg" on the first read and
                        // stays that way for later reads.
                        image=image.Replace("/book_img/","");
                    }
                }
                return image;

            }
            // The setter trims but does not strip the prefix; stripping happens lazily in the
            // getter.
            set { image = value?.Trim(); }
        }
        /// <summary>
        /// 装订方式
        /// </summary>
        public virtual string Binding
        {
            get { return binding; }
            set { binding = value?.Trim(); }
        }
        /// <summary>
        /// 目录
        /// </summary>
        public virtual string Catalog
        {
            get { return catalog; }
            set { catalog = value?.Trim(); }
        }
        /// <summary>
        /// 页数
        /// </summary>
        public virtual string Pages
        {
            get { return pages; }
            set { pages = value?.Trim(); }
        }
        /// <summary>
        /// 10位ISBN编码
        /// </summary>
        public virtual string Isbn10
        {
            get { return isbn10; }
            set { isbn10 = value?.Trim(); }
        }
        /// <summary>
        /// 作者简介
        /// </summary>
        public virtual string AuthorIntro
        {
            get { return authorIntro; }
            set { authorIntro = value?.Trim(); }
        }
        /// <summary>
        /// 内容简介
        /// </summary>
        public virtual string Summary
        {
            get { return summary; }
            set { summary = value?.Trim(); }
        }
        /// <summary>
        /// 所属系列丛书
        /// </summary>
        public virtual string Series
        {
            get { return series; }
            set { series = value?.Trim(); }
        }
        /// <summary>
        /// 定价
        /// </summary>
        public virtual string Price
        {
            // Price is stored as text, so any arithmetic or comparison needs the caller to parse
            // it first. SalePrice works the same way.
            get { return price; }
            set { price = value?.Trim(); }
        }
        /// <summary>
        /// 售价
        /// </summary>
        public virtual string SalePrice
        {
            get { return salePrice; }
            set { salePrice = value?.Trim(); }
        }
        /// <summary>
        /// 字数
        /// </summary>
        public virtual string Count
        {
            get { return count; }
            set { count = value?.Trim(); }
        }
        /// <summary>
        /// 版次第几版
        /// </summary>
        public virtual string Version
        {
            get { return version; }
            set { version = value?.Trim(); }
        }
        /// <summary>
        /// "开本"
        /// </summary>
        public virtual string Format
        {
            get { return format; }
            set { format = value?.Trim(); }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public virtual string Src
        {
            get { return src; }
            set { src = value?.Trim(); }
        }
        /// <summary>
        /// 图书分类
        /// </summary>
        public virtual string Type
        {
            get { return type; }
            set { type = value?.Trim(); }
        }
        /// <summary>
        /// 系统标签一
        /// </summary>
        public virtual string Tag1
        {
            get { return tag1; }
            set { tag1 = value?.Trim(); }
        }
        /// <summary>
        /// 系统标签二
        /// </summary>
        public virtual string Tag2
        {
            get { return tag2; }
            set { tag2 = value?.Trim(); }
        }
        /// <summary>
        /// 系统标签三
        /// </summary>
        public virtual string Tag3
        {
            get { return tag3; }
            set { tag3 = value?.Trim(); }
        }
        /// <summary>
        /// 评分
        /// </summary>
        public virtual string Rating
        {
            get { return rating; }
            set { rating = value?.Trim(); }
        }
    }
}

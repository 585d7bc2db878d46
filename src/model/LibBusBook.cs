/*
 * Holds a book that belongs to one member's collection. It combines catalogue text with local
 * data: owner id, shelf id, stock, a numeric state and a creation time. Unlike Books, none of the
 * setters trim or validate, so values are stored exactly as assigned, including surrounding
 * whitespace. The Image getter uses the same lazy "/book_img/" prefix removal as Books and writes
 * the stripped value back to its field. Compared with Books, it lacks SalePrice, Src, Type, the
 * tags and Rating, and it adds three free-form remark strings.
 */
using System;

namespace model
{
    /// <summary>
    /// 图书
    /// </summary>
    public class LibBusBook
    {

        /// <summary>
        /// Record id. It stays 0 until assigned.
        /// </summary>
        private int id;
        private int memberid;
        /// <summary>
        /// Shelf id as a plain int. Nothing here checks that it refers to an existing shelf.
        /// </summary>
        private int bookshelfid;
        /// <summary>
        /// Stock count with no lower bound, so negative values can be stored.
        /// </summary>
        private int stock;
        /// <summary>
        /// Accepts any int; the setter does not restrict it to the listed states. A record whose
        /// state was never set holds 0, which is outside that list.
        /// </summary>
        private int state;
        /// <summary>
        /// A DateTime that is never assigned holds DateTime.MinValue, so a record created without
        /// setting this shows year 1.
        /// </summary>
        private DateTime createtime;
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
        private string count;
        private string version;
        private string format;
        private string remark1;
        private string remark2;
        private string remark3;
        /// <summary>
        /// Image address kept apart from Image. Its accessors apply no prefix handling.
        /// </summary>
        private string imageurl;


        /// <summary>
        /// imageurl
        /// </summary>
        public virtual string Imageurl
        {
            get { return imageurl; }
            set { imageurl = value; }
        }

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 所属公民ID
        /// </summary>
        public virtual int Memberid
        {
            get { return memberid; }
            set { memberid = value; }
        }
        /// <summary>
        /// 放置书架ID
        /// </summary>
        public virtual int Bookshelfid
        {
            get { return bookshelfid; }
            set { bookshelfid = value; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public virtual int Stock
        {
            get { return stock; }
            set { stock = value; }
        }
        /// <summary>
        /// 状态1.书籍可用 2.图书损坏 3.图书丢失
        /// </summary>
public virtual int State
{
get { return state; }
 set { state = value; }
}
        /// <summary>
        /// 创建时间
        /// </summary>
        public virtual DateTime Createtime
        {
            get { return createtime; }
            set { createtime = value; }
        }
        /// <summary>
        /// 图书编码
        /// </summary>
        public virtual string Isbn
        {
            get { return isbn; }
            // No trimming here. An ISBN taken from Books arrives trimmed, but one set directly may
            // carry spaces, and string comparisons between the two can then fail on whitespace
            // alone.
            set { isbn = value; }
        }
        /// <summary>
        /// 图书名称
        /// </summary>
        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// chinatype
        /// </summary>
        public virtual string Chinatype
        {
            get { return chinatype; }
            set { chinatype = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public virtual string Author
        {
            get { return author; }
            set { author = value; }
        }
        /// <summary>
        /// 出版商
        /// </summary>
        public virtual string Publisher
        {
            get { return publisher; }
            set { publisher = value; }
        }
        /// <summary>
        /// 出版日期
        /// </summary>
        public virtual string Pubdate
        {
            get { return pubdate; }
            set { pubdate = value; }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public virtual string Image
        {
            get
            {
                // The length check (greater than 10, the prefix length) leaves a bare "/book_img/"
                // untouched and skips null safely.
                if (image != null && image.Length > 10)
                {
                    if (image.StartsWith("/book_img/", StringComparison.Ordinal))
                    {
                        // Writes the stripped value back, so reading Image changes the object.
                        // "/book_img/cover.png" becomes "cover.png", and later reads return that.
                        // Every occurrence of the prefix is removed, not just the first.
                        image=image.Replace("/book_img/","");
                    }
                }
                return image;
            }
            // Stored raw; the prefix is removed only when the getter runs.
            set { image = value; }
        }
        /// <summary>
        /// 装订方式
        /// </summary>
        public virtual string Binding
        {
            get { return binding; }
            set { binding = value; }
        }
        /// <summary>
        /// 目录
        /// </summary>
        public virtual string Catalog
        {
            get { return catalog; }
            set { catalog = value; }
        }
        /// <summary>
        /// 页数
        /// </summary>
        public virtual string Pages
        {
            get { return pages; }
            set { pages = value; }
        }
        /// <summary>
        /// 10位ISBN编码
        /// </summary>
        public virtual string Isbn10
        {
            get { return isbn10; }
            set { isbn10 = value; }
        }
        /// <summary>
        /// 作者介绍
        /// </summary>
        public virtual string AuthorIntro
        {
            get { return authorIntro; }
            set { authorIntro = value; }
        }
        /// <summary>
        /// 内容简要
        /// </summary>
        public virtual string Summary
        {
            get { return summary; }
            set { summary = value; }
        }
        /// <summary>
        /// 图书系列
        /// </summary>
        public virtual string Series
        {
            get { return series; }
            set { series = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public virtual string Price
        {
            // A single price string. Books carries both Price and SalePrice, and this class has no
            // SalePrice counterpart.
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// 字数
        /// </summary>
        public virtual string Count
        {
            get { return count; }
            set { count = value; }
        }
        /// <summary>
        /// 版次
        /// </summary>
        public virtual string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// "开本"
        /// </summary>
        public virtual string Format
        {
            get { return format; }
            set { format = value; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public virtual string Remark1
        {
            get { return remark1; }
            set { remark1 = value; }
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public virtual string Remark2
        {
            get { return remark2; }
            set { remark2 = value; }
        }
        /// <summary>
        /// 备注3
        /// </summary>
        public virtual string Remark3
        {
            get { return remark3; }
            set { remark3 = value; }
        }
    }
}

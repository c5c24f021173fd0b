/*
 * Receives product listings posted as HTML and stores them as Product records. During OnInit the
 * page reads the prolist form field, HTML-decodes it, joins its lines and pulls out each product
 * block with a regular expression. Every block with a numeric id becomes a Product tagged with the
 * posted subcateId and manuId. Each product is then looked up by ProId and inserted when absent or
 * updated in place. The Read methods and the two price parsers instead fill the shared product and
 * hashtable fields from separate form values.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web;
using OA.Model;
using OA.Business;
using ZenlaLia_Buying.Code;
using ValtaVel.Utils;

namespace ZenlaLia_Buying
{
    public partial class PostData : PageBase
    {
        /// <summary>
        /// Shared by the Read methods and ImportProductListing; the import overwrites it with each
        /// lookup result.
        /// </summary>
        private Product product = new Product();
        /// <summary>
        /// Scratch argument for the business calls; every method here clears it before adding keys,
        /// because Hashtable.Add rejects a repeated key.
        /// </summary>
        private Hashtable hashtable = new Hashtable();
        private IProductBusiness _proBll = new ProductBusinessFactory().CreateProductBusiness();
        /// <summary>
        /// 
        /// </summary>
        public IProductBusiness ProBll
        {
            get { return _proBll; }
            set { _proBll = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Runs during init of every request to this page, so the import finishes before the
            // page's load stage.
            ImportProductListing();//最终接收方式
        }

        private void ReadParamFields()
        {
            product.main_param = FormParam("main_param", "");
            product.detail_param = FormParam("detail_param", "");
            hashtable.Clear();
            hashtable.Add(Em_Product.main_param, product.main_param);
            hashtable.Add(Em_Product.detail_param, product.detail_param);
            product.SerializeXmlFile("d:\\11.xml");
        }
        /// <summary>
        /// 
        /// </summary>
        private void ReadPictureField()
        {
            product.pro_Pic = FormParam("pro_Pic", "");
            //主要参数
            string main_pic = FormParam("pics", "");
            hashtable.Clear();
            hashtable.Add(Em_Product.pro_Pic, product.pro_Pic);
        }
        /// <summary>
        /// 法三，参数以参数key-value
        /// </summary>
        private void ReadProductFields()
        {
            product.ProName = FormParam("name", "");
            product.subcateId = FormParamInt32("subcateId", 0);
            product.manuId = FormParamInt32("manuId", 0);
            product.proCate = FormParam("type", "");
            product.brand = FormParam("brand", "");
            product.price_Indication = FormParam("price_Indication", "");
            // Must run before the hashtable is filled below, since it sets pro_Price, which that
            // step reads.
            ToPrice(product.price_Indication);
            product.quoted_Price = FormParam("quoted_Price", "");
            // Sets quoted_PriceBegin and quoted_PriceEnd, which are added to the hashtable after
            // it.
            ToQuoPrice(product.quoted_Price); 
            hashtable.Clear();
            hashtable.Add(Em_Product.ProName, product.ProName);
            hashtable.Add(Em_Product.subcateId, product.subcateId);
            hashtable.Add(Em_Product.manuId, product.manuId);
            hashtable.Add(Em_Product.proCate, product.proCate);
            hashtable.Add(Em_Product.brand, product.brand);
            hashtable.Add(Em_Product.price_Indication, product.price_Indication);
            hashtable.Add(Em_Product.pro_Price, product.pro_Price);
            hashtable.Add(Em_Product.quoted_Price, product.quoted_Price);
            hashtable.Add(Em_Product.quoted_PriceBegin, product.quoted_PriceBegin);
            hashtable.Add(Em_Product.quoted_PriceEnd, product.quoted_PriceEnd);
        }
        /// <summary>
        /// 转为数值
        /// </summary>
        /// <param name="indication"></param>
        private void ToPrice(string indication)
        {
            // For example 1.5万 loses the sign, parses as 1.5 and stores 15000, while a plain 2999
            // takes the else branch and stores 2999; text that parses in neither branch leaves
            // pro_Price as it was.
            decimal _price = 0;
            // Greater than 0, not 0 or more, so 万 must follow at least one character; a leading 万
            // falls through to the plain parse.
            if (indication.IndexOf("万") > 0)
            {
                indication = indication.Replace("万", "");
                if (decimal.TryParse(indication, out _price))
                {
                    product.pro_Price = _price * 10000;
                }
            }
            else if (decimal.TryParse(indication, out _price))
            {
                product.pro_Price = _price;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void ToQuoPrice(string quotedPrice)
        {
            // The currency sign is stripped first; for example ￥1200至1500 splits into 1200 and
            // 1500 for the begin and end prices.
            quotedPrice=quotedPrice.Replace("￥","");
            // When 至 is missing or comes first, both bounds stay untouched, and a side that fails
            // to parse leaves its own bound as it was.
            if(quotedPrice.IndexOf("至")>0)
            {
                string[] _quotedPrice = quotedPrice.Split('至');
                decimal _begin = 0;
                decimal _end = 0;
                if (decimal.TryParse(_quotedPrice[0].Trim(), out _begin))
                {
                    product.quoted_PriceBegin = _begin;
                }
                if (decimal.TryParse(_quotedPrice[1].Trim(), out _end))
                {
                    product.quoted_PriceEnd = _end;
                }
            }

        }
        /// <summary>
        /// 最终采用方式.传HTML
        /// </summary>
        private void ImportProductListing()
        {
            IList<Product> products = new List<Product>();
            string rpList = FormParam("prolist", "");
            // Entities in the posted text are decoded, so the pattern below matches the literal
            // tags and quotes.
            rpList = HttpUtility.HtmlDecode(rpList);
            // A file of this request's own, so that posts at the same time do not share one.
            string path = Path.GetTempFileName();
            StreamWriter sw = File.CreateText(path);
            sw.WriteLine(rpList);
            sw.Close();
            // Reading back with ReadLine drops the line breaks, so the joined text is a single
            // line and the .*? groups, which stop at line breaks under RegexOptions.None, can span
            // what were separate lines.
            StringBuilder sb = new StringBuilder();
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    sb.Append(line);//先填充至字符串，再用正则表达式
                }
            }
            File.Delete(path);
            rpList = sb.ToString();
            // Reset and given the whole text, but the loop further down replaces it with each
            // lookup result.
            product = new Product();
            product.main_param = rpList;
            // These two ids are applied to every product parsed from this post.
            int subcateId = FormParamInt32("subcateId", 0);
            int manuId = FormParamInt32("manuId", 0);
            // Each match is one item block: value holds the id, src the image, name the title,
            // price the figure after ￥, date the text of the date span and param the inner HTML of
            // the param list.
            string reg = @"<div class=""item"">\s*<label [\s\S]*?><input [\s\S]*?value=""(?<value>.*?)"" [\s\S]*?></label>\s*<div class=""pic"">\s*<a [\s\S]*?><img src=""(?<src>.*?)"" [\s\S]*?></a>[\s\S]*?<a [\s\S]*? class=""title"" [\s\S]*?>(?<name>.*?)</a>[\s\S]*?<span class=""price"">￥<b >(?<price>.*?)</b>[\s\S]*?<span class=""date"">(?<date>.*?)</span>[\s\S]*?<ul class=""param"">(?<param>.*?)</ul>\s*</div>";
            Regex r = new Regex(reg, RegexOptions.None);
            Match m = r.Match(rpList);
            while (m.Success)
            {
                string value = m.Groups["value"].ToString();
                int _id = 0;
                // A block whose value is not an integer is skipped entirely.
                if (int.TryParse(value, out _id))
                {
                    Product _product = new Product();
                    _product.subcateId = subcateId;
                    _product.manuId = manuId;
                    _product.ProId = _id;
                    _product.pro_Pic = m.Groups["src"].ToString();
                    _product.ProName = m.Groups["name"].ToString();
                    // quoted_Price receives the date span's text, not a price.
                    _product.quoted_Price = m.Groups["date"].ToString();
                    decimal _price = 0;
                    _product.price_Indication = m.Groups["price"].ToString();
                    // A price that fails to parse leaves pro_Price unset, while price_Indication
                    // still keeps the raw text.
                    if (decimal.TryParse(_product.price_Indication, out _price))
                    {
                        _product.pro_Price = _price;
                    }
                    string param = m.Groups["param"].ToString();
                    // Any more-parameters link is rewritten to point at ProductInfo and open in a
                    // new window.
                    param = Regex.Replace(param, @"<a [\s\S]*?>更多参数>></a>", @"<a href=""ProductInfo"" target=""_blank"">更多参数>></a>");
                    _product.main_param = param;
                    products.Add(_product);
                }
                m = m.NextMatch();
            }
            foreach (var item in products)
            {
                hashtable.Clear();
                hashtable.Add(Em_Product.ProId, item.ProId);
                // A null result means no stored record has this ProId, so the parsed item is
                // inserted as it is.
                product = ProBll.GetById(hashtable);
                if (product == null)
                {
                    ProBll.Insert(item);
                }
                else
                {
                    hashtable.Clear();
                    hashtable.Add(Em_Product.subcateId, item.subcateId);
                    hashtable.Add(Em_Product.manuId, item.manuId);
                    hashtable.Add(Em_Product.pro_Pic, item.pro_Pic);
                    hashtable.Add(Em_Product.ProName, item.ProName);
                    hashtable.Add(Em_Product.quoted_Price, item.quoted_Price);
                    hashtable.Add(Em_Product.price_Indication, item.price_Indication);
                    hashtable.Add(Em_Product.pro_Price, item.pro_Price);
                    hashtable.Add(Em_Product.main_param, item.main_param);
                    hashtable.Add(Em_Product.ProId, item.ProId);
                    // The update carries the stored record's Id next to ProId and the freshly
                    // parsed fields.
                    hashtable.Add(Em_Product.Id, product.Id);
                    ProBll.UpDate(hashtable);
                }
            }

        }
    }
}

/*
 * Tests the product, category and picture business objects against a database that the OADatabase
 * fixture rebuilds once for this class by running the schema script and inserting 30 products with
 * manuId 7, keeping their generated ids in insertion order. xUnit hands that one fixture to every
 * test through IClassFixture, so all tests share its rows, and the counting and paging tests
 * filter on manuId 7 to stay clear of rows other tests add. Queries are Hashtables of column names
 * and suffixed keys (Fuzzy, Begin, End, TopNum, CurrPage, PageSize, SortId, SortType), built by
 * the Keys helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OA.Business;
using OA.Model;
using ValtaVel.Database;
using Xunit;

namespace ZenlaLia.Tests
{
    /// <summary>
    /// Recreates the OA tables from the shipped schema and stores 30 products of manuId 7
    /// (subcateId 1..30, ProName P01..P30); the other tests use other manuId values.
    /// </summary>
    public class OADatabase
    {
        /// <summary>
        /// Generated keys of the 30 seeded products in insertion order; the paging test sorts them
        /// descending to predict which ids each Id-descending page holds.
        /// </summary>
        public readonly List<long> Ids = new List<long>();

        public OADatabase()
        {
            // The path is under the test's base directory, so Maps/OA.schema.sql must be copied to
            // the output; the whole script runs before any row is inserted.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Maps", "OA.schema.sql"));
            SessionManager.Instance.CreateSession(SessionTypes.DefaultMaster).Update(schema);
            IProductBusiness bll = new ProductBusinessFactory().CreateProductBusiness();
            // i from 1 to 30 gives subcateId 1..30 and names P01..P30, since the "00" format pads
            // single digits; the name filter cases depend on that padding.
            for (int i = 1; i <= 30; i++)
                Ids.Add(Convert.ToInt64(bll.Insert(new Product { ProName = "P" + i.ToString("00"), subcateId = i, manuId = 7 })));
        }
    }

    public class DatabaseTests : IClassFixture<OADatabase>
    {
        private readonly OADatabase _db;
        private readonly IProductBusiness _products = new ProductBusinessFactory().CreateProductBusiness();

        public DatabaseTests(OADatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// Reads alternating key/value arguments; a pair whose key is null is skipped, which lets a
        /// theory pass null for an unused second key. An odd count throws at pairs[i + 1], and a
        /// repeated key throws from Hashtable.Add.
        /// </summary>
        private static Hashtable Keys(params object[] pairs)
        {
            Hashtable table = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2)
                if (pairs[i] != null)
                    table.Add(pairs[i], pairs[i + 1]);
            return table;
        }

        [Fact]
        public void Insert_ThenGetById_OnEachTable()
        {
            // Insert returns the new key as an object, so it is converted to long before GetById.
            long id = Convert.ToInt64(_products.Insert(new Product { ProName = "Laser", manuId = 1, brand = "HP" }));
            Product product = _products.GetById(id);
            Assert.Equal(new object[] { id, "Laser", "HP" }, new object[] { product.Id, product.ProName, product.brand });
            // Text and decimal columns come back as written.
            id = Convert.ToInt64(_products.Insert(new Product { ProId = 9001, quoted_Price = "2013-05", pro_Price = 12.5m }));
            product = _products.GetById(id);
            Assert.Equal(new object[] { 9001, "2013-05", 12.5m }, new object[] { product.ProId, product.quoted_Price, product.pro_Price });

            var cates = new ProductCateBusinessFactory().CreateProductCateBusiness();
            long cateId = Convert.ToInt64(cates.Insert(new ProductCate { Name = "Printers", ParentId = 3 }));
            Assert.Equal(3, cates.GetById(cateId).ParentId);

            var pics = new ProductPicBusinessFactory().CreateProductPicBusiness();
            long picId = Convert.ToInt64(pics.Insert(new ProductPic { proId = 5, pic_Path = "/a.jpg" }));
            Assert.Equal("/a.jpg", pics.GetById(picId).pic_Path);
            // An id 1000 past the new picture is expected to find no row and give null rather than
            // throw.
            Assert.Null(pics.GetById(picId + 1000));
        }

        /// <summary>
        /// Traced on the seeded rows: subcateId 5 AND manuId 7 is one row; ProNameFuzzy P1 matches
        /// P10..P19, 10 rows, because padding keeps P01..P09 out; Begin 3 with End 6 gives 3, 4, 5,
        /// 6, four rows under both AND and OR; subcateId 2 with ProName P03 matches nothing under
        /// AND but P02 and P03 under OR.
        /// </summary>
        [Theory]
        [InlineData(false, "subcateId", 5, "manuId", 7, 1)]
        [InlineData(false, "ProNameFuzzy", "P1", null, null, 10)]
        [InlineData(false, "subcateIdBegin", 3, "subcateIdEnd", 6, 4)]
        [InlineData(false, "subcateIdBegin", 9, null, null, 1)]
        [InlineData(false, "manuId", 7, "TopNum", 4, 4)]
        [InlineData(false, "subcateId", 2, "ProName", "P03", 0)]
        [InlineData(true, "subcateId", 2, "ProName", "P03", 2)]
        [InlineData(true, "subcateIdBegin", 3, "subcateIdEnd", 6, 4)]
        public void GetRecords_FiltersByTheEmKeys(bool or, string key1, object value1, string key2, object value2, int count)
        {
            Hashtable keys = Keys(key1, value1, key2, value2);
            // The or flag chooses GetRecordsByOr, which joins the keys with OR instead of AND.
            Assert.Equal(count, (or ? _products.GetRecordsByOr(keys) : _products.GetRecords(keys)).Count);
        }

        [Fact]
        public void UpDate_ByEntity_AndByHashtableOnlyTheGivenColumns()
        {
            var cates = new ProductCateBusinessFactory().CreateProductCateBusiness();
            ProductCate cate = new ProductCate { Name = "Old", manuId = 2 };
            // The entity update finds its row by Id, so the inserted key must be stored on cate
            // first.
            cate.Id = Convert.ToInt64(cates.Insert(cate));
            cate.Name = "New";
            Assert.Equal(1, cates.UpDate(cate));
            // A Hashtable update needs Id to pick the row and writes only the other keys, so Name
            // stays "New" and manuId stays 2 while ParentId becomes 9; each update reports one
            // affected row.
            Assert.Equal(1, cates.UpDate(Keys("Id", cate.Id, "ParentId", 9)));
            ProductCate stored = cates.GetById(cate.Id);
            Assert.Equal(new object[] { "New", 2, 9 }, new object[] { stored.Name, stored.manuId, stored.ParentId });
        }

        [Fact]
        public void Delete_ByEntity_AndByFuzzyHashtable()
        {
            var pics = new ProductPicBusinessFactory().CreateProductPicBusiness();
            // Three pictures share proId 60 so the deletes can be scoped to them.
            var all = new[] { "DelA1", "DelA2", "Keep" }.Select(n => new ProductPic { proId = 60, pic_Name = n }).ToList();
            all.ForEach(p => p.Id = Convert.ToInt64(pics.Insert(p)));
            Assert.Equal(1, pics.Delete(all[0]));
            // DelA1 is already gone, so the fuzzy name match with proId 60 removes only DelA2,
            // leaving Keep as the single row.
            Assert.Equal(1, pics.Delete(Keys("pic_NameFuzzy", "DelA", "proId", 60)));
            Assert.Equal("Keep", pics.GetRecords(Keys("proId", 60)).Single().pic_Name);
        }

        /// <summary>
        /// With no paging keys the defaults apply: page 1, 20 rows, skip 0. Page 2 of size 15 skips
        /// 15 and takes 15. Both give 30 matching rows and 2 pages: 30/20 rounds up to 2 and 30/15
        /// is 2.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 20, 0)]     // the defaults: page 1 of 20, Id descending
        [InlineData(2, 15, 15, 15)]
        public void GetRecordsforPage_ReturnsThePageAndFillsTheCounts(int currPage, int pageSize, int rows, int skipped)
        {
            Hashtable keys = currPage == 0 ? Keys("manuId", 7) : Keys("manuId", 7, "CurrPage", currPage, "PageSize", pageSize);
            PageStructure page = new PageStructure();
            IList<Product> list = _products.GetRecordsforPage(keys, page);
            Assert.Equal(_db.Ids.OrderByDescending(i => i).Skip(skipped).Take(rows), list.Select(p => p.Id));
            Assert.Equal(new[] { 30, 2 }, new[] { page.Counts, page.PageCount });
        }

        [Fact]
        public void CountExists_AndPageSortedByTheGivenColumn()
        {
            Assert.Equal(30, _products.GetRecordsCount(Keys("manuId", 7)));
            Assert.True(_products.IsRecordHas(Keys("ProName", "P05")));
            Assert.False(_products.IsRecordHas(Keys("ProName", "P99")));
            // SortType 0 sorts subcateId ascending, and with page 1 by default PageSize 5 returns
            // subcateId 1 to 5.
            IList<Product> list = _products.GetRecordsforPage(Keys("manuId", 7, "SortId", "subcateId", "SortType", 0, "PageSize", 5), new PageStructure());
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, list.Select(p => p.subcateId));
        }

        [Fact]
        public void Transaction_RolledBack_LeavesNoRow()
        {
            // The insert runs inside the transaction, so after the rollback no manuId 80 row may
            // remain.
            _products.BeginTransaction();
            _products.Insert(new Product { ProName = "Temp", manuId = 80 });
            Assert.True(_products.HasTransaction);
            _products.RollbackTransaction();
            Assert.False(_products.HasTransaction);
            Assert.Empty(_products.GetRecords(Keys("manuId", 80)));
        }

        [Theory]
        [InlineData("SortId", "Id; DROP TABLE Product")]
        [InlineData("SortType", "sideways")]
        [InlineData("NoSuchColumn", 1)]
        public void UnknownSortOrFilterKey_IsRefused(string key, object value)
        {
            // A null PageStructure is passed, so the unknown sort column, sort type or filter key
            // has to be refused with ArgumentException before the page is used.
            Assert.Throws<ArgumentException>(() => _products.GetRecordsforPage(Keys(key, value), null));
        }
    }
}

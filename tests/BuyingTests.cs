/*
 * Exercises the ZenlaLia.Buying business objects against a real database. xUnit creates
 * BuyingDatabase once for the class, and all tests share the tables it builds. Most rows get fresh
 * GUID ids, so tests don't see each other's data. A typical test writes entities, reads them back
 * through Same, queries with column filters given as Hashtables, checks paging totals in
 * PageStructure and checks the id and code generators. A table of calls that must be refused, and
 * a run of the compiled example program, complete the checks.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using ValtaVel.Database;
using ValtaVel.Utils;
using Xunit;
using ZenlaLia.Buying.Business;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Tests
{
    /// <summary>
    /// Recreates the ZenlaLia.Buying tables from the shipped schema.
    /// </summary>
    public class BuyingDatabase
    {
        /// <summary>
        /// Reads Maps/Buying.schema.sql next to the test binaries and runs it through the Main
        /// session before the first test of BuyingTests.
        /// </summary>
        public BuyingDatabase()
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Maps", "Buying.schema.sql"));
            SessionManager.Instance.CreateSession(SessionTypes.Main).Update(schema);
        }
    }

    public class BuyingTests : IClassFixture<BuyingDatabase>
    {
        /// <summary>
        /// Used only by the ZeroIds cases, each of which expects its call to throw.
        /// </summary>
        private const string ZeroId = "00000000-0000-0000-0000-000000000000";

        private static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        // Whole seconds, so that a stored time compares equal.
        private static DateTime DaysAgo(double days)
        {
            DateTime t = DateTime.Now.AddDays(-days);
            // Drops the sub-second ticks: for example 10:15:30.750 becomes 10:15:30.000. A
            // negative argument gives a future time, so DaysAgo(-1) is tomorrow.
            return t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond));
        }

        // The models hash every column, so equal hashes mean it came back as written.
        private static void Same(object written, object read)
        {
            // A failure shows two differing hash numbers, not the column that differs.
            Assert.Equal(written.GetHashCode(), read.GetHashCode());
        }

        private static Hashtable Keys(params object[] pairs)
        {
            Hashtable table = new Hashtable();
            // Arguments alternate key and value; an odd count makes pairs[i + 1] throw, and a
            // repeated key makes Hashtable.Add throw.
            for (int i = 0; i < pairs.Length; i += 2)
                table.Add(pairs[i], pairs[i + 1]);
            return table;
        }

        [Fact]
        public void TenderLot_ItemAndItsParts()
        {
            var items = new BuyingItemBusinessFactory().CreateBuyingItemBusiness();
            string code = items.GenerateBuyingItemCode();
            // The code is today's date, nine digits and one letter or digit: 8 + 9 + 1 = 18
            // characters.
            Assert.Matches("^" + DateTime.Now.ToString("yyyyMMdd") + "[0-9]{9}[0-9a-zA-Z]$", code);
            var item = new BuyingItem { Id = NewId(), Code = code, Name = "水泥", Type = "1", Period = 30, State = -1, AddTime = DaysAgo(0), ShowTime = DaysAgo(-1) };
            // Insert returns the id of the new row.
            Assert.Equal(item.Id, items.Insert(item));
            Same(item, items.GetById(item.Id));
            // UpdateById reports success as a bool, while UpdateSomeVal returns the number of rows
            // changed.
            Assert.True(items.UpdateById(Keys("Id", item.Id, "State", 1)));
            Assert.Equal(1, items.UpdateSomeVal(Keys("Id", item.Id, "CurrentProcess", 2)));
            // The updates are mirrored on the local object so that Same compares against the
            // stored columns.
            item.State = 1;
            item.CurrentProcess = 2;
            Same(item, items.GetAllBuyingItem(Keys("Code", code)).Single());
            // CurrentProcessNot drops rows in that process, and the only matching row is in it.
            Assert.Empty(items.GetAllBuyingItem(Keys("Code", code, "CurrentProcessNot", 2)));
            var page = new PageStructure { CurrPage = 1, PageSize = 5 };
            Assert.Single(items.GetAllBuyingItemByPage(Keys("U_Id", item.U_Id, "State", 1), page));
            // The paged query fills Counts with the total number of matches, not only the rows of
            // the page.
            Assert.Equal(1, page.Counts);

            var mores = new BuyingItemMoreBusinessFactory().CreateBuyingItemMoreBusiness();
            // The extra details row shares the item's Id.
            var more = new BuyingItemMore { Id = item.Id, InputType = 2, NeedSecurity = 1, Security = 5000m };
            mores.Insert(more);
            Same(more, mores.GetAllBuyingItemMoreByBuyingItem(item).Single());
            var counts = new BuyingItemCountBusinessFactory().CreateBuyingItemCountBusiness();
            counts.Insert(new BuyingItemCount { Id = item.Id, JoinNum = 3 });
            Assert.Equal(1, counts.UpdateSomeVal(Keys("Id", item.Id, "PriceNum", 2)));
            var count = counts.GetAllBuyingItemCountByBuyingItemId(item.Id).Single();
            // JoinNum set at insert survives the later update of PriceNum.
            Assert.Equal(new[] { 3, 2 }, new[] { count.JoinNum, count.PriceNum });

            var bills = new ItemBillBusinessFactory().CreateItemBillBusiness();
            var bill = new ItemBill { Id = NewId(), BI_Id = item.Id, Name = "熟料", Amount = 1.5, Meter = "t", Brand = "海螺", AddTime = DaysAgo(0) };
            bills.Insert(bill);
            bills.Insert(new ItemBill { Id = NewId(), BI_Id = item.Id, Name = "石灰" });
            Same(bill, bills.GetById(bill.Id));
            // The second bill line sets only Name, yet both lines count under the item.
            Assert.Equal(2, bills.GetCount(Keys("BI_Id", item.Id)));
            Assert.Equal(2, bills.GetAllItemBillByBuyingItemId(item.Id).Count);
            // Deleting by item returns the number of lines removed.
            Assert.Equal(2, bills.DeleteByBuyingItemId(item.Id));

            var files = new ItemFilesBusinessFactory().CreateItemFilesBusiness();
            var file = new ItemFiles { Id = NewId(), Owner = item.Id, FileName = "spec.pdf", ContentLength = 42, UpTime = DaysAgo(0) };
            files.Insert(file);
            Same(file, files.GetAllItemFiles(Keys("Owner", item.Id)).Single());
            Assert.Equal(1, files.DeleteByOwnerId(item.Id));

            Assert.Equal(1, items.Delete(item.Id));
            // A missing row reads back as null rather than throwing.
            Assert.Null(items.GetById(item.Id));
        }

        [Fact]
        public void SupplierQuoting_AwardGoesToTheChosenQuotation()
        {
            var entries = new UserItemBusinessFactory().CreateUserItemBusiness();
            var quotes = new QuotationAllBusinessFactory().CreateQuotationAllBusiness();
            var lines = new BillQuotationBusinessFactory().CreateBillQuotationBusiness();
            string lot = NewId(), bill = NewId();
            // Two suppliers join the same lot with identical totals, so only the chosen QA_Id
            // decides the award.
            var users = Enumerable.Range(0, 2).Select(i => new UserItem { Id = NewId(), U_Id = NewId(), BI_Id = lot, AllowQuote = 1, JoinTime = DaysAgo(1) }).ToArray();
            var quoted = users.Select(u => new QuotationAll { Id = NewId(), UI_Id = u.Id, BI_Id = lot, U_Id = u.U_Id, Company = "c", AllMoney = 1200m, QuoteTime = DaysAgo(0) }).ToArray();
            foreach (var u in users)
                entries.Insert(u);
            foreach (var q in quoted)
            {
                quotes.Insert(q);
                lines.Insert(new BillQuotation { Id = NewId(), BI_Id = lot, IB_Id = bill, U_Id = q.U_Id, QA_Id = q.Id, Price = 12m, Amount = 100 });
            }
            Same(users[0], entries.GetById(users[0].Id));
            Assert.Equal(2, entries.GetAllUserItemByBuyingItemId(lot).Count);
            Same(quoted[1], quotes.GetAllQuotationAllByUserItemId(users[1].Id).Single());
            Assert.Equal(2, lines.GetAllBillQuotationByItemBillId(bill).Count);

            // Only the one bill line of quoted[0] carries that QA_Id, so exactly one row changes.
            Assert.Equal(1, lines.UpdateState(Keys("QA_Id", quoted[0].Id, "State", 1)));
            Assert.Equal(1, entries.UpdateByQuotationAllId(Keys("QA_Id", quoted[0].Id, "WinItem", 1)));
            Assert.Equal(1, entries.UpdateByOtherId(Keys("QA_Id", quoted[0].Id, "WinItem", 2)));
            // The winner's entry reads WinItem 1 and the other entry reads 2.
            Assert.Equal(new[] { 1, 2 }, users.Select(u => entries.GetById(u.Id).WinItem));
            // The loser's line keeps State 0.
            Assert.Equal(new[] { 1, 0 }, quoted.Select(q => lines.GetAllBillQuotationByQuotationAll(q).Single().State));
            Assert.True(entries.UpdateById(Keys("Id", users[1].Id, "QuoteItem", 2)));
            // An unknown id gives false instead of an exception.
            Assert.False(entries.UpdateById(Keys("Id", NewId(), "QuoteItem", 2)));
        }

        [Fact]
        public void ChatRecords_NewestOfAUserAndHistoryOfAnItem()
        {
            var chat = new ChatRecordsBusinessFactory().CreateChatRecordsBusiness();
            string me = NewId(), lot = NewId();
            // SendTime runs 3, 2 and 1 days ago, so m0 is the oldest message.
            var sent = Enumerable.Range(0, 3).Select(i => new ChatRecords { Sender = NewId(), Receiver = me, Message = "m" + i, BI_Id = lot, SendTime = DaysAgo(3 - i) }).ToArray();
            foreach (var m in sent)
                m.Id = Convert.ToInt64(chat.Insert(m));
            // Sent by me to someone else, so the Receiver filters below leave it out.
            chat.Insert(new ChatRecords { Sender = me, Receiver = NewId(), Message = "x", BI_Id = NewId() });
            Same(sent[0], chat.GetById(sent[0].Id));
            // Newest first and capped by TopNum: of m0, m1 and m2 only m2 and m1 come back.
            Assert.Equal(new[] { "m2", "m1" }, chat.GetChatRecordsOfNewest(Keys("Receiver", me, "TopNum", 2)).Select(m => m.Message));
            // History comes back oldest first for the lot.
            Assert.Equal(new[] { "m0", "m1", "m2" }, chat.GetChatRecordsForHistory(Keys("BI_Id", lot)).Select(m => m.Message));
            Assert.Equal(1, chat.UpdateSomeVal(Keys("Id", sent[0].Id, "Readed", 1)));
            // Once m0 is marked read, filtering on Readed 0 leaves the two unread messages.
            Assert.Equal(new[] { "m1", "m2" }, chat.GetAllChatRecords(Keys("Receiver", me, "Readed", 0)).Select(m => m.Message));
        }

        [Fact]
        public void Configuration_AndLookups()
        {
            var configs = new SysItemConfigBusinessFactory().CreateSysItemConfigBusiness();
            var config = new SysItemConfig { Id = NewId(), Name = "默认", Qualify = 1, QualifyDesc = "资质", AuditWay = 2 };
            configs.Insert(config);
            Same(config, configs.GetById(config.Id));
            Assert.Equal(1, configs.UpdateSomeVal(Keys("Id", config.Id, "Sample", 1)));
            Assert.Equal(1, configs.GetAllSysItemConfig(Keys("Sample", 1)).Single().Qualify);

            var keys = new ConfigKeyBusinessFactory().CreateConfigKeyBusiness();
            int keyId = keys.GenerateId(12);
            // The generated key is the parent times 100 plus a suffix from 0 to 98, so it falls in
            // 1200..1298.
            Assert.InRange(keyId, 1200, 1298);
            var key = new ConfigKey { Id = keyId, Par_Id = 12, Name = "交货期", Value = "7" };
            keys.Insert(key);
            Same(key, keys.GetById(keyId));
            Assert.True(keys.UpdateById(Keys("Id", keyId, "Value", "10")));
            Assert.Equal(1, keys.GetCount(Keys("Par_Id", 12, "Value", "10")));

            var types = new ProductTypeBusinessFactory().CreateProductTypeBusiness();
            int top = types.GenerateId(0);
            // A top-level type gets a two-digit id from 10 to 98.
            Assert.InRange(top, 10, 98);
            types.Insert(new ProductType { Id = top, Name = "建材" });
            int child = types.GenerateId(top);
            // A child id is its parent id followed by two digits; for example, parent 35 gives
            // 3500..3598.
            Assert.Equal(top, child / 100);
            var type = new ProductType { Id = child, ParentID = top, Name = "水泥", FullId = top + "," + child };
            types.Insert(type);
            Same(type, types.GetById(child));
            Assert.Equal(1, types.GetCount(Keys("ParentID", top)));

            var areas = new AreaBusinessFactory().CreateAreaBusiness();
            var area = new Area { Id = 110100, Code = "110100", Text = "北京市", ParentCode = "110000" };
            areas.Insert(area);
            Same(area, areas.GetByCode("110100"));
            // An unknown code reads back as null.
            Assert.Null(areas.GetByCode("120100"));
            areas.Insert(new Area { Id = 120100, Code = "120100", Text = "天津市", ParentCode = "120000" });
            // An entity filters by the columns it holds.
            Assert.Equal(new[] { "110100" }, areas.GetAllAreaBy(new Area { ParentCode = "110000" }).Select(x => x.Code));
        }

        [Fact]
        public void BuyingItemCodes_MadeTogether_Differ()
        {
            var items = new BuyingItemBusinessFactory().CreateBuyingItemBusiness();
            string[] codes = Enumerable.Range(0, 100).Select(i => items.GenerateBuyingItemCode()).ToArray();
            Assert.All(codes, c => Assert.Equal(18, c.Length));
            // The check needs more than half of the 100 codes to differ, not all of them.
            Assert.True(codes.Distinct().Count() > 50);
        }

        [Fact]
        public void ProductTypeId_TakesTheLastFreeSuffix_ThenIsRefused()
        {
            var types = new ProductTypeBusinessFactory().CreateProductTypeBusiness();
            // Fills suffixes 00..98 under parent 7, skipping only 42: 98 rows from 700 to 798.
            foreach (int n in Enumerable.Range(0, 99).Where(n => n != 42))
                types.Insert(new ProductType { Id = 700 + n, ParentID = 7, Name = "t" + n });
            // The single free suffix is returned, giving 742.
            Assert.Equal(742, types.GenerateId(7));
            types.Insert(new ProductType { Id = 742, ParentID = 7, Name = "t42" });
            // With all 99 suffixes taken, the generator throws BusinessException.
            Assert.Throws<BusinessException>(() => types.GenerateId(7));
        }

        [Fact]
        public void PurchaseRequestBoard_QueriesReturnWhatTheirNamesSay()
        {
            var board = new BuyingRequestBusinessFactory().CreateBuyingRequestBusiness();
            string user = NewId();
            // a: Type 1, State 1, recommended, one day old. b: Type 2, State 1, two days old. c:
            // Type 1, no State set, 60 days old.
            var a = new BuyingRequest { Id = NewId(), Title = "a", Type = 1, U_Id = user, State = 1, IsRecommend = 1, AddTime = DaysAgo(1) };
            var b = new BuyingRequest { Id = NewId(), Title = "b", Type = 2, U_Id = user, State = 1, AddTime = DaysAgo(2) };
            var c = new BuyingRequest { Id = NewId(), Title = "c", Type = 1, U_Id = user, AddTime = DaysAgo(60) };
            // Inserted out of time order, so every ordering checked below comes from the query.
            foreach (var r in new[] { c, a, b })
                board.Insert(r);
            Same(a, board.GetById(a.Id));
            // Counts a and b; c joins the count only after its State is set to 1 further down.
            Assert.Equal(2, board.CountInfo(user, 1));
            Assert.Equal(new[] { "a", "b" }, board.GetBuyNum(2).Select(r => r.Title));
            Assert.Equal(new[] { "a" }, Titles(board.GetRecommend(5)));
            // c also has Type 1 but is not yet in State 1, and it is left out.
            Assert.Equal(new[] { "a" }, Titles(board.GetBuyingRequest_Sort(1)));
            Assert.Equal(new[] { "a", "b" }, board.GetJinji().Select(r => r.Title));
            // The window runs from 3 to 1.5 days ago, which holds only b at 2 days.
            Assert.Equal(new[] { "b" }, board.GetBuyingRequestsByCustomTime(Keys("AddTimeBegin", DaysAgo(3), "AddTimeEnd", DaysAgo(1.5))).Select(r => r.Title));
            Assert.Equal(new[] { "a", "c" }, board.GetBuyingForCement(Keys("U_Id", user)).Select(r => r.Title));
            var page = new PageStructure { CurrPage = 2, PageSize = 2 };
            // With two rows per page, page 2 holds the third and oldest row, c, while Counts still
            // gives all 3.
            Assert.Equal(new[] { "c" }, board.GetByPageByOrder(Keys("U_Id", user), page).Select(r => r.Title));
            Assert.Equal(3, page.Counts);
            Assert.True(board.UpdateById(Keys("Id", c.Id, "State", 1)));
            Assert.Equal(3, board.CountInfo(user, 1));

            var pictures = new BuyingPictureBusinessFactory().CreateBuyingPictureBusiness();
            var picture = new BuyingPicture { BrId = a.Id, Path = "/up/a1.jpg" };
            long pictureId = Convert.ToInt64(pictures.Insert(picture));
            pictures.Insert(new BuyingPicture { BrId = a.Id, Path = "/up/a2.jpg" });
            Same(picture, pictures.GetById(pictureId));
            Assert.Equal(2, pictures.DeleteByBRId(a.Id));
            // An empty id returns -1 instead of throwing.
            Assert.Equal(-1, pictures.DeleteByBRId(""));

            var favorites = new BuyingFavoriteBusinessFactory().CreateBuyingFavoriteBusiness();
            var favorite = new BuyingFavorite { Id = NewId(), U_Id = user, BrId = b.Id };
            favorites.Insert(favorite);
            Same(favorite, favorites.GetAllBuyingFavoriteBy(Keys("U_Id", user)).Single());

            var clicks = new BuyingCountBusinessFactory().CreateBuyingCountBusiness();
            clicks.Insert(new BuyingCount { Id = a.Id });
            clicks.UpDateClick(a.Id);
            Assert.Equal(1, clicks.UpDateClick(a.Id));
            // Two calls from the fresh row leave Click at 2, and each call reports one row
            // changed.
            Assert.Equal(2, clicks.GetById(a.Id).Click);
        }

        private static string[] Titles(DataSet set)
        {
            // Reads the Title column of the first table of the DataSet.
            return set.Tables[0].Rows.Cast<DataRow>().Select(row => (string)row["Title"]).ToArray();
        }

        /// <summary>
        /// Each case pairs a deferred call with the exception type it must raise. The lambdas keep
        /// the calls from running until Assert.Throws wraps them, and the types record which
        /// business classes refuse with ArgumentException and which with BusinessException.
        /// </summary>
        public static TheoryData<Func<object>, Type> ZeroIds = new TheoryData<Func<object>, Type>
        {
            { () => new AreaBusinessFactory().CreateAreaBusiness().GetById(0), typeof(ArgumentException) },
            { () => new ConfigKeyBusinessFactory().CreateConfigKeyBusiness().Insert(new ConfigKey()), typeof(ArgumentException) },
            { () => new ProductTypeBusinessFactory().CreateProductTypeBusiness().Delete(0), typeof(ArgumentException) },
            { () => new BuyingRequestBusinessFactory().CreateBuyingRequestBusiness().Delete(ZeroId), typeof(ArgumentException) },
            { () => new BuyingCountBusinessFactory().CreateBuyingCountBusiness().UpDate(new BuyingCount { Id = ZeroId }), typeof(ArgumentException) },
            { () => new BuyingFavoriteBusinessFactory().CreateBuyingFavoriteBusiness().GetById(ZeroId), typeof(ArgumentException) },
            { () => new BuyingItemBusinessFactory().CreateBuyingItemBusiness().GetById(ZeroId), typeof(BusinessException) },
            { () => new UserItemBusinessFactory().CreateUserItemBusiness().Update(new UserItem { Id = ZeroId }), typeof(BusinessException) },
            { () => new BillQuotationBusinessFactory().CreateBillQuotationBusiness().Delete(ZeroId), typeof(BusinessException) },
            { () => new ItemFilesBusinessFactory().CreateItemFilesBusiness().DeleteByOwnerId(ZeroId), typeof(BusinessException) },
            { () => new ItemBillBusinessFactory().CreateItemBillBusiness().GetById(""), typeof(BusinessException) },
            { () => new ChatRecordsBusinessFactory().CreateChatRecordsBusiness().GetById(0), typeof(BusinessException) },
            { () => new BuyingPictureBusinessFactory().CreateBuyingPictureBusiness().Update(new BuyingPicture()), typeof(BusinessException) },
        };

        [Theory]
        [MemberData(nameof(ZeroIds))]
        public void ZeroId_IsRefused(Func<object> call, Type refusal)
        {
            Assert.Throws(refusal, () => call());
        }

        [Fact]
        public void Example_RunsAsTheReadmeSays()
        {
            // Runs the built example under mono from SiteFixture.Root, which the relative exe path
            // depends on.
            var info = new System.Diagnostics.ProcessStartInfo("mono", "examples/BuyingExample/bin/Debug/BuyingExample.exe")
            {
                WorkingDirectory = SiteFixture.Root, UseShellExecute = false, RedirectStandardOutput = true
            };
            using (var example = System.Diagnostics.Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall the child process.
                string output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                Assert.Equal(0, example.ExitCode);
                // 395 × 500 gives 197500.00; "East Cement" is padded to 13 characters and the
                // total is right-aligned in 10, which yields four spaces between them.
                Assert.Contains("East Cement    197500.00  won", output);
            }
        }
    }
}

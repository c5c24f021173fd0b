/*
 * Runs one tender end to end on a database built from the shipped schema. A cement lot with one
 * bill line gets two supplier quotations, the cheaper one is awarded, its supplier receives a
 * message, and a purchase request is posted with one click counted. Rows are tied together by
 * copying ids: BI_Id links to the lot, UI_Id to a supplier's entry, QA_Id to a quotation and IB_Id
 * to the bill line.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using ValtaVel.Database;
using ZenlaLia.Buying.Business;
using ZenlaLia.Buying.Model;

namespace BuyingExample
{
    /// <summary>
    /// Goes through the ZenlaLia.Buying business factories on a fresh database: a tender lot, two
    /// suppliers quoting on it, the award, a message to the winner and a purchase request.
    /// </summary>
    internal static class Program
    {
        private static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        private static void Main()
        {
            // The schema has to be applied through the Main session before any business object
            // runs, because every later call reads or writes its tables.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Maps", "Buying.schema.sql"));
            SessionManager.Instance.CreateSession(SessionTypes.Main).Update(schema);

            var items = new BuyingItemBusinessFactory().CreateBuyingItemBusiness();
            var item = new BuyingItem { Id = NewId(), Code = items.GenerateBuyingItemCode(), Name = "P.O 42.5 cement", Type = "1", Period = 60, State = 1 };
            items.Insert(item);
            var bills = new ItemBillBusinessFactory().CreateItemBillBusiness();
            // The bill asks for 500 t, the same amount every quotation below prices.
            var bill = new ItemBill { Id = NewId(), BI_Id = item.Id, Name = "cement", Meter = "t", Amount = 500 };
            bills.Insert(bill);
            // GetCount filters on the columns named by the Hashtable keys; here it counts the
            // single bill line of this lot.
            Console.WriteLine("lot {0} \"{1}\": {2} bill line(s)", item.Code, item.Name, bills.GetCount(new Hashtable { { "BI_Id", item.Id } }));

            var entries = new UserItemBusinessFactory().CreateUserItemBusiness();
            var quotes = new QuotationAllBusinessFactory().CreateQuotationAllBusiness();
            var lines = new BillQuotationBusinessFactory().CreateBillQuotationBusiness();
            // Prices are per tonne, so the totals are 410 × 500 = 205000 and 395 × 500 = 197500.
            foreach (var offer in new[] { new { Company = "North Cement", Price = 410m }, new { Company = "East Cement", Price = 395m } })
            {
                // Each supplier gets a fresh random user id; the quotation and its bill line reuse
                // it through U_Id.
                var entry = new UserItem { Id = NewId(), U_Id = NewId(), BI_Id = item.Id, AllowQuote = 1 };
                entries.Insert(entry);
                var quote = new QuotationAll { Id = NewId(), UI_Id = entry.Id, BI_Id = item.Id, U_Id = entry.U_Id, Company = offer.Company, AllMoney = offer.Price * 500 };
                quotes.Insert(quote);
                lines.Insert(new BillQuotation { Id = NewId(), BI_Id = item.Id, IB_Id = bill.Id, U_Id = entry.U_Id, QA_Id = quote.Id, Price = offer.Price, Amount = 500 });
            }
            // The lowest total wins, which here is East Cement at 197500.
            var best = quotes.GetAllQuotationAll(new Hashtable { { "BI_Id", item.Id } }).OrderBy(q => q.AllMoney).First();
            // Only the bill lines of the winning quotation are marked with State 1.
            lines.UpdateState(new Hashtable { { "QA_Id", best.Id }, { "State", 1 } });
            entries.UpdateByQuotationAllId(new Hashtable { { "QA_Id", best.Id }, { "WinItem", 1 } });
            // The other supplier's entry is given WinItem 2, so the loop below prints "lost" for
            // it, because only WinItem 1 prints "won".
            entries.UpdateByOtherId(new Hashtable { { "QA_Id", best.Id }, { "WinItem", 2 } });
            foreach (var quote in quotes.GetAllQuotationAll(new Hashtable { { "BI_Id", item.Id } }))
                Console.WriteLine("  {0,-13} {1,10:0.00}  {2}", quote.Company, quote.AllMoney,
                    entries.GetById(quote.UI_Id).WinItem == 1 ? "won" : "lost");

            var chat = new ChatRecordsBusinessFactory().CreateChatRecordsBusiness();
            chat.Insert(new ChatRecords { Sender = item.U_Id, Receiver = best.U_Id, BI_Id = item.Id, Message = "Your quotation won the lot." });
            // TopNum caps the number of messages returned at 5.
            foreach (var message in chat.GetChatRecordsOfNewest(new Hashtable { { "Receiver", best.U_Id }, { "TopNum", 5 } }))
                Console.WriteLine("message to {0}: {1}", best.Company, message.Message);

            var board = new BuyingRequestBusinessFactory().CreateBuyingRequestBusiness();
            var clicks = new BuyingCountBusinessFactory().CreateBuyingCountBusiness();
            var request = new BuyingRequest { Id = NewId(), Title = "Wanted: 2000 t clinker", Type = 2, State = 1, IsRecommend = 1 };
            board.Insert(request);
            // The click counter row shares the request's Id, which is how GetById(r.Id) in the
            // loop finds it.
            clicks.Insert(new BuyingCount { Id = request.Id });
            // One call raises Click by one from the fresh row, so the board line shows 1 click.
            clicks.UpDateClick(request.Id);
            foreach (var r in board.GetBuyNum(5))
                Console.WriteLine("board: {0} ({1} click(s))", r.Title, clicks.GetById(r.Id).Click);
        }
    }
}

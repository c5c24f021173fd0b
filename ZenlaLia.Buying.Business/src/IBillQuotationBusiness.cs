/*
 * Declares the data operations for BillQuotation records keyed by a string id. It sits on top of
 * the generic IBusinessBase field-name queries, raw statements and transaction calls. It adds
 * one-argument lookups, partial updates that take a Hashtable, and list queries filtered by a
 * linked ItemBill or QuotationAll.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IBillQuotationBusiness : IBusinessBase<BillQuotation, string>
    {
        BillQuotation GetById(string id);

        object Insert(BillQuotation entity);

        int Update(BillQuotation entity);

        int UpdateState(Hashtable table);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(BillQuotation entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface. One public Delete(string) in a class serves both unless one is
        /// implemented explicitly.
        /// </summary>
        int Delete(string id);


        IList<BillQuotation> GetAllBillQuotation();

        IList<BillQuotation> GetAllBillQuotation(object objQuery);

        IList<BillQuotation> GetAllBillQuotation(object objQuery, PageStructure page);

        IList<BillQuotation> GetAllBillQuotationByPage(System.Collections.Hashtable table, PageStructure page);

        IList<BillQuotation> GetAllBillQuotationByItemBillId(string id);

        IList<BillQuotation> GetAllBillQuotationByItemBillId(string id, PageStructure page);

        IList<BillQuotation> GetAllBillQuotationByItemBill(ItemBill objEntity);

        /// <summary>
        /// The paged form takes its filter as a Hashtable, not as an ItemBill entity.
        /// </summary>
        IList<BillQuotation> GetAllBillQuotationByItemBill(Hashtable objEntity, PageStructure page);

        IList<BillQuotation> GetAllBillQuotationByQuotationAllId(string id);

        IList<BillQuotation> GetAllBillQuotationByQuotationAllId(string id, PageStructure page);

        IList<BillQuotation> GetAllBillQuotationByQuotationAll(QuotationAll objEntity);

        IList<BillQuotation> GetAllBillQuotationByQuotationAll(Hashtable objEntity, PageStructure page);

    }
}

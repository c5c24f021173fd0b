/*
 * Declares string-keyed QuotationAll operations on top of IBusinessBase. Besides CRUD, it lists
 * quotations by filter, by page, or by their linked UserItem. That UserItem can be given as a
 * string id or as an entity, with a paged Hashtable form as well.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IQuotationAllBusiness : IBusinessBase<QuotationAll, string>
    {
        QuotationAll GetById(string id);

        object Insert(QuotationAll entity);

        int Update(QuotationAll entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(QuotationAll entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface. One public Delete(string) in a class serves both.
        /// </summary>
        int Delete(string id);


        IList<QuotationAll> GetAllQuotationAll();

        IList<QuotationAll> GetAllQuotationAll(object objQuery);

        IList<QuotationAll> GetAllQuotationAll(object objQuery, PageStructure page);

        IList<QuotationAll> GetAllQuotationAllByPage(System.Collections.Hashtable table, PageStructure page);

        IList<QuotationAll> GetAllQuotationAllByUserItemId(string id);

        IList<QuotationAll> GetAllQuotationAllByUserItemId(string id, PageStructure page);

        IList<QuotationAll> GetAllQuotationAllByUserItem(UserItem objEntity);

        /// <summary>
        /// The paged form takes its UserItem filter as a Hashtable, not as a UserItem entity.
        /// </summary>
        IList<QuotationAll> GetAllQuotationAllByUserItem(Hashtable objEntity, PageStructure page);

    }
}

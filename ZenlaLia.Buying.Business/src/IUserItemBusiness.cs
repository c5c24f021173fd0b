/*
 * Declares string-keyed UserItem operations on top of IBusinessBase. It adds three
 * Hashtable-driven update forms that select rows by id, by a QuotationAll id or by another id,
 * plus lists filtered by a linked BuyingItem.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IUserItemBusiness : IBusinessBase<UserItem, string>
    {
        UserItem GetById(string id);

        object Insert(UserItem entity);

        /// <summary>
        /// Returns a bool, while UpdateByQuotationAllId and UpdateByOtherId return an int.
        /// </summary>
        bool UpdateById(Hashtable table);

        int UpdateByQuotationAllId(Hashtable table);

        int UpdateByOtherId(Hashtable table);

        int Update(UserItem entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(UserItem entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface.
        /// </summary>
        int Delete(string id);


        IList<UserItem> GetAllUserItem();

        IList<UserItem> GetAllUserItem(object objQuery);

        IList<UserItem> GetAllUserItem(object objQuery, PageStructure page);

        IList<UserItem> GetAllUserItemByPage(System.Collections.Hashtable table, PageStructure page);

        IList<UserItem> GetAllUserItemByBuyingItemId(string id);

        IList<UserItem> GetAllUserItemByBuyingItemId(string id, PageStructure page);

        IList<UserItem> GetAllUserItemByBuyingItem(BuyingItem objEntity);

        /// <summary>
        /// The paged form takes its BuyingItem filter as a Hashtable, not as a BuyingItem entity.
        /// </summary>
        IList<UserItem> GetAllUserItemByBuyingItem(Hashtable objEntity, PageStructure page);

    }
}

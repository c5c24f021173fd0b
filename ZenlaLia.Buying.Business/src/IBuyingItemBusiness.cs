/*
 * Declares string-keyed BuyingItem operations on top of IBusinessBase. These cover code
 * generation, typed and Hashtable-driven updates, delete, and plain or paged list queries.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemBusiness : IBusinessBase<BuyingItem, string>
    {
        string GenerateBuyingItemCode();

        BuyingItem GetById(string id);

        object Insert(BuyingItem entity);

        int Update(BuyingItem entity);

        /// <summary>
        /// Returns a bool, unlike Update and UpdateSomeVal, which return an int.
        /// </summary>
        bool UpdateById(Hashtable table);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(BuyingItem entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface.
        /// </summary>
        int Delete(string id);

        IList<BuyingItem> GetAllBuyingItem();

        IList<BuyingItem> GetAllBuyingItem(object objQuery);

        IList<BuyingItem> GetAllBuyingItem(object objQuery, PageStructure page);

        IList<BuyingItem> GetAllBuyingItemByPage(System.Collections.Hashtable table, PageStructure page);

    }
}

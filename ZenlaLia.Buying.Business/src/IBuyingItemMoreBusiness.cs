/*
 * Declares string-keyed BuyingItemMore operations on top of IBusinessBase. Besides get, insert,
 * update and delete, it lists records by filter, by page, or by their linked BuyingItem. That
 * BuyingItem can be given as a string id or as an entity, with a paged Hashtable form as well.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemMoreBusiness : IBusinessBase<BuyingItemMore, string>
    {
        BuyingItemMore GetById(string id);

        object Insert(BuyingItemMore entity);

        int Update(BuyingItemMore entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(BuyingItemMore entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface. One public Delete(string) in a class serves both.
        /// </summary>
        int Delete(string id);


        IList<BuyingItemMore> GetAllBuyingItemMore();

        IList<BuyingItemMore> GetAllBuyingItemMore(object objQuery);

        IList<BuyingItemMore> GetAllBuyingItemMore(object objQuery, PageStructure page);

        IList<BuyingItemMore> GetAllBuyingItemMoreByPage(System.Collections.Hashtable table, PageStructure page);

        IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItemId(string id);

        IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItemId(string id, PageStructure page);

        IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItem(BuyingItem objEntity);

        /// <summary>
        /// The paged form takes its BuyingItem filter as a Hashtable, not as a BuyingItem entity.
        /// </summary>
        IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItem(Hashtable objEntity, PageStructure page);

    }
}

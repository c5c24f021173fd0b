/*
 * Declares string-keyed ItemBill operations on top of IBusinessBase. Besides CRUD and a Hashtable
 * count, it deletes or lists bills by their linked BuyingItem. That BuyingItem can be given as a
 * string id or as an entity, with a paged Hashtable form as well.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IItemBillBusiness : IBusinessBase<ItemBill, string>
    {
        int GetCount(Hashtable table);

        ItemBill GetById(string id);

        object Insert(ItemBill entity);

        int Update(ItemBill entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(ItemBill entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface.
        /// </summary>
        int Delete(string id);

        /// <summary>
        /// Removes bills by their BuyingItem id instead of by the bill's own id.
        /// </summary>
        int DeleteByBuyingItemId(string id);

        IList<ItemBill> GetAllItemBill();

        IList<ItemBill> GetAllItemBill(object objQuery);

        IList<ItemBill> GetAllItemBill(object objQuery, PageStructure page);

        IList<ItemBill> GetAllItemBillByPage(System.Collections.Hashtable table, PageStructure page);

        IList<ItemBill> GetAllItemBillByBuyingItemId(string id);

        IList<ItemBill> GetAllItemBillByBuyingItemId(string id, PageStructure page);

        IList<ItemBill> GetAllItemBillByBuyingItem(BuyingItem objEntity);

        /// <summary>
        /// The paged form takes its BuyingItem filter as a Hashtable, not as a BuyingItem entity.
        /// </summary>
        IList<ItemBill> GetAllItemBillByBuyingItem(Hashtable objEntity, PageStructure page);

    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// ItemBill业务类
    /// </summary>
    public class ItemBillBusiness : BusinessBase<ItemBill, string>, IItemBillBusiness
    {

        #region 简易查询

        /// <summary>
        /// Returns the scalar from the mapped count statement, converted to int. Convert.ToInt32
        /// turns a null result into 0 and throws if the value is out of int range.
        /// </summary>
        public int GetCount(Hashtable table)
        {
            return Convert.ToInt32(this.QueryForScalar("ItemBill.ItemBill_GetCount", table));
        }

        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public ItemBill GetById(string id)
        {
            // Only string.Empty is rejected here. A null id is not caught by this check and goes
            // on to the lookup.
            if (id == string.Empty)
                throw new BusinessException("Invalid_Id_Value");
            
            // Calls the base-class overload that takes a statement name, not this method, so there
            // is no recursion.
            return this.GetById("ItemBill.ItemBill_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增ItemBill
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(ItemBill entity)
        {
            // The id must be set before insert. Only string.Empty is rejected; null passes.
            if (entity.Id == string.Empty)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // Whatever the mapped insert statement yields is returned as object; callers cast it
            // themselves.
            return this.Insert("ItemBill.ItemBill_Insert", entity);
        }

        /// <summary>
        /// 修改ItemBill
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Update(ItemBill entity)
        {
            // Same id rule as Insert, so an update never targets a blank key.
            if (entity.Id == string.Empty)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // Returns the affected row count from the mapped update; 0 means no row matched the
            // id.
            return this.Update("ItemBill.ItemBill_Update", entity);
        }

        /// <summary>
        /// 修改某个值
        /// </summary>
        /// <param name="entity">表实体（除ID必填项，其他均为选填项，需要改动什么在该对象里相应的属性赋值即可）</param>
        /// <returns></returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            // No id check is made here. The table must hold the id and only the columns to change,
            // since the statement reads its values from those keys.
            return this.Update("ItemBill.ItemBill_UpdateSomeVal", entity);
        }

        /// <summary>
        /// 删除ItemBill
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(ItemBill entity)
        {
            // Same id rule as Insert; the whole entity is passed, but deletion is keyed by its Id.
            if (entity.Id == string.Empty)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Delete("ItemBill.ItemBill_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除ItemBill
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Same check as the entity overload, so both delete paths reject the same ids.
            if (id == string.Empty)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A throwaway entity carrying only the id, so the same mapped delete statement serves
            // both overloads.
            ItemBill itemBill = new ItemBill();
            itemBill.Id = id;

            return this.Delete("ItemBill.ItemBill_Delete", itemBill);
        }
        /// <summary>
        /// Deletes every bill belonging to one buying item, so the return value can be greater than
        /// 1. The id is passed under the key "BI_Id" that the statement expects.
        /// </summary>
        public int DeleteByBuyingItemId(string id)
        {

            if (id == string.Empty)
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            var arg = new Hashtable(1);

            // The key name must match the parameter name in the mapped statement.
            arg.Add("BI_Id",id);


            return this.Delete("ItemBill.ItemBill_DeleteByBuyingItemId", arg);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部ItemBill
        /// </summary>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBill()
        {
            // A null query means no filter, so all bills are returned.
            return this.GetAllItemBill(null);
        }

        /// <summary>
        /// 根据查询条件查询相应ItemBill
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBill(object objQuery)
        {
            // A null page means no paging, so the full result is returned.
            return this.GetAllItemBill(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBill(object objQuery, PageStructure page)
        {
            return this.QueryForList("ItemBill.ItemBill_GetAll", objQuery, page);
        }

        /// <summary>
        /// 根据BuyingItem_ID查询ItemBill
        /// </summary>
        /// <param name="id">BuyingItem_ID</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBillByBuyingItemId(string id)
        {
            return this.GetAllItemBillByBuyingItemId(id, null);
        }

        /// <summary>
        /// 根据BuyingItem_ID带分页功能查询ItemBill
        /// </summary>
        /// <param name="id">BuyingItem_ID</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBillByBuyingItemId(string id, PageStructure page)
        {
            // "BI_Id" is the same key used by DeleteByBuyingItemId, so lookup and delete filter on
            // the same column.
            var filter = new Hashtable(1);

            filter.Add("BI_Id", id);
            // This reuses the general GetAll statement with only a buying-item filter.
            return this.GetAllItemBillByBuyingItem(filter, page);
        }

        /// <summary>
        /// 根据BuyingItem查询ItemBill
        /// </summary>
        /// <param name="objEntity">BuyingItem实体</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBillByBuyingItem(BuyingItem objEntity)
        {
            var filter = new Hashtable(1);

            // objEntity must not be null; its Id becomes the only filter.
            filter.Add("BI_Id", objEntity.Id);
            return this.GetAllItemBillByBuyingItem(filter, null);
        }

        /// <summary>
        /// 根据BuyingItem条件带分页功能查询ItemBill
        /// </summary>
        /// <param name="objEntity">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<ItemBill> GetAllItemBillByBuyingItem(Hashtable objEntity, PageStructure page)
        {
            // This is a pass-through; any extra keys in the table become filters of the GetAll
            // statement too.
            return this.GetAllItemBill(objEntity, page);
        }

        #endregion

        /// <summary>
        /// This sets paging keys in the caller's table, so it changes that table; "currpage" and
        /// "pagesize" already present are replaced, so the same table can be passed twice. page
        /// must not be null.
        /// </summary>
        public IList<ItemBill> GetAllItemBillByPage(Hashtable table,PageStructure page)
        {
          table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            return this.QueryForList("ItemBill.ItemBill_GetByPage", table, page);
        }
    }
}

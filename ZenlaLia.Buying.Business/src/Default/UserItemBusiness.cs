using System;
using System.Collections;
using System.Collections.Generic;
using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using ValtaVel.Utils;
using ValtaVel.Database.Collection;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// UserItemBusiness
    /// </summary>
    public class UserItemBusiness : BusinessBase<UserItem, String>, IUserItemBusiness
    {
        #region IUserItemBusiness 成员

        /// <summary>
        /// public UserItem GetById(string id)
        /// </summary>
        /// <returns>UserItem</returns>
        public UserItem GetById(string id)
        {
            // Only the all-zero GUID text is rejected here. Null or empty ids pass through to the
            // query.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new BusinessException("Invalid_Id_Value");
            // Calls the base GetById with the statement name, which resolves to the two-argument
            // base overload.
            return GetById("UserItem.UserItem_GetById", id);
        }
        /// <summary>
        /// Insert a new UserItem into UserItem table
        /// </summary>
        /// <returns>Return the index of the new UserItem in UserItem table </returns>
        public object Insert(UserItem entity)
        {
            // The id must be set before inserting. The all-zero GUID string counts as unset and
            // throws BusinessException.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return Insert("UserItem.UserItem_Insert", entity);
        }


        /// <summary>
        /// 根据id更新UserItem
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool UpdateById(Hashtable table)
        {
            // The update counts as successful when at least one row changed. Zero affected rows
            // returns false.
            return Update("UserItem.UserItem_UpdateSomeVal", table) > 0;
        }


        /// <summary>
        /// kao he
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public int UpdateByQuotationAllId(Hashtable table)
        {
            return Update("UserItem.UserItem_UpdateByQuotationAllId", table);
        }

        /// <summary>
        /// kao he
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public int UpdateByOtherId(Hashtable table)
        {
            return Update("UserItem.UserItem_UpdateByOtherId", table);
        }


        /// <summary>
        /// Update in UserItem
        /// </summary>
        /// <returns>Return the updated count of the records</returns>
        public int Update(UserItem entity)
        {
            // The same all-zero GUID check as Insert applies, so an update never runs against that
            // id.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return Update("UserItem.UserItem_Update", entity);
        }

        /// <summary>
        /// public int UpdateSomeVal(Hashtable entity)
        /// </summary>
        /// <returns>int</returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            return Update("UserItem.UserItem_UpdateSomeVal", entity);
        }

        /// <summary>
        /// Delete a instance in UserItem,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(UserItem entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return Delete("UserItem.UserItem_Delete", entity);
        }

        /// <summary>
        /// Delete a instance in UserItem,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(String id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A model object carrying only the Id is built because the delete statement takes an
            // entity parameter.
            UserItem entity = new UserItem { Id = id };
            return Delete("UserItem.UserItem_Delete", entity);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItem()
        {
            return GetAllUserItem(null);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItem(object objQuery)
        {
            return GetAllUserItem(objQuery, null);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItem(object objQuery, PageStructure page)
        {
            // A null objQuery is passed to the statement as a null parameter.
            return QueryForList("UserItem.UserItem_GetAll", objQuery, page);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItemByBuyingItemId(String id)
        {
            return GetAllUserItemByBuyingItemId(id, null);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItemByBuyingItemId(String id, PageStructure page)
        {
            Hashtable objEntity = new Hashtable(1);
            // The key BI_Id must match the parameter name the mapped statement expects.
            objEntity.Add("BI_Id", id);
            return GetAllUserItemByBuyingItem(objEntity, page);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItemByBuyingItem(BuyingItem objEntity)
        {
            Hashtable objQuery = new Hashtable(1);
            // A null objEntity throws NullReferenceException here, before any query runs.
            objQuery.Add("BI_Id", objEntity.Id);
            return GetAllUserItemByBuyingItem(objQuery, null);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItemByBuyingItem(Hashtable objEntity, PageStructure page)
        {
            return GetAllUserItem(objEntity, page);
        }

        /// <summary>
        /// Gets the whole UserItems from UserItem where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of UserItem</returns>
        public IList<UserItem> GetAllUserItemByPage(Hashtable table, PageStructure page)
        {
            // currpage and pagesize are set over any the caller's table already holds, so the same
            // table can be passed twice. The caller's table is also changed.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // The page values go both into the parameters and as the page argument.
            return this.QueryForList("UserItem.UserItem_GetByPage", table, page);
        }

        #endregion
    }
}

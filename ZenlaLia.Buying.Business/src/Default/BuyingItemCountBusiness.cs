/*
 * Handles BuyingItemCount records, keyed by string ids, by passing "BuyingItemCount."-prefixed
 * statement names to the inherited BusinessBase helpers. The entity and id methods throw
 * BusinessException, not ArgumentException, when the id equals a fixed GUID-shaped string.
 * UpdateSomeVal sends a caller-built Hashtable with no check. Lookups by a BuyingItem, by its id
 * or by a Hashtable filter all funnel into GetAllBuyingItemCount(object, PageStructure), and so
 * into the GetAll statement. GetAllBuyingItemCountByPage instead uses a separate GetByPage
 * statement, with paging keys written into the filter. No state is kept between calls.
 */
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// BuyingItemCount业务类
    /// </summary>
    public class BuyingItemCountBusiness : BusinessBase<BuyingItemCount, string>, IBuyingItemCountBusiness
    {

        #region 简易查询

         /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public BuyingItemCount GetById(string id)
        {
            // Only this exact string is rejected, by ordinal case-sensitive comparison; null and
            // other values go on to GetById.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new BusinessException("Invalid_Id_Value");
            
            return this.GetById("BuyingItemCount.BuyingItemCount_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增BuyingItemCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(BuyingItemCount entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Insert("BuyingItemCount.BuyingItemCount_Insert", entity);
        }

        /// <summary>
        /// 修改BuyingItemCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Update(BuyingItemCount entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Update("BuyingItemCount.BuyingItemCount_Update", entity);
        }

        /// <summary>
        /// 修改某个值
        /// </summary>
        /// <param name="entity">表实体（除ID必填项，其他均为选填项，需要改动什么在该对象里相应的属性赋值即可）</param>
        /// <returns></returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            // The caller's Hashtable goes to the UpdateSomeVal statement as is, with no id check,
            // so whatever keys it holds are what that statement receives.
            return this.Update("BuyingItemCount.BuyingItemCount_UpdateSomeVal", entity);
        }

        /// <summary>
        /// 删除BuyingItemCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(BuyingItemCount entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Delete("BuyingItemCount.BuyingItemCount_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除BuyingItemCount
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // Only Id is set, so the shared Delete statement receives an otherwise default
            // BuyingItemCount.
            BuyingItemCount buyingItemCount = new BuyingItemCount();
            buyingItemCount.Id = id;

            return this.Delete("BuyingItemCount.BuyingItemCount_Delete", buyingItemCount);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部BuyingItemCount
        /// </summary>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCount()
        {
            // Null query, then null page: this chain ends at the three-argument overload.
            return this.GetAllBuyingItemCount(null);
        }

        /// <summary>
        /// 根据查询条件查询相应BuyingItemCount
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCount(object objQuery)
        {
            return this.GetAllBuyingItemCount(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCount(object objQuery, PageStructure page)
        {
            return this.QueryForList("BuyingItemCount.BuyingItemCount_GetAll", objQuery, page);
        }

        /// <summary>
        /// 根据BuyingItem_ID查询BuyingItemCount
        /// </summary>
        /// <param name="id">BuyingItem_ID</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItemId(string id)
        {
            return this.GetAllBuyingItemCountByBuyingItemId(id, null);
        }

        /// <summary>
        /// 根据BuyingItem_ID带分页功能查询BuyingItemCount
        /// </summary>
        /// <param name="id">BuyingItem_ID</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItemId(string id, PageStructure page)
        {
            // The id is stored under the key "Id", the same key
            // GetAllBuyingItemCountByBuyingItem(BuyingItem) uses, and is then sent through the
            // Hashtable overload to the GetAll statement.
            var filter = new Hashtable(1);

            filter.Add("Id", id);
            return this.GetAllBuyingItemCountByBuyingItem(filter, page);
        }

        /// <summary>
        /// 根据BuyingItem查询BuyingItemCount
        /// </summary>
        /// <param name="objEntity">BuyingItem实体</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItem(BuyingItem objEntity)
        {
            var filter = new Hashtable(1);

            // objEntity.Id is read before any query, so a null BuyingItem throws
            // NullReferenceException.
            filter.Add("Id", objEntity.Id);
            // With two arguments this resolves to the Hashtable overload and passes a null page.
            return this.GetAllBuyingItemCountByBuyingItem(filter, null);
        }

        /// <summary>
        /// 根据BuyingItem条件带分页功能查询BuyingItemCount
        /// </summary>
        /// <param name="objEntity">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItem(Hashtable objEntity, PageStructure page)
        {
            // Nothing is added to the filter: the same Hashtable and page go to
            // GetAllBuyingItemCount, so BuyingItem lookups use the GetAll statement, not a
            // dedicated one.
            return this.GetAllBuyingItemCount(objEntity, page);
        }

        #endregion

        public IList<BuyingItemCount> GetAllBuyingItemCountByPage(Hashtable table,PageStructure page)
        {
            // Sets the paging keys in the caller's table, over any already present, and page must
            // not be null.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // The page is also passed to QueryForList, so paging values arrive both inside the
            // table and as the page argument; for CurrPage 3 and PageSize 10 the table gains
            // currpage=3 and pagesize=10.
            return this.QueryForList("BuyingItemCount.BuyingItemCount_GetByPage", table, page);
        }
    }
}

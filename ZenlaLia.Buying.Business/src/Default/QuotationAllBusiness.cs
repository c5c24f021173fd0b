/*
 * Serves QuotationAll records, keyed by string ids, by passing "QuotationAll."-prefixed statement
 * names to the inherited BusinessBase helpers. The entity and id methods throw BusinessException
 * when the id equals a fixed GUID-shaped string, and UpdateSomeVal forwards a caller's Hashtable
 * with no check. Queries by UserItem, by a UserItem id or by a Hashtable filter build or reuse a
 * filter keyed "UI_Id". They all end in GetAllQuotationAll(object, PageStructure) and so share the
 * GetAll statement. GetAllQuotationAllByPage uses its own GetByPage statement. Nothing is stored
 * between calls.
 */
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// QuotationAll业务类
    /// </summary>
    public class QuotationAllBusiness : BusinessBase<QuotationAll, string>, IQuotationAllBusiness
    {

        #region 简易查询

         /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public QuotationAll GetById(string id)
        {
            // Only this exact literal throws, by ordinal comparison; null and any other text reach
            // GetById.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new BusinessException("Invalid_Id_Value");
            
            return this.GetById("QuotationAll.QuotationAll_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增QuotationAll
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(QuotationAll entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Insert("QuotationAll.QuotationAll_Insert", entity);
        }

        /// <summary>
        /// 修改QuotationAll
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Update(QuotationAll entity)
        {
            // A null entity fails at the entity.Id read with NullReferenceException before the
            // guard can throw BusinessException.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Update("QuotationAll.QuotationAll_Update", entity);
        }

        /// <summary>
        /// 修改某个值
        /// </summary>
        /// <param name="entity">表实体（除ID必填项，其他均为选填项，需要改动什么在该对象里相应的属性赋值即可）</param>
        /// <returns></returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            // The table is passed unchanged and unchecked, so the UpdateSomeVal statement receives
            // exactly the keys the caller set.
            return this.Update("QuotationAll.QuotationAll_UpdateSomeVal", entity);
        }

        /// <summary>
        /// 删除QuotationAll
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(QuotationAll entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Delete("QuotationAll.QuotationAll_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除QuotationAll
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A default QuotationAll with only Id assigned lets this overload reuse the entity
            // Delete statement.
            QuotationAll quotationAll = new QuotationAll();
            quotationAll.Id = id;

            return this.Delete("QuotationAll.QuotationAll_Delete", quotationAll);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部QuotationAll
        /// </summary>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAll()
        {
            return this.GetAllQuotationAll(null);
        }

        /// <summary>
        /// 根据查询条件查询相应QuotationAll
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAll(object objQuery)
        {
            // The null page from here reaches QueryForList unchanged.
            return this.GetAllQuotationAll(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAll(object objQuery, PageStructure page)
        {
            return this.QueryForList("QuotationAll.QuotationAll_GetAll", objQuery, page);
        }

        /// <summary>
        /// 根据UserItem_ID查询QuotationAll
        /// </summary>
        /// <param name="id">UserItem_ID</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAllByUserItemId(string id)
        {
            return this.GetAllQuotationAllByUserItemId(id, null);
        }

        /// <summary>
        /// 根据UserItem_ID带分页功能查询QuotationAll
        /// </summary>
        /// <param name="id">UserItem_ID</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAllByUserItemId(string id, PageStructure page)
        {
            // The UserItem id is stored under "UI_Id", the same key the UserItem-entity overload
            // uses, so both build the same filter for the same id; for id "abc" the filter holds
            // UI_Id = "abc".
            var filter = new Hashtable(1);

            filter.Add("UI_Id", id);
            return this.GetAllQuotationAllByUserItem(filter, page);
        }

        /// <summary>
        /// 根据UserItem查询QuotationAll
        /// </summary>
        /// <param name="objEntity">UserItem实体</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAllByUserItem(UserItem objEntity)
        {
            var filter = new Hashtable(1);

            // objEntity.Id is read here, so a null UserItem throws NullReferenceException before
            // any query.
            filter.Add("UI_Id", objEntity.Id);
            // With two arguments this binds to the Hashtable overload and passes a null page.
            return this.GetAllQuotationAllByUserItem(filter, null);
        }

        /// <summary>
        /// 根据UserItem条件带分页功能查询QuotationAll
        /// </summary>
        /// <param name="objEntity">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<QuotationAll> GetAllQuotationAllByUserItem(Hashtable objEntity, PageStructure page)
        {
            // No filter keys are added; the Hashtable is used as the query object for the GetAll
            // statement.
            return this.GetAllQuotationAll(objEntity, page);
        }

        #endregion

        /// <summary>
        /// This mutates the caller's table by setting "currpage" and "pagesize", over any already
        /// there, and page must not be null.
        /// </summary>
        public IList<QuotationAll> GetAllQuotationAllByPage(Hashtable table,PageStructure page)
        {
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // The page object is also handed to QueryForList, so the paging values are available
            // both as table keys and as the page argument; CurrPage 2 and PageSize 15 give
            // currpage=2 and pagesize=15.
            return this.QueryForList("QuotationAll.QuotationAll_GetByPage", table, page);
        }
    }
}

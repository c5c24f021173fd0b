/*
 * Handles data access for BuyingItemMore records keyed by string, checking the key before each
 * single-record statement it passes to BusinessBase. Most list lookups end in
 * GetAllBuyingItemMore(object, PageStructure) and its one GetAll statement. The BuyingItem lookups
 * just put the parent's id into a one-entry Hashtable under the key "Id".
 * GetAllBuyingItemMoreByPage writes page values into the caller's table, then runs a separate
 * paging statement.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Utility;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// 业务逻辑类BuyingItemMoreBusiness 的摘要说明。
    /// </summary>
    public class BuyingItemMoreBusiness : BusinessBase<BuyingItemMore, string>, IBuyingItemMoreBusiness
    {
		#region GetById
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
		public BuyingItemMore GetById(string id)
		{
			// The check is ordinal equality with this one string; null or any other text reaches
			// the query.
			if (id == "00000000-0000-0000-0000-000000000000") throw new BusinessException("Invalid_Id_Value");
			return base.GetById("BuyingItemMore.BuyingItemMore_GetById",id);
		}
		#endregion
		#region Insert
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
		public object Insert(BuyingItemMore entity)
		{
			// The caller must set the key before Insert. A null entity throws
			// NullReferenceException when Id is read.
			if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
			return base.Insert("BuyingItemMore.BuyingItemMore_Insert", entity);
		}
		#endregion
		#region Update
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
		public int Update(BuyingItemMore entity)
		{
			if (entity.Id == "00000000-0000-0000-0000-000000000000")			{ throw new BusinessException("Invalid_Id_Value"); }
			// Returns whatever int base.Update reports for this statement. No field other than Id
			// is checked.
			return base.Update("BuyingItemMore.BuyingItemMore_Update",entity);
		}

        /// <summary>
        /// The Hashtable goes to the UpdateSomeVal statement with no key check, so that statement
        /// alone decides which entries must be present.
        /// </summary>
        public int UpdateSomeVal(System.Collections.Hashtable entity)
        {
            return base.Update("BuyingItemMore.BuyingItemMore_UpdateSomeVal", entity);
        }
		#endregion
		#region Delete
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
		public int Delete(BuyingItemMore entity)
		{
			if (entity.Id == "00000000-0000-0000-0000-000000000000")
			{
				throw new BusinessException("Invalid_Id_Value");
			}
			return base.Delete("BuyingItemMore.BuyingItemMore_Delete",entity);
		}
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id">Id</param>
		public int Delete(string id)
		{
			if (id == "00000000-0000-0000-0000-000000000000")
			{
				throw new BusinessException("Invalid_Id_Value");
			}
			BuyingItemMore objEntity = new BuyingItemMore();
			// Only Id is filled in; the delete statement is the same one the entity overload uses.
			objEntity.Id  = id;
			return base.Delete("BuyingItemMore.BuyingItemMore_Delete", objEntity);
		}
		#endregion

		#region GetAllBuyingItemMore
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
		public IList<BuyingItemMore> GetAllBuyingItemMore()
		{
			// Null becomes the query object, and the next overload adds a null page.
			return GetAllBuyingItemMore(null);
		}
		/// <summary>
		/// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
		public IList<BuyingItemMore> GetAllBuyingItemMore(object objQuery)
		{
			return GetAllBuyingItemMore(objQuery, null);
		}
		/// <summary>
		/// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
		public IList<BuyingItemMore> GetAllBuyingItemMore(object objQuery,PageStructure page)
		{
			// Every list lookup except the paging one reaches this GetAll statement.
			return QueryForList("BuyingItemMore.BuyingItemMore_GetAll", objQuery, page);
		}
		#endregion
			#region 根据BuyingItem得到所有相关联信息
		/// <summary>
		/// 
        /// </summary>
        /// <param name="ID">BuyingItem对象主键</param>
		public IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItemId(string id)
		{
			return GetAllBuyingItemMoreByBuyingItemId(id, null);
		}

		/// <summary>
		/// 
        /// </summary>
        /// <param name="Id">BuyingItem对象主键</param>
        /// <param name="page">分页结构</param>
		public IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItemId(string id,PageStructure page)
		{
			Hashtable ht = new Hashtable(1);
			// The parent BuyingItem's id is stored under the key "Id", not under a name of its
			// own, and reaches the GetAll statement under that key.
			ht.Add("Id",id);
			return GetAllBuyingItemMoreByBuyingItem(ht, page);
		}

		/// <summary>
		/// 
        /// </summary>
        /// <param name="objEntity">BuyingItem对象</param>
		public IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItem(BuyingItem objEntity)
		{
			Hashtable ht = new Hashtable(1);
			// Reads objEntity.Id, so a null BuyingItem throws NullReferenceException. The page
			// passed on is null.
			ht.Add("Id",objEntity.Id);
			return GetAllBuyingItemMoreByBuyingItem(ht, null);
		}
		
		/// <summary>
		/// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
		public  IList<BuyingItemMore> GetAllBuyingItemMoreByBuyingItem(Hashtable objEntity,PageStructure page)
		{
			// Forwards the table unchanged, so its "Id" entry is what makes this a per-BuyingItem
			// lookup.
			return GetAllBuyingItemMore(objEntity,page);
		}
		#endregion


		#region Hashtable分页存储过程
		/// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
		public IList<BuyingItemMore> GetAllBuyingItemMoreByPage(Hashtable table, PageStructure page)
		{
			// "currpage" and "pagesize" are set over any already present, so a caller's table can be
			// reused for a second call. The caller's table is changed in place.
			table["currpage"] = page.CurrPage;
			table["pagesize"] = page.PageSize;
			// The fields read above make a null page throw NullReferenceException. The page also
			// goes on as the third argument.
			return QueryForList("BuyingItemMore.BuyingItemMore_GetByPage", table, page);
		}
		#endregion
	}
}

/*
 * Handles data access for BillQuotation records keyed by string. Single-record calls check the
 * key, then pass a named statement to the BusinessBase Insert, Update, Delete or GetById. Most
 * list lookups end in GetAllBillQuotation(object, PageStructure), which runs one GetAll statement.
 * The ItemBill and QuotationAll lookups differ only in the Hashtable key they put into the query
 * object, "IB_Id" or "QA_Id". GetAllBillQuotationByPage instead writes page numbers into the
 * caller's table and runs a separate paging statement.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// 业务逻辑类BillQuotationBusiness 的摘要说明。
    /// </summary>
    public class BillQuotationBusiness : BusinessBase<BillQuotation, string>, IBillQuotationBusiness
    {

        #region GetById
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
        public BillQuotation GetById(string id)
        {
            // Only this exact text is refused, by ordinal string equality; a null id or any other
            // string goes on to the query.
            if (id == "00000000-0000-0000-0000-000000000000") throw new BusinessException("Invalid_Id_Value");
            return base.GetById("BillQuotation.BillQuotation_GetById", id);
        }
        #endregion

        #region Insert
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public object Insert(BillQuotation entity)
        {
            // The check runs before the statement, so Insert needs a caller-set Id. A null entity
            // throws NullReferenceException here.
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            return base.Insert("BillQuotation.BillQuotation_Insert", entity);
        }
        #endregion

        #region Update
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Update(BillQuotation entity)
        {
            // Same key check as Insert. The method returns the int that base.Update gives back.
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            return base.Update("BillQuotation.BillQuotation_Update", entity);
        }
        /// <summary>
        /// 更新报价单的状态
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public int UpdateState(Hashtable table)
        {
            // There is no key check here. The whole Hashtable goes to the UpdateState statement,
            // so that statement, not this method, decides which keys the table needs.
            return base.Update("BillQuotation.BillQuotation_UpdateState", table);
        }
        /// <summary>
        /// As with UpdateState, the Hashtable goes unchecked to its own update statement, which
        /// alone decides what entries the table must hold.
        /// </summary>
        public int UpdateSomeVal(System.Collections.Hashtable entity)
        {
            return base.Update("BillQuotation.BillQuotation_UpdateSomeVal", entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Delete(BillQuotation entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return base.Delete("BillQuotation.BillQuotation_Delete", entity);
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
            // The entity carries only Id and goes to the same delete statement that
            // Delete(BillQuotation) uses.
            BillQuotation objEntity = new BillQuotation();
            objEntity.Id = id;
            return base.Delete("BillQuotation.BillQuotation_Delete", objEntity);
        }
        #endregion

        #region GetAllBillQuotation
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public IList<BillQuotation> GetAllBillQuotation()
        {
            // Forwards null as the query object; the one-argument overload then adds a null page.
            return GetAllBillQuotation(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<BillQuotation> GetAllBillQuotation(object objQuery)
        {
            return GetAllBillQuotation(objQuery, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<BillQuotation> GetAllBillQuotation(object objQuery, PageStructure page)
        {
            // Every list lookup in this class except GetAllBillQuotationByPage ends here, filtered
            // or not, with this single GetAll statement.
            return QueryForList("BillQuotation.BillQuotation_GetAll", objQuery, page);
        }
        #endregion
        #region 根据ItemBill得到所有相关联信息
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ID">ItemBill对象主键</param>
        public IList<BillQuotation> GetAllBillQuotationByItemBillId(string id)
        {
            return GetAllBillQuotationByItemBillId(id, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Id">ItemBill对象主键</param>
        /// <param name="page">分页结构</param>
        public IList<BillQuotation> GetAllBillQuotationByItemBillId(string id, PageStructure page)
        {
            // A capacity of 1 fits the single "IB_Id" filter entry. A null id is stored as the
            // value, since Hashtable accepts null values.
            Hashtable ht = new Hashtable(1);
            ht.Add("IB_Id", id);
            return GetAllBillQuotationByItemBill(ht, page);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="objEntity">ItemBill对象</param>
        public IList<BillQuotation> GetAllBillQuotationByItemBill(ItemBill objEntity)
        {
            Hashtable ht = new Hashtable(1);
            // Its Id is read here, so objEntity must not be null. No page is given, so the page
            // argument passed on is null.
            ht.Add("IB_Id", objEntity.Id);
            return GetAllBillQuotationByItemBill(ht, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<BillQuotation> GetAllBillQuotationByItemBill(Hashtable objEntity, PageStructure page)
        {
            // Forwards to the general list call, so the "IB_Id" entry is the only thing that makes
            // this an ItemBill lookup.
            return GetAllBillQuotation(objEntity, page);
        }
        #endregion
        #region 根据QuotationAll得到所有相关联信息
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ID">QuotationAll对象主键</param>
        public IList<BillQuotation> GetAllBillQuotationByQuotationAllId(string id)
        {
            return GetAllBillQuotationByQuotationAllId(id, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Id">QuotationAll对象主键</param>
        /// <param name="page">分页结构</param>
        public IList<BillQuotation> GetAllBillQuotationByQuotationAllId(string id, PageStructure page)
        {
            Hashtable ht = new Hashtable(1);
            // Same pattern as the ItemBill lookup, with the key "QA_Id" in place of "IB_Id".
            ht.Add("QA_Id", id);
            return GetAllBillQuotationByQuotationAll(ht, page);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="objEntity">QuotationAll对象</param>
        public IList<BillQuotation> GetAllBillQuotationByQuotationAll(QuotationAll objEntity)
        {
            Hashtable ht = new Hashtable(1);
            // Reads objEntity.Id, so a null QuotationAll throws NullReferenceException. The page
            // is passed as null.
            ht.Add("QA_Id", objEntity.Id);
            return GetAllBillQuotationByQuotationAll(ht, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<BillQuotation> GetAllBillQuotationByQuotationAll(Hashtable objEntity, PageStructure page)
        {
            // The Hashtable is passed on unchanged; only its "QA_Id" key sets this lookup apart
            // from the others.
            return GetAllBillQuotation(objEntity, page);
        }
        #endregion

        #region Hashtable分页存储过程
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<BillQuotation> GetAllBillQuotationByPage(Hashtable table, PageStructure page)
        {
            // The paging keys are set in the caller's table, over any it already holds.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // Both keys above read page, so a null page throws NullReferenceException before the
            // query. The page also goes on as the third argument.
            return QueryForList("BillQuotation.BillQuotation_GetByPage", table, page);
        }
        #endregion
    }
}

using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Database.Collection;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// BuyingRequestBusiness
    /// </summary>
    public class BuyingRequestBusiness : BusinessBase<BuyingRequest, String>, IBuyingRequestBusiness
    {
        #region IBuyingRequestBusiness 成员

        /// <summary>
        /// public BuyingRequest GetById(string id)
        /// </summary>
        /// <returns>BuyingRequest</returns>
        public BuyingRequest GetById(string id)
        {
            // This service throws ArgumentException for the all-zero GUID, while UserItemBusiness
            // throws BusinessException for the same case.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new ArgumentException("Invalid_Id_Value");
            return GetById("BuyingRequest.BuyingRequest_GetById", id);
        }
        /// <summary>
        /// Insert a new BuyingRequest into BuyingRequest table
        /// </summary>
        /// <returns>Return the index of the new BuyingRequest in BuyingRequest table </returns>
        public object Insert(BuyingRequest entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Insert("BuyingRequest.BuyingRequest_Insert", entity);
        }


        /// <summary>
        /// Update in BuyingRequest
        /// </summary>
        /// <returns>Return the updated count of the records</returns>
        public int UpDate(BuyingRequest entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Update("BuyingRequest.BuyingRequest_Update", entity);
        }

        /// <summary>
        /// public bool UpdateById(Hashtable table)
        /// </summary>
        /// <returns>bool</returns>
        public bool UpdateById(Hashtable table)
        {
            // Returns true when at least one row was updated.
            return Update("BuyingRequest.BuyingRequest_UpdateById", table) > 0;
        }

        /// <summary>
        /// Delete a instance in BuyingRequest,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(BuyingRequest entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Delete("BuyingRequest.BuyingRequest_Delete", entity);
        }

        /// <summary>
        /// Delete a instance in BuyingRequest,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(String id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new ArgumentException("Invalid_Id_Value");
            }

            // A stub entity holding only the Id is passed to the delete statement.
            BuyingRequest entity = new BuyingRequest { Id = id };
            return Delete("BuyingRequest.BuyingRequest_Delete", entity);
        }

        /// <summary>
        /// Gets the whole BuyingRequests from BuyingRequest
        /// </summary>
        /// <returns>Return a list of BuyingRequest</returns>
        public IList<BuyingRequest> GetAllBuyingRequestBy()
        {
            return GetAllBuyingRequestBy(null);
        }

        /// <summary>
        /// Gets the whole BuyingRequests from BuyingRequest
        /// </summary>
        /// <returns>Return a list of BuyingRequest</returns>
        public IList<BuyingRequest> GetAllBuyingRequestBy(object objQuery)
        {
            return GetAllBuyingRequestBy(objQuery, null);
        }

        /// <summary>
        /// Gets the whole BuyingRequests from BuyingRequest
        /// </summary>
        /// <returns>Return a list of BuyingRequest</returns>
        public IList<BuyingRequest> GetAllBuyingRequestBy(object objQuery, PageStructure page)
        {
            return QueryForList("BuyingRequest.BuyingRequest_GetAll", objQuery, page);
        }
        /// <summary>
        /// Sets currpage and pagesize in the caller's table, over any already present.
        /// </summary>
        public IList<BuyingRequest> GetByPage(Hashtable table, PageStructure ps)
        {
            table["currpage"] = ps.CurrPage;
            table["pagesize"] = ps.PageSize;
            return this.QueryForList("BuyingRequest.BuyingRequest_GetByPage", table, ps);
        }

        /// <summary>
        /// 根据时间分页排序
        /// </summary>
        /// <param name="table"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        public IList<BuyingRequest> GetByPageByOrder(Hashtable table, PageStructure ps)
        {
            table["currpage"] = ps.CurrPage;
            table["pagesize"] = ps.PageSize;
            // Same parameter rule as GetByPage. Only the mapped statement differs.
            return this.QueryForList("BuyingRequest.BuyingRequest_GetByPageByOrder", table, ps);
        }

        /// <summary>
        /// 得到当前用户状态为已审核的求购数量
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int CountInfo(string uid,int status)
        {
            Hashtable hs = new Hashtable();
            hs.Add("U_Id", uid);
            hs.Add("State", status);
            // A null scalar converts to 0 through Convert.ToInt32, so no matching rows gives a
            // count of 0.
            return Convert.ToInt32(this.QueryForScalar("BuyingRequest.BuyingRequest_CountInfo", hs));
        }

        /// <summary>
        /// 得到所有类别为水泥的求购信息
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataSet GetBuyingRequest_Sort(int  num)
        { 
        // The boxed int is the whole parameter object passed to the statement.
        return this.QueryForDataSet(
                    "BuyingRequest.BuyingRequest_Sort", num);
        }

        /// <summary>
        /// 根据传入数量返回求购信息
        /// </summary>
        /// <param name="num"></param>返回数量
        /// <returns></returns>
        public IList<BuyingRequest> GetBuyNum(int num)
        {
            return this.QueryForList(
                  "BuyingRequest.BuyingRequest_GetByNum", num);
        }


        /// <summary>
        /// 首页获得推荐求购信息
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataSet GetRecommend(int num)
        {
            return this.QueryForDataSet(
                   "BuyingRequest.BuyingRequest_GetRecommend", num);
        }


        /// <summary>
        /// 得到近期的求购信息
        /// </summary>
        /// <returns></returns>
        public IList<BuyingRequest> GetJinji()
        {
            // A typed null local selects the (string, object) overload. A bare null would be
            // ambiguous with the page overload.
            object objQuery = null;
            return this.QueryForList(
                   "BuyingRequest.BuyingRequest_GetJinji", objQuery);
        }

        /// <summary>
        /// 获得最新信息
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public IList<BuyingRequest> GetBuyingRequestsByCustomTime(Hashtable table)
        {
           // No paging is applied here. The contents of the table decide what the statement
           // returns.
           return QueryForList("BuyingRequest.BuyingRequest_GetBuyingRequestsByCustomTime", table);
        }

        /// <summary>
        /// 获得对应信息
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public IList<BuyingRequest> GetBuyingForCement(Hashtable table)
        {
            return QueryForList("BuyingRequest.BuyingRequest_GetBuyingForCement", table);
        }
        #endregion
    }
}

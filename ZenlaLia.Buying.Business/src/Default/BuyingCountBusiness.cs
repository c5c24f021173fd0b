/*
 * Maps BuyingCount records, keyed by string ids, to named data statements through BusinessBase.
 * The id-taking and entity-taking methods (except UpDateClick) compare the id with a fixed
 * GUID-shaped string and throw ArgumentException on a match. They then pass a statement name such
 * as "BuyingCount.BuyingCount_Insert", with an entity, id or Hashtable, to an inherited GetById,
 * Insert, Update, Delete or QueryForList call. The class holds no fields, so instances carry no
 * state between calls. The list methods funnel through one paged overload, so all of them share
 * the "BuyingCount.BuyingCount_GetAll" statement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// BuyingCount业务类
    /// </summary>
    public class BuyingCountBusiness : BusinessBase<BuyingCount, string>, IBuyingCountBusiness
    {

        #region 简易查询

         /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public BuyingCount GetById(string id)
        {
            // Only this exact text is rejected, by ordinal case-sensitive comparison; a null id
            // does not match and goes on to the query.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new System.ArgumentException("Invalid_Id_Value");
            
            return this.GetById("BuyingCount.BuyingCount_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增BuyingCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(BuyingCount entity)
        {
            // Because entity.Id is read here, a null entity throws NullReferenceException before
            // any statement runs.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            return this.Insert("BuyingCount.BuyingCount_Insert", entity);
        }

        /// <summary>
        /// 修改BuyingCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int UpDate(BuyingCount entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }
            return this.Update("BuyingCount.BuyingCount_Update", entity);
        }
        /// <summary>
        /// Unlike the other writers, this takes a bare id, applies no id check and sends a
        /// one-entry Hashtable to the UpDateClick statement, so the value reaches that statement
        /// under the key "Id".
        /// </summary>
        public int UpDateClick(string id)
        {
            var table = new Hashtable(1);
            table.Add("Id",id);
            return this.Update("BuyingCount.BuyingCount_UpDateClick", table);
        }

        /// <summary>
        /// 删除BuyingCount
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(BuyingCount entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            return this.Delete("BuyingCount.BuyingCount_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除BuyingCount
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            // A blank BuyingCount carrying only the id lets this overload reuse the same Delete
            // statement as Delete(BuyingCount); its other properties keep their constructor
            // defaults.
            BuyingCount buyingCount = new BuyingCount();
            buyingCount.Id = id;

            return this.Delete("BuyingCount.BuyingCount_Delete", buyingCount);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部BuyingCount
        /// </summary>
        /// <returns></returns>
        public IList<BuyingCount> GetAllBuyingCountBy()
        {
            // Passing null as the query, and then null as the page in the next overload, routes
            // every list request to the three-argument version.
            return this.GetAllBuyingCountBy(null);
        }

        /// <summary>
        /// 根据查询条件查询相应BuyingCount
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public IList<BuyingCount> GetAllBuyingCountBy(object objQuery)
        {
            return this.GetAllBuyingCountBy(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<BuyingCount> GetAllBuyingCountBy(object objQuery, PageStructure page)
        {
            return this.QueryForList("BuyingCount.BuyingCount_GetAll", objQuery, page);
        }

        #endregion
    }
}

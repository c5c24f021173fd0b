/*
 * Manages BuyingPicture records, keyed by Int64 ids, through BusinessBase, naming a
 * "BuyingPicture."-prefixed statement for each read, write and list query. The id guards here test
 * for zero and throw BusinessException. Insert has no guard, and the Hashtable Update and
 * DeleteByBRId pass caller values straight into statements. The list overloads chain down to one
 * QueryForList call and return List rather than IList. No fields are kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// BuyingPicture业务类
    /// </summary>
    public class BuyingPictureBusiness : BusinessBase<BuyingPicture, Int64>, IBuyingPictureBusiness
    {

        #region 简易查询

        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public BuyingPicture GetById(Int64 id)
        {
            // Zero is the only value rejected; negative ids pass on to GetById.
            if (id == 0)
                throw new BusinessException("Invalid_Id_Value");

            return this.GetById("BuyingPicture.BuyingPicture_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增BuyingPicture
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(BuyingPicture entity)
        {
            // No id check precedes this insert, unlike Update and Delete, so an entity whose Id is
            // 0 reaches the Insert statement.
            return this.Insert("BuyingPicture.BuyingPicture_Insert", entity);
        }

        /// <summary>
        /// 修改BuyingPicture
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Update(BuyingPicture entity)
        {
            if (entity.Id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Update("BuyingPicture.BuyingPicture_Update", entity);
        }

        /// <summary>
        /// This overload shares the BuyingPicture_Update statement with Update(BuyingPicture) but
        /// applies no zero check, passing the caller's Hashtable as the statement input.
        /// </summary>
        public int Update(Hashtable entity)
        {
            return this.Update("BuyingPicture.BuyingPicture_Update", entity);
        }

        /// <summary>
        /// 删除BuyingPicture
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(BuyingPicture entity)
        {
            if (entity.Id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A null entity throws NullReferenceException at the Id read, before the statement
            // runs.
            return this.Delete("BuyingPicture.BuyingPicture_Delete", entity);
        }
        /// <summary>
        /// 根据BuyingRemark的Id删除其Picture
        /// </summary>
        /// <param name="brId">BuyingRemarkId</param>
        /// <returns></returns>
        public int DeleteByBRId(string brId)
        {
            // A null or empty brId returns -1 at once without running any statement; otherwise the
            // value goes in under the key "BrId".
            if (string.IsNullOrEmpty(brId)) return -1;
            var paras = new Hashtable();
            paras.Add("BrId", brId);
            return this.Delete("BuyingPicture.BuyingPicture_DeleteByBRId",paras);
        }

        /// <summary>
        /// 根据ID删除BuyingPicture
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(Int64 id)
        {
            if (id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A new entity with only Id set lets id-based deletes reuse the entity Delete
            // statement.
            BuyingPicture buyingPicture = new BuyingPicture();
            buyingPicture.Id = id;

            return this.Delete("BuyingPicture.BuyingPicture_Delete", buyingPicture);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部BuyingPicture
        /// </summary>
        /// <returns></returns>
        public List<BuyingPicture> GetAllBuyingPicture()
        {
            // The null arguments flow down to the three-argument overload, which alone calls
            // QueryForList.
            return this.GetAllBuyingPicture(null);
        }

        /// <summary>
        /// 根据查询条件查询相应BuyingPicture
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public List<BuyingPicture> GetAllBuyingPicture(object objQuery)
        {
            return this.GetAllBuyingPicture(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public List<BuyingPicture> GetAllBuyingPicture(object objQuery, PageStructure page)
        {
            return this.QueryForList("BuyingPicture.BuyingPicture_GetAll", objQuery, page);
        }

        #endregion
    }
}

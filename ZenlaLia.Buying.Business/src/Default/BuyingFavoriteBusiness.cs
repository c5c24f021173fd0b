/*
 * Carries BuyingFavorite reads and writes, keyed by string ids, and delegates each one to a
 * BusinessBase helper with a "BuyingFavorite."-prefixed statement name. The single-record methods
 * first compare the id with a fixed GUID-shaped string and throw ArgumentException on a match.
 * They then pass the entity, or an entity built from the id, to the inherited Insert, Update,
 * Delete or GetById. The list methods form a chain of overloads that fill in null query and page
 * arguments before reaching QueryForList. The class keeps no fields, so calls are independent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// BuyingFavorite业务类
    /// </summary>
    public class BuyingFavoriteBusiness : BusinessBase<BuyingFavorite, string>, IBuyingFavoriteBusiness
    {

        #region 简易查询

         /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public BuyingFavorite GetById(string id)
        {
            // Equality here is ordinal and case-sensitive, so only that exact literal throws; any
            // other value, null included, reaches GetById.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new System.ArgumentException("Invalid_Id_Value");
            
            return this.GetById("BuyingFavorite.BuyingFavorite_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增BuyingFavorite
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(BuyingFavorite entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            // Insert returns whatever object the inherited Insert returns, unchanged.
            return this.Insert("BuyingFavorite.BuyingFavorite_Insert", entity);
        }

        /// <summary>
        /// 修改BuyingFavorite
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int UpDate(BuyingFavorite entity)
        {
            // The check reads entity.Id, so a null entity fails with NullReferenceException rather
            // than ArgumentException.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            return this.Update("BuyingFavorite.BuyingFavorite_Update", entity);
        }

        /// <summary>
        /// 删除BuyingFavorite
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(BuyingFavorite entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            return this.Delete("BuyingFavorite.BuyingFavorite_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除BuyingFavorite
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new System.ArgumentException("Invalid_Id_Value");
            }

            // Building a new entity with only Id set lets both Delete overloads share one
            // statement.
            BuyingFavorite buyingFavorite = new BuyingFavorite();
            buyingFavorite.Id = id;

            return this.Delete("BuyingFavorite.BuyingFavorite_Delete", buyingFavorite);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部BuyingFavorite
        /// </summary>
        /// <returns></returns>
        public IList<BuyingFavorite> GetAllBuyingFavoriteBy()
        {
            return this.GetAllBuyingFavoriteBy(null);
        }

        /// <summary>
        /// 根据查询条件查询相应BuyingFavorite
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public IList<BuyingFavorite> GetAllBuyingFavoriteBy(object objQuery)
        {
            // The null page is passed straight through to QueryForList by the next overload.
            return this.GetAllBuyingFavoriteBy(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public IList<BuyingFavorite> GetAllBuyingFavoriteBy(object objQuery, PageStructure page)
        {
            // Every list overload ends here, so changing this statement name changes all of them.
            return this.QueryForList("BuyingFavorite.BuyingFavorite_GetAll", objQuery, page);
        }

        #endregion
    }
}

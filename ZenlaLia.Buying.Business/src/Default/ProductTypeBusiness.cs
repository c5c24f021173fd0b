/*
 * Handles data access for ProductType records keyed by int, and makes child ids by appending two
 * digits to a parent id. GenerateId draws candidates and asks GetById whether each is free,
 * treating a null result as an unused id. The other members check that the key is not 0, then pass
 * a named statement to BusinessBase. GetCount reads one scalar, and the GetAllProductTypeBy
 * overloads end in one list query.
 */
using System;
using ZenlaLia.Buying.Model;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utility;
namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// 业务逻辑类ProductTypeBusiness 的摘要说明。
    /// </summary>
    public class ProductTypeBusiness : BusinessBase<ProductType, int>, IProductTypeBusiness
    {
        /// <summary>
        /// pid 0 gives a top-level id from 10 to 98. Any other pid gives its digits followed by two
        /// digits from 00 to 98: pid 5 with draw 7 gives "5"+"0"+"7" = 507, and with draw 42 gives
        /// 542.
        /// </summary>
        public int GenerateId(int pid)
        {
            int id;
            // Seeded from a new Guid, so each draw below is a fresh value. A collision draws again;
            // after 1000 draws that all collide, every suffix for this parent is taken to be used,
            // and BusinessException says so.
            var rand = new Random(Guid.NewGuid().GetHashCode());
            for (int tries = 0; tries < 1000; tries++)
            {
                if (pid == 0)
                {
                    // Next excludes its upper bound, so 99 is never drawn here or below.
                    id = rand.Next(10, 99);
                }
                else
                {
                    id = rand.Next(0, 99);
                    // Convert.ToInt32 throws OverflowException when the joined digits exceed
                    // int.MaxValue, which always happens for a pid of nine or more digits.
                    id = id < 10 ? Convert.ToInt32(pid + "0" + id) : Convert.ToInt32(pid.ToString() + id);

                }
                // GetById would throw on 0, but no candidate can be 0: top-level ids start at 10,
                // and child ids begin with the digits of a nonzero pid.
                if (GetById(id) == null)
                    return id;
            }
            throw new ValtaVel.Utils.BusinessException("ProductType_Ids_Used_Up");
        }
        #region GetById
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
        public ProductType GetById(int id)
        {
            if (id == 0) throw new ArgumentException("Invalid_Id_Value");
            return base.GetById("ProductType.ProductType_GetById", id);
        }
        #endregion

        #region GetCount
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public int GetCount(Hashtable table)
        {
            // Convert.ToInt32 turns a null scalar into 0; any other value must be convertible to
            // int.
            return Convert.ToInt32(base.QueryForScalar("ProductType.ProductType_GetCount", table));
        }
        #endregion

        #region Insert
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public object Insert(ProductType entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Insert("ProductType.ProductType_Insert", entity);
        }
        #endregion

        #region Update
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public int UpDate(ProductType entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Update("ProductType.ProductType_Update", entity);
        }
        #endregion

        #region Delete
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public int Delete(ProductType entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Delete("ProductType.ProductType_Delete", entity);
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="id">Id</param>
        public int Delete(int id)
        {
            if (id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            // Only Id is set, and the same delete statement that Delete(ProductType) uses receives
            // it.
            ProductType objEntity = new ProductType { Id = id };
            return base.Delete("ProductType.ProductType_Delete", objEntity);
        }
        #endregion

        #region GetAllProductTypeBy
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public IList<ProductType> GetAllProductTypeBy()
        {
            return GetAllProductTypeBy(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<ProductType> GetAllProductTypeBy(object objQuery)
        {
            return GetAllProductTypeBy(objQuery, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<ProductType> GetAllProductTypeBy(object objQuery, PageStructure page)
        {
            // Both shorter overloads reach here, passing null for the query object and for the
            // page when these were not given.
            return QueryForList("ProductType.ProductType_GetAll", objQuery, page);
        }
        #endregion
    }
}

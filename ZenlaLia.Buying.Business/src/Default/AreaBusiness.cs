/*
 * Handles data access for Area records keyed by int. Each method checks its key, then passes a
 * named statement and an argument to a BusinessBase member: GetById, QueryForObject, Insert,
 * Update, Delete or QueryForList. The GetAllAreaBy overloads all end in the three-argument form.
 * Delete(int) reuses the entity delete by building an Area that carries only the key. Wherever an
 * int id is checked, 0 means no key.
 */
using System;
using ZenlaLia.Buying.Model;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utility;
namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// 业务逻辑类AreaBusiness 的摘要说明。
    /// </summary>
    public class AreaBusiness : BusinessBase<Area, int>, IAreaBusiness 
    {
     
        #region GetById
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
        public Area GetById(int id)
        {
            // Id 0 is refused before any query runs, with ArgumentException rather than the
            // BusinessException the string-keyed classes throw.
            if (id == 0) throw new ArgumentException("Invalid_Id_Value");
            return base.GetById("Area.Area_GetById", id);
        }
        #endregion
        #region 根据AreaCode得到对象
        /// <summary>
        /// 根据AreaCode得到对象
        /// </summary>
        /// <param name="code">地域代码</param>
        /// <returns>返回对象</returns>
        public Area GetByCode(string code) {
            // The code lookup goes through QueryForObject instead of base.GetById. A null or empty
            // code is refused with the same "Invalid_Id_Value" message used for a bad id.
            if (string.IsNullOrEmpty(code)) throw new ArgumentException("Invalid_Id_Value"); 
            return QueryForObject("Area.Area_GetByCode", code);
        }
        #endregion
        #region Insert
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public object Insert(Area entity)
        {
            // Id is checked first, so the caller must set it before inserting. A null entity
            // throws NullReferenceException here, before any statement runs.
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Insert("Area.Area_Insert", entity);
        }
        #endregion

        #region Update
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public int UpDate(Area entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Update("Area.Area_Update", entity);
        }
        #endregion

        #region Delete
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public int Delete(Area entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return base.Delete("Area.Area_Delete", entity);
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
            // Only Id is set. The delete statement is the same one Delete(Area) uses, so it
            // receives this key-only object.
            Area objEntity = new Area { Id = id };
            return base.Delete("Area.Area_Delete", objEntity);
        }
        #endregion

        #region GetAllAreaBy
        /// <summary>
        ///
        /// </summary>
        /// <param></param>
        public IList<Area> GetAllAreaBy()
        {
            // Null flows through as both the query object and the page, so QueryForList receives
            // (null, null).
            return GetAllAreaBy(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<Area> GetAllAreaBy(object objQuery)
        {
            return GetAllAreaBy(objQuery, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<Area> GetAllAreaBy(object objQuery, PageStructure page)
        {
            return QueryForList("Area.Area_GetAll", objQuery, page);
        }
        #endregion
    }
}

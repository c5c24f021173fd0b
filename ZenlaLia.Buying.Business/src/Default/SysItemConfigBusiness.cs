/*
 * Handles data access for SysItemConfig records keyed by string. Each single-record method checks
 * the key, then passes a named statement to a BusinessBase member. The GetAllSysItemConfig
 * overloads end in one GetAll query. GetAllSysItemConfigByPage writes page values into the
 * caller's table and runs a separate paging statement. UpdateSomeVal is the only write that takes
 * a Hashtable, and it checks nothing.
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
    /// 业务逻辑类SysItemConfigBusiness 的摘要说明。
    /// </summary>
    public class SysItemConfigBusiness : BusinessBase<SysItemConfig, string>, ISysItemConfigBusiness
    {

        #region GetById
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
        public SysItemConfig GetById(string id)
        {
            // Only this exact string is refused, by ordinal equality; null and any other text
            // reach the query.
            if (id == "00000000-0000-0000-0000-000000000000") throw new BusinessException("Invalid_Id_Value");
            return base.GetById("SysItemConfig.SysItemConfig_GetById", id);
        }
        #endregion

        #region Insert
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public object Insert(SysItemConfig entity)
        {
            // The caller must set Id before Insert. A null entity throws NullReferenceException
            // when Id is read.
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            return base.Insert("SysItemConfig.SysItemConfig_Insert", entity);
        }
        #endregion

        #region Update
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Update(SysItemConfig entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            // The int returned is whatever base.Update reports; only Id is checked first.
            return base.Update("SysItemConfig.SysItemConfig_Update", entity);
        }

        public int UpdateSomeVal(System.Collections.Hashtable entity)
        {
            // The table reaches the UpdateSomeVal statement as given, so that statement decides
            // which entries it needs.
            return base.Update("SysItemConfig.SysItemConfig_UpdateSomeVal", entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Delete(SysItemConfig entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return base.Delete("SysItemConfig.SysItemConfig_Delete", entity);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id">Id</param>
        public int Delete(string id)
        {
            // Same check as GetById, made before an entity is built for the delete.
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            SysItemConfig objEntity = new SysItemConfig();
            // The key-only entity is deleted through the same statement that Delete(SysItemConfig)
            // uses.
            objEntity.Id = id;
            return base.Delete("SysItemConfig.SysItemConfig_Delete", objEntity);
        }
        #endregion

        #region GetAllSysItemConfig
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public IList<SysItemConfig> GetAllSysItemConfig()
        {
            // Null is passed as the query object; the next overload adds a null page.
            return GetAllSysItemConfig(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<SysItemConfig> GetAllSysItemConfig(object objQuery)
        {
            return GetAllSysItemConfig(objQuery, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<SysItemConfig> GetAllSysItemConfig(object objQuery, PageStructure page)
        {
            // Both shorter overloads end here, with null filled in for whatever they were not
            // given.
            return QueryForList("SysItemConfig.SysItemConfig_GetAll", objQuery, page);
        }
        #endregion

        #region Hashtable分页存储过程
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<SysItemConfig> GetAllSysItemConfigByPage(Hashtable table, PageStructure page)
        {
            // The table is changed in place; the paging keys are set, so the same table can be
            // passed again for another page.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // The fields read above make a null page throw NullReferenceException. The page is
            // also handed on as the third argument.
            return QueryForList("SysItemConfig.SysItemConfig_GetByPage", table, page);
        }
        #endregion
    }
}

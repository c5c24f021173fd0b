/*
 * Reads and writes ItemFiles records, keyed by string ids, by handing "ItemFiles."-prefixed
 * statement names to the inherited BusinessBase helpers. GetById, Insert, Update, both Delete
 * overloads and DeleteByOwnerId throw BusinessException when the id equals a fixed GUID-shaped
 * string. UpdateSomeVal forwards a caller's Hashtable unchecked. The GetAllItemFiles overloads
 * fill in null query and page, end in the GetAll statement and return List. GetAllItemFilesByPage
 * writes paging keys into the caller's table and runs the GetByPage statement. Instances hold no
 * state.
 */
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// ItemFiles业务类
    /// </summary>
    public class ItemFilesBusiness : BusinessBase<ItemFiles, string>, IItemFilesBusiness
    {

        #region 简易查询

         /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public ItemFiles GetById(string id)
        {
            // The comparison is ordinal and case-sensitive, so only that literal throws; null goes
            // on to GetById.
            if (id == "00000000-0000-0000-0000-000000000000")
                throw new BusinessException("Invalid_Id_Value");
            
            return this.GetById("ItemFiles.ItemFiles_GetById", id);
        }
        #endregion

        #region 增删改方法

        /// <summary>
        /// 新增ItemFiles
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public object Insert(ItemFiles entity)
        {
            // Reading entity.Id first means a null entity throws NullReferenceException, not
            // BusinessException.
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Insert("ItemFiles.ItemFiles_Insert", entity);
        }

        /// <summary>
        /// 修改ItemFiles
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Update(ItemFiles entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Update("ItemFiles.ItemFiles_Update", entity);
        }

        /// <summary>
        /// 修改某个值
        /// </summary>
        /// <param name="entity">表实体（除ID必填项，其他均为选填项，需要改动什么在该对象里相应的属性赋值即可）</param>
        /// <returns></returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            // Every key in the caller's table reaches the UpdateSomeVal statement; nothing here
            // adds, removes or checks keys.
            return this.Update("ItemFiles.ItemFiles_UpdateSomeVal", entity);
        }

        /// <summary>
        /// 删除ItemFiles
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public int Delete(ItemFiles entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            return this.Delete("ItemFiles.ItemFiles_Delete", entity);
        }

        /// <summary>
        /// 根据ID删除ItemFiles
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // Only Id is set on this throwaway entity, so Delete(string) and Delete(ItemFiles)
            // share one statement.
            ItemFiles itemFiles = new ItemFiles();
            itemFiles.Id = id;

            return this.Delete("ItemFiles.ItemFiles_Delete", itemFiles);
        }
        /// <summary>
        /// 根据所属者ID删除ItemFiles
        /// </summary>
        /// <param name="id">所属者Id</param>
        /// <returns></returns>
        public int DeleteByOwnerId(string id)
        {

            // The owner id gets the same guard as record ids before any statement runs.
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            var arg = new Hashtable(1);

            // The value travels under the key "Owner" to the DeleteByOwnerId statement, which is
            // separate from the per-record Delete statement.
            arg.Add("Owner", id);


            return this.Delete("ItemFiles.ItemFiles_DeleteByOwnerId", arg);
        }
        #endregion

        #region 复杂查询

        /// <summary>
        /// 获取全部ItemFiles
        /// </summary>
        /// <returns></returns>
        public List<ItemFiles> GetAllItemFiles()
        {
            // Null as query, then null as page, routes this through the three-argument overload.
            return this.GetAllItemFiles(null);
        }

        /// <summary>
        /// 根据查询条件查询相应ItemFiles
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <returns></returns>
        public List<ItemFiles> GetAllItemFiles(object objQuery)
        {
            return this.GetAllItemFiles(objQuery, null);
        }

        /// <summary>
        /// 带分页功能查询
        /// </summary>
        /// <param name="objQuery">查询条件</param>
        /// <param name="page">分页实体</param>
        /// <returns></returns>
        public List<ItemFiles> GetAllItemFiles(object objQuery, PageStructure page)
        {
            return this.QueryForList("ItemFiles.ItemFiles_GetAll", objQuery, page);
        }

        #endregion

        /// <summary>
        /// This writes "currpage" and "pagesize" into the caller's table, over any already there,
        /// and page must not be null.
        /// </summary>
        public IList<ItemFiles> GetAllItemFilesByPage(Hashtable table, PageStructure page)
        {
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            // The page also goes to QueryForList, besides the keys copied into table; with
            // CurrPage 1 and PageSize 50 the table gains currpage=1 and pagesize=50 before the
            // call.
            return this.QueryForList("ItemFiles.ItemFiles_GetByPage", table, page);
        }
    }
}

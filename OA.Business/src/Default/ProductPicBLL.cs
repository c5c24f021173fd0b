/*
 * Connects product-picture operations to named statements in the ProductPic namespace and runs
 * them through BusinessBase, so selects use the slave session and inserts, updates and deletes use
 * the master session. Lookup by key, counting and the existence check share ProductPic_GetRecords,
 * which takes a Hashtable of filter values as its parameter. The count and existence methods
 * materialize the full result list and read its size. The paged query adds default paging and
 * sorting keys to the caller's table and then calls ProductPic_GetRecordsAndPage.
 */
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business.Default
{
    public class ProductPicBLL : BusinessBase<ProductPic, Int64>, IProductPicBusiness
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        public object Insert(ProductPic entity)
        {
            return Insert("ProductPic.ProductPic_Insert", entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public int UpDate(ProductPic entity)
        {
            return Update("ProductPic.ProductPic_Update", entity);
        }
        public int UpDate(Hashtable em)
        {
            return Update("ProductPic.ProductPic_UpdateHashtable", em);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public int Delete(ProductPic entity)
        {
            return Delete("ProductPic.ProductPic_Delete", entity);
        }

        public int Delete(Hashtable em)
        {
            return Delete("ProductPic.ProductPic_DeleteFuzzy", em);
        }

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public ProductPic GetById(Int64 Id)
        {
            Hashtable em = new Hashtable();
            em.Add("Id", Id);
            // Wraps the key as the "Id" filter, so the list statement acts as a single-record
            // lookup.
            return QueryForObject("ProductPic.ProductPic_GetRecords", em);
        }

        public ProductPic GetById(Hashtable em)
        {
            return QueryForObject("ProductPic.ProductPic_GetRecords", em);
        }
        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        public IList<ProductPic> GetAllRecord()
        {
            // A null Hashtable binds to QueryForList(string, object) and is handed to the
            // statement as the parameter.
            return GetRecords(null);
        }

        /// <summary>
        /// 列表的个数
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public int GetRecordsCount(Hashtable em)
        {
            // Counts by loading the entire matching list. For example, 5 matching pictures become
            // a 5-item list and the method returns 5.
            return GetRecords(em).Count;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public IList<ProductPic> GetRecords(Hashtable em)
        {
            return QueryForList("ProductPic.ProductPic_GetRecords", em);
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public virtual IList<ProductPic> GetRecordsByOr(Hashtable em)
        {
            return QueryForList("ProductPic.ProductPic_GetRecordsOr", em);
        }

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public bool IsRecordHas(Hashtable em)
        {
            // True for one or more rows. Like the count, it fetches the whole list first.
            if (GetRecords(em).Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// em must be non-null and is modified in place, with defaults added only where a key is
        /// missing. For example, an empty table ends as {CurrPage: 1, PageSize: 20, SortId: "Id",
        /// SortType: "desc"}.
        /// </summary>
        public IList<ProductPic> GetRecordsforPage(Hashtable em, ValtaVel.Database.PageStructure page)
        {
            //实现对集合设置默认的默认值
            if (!em.Contains("CurrPage"))
            {
                em.Add("CurrPage", 1);
            }
            if (!em.Contains("PageSize"))
            {
                em.Add("PageSize", 20);
            }
            if (!em.Contains("SortId"))
            {
                em.Add("SortId", "Id");
            }
            if (!em.Contains("SortType"))
            {
                em.Add("SortType", "desc");
            }

            // Reaches BusinessBase's three-argument field/entity/page overload, so the query runs
            // on SlaveConn.
            return QueryForList("ProductPic.ProductPic_GetRecordsAndPage", em, page);
        }
    }
}

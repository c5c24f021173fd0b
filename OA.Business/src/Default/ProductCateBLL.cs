/*
 * Binds product-category operations to named statements in the ProductCate namespace and executes
 * them through the inherited BusinessBase calls: queries go to the slave session, while inserts,
 * updates and deletes go to the master session. The single-record lookup, the count and the
 * existence test all run ProductCate_GetRecords with a Hashtable of filter values. Counting loads
 * every matching row and takes the list size. The paged list first writes default page, size and
 * sort entries into the caller's table, then runs ProductCate_GetRecordsAndPage.
 */
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business.Default
{
    public class ProductCateBLL : BusinessBase<ProductCate, Int64>, IProductCateBusiness
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        public object Insert(ProductCate entity)
        {
            return Insert("ProductCate.ProductCate_Insert", entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public int UpDate(ProductCate entity)
        {
            return Update("ProductCate.ProductCate_Update", entity);
        }
        public int UpDate(Hashtable em)
        {
            return Update("ProductCate.ProductCate_UpdateHashtable", em);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public int Delete(ProductCate entity)
        {
            return Delete("ProductCate.ProductCate_Delete", entity);
        }

        public int Delete(Hashtable em)
        {
            return Delete("ProductCate.ProductCate_DeleteFuzzy", em);
        }

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public ProductCate GetById(Int64 Id)
        {
            Hashtable em = new Hashtable();
            em.Add("Id", Id);
            // The "Id" entry turns the general filtered statement into a lookup by primary key.
            return QueryForObject("ProductCate.ProductCate_GetRecords", em);
        }

        public ProductCate GetById(Hashtable em)
        {
            return QueryForObject("ProductCate.ProductCate_GetRecords", em);
        }
        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        public IList<ProductCate> GetAllRecord()
        {
            // The null table is typed Hashtable, so the call binds to QueryForList(string, object)
            // with a null parameter.
            return GetRecords(null);
        }

        /// <summary>
        /// 列表的个数
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public int GetRecordsCount(Hashtable em)
        {
            // Fetches all matching rows before counting. For example, 12 matches give a 12-item
            // list and a result of 12.
            return GetRecords(em).Count;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public IList<ProductCate> GetRecords(Hashtable em)
        {
            return QueryForList("ProductCate.ProductCate_GetRecords", em);
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public virtual IList<ProductCate> GetRecordsByOr(Hashtable em)
        {
            return QueryForList("ProductCate.ProductCate_GetRecordsOr", em);
        }

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public bool IsRecordHas(Hashtable em)
        {
            // Also loads the full list. Any count of 1 or more returns true.
            if (GetRecords(em).Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// em is required and is changed in place. Only missing keys are filled, so a caller's
        /// {CurrPage: 3} is kept and gains PageSize 20, SortId "Id" and SortType "desc".
        /// </summary>
        public IList<ProductCate> GetRecordsforPage(Hashtable em, ValtaVel.Database.PageStructure page)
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

            // Sends both the filled table and page to the paged field/entity overload, which runs
            // on SlaveConn.
            return QueryForList("ProductCate.ProductCate_GetRecordsAndPage", em, page);
        }
    }
}

/*
 * Maps each Product operation onto a named statement in the Product namespace and hands it to the
 * BusinessBase methods, so reads run on the slave session and writes on the master session. Key
 * lookups, counts and existence checks all reuse the Product_GetRecords statement, passing a
 * Hashtable of filter values as its parameter. Counting and existence tests fetch the full
 * matching list and look at its size. GetRecordsforPage fills paging and sorting defaults into the
 * caller's table before running the paged statement.
 */
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business.Default
{
    public class ProductBLL : BusinessBase<Product, Int64>, IProductBusiness
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        public object Insert(Product entity)
        {
            return Insert("Product.Product_Insert", entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public int UpDate(Product entity)
        {
            return Update("Product.Product_Update", entity);
        }
        public int UpDate(Hashtable em)
        {
            return Update("Product.Product_UpdateHashtable", em);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public int Delete(Product entity)
        {
            return Delete("Product.Product_Delete", entity);
        }

        public int Delete(Hashtable em)
        {
            return Delete("Product.Product_DeleteFuzzy", em);
        }

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public Product GetById(Int64 Id)
        {
            Hashtable em = new Hashtable();
            em.Add("Id", Id);
            // Puts the key under "Id" so the filtered list statement can serve as a by-key lookup
            // through QueryForObject.
            return QueryForObject("Product.Product_GetRecords", em);
        }

        public Product GetById(Hashtable em)
        {
            return QueryForObject("Product.Product_GetRecords", em);
        }
        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        public IList<Product> GetAllRecord()
        {
            // A null Hashtable binds to QueryForList(string, object) and reaches the statement as
            // a null parameter object.
            return GetRecords(null);
        }

        /// <summary>
        /// 列表的个数
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public int GetRecordsCount(Hashtable em)
        {
            // Builds the whole list just to count it. For example, with 3 matching rows a 3-item
            // list is loaded and 3 is returned.
            return GetRecords(em).Count;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public IList<Product> GetRecords(Hashtable em)
        {
            return QueryForList("Product.Product_GetRecords", em);
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public virtual IList<Product> GetRecordsByOr(Hashtable em)
        {
            return QueryForList("Product.Product_GetRecordsOr", em);
        }

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public bool IsRecordHas(Hashtable em)
        {
            if (GetRecords(em).Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// em must not be null. Defaults are added only for absent keys and stay in the caller's
        /// table afterwards. For example, {PageSize: 50} becomes {PageSize: 50, CurrPage: 1,
        /// SortId: "Id", SortType: "desc"}; key matching is case-sensitive, so a key such as
        /// "pagesize" still gets the default.
        /// </summary>
        public IList<Product> GetRecordsforPage(Hashtable em, ValtaVel.Database.PageStructure page)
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

            // The three-argument call reaches BusinessBase's field/entity/page overload, which
            // runs on SlaveConn.
            return QueryForList("Product.Product_GetRecordsAndPage", em, page);
        }
    }
}

using ValtaVel.Database;
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business
{
    /// <summary>
    /// 产品分类表业务类接口
    /// </summary>
    public interface IProductCateBusiness : IBusinessBase<ProductCate, Int64>
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        object Insert(ProductCate entity);

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        int UpDate(ProductCate entity);
        /// <summary>
        /// The Hashtable form updates only the columns supplied as keys.
        /// </summary>
        int UpDate(Hashtable entity);

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        int Delete(ProductCate entity);
        /// <summary>
        /// Deletes every row the fuzzy conditions in em match.
        /// </summary>
        int Delete(Hashtable em);

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        ProductCate GetById(Int64 Id);
        /// <summary>
        /// The keys in em are filters, so it returns one of possibly many matches.
        /// </summary>
        ProductCate GetById(Hashtable em);

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        IList<ProductCate> GetAllRecord();

        /// <summary>
        /// 列表的个数
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        int GetRecordsCount(Hashtable em);

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        IList<ProductCate> GetRecords(Hashtable em);

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        IList<ProductCate> GetRecordsByOr(Hashtable em);

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        bool IsRecordHas(Hashtable em);
        /// <summary>
        /// Writes missing paging and sort defaults into em, so em must not be null and keeps them
        /// afterwards.
        /// </summary>
        IList<ProductCate> GetRecordsforPage(Hashtable em, PageStructure page);
    }
}

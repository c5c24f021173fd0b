using ValtaVel.Database;
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business
{
    /// <summary>
    /// 产品基础信息表业务类接口
    /// </summary>
    public interface IProductBusiness : IBusinessBase<Product, Int64>
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        object Insert(Product entity);

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        int UpDate(Product entity);
        /// <summary>
        /// The Hashtable form lets callers set only the columns given as keys.
        /// </summary>
        int UpDate(Hashtable entity);

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        int Delete(Product entity);
        /// <summary>
        /// Deletes every row the fuzzy conditions in em match.
        /// </summary>
        int Delete(Hashtable em);

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        Product GetById(Int64 Id);
        /// <summary>
        /// The keys in em are filters, so it returns one of possibly many matches.
        /// </summary>
        Product GetById(Hashtable em);

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        IList<Product> GetAllRecord();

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
        IList<Product> GetRecords(Hashtable em);

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        IList<Product> GetRecordsByOr(Hashtable em);

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        bool IsRecordHas(Hashtable em);
        /// <summary>
        /// Adds missing paging and sort keys to em itself, so em must not be null and keeps the
        /// defaults.
        /// </summary>
        IList<Product> GetRecordsforPage(Hashtable em, PageStructure page);
    }
}

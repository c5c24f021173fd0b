using ValtaVel.Database;
using OA.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OA.Business
{
    /// <summary>
    /// 产品图片表业务类接口
    /// </summary>
    public interface IProductPicBusiness : IBusinessBase<ProductPic, Int64>
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        object Insert(ProductPic entity);

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        int UpDate(ProductPic entity);
        /// <summary>
        /// The Hashtable form updates only the columns given as keys.
        /// </summary>
        int UpDate(Hashtable entity);

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        int Delete(ProductPic entity);
        /// <summary>
        /// Deletes every row matched by the fuzzy conditions in em.
        /// </summary>
        int Delete(Hashtable em);

        /// <summary>
        /// 根据Id 获取实体对象
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        ProductPic GetById(Int64 Id);
        /// <summary>
        /// The keys in em act as filters, returning one of possibly many matches.
        /// </summary>
        ProductPic GetById(Hashtable em);

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <returns></returns>
        IList<ProductPic> GetAllRecord();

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
        IList<ProductPic> GetRecords(Hashtable em);

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        IList<ProductPic> GetRecordsByOr(Hashtable em);

        /// <summary>
        /// 是否存在要查找的记录
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        bool IsRecordHas(Hashtable em);
        /// <summary>
        /// Fills missing paging and sort keys into em, so em must not be null and keeps them.
        /// </summary>
        IList<ProductPic> GetRecordsforPage(Hashtable em, PageStructure page);
    }
}

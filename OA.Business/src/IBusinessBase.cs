/*
 * Declares the data-access contract that BusinessBase implements and each entity business
 * interface extends. It covers object, list, first-column, DataSet, map and scalar queries, plus
 * inserts, updates and deletes, each keyed by a mapped-statement name or by raw query text, along
 * with transaction control. The list and first-column queries come with and without a
 * PageStructure argument. TKey is marked contravariant because it appears only as a GetById
 * parameter. Variance conversions apply only to reference type arguments, so with the Int64 keys
 * used here it has no effect.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;

using ValtaVel.Database;
using ValtaVel.Database.Collection;
using ValtaVel.Database.Transaction;

namespace OA.Business
{
    /// <summary>
    /// 业务逻辑类接口
    /// </summary>
    /// <typeparam name="T">需要实现的泛型类型（Model）</typeparam>
    /// <typeparam name="TKey">主键的类型（long，int等）</typeparam>
    public interface IBusinessBase<T, in TKey> where T : class
    {
        /// <summary>
        /// Takes a statement name and a key; BusinessBase passes the key as the statement's
        /// parameter object.
        /// </summary>
        T GetById(string field, TKey id);
        /// <summary>
        /// 查询返回单个对象
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        T QueryForObject(string query);
        T QueryForObject(string field, object entity);
        /// <summary>
        /// 查询返回泛型集合
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        List<T> QueryForList(string query);
        List<T> QueryForList(string query, PageStructure page);
        /// <summary>
        /// TClass lets a business object return rows mapped to a type other than T.
        /// </summary>
        List<TClass> QueryForList<TClass>(string query, PageStructure page) where TClass : class;
        List<T> QueryForList(string field, object entity);
        List<T> QueryForList(string field, object entity, PageStructure page);
        List<TClass> QueryForList<TClass>(string field, object entity, PageStructure page) where TClass : class;

        /// <summary>
        /// The element type TValue is independent of T.
        /// </summary>
        List<TValue> QueryForUnique<TValue>(string query);
        List<TValue> QueryForUnique<TValue>(string query, PageStructure page);
        List<TValue> QueryForUnique<TValue>(string field, object entity);
        List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page);
        /// <summary>
        /// 查询返回DataSet
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        DataSet QueryForDataSet(string field, object entity);
        /// <summary>
        /// 查询返回DataSet
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        DataSet QueryForDataSet(string query);
        /// <summary>
        /// 查询返回Map
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        MapResult QueryForMap(string field, object entity);
        /// <summary>
        /// 查询返回Map
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        MapResult QueryForMap(string query);

        object QueryForScalar(string field, object entity);
        object QueryForScalar(string query);

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        object Insert(string field, T entity);
        /// <summary>
        /// 插入一个集合
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        object Insert(string field, Hashtable entity);
        /// <summary>
        /// Insert returns object, while Delete and Update return int, matching what the session
        /// returns.
        /// </summary>
        object Insert(string query);
        int Delete(string field, T entity);
        int Delete(string field, Hashtable entity);
        int Delete(string query);
        int Update(string field, T entity);
        int Update(string field, Hashtable entity);
        int Update(string query);
        /// <summary>
        /// In BusinessBase these act on the write session only. HasTransaction reports on the
        /// handle stored by BeginTransaction.
        /// </summary>
        void BeginTransaction();
        void BeginTransaction(IsolationLevel level);
        void CommitTransaction();
        void RollbackTransaction();
        bool HasTransaction { get; }
    }
}

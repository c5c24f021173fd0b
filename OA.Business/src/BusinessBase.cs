/*
 * Gives entity business classes one shared set of data-access calls: query methods forward a
 * mapped-statement name or query text, with any parameter object and page, to SlaveConn, while
 * every insert, update, delete and transaction call forwards to MainConn. Both sessions are
 * requested once in the constructor, so a subclass has them as soon as it is built. The shorter
 * list and first-column overloads pass null for the missing page and forward to a longer overload.
 * On the checked paths a null session ends in a BusinessException with the key
 * Invalid_IDataSession_Type.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;

using ValtaVel.Database;
using ValtaVel.Database.Collection;
using ValtaVel.Database.Transaction;
using ValtaVel.Utils;

namespace OA.Business
{
    /// <summary>
    /// Reads go through SlaveConn and writes and transactions through MainConn, so a read right
    /// after a write may not see it.
    /// </summary>
    public abstract class BusinessBase<T, TKey> : IBusinessBase<T, TKey> where T : class
    {
        /// <summary>
        /// Session behind every insert, update, delete and transaction call. It is assigned only in
        /// the constructor and tested for null before each use, so if it is null every write
        /// becomes a BusinessException.
        /// </summary>
        protected IDataSession MainConn;
        /// <summary>
        /// Session behind the query methods. A null value here fails with the same
        /// BusinessException key as a null MainConn.
        /// </summary>
        protected IDataSession SlaveConn;
        /// <summary>
        /// Holds the handle returned by the last BeginTransaction that actually started a
        /// transaction. CommitTransaction and RollbackTransaction act through MainConn and never
        /// reset this field, so HasTransaction depends on the handle's IsActive, not on the field
        /// being cleared.
        /// </summary>
        protected ITransaction transaction = null; 

        #region IBusinessBase<T,TKey> 成员

        /// <summary>
        /// Protected, so only subclasses such as ProductBLL construct it, through their implicit
        /// constructors. Each instance asks SessionManager.Instance for one DefaultMaster and one
        /// DefaultSlave session and keeps both references for its whole lifetime.
        /// </summary>
        protected BusinessBase()
        {
            MainConn = SessionManager.Instance.CreateSession(SessionTypes.DefaultMaster);
            SlaveConn = SessionManager.Instance.CreateSession(SessionTypes.DefaultSlave);
        }

        /// <summary>
        /// Passes the key, boxed as an object, straight through as the parameter of the named
        /// statement on SlaveConn. The entity classes' GetById(Int64) instead wraps the key in a
        /// Hashtable under "Id".
        /// </summary>
        public virtual T GetById(string field, TKey id)
        {
            return QueryForObject(field, id);
        }
        /// <summary>
        /// 查询返回单个对象
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public virtual T QueryForObject(string query)
        {
            // A null SlaveConn raises BusinessException rather than a NullReferenceException.
            // Otherwise the query text is passed through unchanged.
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForObject<T>(query);
        }

        public virtual T QueryForObject(string field, object entity)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForObject<T>(field, entity);
        }

        public virtual List<T> QueryForList(string query)
        {
            // The null literal could match either (string, PageStructure) or (string, object). C#
            // picks the PageStructure overload because it is the more specific type, so this runs
            // the text query with a null page.
            return QueryForList(query, null);
        }

        public virtual List<T> QueryForList(string query, PageStructure page)
        {
            // Fixes TClass to T, so typed and generic callers share one worker.
            return QueryForList<T>(query, page);
        }

        public virtual List<TClass> QueryForList<TClass>(string query, PageStructure page) where TClass : class
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForList<TClass>(query, page);
        }

        public virtual List<T> QueryForList(string field, object entity)
        {
            // Here entity is already typed object, so the added null can only be the page
            // argument. The call reaches the field/entity/page overload.
            return QueryForList(field, entity, null);
        }

        public virtual List<T> QueryForList(string field, object entity, PageStructure page)
        {
            return QueryForList<T>(field, entity, page);
        }

        public virtual List<TClass> QueryForList<TClass>(string field, object entity, PageStructure page) where TClass : class
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForList<TClass>(field, entity, page);
        }

        /// <summary>
        /// 返回语句查询的首列表集合
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<TValue> QueryForUnique<TValue>(string query)
        {
            // As in QueryForList(query), the null binds to (string, PageStructure) rather than
            // (string, object), so this is the text-query form with a null page.
            return QueryForUnique<TValue>(query, null);
        }

        /// <summary>
        /// 返回语句查询的首列表集合
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="query"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public List<TValue> QueryForUnique<TValue>(string query, PageStructure page)
        {
            // This overload has no null check on SlaveConn, unlike the other query methods.
            return SlaveConn.QueryForUnique<TValue>(query, page);
        }

        /// <summary>
        /// 返回XML查询的首列表集合
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="field"></param>
        /// <param name="entity">传入的实体类</param>
        /// <returns></returns>
        public List<TValue> QueryForUnique<TValue>(string field, object entity)
        {
            // Adds a null page and forwards to the checked four-argument overload.
            return QueryForUnique<TValue>(field, entity, null);
        }
        /// <summary>
        /// 返回XML查询的首列表集合
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForUnique<TValue>(field, entity, page);
        }

        /// <summary>
        /// 查询返回DataSet
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual DataSet QueryForDataSet(string field, object entity)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForDataSet(field, entity);
        }

        /// <summary>
        /// 查询返回DataSet
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public virtual DataSet QueryForDataSet(string query)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForDataSet(query);
        }

        /// <summary>
        /// 查询返回Map
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public MapResult QueryForMap(string field, object entity)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForMap(field, entity);
        }

        /// <summary>
        /// 查询返回Map
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public MapResult QueryForMap(string query)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForMap(query);
        }

        /// <summary>
        /// Returns whatever object SlaveConn produces, and callers cast it themselves. Null
        /// checking matches the other queries.
        /// </summary>
        public virtual object QueryForScalar(string field, object entity)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForScalar(field, entity);
        }

        public virtual object QueryForScalar(string query)
        {
            if (SlaveConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return SlaveConn.QueryForScalar(query);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual object Insert(string field, T entity)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            // Returns MainConn's result unchanged as an object. ProductBLL and its sibling classes
            // hand it straight back from their own Insert(entity).
            return MainConn.Insert(field, entity);
        }

        /// <summary>
        /// 插入集合数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public object Insert(string field, Hashtable entity)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            // Non-virtual, unlike Insert(string, T). A Hashtable argument selects this overload,
            // so callers can send a key/value table instead of a T instance.
            return MainConn.Insert(field, entity);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public virtual object Insert(string query)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Insert(query);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual int Delete(string field, T entity)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Delete(field, entity);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(string field, Hashtable entity)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Delete(field, entity);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public virtual int Delete(string query)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Delete(query);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public virtual int Update(string field, T entity)
        {
            // The entity classes' UpDate methods, spelled with a capital D, call this method and
            // the Hashtable version below. They are separate methods, not overrides.
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Update(field, entity);
        }

        /// <summary>
        /// 更新集合数据
        /// </summary>
        /// <param name="field"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(string field, Hashtable entity)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Update(field, entity);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public virtual int Update(string query)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            return MainConn.Update(query);
        }

        /// <summary>
        /// Opens a transaction only when MainConn reports none open. A second call before commit or
        /// rollback does nothing and keeps the first handle in transaction. For example, the
        /// sequence Begin, Begin, Commit, Commit commits on the first Commit, and the second Commit
        /// finds nothing to do.
        /// </summary>
        public virtual void BeginTransaction()
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            if (!MainConn.HasOpenTransaction)
            {
                this.transaction = MainConn.BeginTransaction();
            }
        }
        /// <summary>
        /// If a transaction is already open, the requested level is ignored and the open
        /// transaction keeps its own level.
        /// </summary>
        public virtual void BeginTransaction(System.Data.IsolationLevel level)
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            if (!MainConn.HasOpenTransaction)
            {
                this.transaction = MainConn.BeginTransaction(level);
            }
        }
        /// <summary>
        /// Commits only when MainConn has an open transaction. With none open it returns without
        /// doing anything, so repeated calls have no further effect.
        /// </summary>
        public virtual void CommitTransaction()
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            if (MainConn.HasOpenTransaction)
            {
                MainConn.CommitTransaction();
            }
        }
        /// <summary>
        /// Rolls back only an open transaction on MainConn. Reads issued in the meantime go through
        /// SlaveConn and so run outside that transaction; they do not see its uncommitted writes
        /// through this object.
        /// </summary>
        public virtual void RollbackTransaction()
        {
            if (MainConn == null)
                throw new BusinessException("Invalid_IDataSession_Type");

            if (MainConn.HasOpenTransaction)
            {
                MainConn.RollbackTransaction();
            }
        }
        /// <summary>
        /// Checks the stored handle rather than MainConn.HasOpenTransaction. It returns false when
        /// MainConn is null or no BeginTransaction has stored a handle, and otherwise returns the
        /// handle's IsActive.
        /// </summary>
        public virtual bool HasTransaction
        {
            get
            {
                if (MainConn == null)
                {
                    return false;
                }
                else
                {
                    return transaction != null && transaction.IsActive;
                }
            }
        }
        #endregion
    }
}

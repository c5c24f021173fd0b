using System.Collections;
using System.Collections.Generic;
using System.Data;
using ValtaVel.Utils;
using ValtaVel.Database;
using ValtaVel.Database.Collection;
using ValtaVel.Database.Transaction;

namespace ZenlaLia.Buying.Business
{
    /// <summary>Business层操作类
    /// 
    /// </summary>
    /// <typeparam name="T">Model类型</typeparam>
    /// <typeparam name="TKey">Model对应表的主键类型</typeparam>
    public abstract class BusinessBase<T, TKey> : IBusinessBase<T, TKey> where T : class
    {
        #region Fields (2) 

        /// <summary>开启事务的会话
        /// 
        /// </summary>
        protected IDataSession MainConn;

        /// <summary>未开启事务的会话
        /// 
        /// </summary>
        protected IDataSession SlaveConn;

        /// <summary>事务机制
        /// 
        /// </summary>
        protected ITransaction transaction = null;


        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// protected BusinessBase
        /// </summary>
        protected BusinessBase()
        {
            // Writes and transactions go through the main session, and reads go through the second
            // one. Both sessions are fixed for the life of this instance.
            MainConn = SessionManager.Instance.CreateSession(SessionTypes.Main);
            // All query methods read through this session. Work still uncommitted on the main
            // session's transaction goes through the other session.
            SlaveConn = SessionManager.Instance.CreateSession(SessionTypes.Slive);
        }

        #endregion Constructors 

        #region Methods (19) 

        /// <summary>
        /// public virtual T GetById(string field, TKey id)
        /// </summary>
        /// <returns>T</returns>
        public virtual T GetById(string field, TKey id)
        {
            // The field argument names the mapped statement that selects by key, and the key
            // itself is passed as the parameter object.
            return QueryForObject(field, id);
        }

        /// <summary>
        /// public virtual T QueryForObject(string query)
        /// </summary>
        /// <returns>T</returns>
        public virtual T QueryForObject(string query)
        {
            // Each read checks its session first, so a missing session surfaces as a
            // BusinessException rather than a NullReferenceException.
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForObject<T>(query);
        }

        ///<summary>
        /// public virtual T QueryForObject(string query)
        /// </summary>
        /// <returns>T</returns>
        public virtual T QueryForObject(string field, object entity)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForObject<T>(field, entity);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt; 对象列表</returns>
        public virtual List<T> QueryForList(string query)
        {
            // Passing a null page delegates paging to the session's handling of a null page.
            return QueryForList(query, null);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt; 对象列表</returns>
        public virtual List<T> QueryForList(string query, PageStructure page)
        {
            // This overload exists so that subclasses with model type T can call the generic
            // version without naming the type.
            return QueryForList<T>(query, page);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt; 对象列表</returns>
        public virtual List<TClass> QueryForList<TClass>(string query, PageStructure page) where TClass : class
        {
            // The TClass overloads let a subclass map rows to a type other than its own model T.
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForList<TClass>(query, page);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt;</returns>
        public virtual List<T> QueryForList(string field, object entity)
        {
            return QueryForList(field, entity, null);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt;</returns>
        public virtual List<T> QueryForList(string field, object entity, PageStructure page)
        {
            return QueryForList<T>(field, entity, page);
        }

        /// <summary>
        /// public virtual IList&lt;T&gt; QueryForList(string query)
        /// </summary>
        /// <returns>IList&lt;T&gt;</returns>
        public virtual List<TClass> QueryForList<TClass>(string field, object entity, PageStructure page) where TClass : class
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForList<TClass>(field, entity, page);
        }

        /// <summary>
        /// public List&lt;TValue&gt; QueryForUnique&lt;TValue&gt;(string query)
        /// </summary>
        /// <typeparam name="TValue">T值类型</typeparam>
        /// <returns>List&lt;TValue&gt;</returns>
        public List<TValue> QueryForUnique<TValue>(string query)
        {
            return QueryForUnique<TValue>(query, null);
        }

        /// <summary>
        /// public List&lt;TValue&gt; QueryForUnique&lt;TValue&gt;(string query, List&lt;string&gt; selectKeys, PageStructure page)
        /// </summary>
        /// <typeparam name="TValue">T值类型</typeparam>
        /// <returns>List&lt;TValue&gt;</returns>
        public List<TValue> QueryForUnique<TValue>(string query, PageStructure page)
        {
            // Unlike the other read methods, this overload has no session check before the call.
            return SlaveConn.QueryForUnique<TValue>(query, page);
        }

        /// <summary>
        /// public List&lt;TValue&gt; QueryForUnique&lt;TValue&gt;(string query, List&lt;string&gt; selectKeys)
        /// </summary>
        /// <typeparam name="TValue">T值类型</typeparam>
        /// <returns>List&lt;TValue&gt;</returns>
        public List<TValue> QueryForUnique<TValue>(string field, object entity)
        {
            return QueryForUnique<TValue>(field, entity, null);
        }

        /// <summary>
        /// public List&lt;TValue&gt; QueryForUnique&lt;TValue&gt;(string query, List&lt;string&gt; selectKeys, PageStructure page)
        /// </summary>
        /// <typeparam name="TValue">T值类型</typeparam>
        /// <returns>List&lt;TValue&gt;</returns>
        public List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForUnique<TValue>(field, entity, page);
        }

        /// <summary>
        /// public virtual DataSet QueryForDataSet(string field, object entity)
        /// </summary>
        /// <returns>DataSet</returns>
        public virtual DataSet QueryForDataSet(string field, object entity)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForDataSet(field, entity);
        }

        /// <summary>
        /// public virtual DataSet QueryForDataSet(string query)
        /// </summary>
        /// <returns>DataSet</returns>
        public virtual DataSet QueryForDataSet(string query)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForDataSet(query);
        }

        /// <summary>
        /// public MapResult QueryForMap(string field, object entity)
        /// </summary>
        /// <returns>MapResult</returns>
        public MapResult QueryForMap(string field, object entity)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForMap(field, entity);
        }

        /// <summary>
        /// public MapResult QueryForMap(string query)
        /// </summary>
        /// <returns>MapResult</returns>
        public MapResult QueryForMap(string query)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForMap(query);
        }

        /// <summary>
        /// public virtual int QueryForScalar(string field, object entity)
        /// </summary>
        /// <returns>object</returns>
        public virtual object QueryForScalar(string field, object entity)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // The scalar result is returned as the raw object, and callers convert it themselves,
            // for example with Convert.ToInt32.
            return SlaveConn.QueryForScalar(field, entity);
        }

        /// <summary>
        /// public virtual int QueryForScalar(string query)
        /// </summary>
        /// <returns>int</returns>
        public virtual object QueryForScalar(string query)
        {
            if (SlaveConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return SlaveConn.QueryForScalar(query);
        }

        /// <summary>
        /// public virtual object Insert(string field, T entity)
        /// </summary>
        /// <returns>object</returns>
        public virtual object Insert(string field, T entity)
        {
            // All writes, whether insert, delete or update, check the main session first and throw
            // BusinessException when it is missing.
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // The return value is whatever the session's insert yields for this statement. Callers
            // treat it as the new row's key or index.
            return MainConn.Insert(field, entity);
        }

        /// <summary>
        /// public virtual object Insert(string field, Hashtable entity)
        /// </summary>
        /// <returns>object</returns>
        public object Insert(string field, Hashtable entity)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Insert(field, entity);
        }

        /// <summary>
        /// public virtual object Insert(string query)
        /// </summary>
        /// <returns>object</returns>
        public virtual object Insert(string query)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Insert(query);
        }

        /// <summary>
        /// public virtual int Delete(string field, T entity)
        /// </summary>
        /// <returns>int</returns>
        public virtual int Delete(string field, T entity)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // Returns the number of rows the statement affected, which is 0 when nothing matched.
            return MainConn.Delete(field, entity);
        }

        /// <summary>
        /// public virtual int Delete(string field, Hashtable entity)
        /// </summary>
        /// <returns>int</returns>
        public int Delete(string field, Hashtable entity)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Delete(field, entity);
        }

        /// <summary>
        /// public virtual int Delete(string query)
        /// </summary>
        /// <returns>int</returns>
        public virtual int Delete(string query)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Delete(query);
        }

        /// <summary>
        /// public virtual int Update(string field, T entity)
        /// </summary>
        /// <returns>int</returns>
        public virtual int Update(string field, T entity)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Update(field, entity);
        }

        /// <summary>
        /// public virtual int Update(string field, Hashtable entity)
        /// </summary>
        /// <returns>int</returns>
        public int Update(string field, Hashtable entity)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Update(field, entity);
        }

        /// <summary>
        /// public virtual int Update(string query)
        /// </summary>
        /// <returns>int</returns>
        public virtual int Update(string query)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            return MainConn.Update(query);
        }
        #endregion Methods 

        #region Transaction (7)
        /// <summary>
        /// 是否在事务中
        /// </summary>
        public virtual bool HasTransaction
        {
            get
            {
                // With no main session, this reports that no transaction exists and does not
                // throw.
                if (MainConn == null)
                {
                    return false;
                }
                else
                {
                    // The transaction field is set only by BeginTransaction. A transaction opened
                    // on the session some other way leaves this false.
                    return transaction == null ? false : transaction.IsActive;
                }
            }
        }

        /// <summary>
        /// 启动事务
        /// 如果当前存在事务则什么事都不会发生
        /// </summary>
        public virtual void BeginTransaction()
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // Beginning while the session already has an open transaction does nothing. The field
            // keeps its earlier value, so calls do not nest.
            if (!(MainConn.HasOpenTransaction))
            {
                transaction = MainConn.BeginTransaction();
            }
        }

        /// <summary>
        /// 使用指定的事务隔离级别启动事务
        /// </summary>
        public virtual void BeginTransaction(IsolationLevel level)
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // The isolation level applies only when this call opens the transaction. If one is
            // already open, the level is ignored.
            if (!(MainConn.HasOpenTransaction))
            {
                transaction = MainConn.BeginTransaction(level);
            }
        }

        /// <summary>
        /// 提交事务
        /// 如果当前存在事务，则提交当前事务数据
        /// 否则不进行任何操作
        /// </summary>
        public virtual void CommitTransaction()
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // Committing with no open transaction is a no-op. The transaction field is not
            // cleared, and HasTransaction then depends on IsActive.
            if (MainConn.HasOpenTransaction)
            {

                MainConn.CommitTransaction();
            }
        }

        /// <summary>
        /// 回滚事务
        /// 如果当前存在事务，则回滚当前所有操作
        /// </summary>
        public virtual void RollbackTransaction()
        {
            if (MainConn == null)
            {
                throw new BusinessException("Invalid_IDataSession_Type");
            }
            // Rolling back with no open transaction is a no-op, so it can run in a catch block
            // whether or not Begin succeeded.
            if (MainConn.HasOpenTransaction)
            {
                MainConn.RollbackTransaction();
            }
        }
        #endregion Transaction
    }
}

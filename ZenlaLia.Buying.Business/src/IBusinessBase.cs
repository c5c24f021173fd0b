using System.Collections;
using System.Collections.Generic;
using System.Data;
using ValtaVel.Database;
using ValtaVel.Database.Collection;
namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// Shared data contract: T is the entity type and TKey its key type. The "field" parameters
    /// name a mapped statement or a query string, and the entity supplies its parameter values.
    /// </summary>
    public interface IBusinessBase<T, in TKey> where T : class
    {
        /// <summary>
        /// 返回实体
        /// </summary>
        T GetById(string field, TKey id);
        /// <summary>
        /// 返回实体
        /// </summary>
        T QueryForObject(string query);
        /// <summary>
        /// Returns one entity built from the first result of the named statement.
        /// </summary>
        T QueryForObject(string field, object entity);
        List<T> QueryForList(string query);
        List<T> QueryForList(string query, PageStructure page);
        /// <summary>
        /// The TClass overloads map rows onto a type other than T, for joined or projected results.
        /// </summary>
        List<TClass> QueryForList<TClass>(string query, PageStructure page) where TClass:class; 
        List<T> QueryForList(string field, object entity);
        List<T> QueryForList(string field, object entity, PageStructure page);
        List<TClass> QueryForList<TClass>(string field, object entity, PageStructure page) where TClass : class;
        /// <summary>
        /// QueryForUnique returns one column as a list of values of type TValue.
        /// </summary>
        List<TValue> QueryForUnique<TValue>(string query);
        List<TValue> QueryForUnique<TValue>(string query, PageStructure page);
        List<TValue> QueryForUnique<TValue>(string field, object entity);
        List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page);
        /// <summary>
        /// Executes the current SQL statement and returns queried data by a DataSet object.
        /// </summary>
        /// <param name="field">The procedure name or query string.</param>
        /// <param name="entity">Instance Of Parameters data class.</param>
        /// <returns>A <see cref="T:DataSet"/> object contains queried data.</returns>
        DataSet QueryForDataSet(string field, object entity);
        /// <summary>
        /// Executes the SQL query and returns queried data by a <see cref="T:DataSet"/> object.
        /// </summary>
        /// <param name="query">The SQL query string.</param>
        /// <returns>A <see cref="T:DataSet"/> object contains the queried data.</returns>
        DataSet QueryForDataSet(string query);
        /// <summary>
        /// Returns the result as a MapResult instead of mapped entities.
        /// </summary>
        MapResult QueryForMap(string field, object entity);
        MapResult QueryForMap(string query);

        /// <summary>
        /// Executes the current Sql statement and returns a scalar value.
        /// </summary>
        /// <param name="field">The procedure name or query string.</param>
        /// <param name="entity">Instance Of Parameters data class.</param>
        /// <returns>A scalar value.</returns>
        /// <remarks>the statement should be return a uniqe field. such as "select count(*) from some_table"</remarks>
        object QueryForScalar(string field, object entity);
        /// <summary>
        /// Executes the query and returns a scalar value.
        /// </summary>
        /// <param name="query">The sql query.</param>
        /// <returns>A scalar value.</returns>
        /// <remarks>the query should be a uniqe field. such as "select count(*) from some_table"</remarks>
        object QueryForScalar(string query);

        /// <summary>
        /// The result is an object because the generated key type differs by table, for example
        /// string or long.
        /// </summary>
        object Insert(string field, T entity);
        /// <summary>
        /// The Hashtable overloads take column values by name for partial inserts, updates and
        /// deletes.
        /// </summary>
        object Insert(string field, Hashtable entity);
        object Insert(string query);

        /// <summary>
        /// Delete and Update return the number of rows affected; 0 means nothing matched.
        /// </summary>
        int Delete(string field, T entity);
        int Delete(string field, Hashtable entity);
        int Delete(string query);

        int Update(string field, T entity);
        int Update(string field, Hashtable entity);
        int Update(string query);

        /// <summary>
        /// BeginTransaction, Commit and Rollback must be called in pairs on the same instance;
        /// HasTransaction reports whether one is open.
        /// </summary>
        void BeginTransaction();
        /// <summary>
        /// With no level given, the provider's default isolation level is used.
        /// </summary>
        void BeginTransaction(IsolationLevel level);
        void CommitTransaction();
        void RollbackTransaction();
        bool HasTransaction { get; }

    }
}

using System.Collections.Generic;
using System.Data;
using ValtaVel.Database.Collection;
using ValtaVel.Database.Transaction;

namespace ValtaVel.Database
{
    /// <summary>
    /// A connection to one database. The overloads with a statement name run that named statement
    /// with the parameter object; the overloads with one string run that SQL text.
    /// </summary>
    public interface IDataSession
    {
        T QueryForObject<T>(string query);
        T QueryForObject<T>(string field, object entity);
        List<T> QueryForList<T>(string query, PageStructure page);
        List<T> QueryForList<T>(string field, object entity, PageStructure page);
        List<TValue> QueryForUnique<TValue>(string query, PageStructure page);
        List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page);
        DataSet QueryForDataSet(string query);
        DataSet QueryForDataSet(string field, object entity);
        MapResult QueryForMap(string query);
        MapResult QueryForMap(string field, object entity);
        object QueryForScalar(string query);
        object QueryForScalar(string field, object entity);
        object Insert(string query);
        object Insert(string field, object entity);
        int Update(string query);
        int Update(string field, object entity);
        int Delete(string query);
        int Delete(string field, object entity);
        bool HasOpenTransaction { get; }
        ITransaction BeginTransaction();
        ITransaction BeginTransaction(IsolationLevel level);
        void CommitTransaction();
        void RollbackTransaction();
    }
}

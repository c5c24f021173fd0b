/*
 * Runs SQL through an ADO.NET provider chosen by name, either as raw text or as a named statement
 * from SqlMaps. For a named statement, Prepare fills the @Name parameters and the {filter}, {set}
 * and {order} placeholders from a parameter object. Every public call goes through Run, which
 * creates one command, lets a delegate execute or read it, and disposes any connection it opened
 * itself. Read adds row mapping, client-side paging and TopNum on top of Run. _connection,
 * _transaction and _handle are set together by BeginTransaction and cleared by End; while they are
 * set, each command reuses that connection and carries that transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using ValtaVel.Database.Collection;
using ValtaVel.Database.Transaction;
using ValtaVel.Utility.Objects;

namespace ValtaVel.Database
{
    /// <summary>
    /// A session on one configured connection, through the provider's DbProviderFactory. Each call
    /// opens and closes its own connection, except while a transaction holds one open. The named
    /// statements and their tokens are described at SqlMaps.
    /// </summary>
    internal class DataSession : IDataSession
    {
        private static readonly Regex NameRegex = new Regex(@"@(\w+)");
        /// <summary>
        /// Keys consumed by Read and Order rather than turned into clauses; Prepare skips them in
        /// any letter case.
        /// </summary>
        private static readonly string[] ControlKeys = { "CurrPage", "PageSize", "SortId", "SortType", "TopNum" };
        /// <summary>
        /// Column names per connection string and table, shared by every session; Columns reads and
        /// writes them only under a lock, and entries are only ever added.
        /// </summary>
        private static readonly Dictionary<string, List<string>> TableColumns = new Dictionary<string, List<string>>();

        private readonly DbProviderFactory _factory;
        private readonly string _connectionString;
        /// <summary>
        /// Non-null only between BeginTransaction and End, and Run then uses it instead of opening
        /// a connection.
        /// </summary>
        private DbConnection _connection;
        private DbTransaction _transaction;
        /// <summary>
        /// The handle given to the caller; End clears its IsActive flag.
        /// </summary>
        private SessionTransaction _handle;

        private class SessionTransaction : ITransaction
        {
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// Only the provider factory and the connection string are kept; no connection opens until
        /// a call needs one.
        /// </summary>
        public DataSession(ConnectionStringSettings settings)
        {
            _factory = DbProviderFactories.GetFactory(settings.ProviderName);
            _connectionString = settings.ConnectionString;
        }

        /// <summary>
        /// A max of 1 and no page let Read stop after the first row; with no rows, First gives
        /// default(T), e.g. null for a class.
        /// </summary>
        public T QueryForObject<T>(string query) { return First(Read<T>(null, query, null, null, 1, Row<T>())); }
        public T QueryForObject<T>(string field, object entity) { return First(Read<T>(field, null, entity, null, 1, Row<T>())); }
        /// <summary>
        /// int.MaxValue leaves paging and TopNum as the only limits on the rows returned.
        /// </summary>
        public List<T> QueryForList<T>(string query, PageStructure page) { return Read<T>(null, query, null, page, int.MaxValue, Row<T>()); }
        public List<T> QueryForList<T>(string field, object entity, PageStructure page) { return Read<T>(field, null, entity, page, int.MaxValue, Row<T>()); }
        /// <summary>
        /// Each row yields only its first column, converted by To.
        /// </summary>
        public List<TValue> QueryForUnique<TValue>(string query, PageStructure page) { return Read<TValue>(null, query, null, page, int.MaxValue, FirstColumn<TValue>); }
        public List<TValue> QueryForUnique<TValue>(string field, object entity, PageStructure page) { return Read<TValue>(field, null, entity, page, int.MaxValue, FirstColumn<TValue>); }
        public DataSet QueryForDataSet(string query) { return Run(null, query, null, Fill); }
        public DataSet QueryForDataSet(string field, object entity) { return Run(field, null, entity, Fill); }
        public MapResult QueryForMap(string query) { return Run(null, query, null, Map); }
        public MapResult QueryForMap(string field, object entity) { return Run(field, null, entity, Map); }
        public object QueryForScalar(string query) { return Run(null, query, null, Scalar); }
        public object QueryForScalar(string field, object entity) { return Run(field, null, entity, Scalar); }
        /// <summary>
        /// Same as QueryForScalar: the first column of the first row, which is how an insert that
        /// ends in a SELECT of the new key returns that key.
        /// </summary>
        public object Insert(string query) { return Run(null, query, null, Scalar); }
        public object Insert(string field, object entity) { return Run(field, null, entity, Scalar); }
        /// <summary>
        /// The count comes from ExecuteNonQuery; Delete simply delegates here.
        /// </summary>
        public int Update(string query) { return Run(null, query, null, c => c.ExecuteNonQuery()); }
        public int Update(string field, object entity) { return Run(field, null, entity, c => c.ExecuteNonQuery()); }
        public int Delete(string query) { return Update(query); }
        public int Delete(string field, object entity) { return Update(field, entity); }

        public bool HasOpenTransaction
        {
            get { return _transaction != null; }
        }

        public ITransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.Unspecified);
        }

        /// <summary>
        /// Nesting is refused; the connection opened here stays open until End.
        /// </summary>
        public ITransaction BeginTransaction(IsolationLevel level)
        {
            if (_transaction != null)
                throw new InvalidOperationException("The session already has an open transaction");
            _connection = Open();
            // Unspecified leaves the isolation level to the provider's default.
            _transaction = level == IsolationLevel.Unspecified ? _connection.BeginTransaction() : _connection.BeginTransaction(level);
            return _handle = new SessionTransaction { IsActive = true };
        }

        public void CommitTransaction()
        {
            End(true);
        }

        public void RollbackTransaction()
        {
            End(false);
        }

        /// <summary>
        /// The finally block disposes and clears all transaction state even when Commit or Rollback
        /// throws, so the session can begin again and the caller's handle reads inactive in either
        /// case.
        /// </summary>
        private void End(bool commit)
        {
            if (_transaction == null)
                throw new InvalidOperationException("The session has no open transaction");
            try
            {
                if (commit) _transaction.Commit(); else _transaction.Rollback();
            }
            finally
            {
                _transaction.Dispose();
                _connection.Dispose();
                _transaction = null;
                _connection = null;
                _handle.IsActive = false;
            }
        }

        /// <summary>
        /// Each call returns a new open connection that the caller must dispose.
        /// </summary>
        private DbConnection Open()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Runs the named statement field with entity, or the SQL text query as it is.
        /// </summary>
        private TResult Run<TResult>(string field, string query, object entity, Func<DbCommand, TResult> work)
        {
            // Inside a transaction the held connection is reused; otherwise this call owns a fresh
            // one.
            DbConnection connection = _connection ?? Open();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    // Null outside a transaction; inside one, each command is enlisted in it.
                    command.Transaction = _transaction;
                    // Raw text runs as given, with no parameters; a named statement is expanded
                    // and bound by Prepare.
                    command.CommandText = field == null ? query : Prepare(command, SqlMaps.Get(field), entity);
                    // work must finish reading within this call, because the connection may be
                    // disposed right after; Read and Map therefore build their whole result here.
                    return work(command);
                }
            }
            finally
            {
                // Only a connection opened by this call is disposed; a transaction's connection
                // lives until End.
                if (connection != _connection)
                    connection.Dispose();
            }
        }

        private string Prepare(DbCommand command, SqlMaps.Statement statement, object entity)
        {
            string sql = statement.Text;
            // Case-insensitive, so "@Id" and "@id" in one text create one parameter, named as
            // first seen.
            var named = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in NameRegex.Matches(sql))
                if (named.Add(m.Groups[1].Value))
                    AddParameter(command, m.Value, ValueOf(entity, m.Groups[1].Value));
            // Without a brace there is no placeholder, so the column lookup query is skipped.
            if (sql.IndexOf('{') < 0)
                return sql;

            // May run a schema query the first time a connection string and table pair is seen.
            List<string> columns = Columns(command, statement.Table);
            bool set = sql.Contains("{set}");
            var clauses = new List<string>();
            // Only an IDictionary supplies keys for {set} and {order}; a non-simple entity object
            // supplies its filled column properties, and only when the text has {filter}.
            IDictionary keys = entity as IDictionary;
            if (keys == null && entity != null && sql.Contains("{filter}") && !ReflectionInfo.IsSimple(entity.GetType()))
                keys = FilledColumns(entity, columns);
            if (keys != null)
            {
                foreach (DictionaryEntry e in keys)
                {
                    string key = e.Key.ToString();
                    // Keys already bound as @Name, and the control keys, never become clauses.
                    if (named.Contains(key) || Array.Exists(ControlKeys, k => k.Equals(key, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    string column = Find(columns, key), op = " = ", prefix = null;
                    object value = e.Value, end = null, begin;
                    // A key that names a column wins over any suffix: with a column PriceEnd, the
                    // key PriceEnd means PriceEnd = value. In {set} mode, suffixes are never
                    // tried.
                    if (column == null && !set)
                    {
                        if (key.EndsWith("Fuzzy"))
                        {
                            prefix = key.Substring(0, key.Length - 5);
                            op = " LIKE ";
                            // For example, key NameFuzzy with "ab" gives Name LIKE @_p0, bound to
                            // "%ab%".
                            value = "%" + value + "%";
                        }
                        else if (key.EndsWith("Begin"))
                        {
                            prefix = key.Substring(0, key.Length - 5);
                            // For example, PriceBegin 10 with PriceEnd 20 becomes (Price >= @_p0
                            // AND Price <= @_p1); an End key holding null leaves just Price >=
                            // @_p0.
                            op = " >= ";
                            // Without its End key, Begin also ends the range.
                            if (!Lookup(keys, prefix + "End", out end))
                                end = value;
                        }
                        else if (key.EndsWith("End"))
                        {
                            prefix = key.Substring(0, key.Length - 3);
                            op = " <= ";
                            // The pair yields a single clause from the Begin key, whichever of the
                            // two comes first in the dictionary.
                            if (Lookup(keys, prefix + "Begin", out begin))
                                continue;   // taken with its Begin
                        }
                        // prefix stays null when no suffix matched, which leads to the error
                        // below.
                        column = prefix == null ? null : Find(columns, prefix);
                    }
                    // Unmatched keys throw rather than being dropped, so a misspelled filter key
                    // fails the whole call.
                    if (column == null)
                        throw new ArgumentException("Unknown key " + key + " for table " + statement.Table);
                    string clause = column + op + AddParameter(command, null, value);
                    // Only a Begin key carries end, which turns its clause into a closed range.
                    clauses.Add(end == null ? clause : "(" + clause + " AND " + column + " <= " + AddParameter(command, null, end) + ")");
                }
            }
            // {set} and {filter} receive the same clauses, joined by ", " in set mode, else by OR
            // for join="or" statements, else by AND.
            string joined = string.Join(set ? ", " : statement.Or ? " OR " : " AND ", clauses.ToArray());
            // The filter is wrapped in parentheses so OR-joined clauses stay grouped within the
            // statement's own WHERE text; with no clauses it becomes 1=1.
            return sql.Replace("{set}", joined)
                .Replace("{filter}", clauses.Count == 0 ? "1=1" : "(" + joined + ")")
                .Replace("{order}", Order(keys, columns));
        }

        /// <summary>
        /// An entity filters by its properties that name a column and hold other than their type's
        /// default (or an empty string).
        /// </summary>
        private static Hashtable FilledColumns(object entity, List<string> columns)
        {
            var keys = new Hashtable();
            foreach (PropertyInfo property in entity.GetType().GetProperties())
            {
                // Indexers, non-simple types and properties with no matching column are skipped.
                if (property.GetIndexParameters().Length > 0 || !ReflectionInfo.IsSimple(property.PropertyType) || Find(columns, property.Name) == null)
                    continue;
                object value = property.GetValue(entity, null);
                // The type's default for a value type, e.g. 0 for int or DateTime.MinValue; null
                // for a reference type.
                object empty = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
                // For example, a ProductCate with proId 5, Name "" and every other field 0 yields
                // only proId = 5, provided the table has that column.
                if (value != null && !value.Equals(empty) && !"".Equals(value))
                    keys[property.Name] = value;
            }
            return keys;
        }

        /// <summary>
        /// The ORDER BY of SortId and SortType, each checked before it goes into the text.
        /// </summary>
        private static string Order(IDictionary keys, List<string> columns)
        {
            object sortId, sortType;
            // No SortId, or an empty one, means no ORDER BY text.
            if (!Lookup(keys, "SortId", out sortId) || string.IsNullOrEmpty(Convert.ToString(sortId)))
                return "";
            // Find returns the table's own spelling of the column, so only a real column name
            // reaches the SQL.
            string column = Find(columns, sortId.ToString());
            if (column == null)
                throw new ArgumentException("Unknown sort column " + sortId);
            Lookup(keys, "SortType", out sortType);
            // For example, " DESC " becomes desc, 1 becomes desc, and a missing SortType becomes
            // asc.
            string type = Convert.ToString(sortType ?? "asc").Trim().ToLowerInvariant();
            type = type == "0" ? "asc" : type == "1" ? "desc" : type;
            if (type != "asc" && type != "desc")
                throw new ArgumentException("Unknown sort type " + sortType);
            return "ORDER BY " + column + " " + type;
        }

        private static List<string> Columns(DbCommand outer, string table)
        {
            // The connection string is part of the key, so tables of the same name on different
            // connections are cached apart.
            string key = outer.Connection.ConnectionString + "|" + table;
            // The lock is held across the schema query, so concurrent first lookups wait on each
            // other.
            lock (TableColumns)
            {
                List<string> columns;
                if (!TableColumns.TryGetValue(key, out columns))
                {
                    columns = new List<string>();
                    using (DbCommand command = outer.Connection.CreateCommand())
                    {
                        // Uses the outer command's transaction, which is null outside one.
                        command.Transaction = outer.Transaction;
                        // WHERE 1=0 returns no rows, only the column names.
                        command.CommandText = "SELECT * FROM " + table + " WHERE 1=0";
                        using (DbDataReader reader = command.ExecuteReader())
                            for (int i = 0; i < reader.FieldCount; i++)
                                columns.Add(reader.GetName(i));
                    }
                    TableColumns[key] = columns;
                }
                return columns;
            }
        }

        private static string Find(List<string> columns, string name)
        {
            // Exact match first, then case-insensitive; for example, key "proname" finds column
            // "ProName".
            return columns.Find(c => c == name) ?? columns.Find(c => c.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private static string AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name ?? "@_p" + command.Parameters.Count;
            // Null binds as DBNull; an enum binds as its Int64 value.
            parameter.Value = value == null ? DBNull.Value : value.GetType().IsEnum ? Convert.ToInt64(value) : value;
            command.Parameters.Add(parameter);
            return parameter.ParameterName;
        }

        /// <summary>
        /// A linear, case-insensitive scan: the first matching key in enumeration order wins, and a
        /// null dictionary finds nothing.
        /// </summary>
        private static bool Lookup(IDictionary keys, string name, out object value)
        {
            value = null;
            if (keys == null)
                return false;
            foreach (DictionaryEntry e in keys)
            {
                if (string.Equals(e.Key.ToString(), name, StringComparison.OrdinalIgnoreCase))
                {
                    value = e.Value;
                    return true;
                }
            }
            return false;
        }

        private static object ValueOf(object entity, string name)
        {
            object value;
            // A bare value, such as a number or a string, is bound to every @Name in the text.
            if (entity == null || ReflectionInfo.IsSimple(entity.GetType()))
                return entity;
            // A missing key or property gives null, which AddParameter binds as DBNull.
            if (entity is IDictionary)
                return Lookup((IDictionary)entity, name, out value) ? value : null;
            PropertyInfo property = Property(entity.GetType(), name);
            return property == null ? null : property.GetValue(entity, null);
        }

        private static PropertyInfo Property(Type type, string name)
        {
            // Exact-case lookup first, then the first case-insensitive match.
            return type.GetProperty(name) ?? Array.Find(type.GetProperties(), p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private static object To(object value, Type type)
        {
            // DBNull becomes null, which callers turn into the target's default.
            if (value == null || value is DBNull)
                return null;
            // Nullable targets convert to their underlying type, e.g. int? takes an int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(Guid))
                return new Guid(value.ToString());
            // Any other type goes through ChangeType with the invariant culture; for example, a
            // long 7 into an int property gives 7.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static T First<T>(List<T> list)
        {
            return list.Count > 0 ? list[0] : default(T);
        }

        private static T FirstColumn<T>(IDataRecord record)
        {
            object value = To(record.GetValue(0), typeof(T));
            // A NULL first column gives default(T), e.g. 0 for int.
            return value == null ? default(T) : (T)value;
        }

        /// <summary>
        /// Rows as T: its properties set from the columns of the same name, looked up once, on the
        /// first row the query reads.
        /// </summary>
        private static Func<IDataRecord, T> Row<T>()
        {
            // Simple types such as int or string read the first column instead of properties.
            if (ReflectionInfo.IsSimple(typeof(T)))
                return FirstColumn<T>;
            // Captured by the returned delegate, so the column-to-property map is built once per
            // Row call, that is, once per query.
            PropertyInfo[] properties = null;
            return record =>
            {
                if (properties == null)
                {
                    properties = new PropertyInfo[record.FieldCount];
                    for (int i = 0; i < properties.Length; i++)
                    {
                        PropertyInfo property = Property(typeof(T), record.GetName(i));
                        // Columns with no writable property of that name, in any case, are
                        // ignored.
                        properties[i] = property != null && property.CanWrite ? property : null;
                    }
                }
                // T needs a public parameterless constructor.
                T item = Activator.CreateInstance<T>();
                for (int i = 0; i < properties.Length; i++)
                {
                    object value = record.GetValue(i);
                    // NULL columns leave the property at the value its constructor gave it.
                    if (properties[i] != null && !(value is DBNull))
                        properties[i].SetValue(item, To(value, properties[i].PropertyType), null);
                }
                return item;
            };
        }

        /// <summary>
        /// Reads at most max rows; with paging (PageStructure.PageSize, else the CurrPage/PageSize
        /// keys) only that page, and with TopNum at most that many. Fills the page's counts.
        /// </summary>
        private List<T> Read<T>(string field, string query, object entity, PageStructure page, int max, Func<IDataRecord, T> map)
        {
            IDictionary keys = entity as IDictionary;
            object value;
            // A page with PageSize above 0 takes precedence; otherwise the entity's
            // CurrPage/PageSize keys apply, and with neither there is no paging.
            bool fromPage = page != null && page.PageSize > 0;
            int size = fromPage ? page.PageSize : Lookup(keys, "PageSize", out value) ? Convert.ToInt32(value) : 0;
            int curr = fromPage ? page.CurrPage : Lookup(keys, "CurrPage", out value) ? Convert.ToInt32(value) : 1;
            // Pages are 1-based; 0 or a negative number becomes 1.
            curr = Math.Max(curr, 1);
            if (Lookup(keys, "TopNum", out value) && Convert.ToInt32(value) > 0)
                max = Math.Min(max, Convert.ToInt32(value));
            // For example, CurrPage 3, PageSize 10 and TopNum 5 skip 20 rows and keep at most
            // min(5, 10) = 5, so rows 21 to 25.
            int skip = size > 0 ? (curr - 1) * size : 0;
            if (size > 0)
                max = Math.Min(max, size);
            return Run(field, query, entity, command =>
            {
                var list = new List<T>();
                int count = 0;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    // Paging happens here on the client: rows before skip are read and discarded,
                    // not left out of the SQL.
                    while (reader.Read())
                    {
                        // With a page, the reader runs to the end so count covers every row;
                        // without one, it stops once max rows are kept.
                        if (count >= skip && list.Count < max)
                            list.Add(map(reader));
                        else if (page == null && list.Count >= max)
                            break;
                        count++;
                    }
                }
                if (page != null)
                {
                    // Counts is every row the statement returned, not just this page.
                    page.Counts = count;
                    page.PageSize = size;
                    page.CurrPage = curr;
                    // Ceiling division, e.g. 25 rows at size 10 gives 3 pages; without paging, any
                    // rows make 1 page and none make 0.
                    page.PageCount = size > 0 ? (count + size - 1) / size : count > 0 ? 1 : 0;
                }
                return list;
            });
        }

        /// <summary>
        /// Run has already opened the connection, and the adapter fills the DataSet from the
        /// command's results.
        /// </summary>
        private DataSet Fill(DbCommand command)
        {
            DataSet set = new DataSet();
            DbDataAdapter adapter = _factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(set);
            return set;
        }

        /// <summary>
        /// Each row maps column name to value, with NULL as null; a repeated column name keeps the
        /// last value.
        /// </summary>
        private static MapResult Map(DbCommand command)
        {
            MapResult result = new MapResult();
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    result.Add(row);
                }
            }
            return result;
        }

        private static object Scalar(DbCommand command)
        {
            object value = command.ExecuteScalar();
            // SQL NULL and an empty result both come back as null.
            return value is DBNull ? null : value;
        }
    }
}

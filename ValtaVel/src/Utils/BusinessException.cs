/*
 * Exception for business-rule failures that can also carry the SQL statement involved; the SQL is
 * appended to the message, exposed through SqlString and kept across serialization under the name
 * "sql".
 */
using System;
using System.Data;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 业务异常
    /// </summary>
    [Serializable]
    public class BusinessException : ApplicationException
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BusinessException()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        public BusinessException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        /// <param name="innerException">内部异常对象</param>
        public BusinessException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        /// <param name="innerException">内部异常对象</param>
        /// <param name="sql">SQL语句</param>
        public BusinessException(string message, Exception innerException, string sql)
            : base(message + "[SQL: " + sql + "]", innerException)
        {
            // With message "Insert failed" and sql "SELECT 1", the message becomes "Insert
            // failed[SQL: SELECT 1]".
            _sql = sql;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BusinessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the "sql" value written by GetObjectData, so the names in both places must
            // match.
            _sql = (string)info.GetValue("sql", typeof(string));
        }

        /// <summary>
        /// GetObjectData
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Stores the SQL under "sql" beside the base exception data so the deserializing
            // constructor can restore it.
            info.AddValue("sql", _sql);
        }

        /// <summary>
        /// Sql语句
        /// </summary>
        public string SqlString
        {
            get { return _sql; }
        }

        /// <summary>
        /// Null for every constructor that takes no sql argument.
        /// </summary>
        readonly string _sql;
    }
}

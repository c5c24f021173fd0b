/*
 * Holds one product category as plain fields behind get/set properties, and computes a hash code
 * from every field value except Id.
 */
using System.Text;

namespace OA.Model
{
    /// <summary>
    /// 实体类ProductCate 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class ProductCate
    {
        #region Model
        private long _id = 0;
        private int _proId = 0;
        private int _manuId = 0;
        private int _subcateId = 0;
        private int _parentId = 0;
        /// <summary>
        /// Empty by default rather than null; a null Name set by a caller adds nothing to the hash
        /// string.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// Builds one string from the full type name followed by proId, manuId, subcateId, ParentId
        /// and Name, then hashes that string, so two instances that differ only in Id hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(this.GetType().FullName);
            builder.Append(this._proId);
            builder.Append(this._manuId);
            builder.Append(this._subcateId);
            builder.Append(this._parentId);
            builder.Append(this._name);
            return builder.ToString().GetHashCode();
        }
        public long Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int proId
        {
            set { _proId = value; }
            get { return _proId; }
        }
        public int manuId
        {
            set { _manuId = value; }
            get { return _manuId; }
        }
        public int subcateId
        {
            set { _subcateId = value; }
            get { return _subcateId; }
        }
        public int ParentId
        {
            set { _parentId = value; }
            get { return _parentId; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        #endregion Model
    }
}

/*
 * Holds one picture record and, in Em_ProductPic, the fixed name strings for its fields.
 * ProductPic stores Id, proId, pic_Name and pic_Path in private fields that start as 0 or
 * string.Empty, with plain unchecked getters and setters. GetHashCode hashes the type name
 * followed by proId, pic_Name and pic_Path, leaving out Id. Em_ProductPic has no state, and every
 * getter returns a literal equal to its property name.
 */
using System.Text;
using System.Data.SqlClient;

namespace OA.Model
{
    /// <summary>
    /// 实体类ProductPic 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class ProductPic
    {
        #region Model
        /// <summary>
        /// _id is left out of the hash, so two pictures with the same proId, name and path hash
        /// alike even when their Ids differ.
        /// </summary>
        private long _id = 0;
        private int _proId = 0;
        private string _pic_Name = string.Empty;
        private string _pic_Path = string.Empty;

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(this.GetType().FullName);
            // proId and pic_Name are joined with no separator: proId 1 with name "2a" and proId 12
            // with name "a" both give "12a", so their hashes also match when the paths match.
            builder.Append(this._proId);
            builder.Append(this._pic_Name);
            builder.Append(this._pic_Path);
            // The string hash is not guaranteed to be stable across processes, and it changes
            // whenever proId, pic_Name or pic_Path is set.
            return builder.ToString().GetHashCode();
        }
        public long Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// proId is an int, not a long like Id, and its setter accepts any value, including 0.
        /// </summary>
        public int proId
        {
            set { _proId = value; }
            get { return _proId; }
        }
        /// <summary>
        /// 图片名字
        /// </summary>
        public string pic_Name
        {
            set { _pic_Name = value; }
            get { return _pic_Name; }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string pic_Path
        {
            set { _pic_Path = value; }
            get { return _pic_Path; }
        }
        #endregion Model

    }

    #region Model Const
    /// <summary>
    /// ProductPic常量集合 。（属性说明自动提取数据库字段的描述信息）
    /// </summary>
    public static class Em_ProductPic
    {
        #region 每个字段操作常用项


        /// <summary>
        /// 取前几项
        /// </summary>
        public static string TopNum
        {
            // The first five keys match those in Em_Product and Em_ProductCate letter for letter.
            get
            {
                return "TopNum";
            }
        }
        /// <summary>
        /// 取得第几页
        /// </summary>
        public static string CurrPage
        {
            get
            {
                return "CurrPage";
            }
        }
        /// <summary>
        /// 取得页面大小
        /// </summary>
        public static string PageSize
        {
            get
            {
                return "PageSize";
            }
        }
        /// <summary>
        /// 排序方式：0为升序，1为降序
        /// </summary>
        public static string SortType
        {
            get
            {
                return "SortType";
            }
        }
        /// <summary>
        /// 传入需要排序的字段名
        /// </summary>
        public static string SortId
        {
            get
            {
                return "SortId";
            }
        }


        #endregion


        public static string Id
        {
            get
            {
                return "Id";
            }
        }
        /// <summary>
        /// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
        /// </summary>
        public static string IdFuzzy
        {
            get
            {
                return "IdFuzzy";
            }
        }
        /// <summary>
        /// proId has Begin and End keys like the other int ids, and its text "proId" is the same as
        /// what Em_Product.ProId returns.
        /// </summary>
        public static string proId
        {
            get
            {
                return "proId";
            }
        }
        /// <summary>
        /// 数值的开始范围参数
        /// </summary>
        public static string proIdBegin
        {
            get
            {
                return "proIdBegin";
            }
        }
        /// <summary>
        /// 数值的结束范围参数，如没有此参数默认与Begin相等
        /// </summary>
        public static string proIdEnd
        {
            get
            {
                return "proIdEnd";
            }
        }
        /// <summary>
        /// 图片名字
        /// </summary>
        public static string pic_Name
        {
            get
            {
                return "pic_Name";
            }
        }
        /// <summary>
        /// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
        /// </summary>
        public static string pic_NameFuzzy
        {
            // pic_NameFuzzy and pic_PathFuzzy are the field keys with Fuzzy appended; rename each
            // together with its field key.
            get
            {
                return "pic_NameFuzzy";
            }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public static string pic_Path
        {
            get
            {
                return "pic_Path";
            }
        }
        /// <summary>
        /// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
        /// </summary>
        public static string pic_PathFuzzy
        {
            get
            {
                return "pic_PathFuzzy";
            }
        }
    }
    #endregion Model
}

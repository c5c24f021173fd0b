/*
 * Supplies fixed name strings for product-category fields. Every static property has only a
 * getter, and each getter returns a string literal equal to its own property name. The first five
 * keys cover row count, page, page size and sorting. After them, each field key has companion
 * keys: Begin and End for proId, manuId, subcateId and ParentId, and a Fuzzy key for Id and Name.
 * No property holds state, so the keys can be read in any order and from any thread.
 */
using System.Data.SqlClient;

namespace OA.Model
{
    #region Model Const
    /// <summary>
    /// ProductCate常量集合 。（属性说明自动提取数据库字段的描述信息）
    /// </summary>
    public static class Em_ProductCate
    {
        #region 每个字段操作常用项


        /// <summary>
        /// 取前几项
        /// </summary>
        public static string TopNum
        {
            // The keys are read-only properties, not const fields, so they cannot be used as case
            // labels in a switch or as attribute arguments; compare them with ordinary string
            // equality.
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


        /// <summary>
        /// Id gets a Fuzzy companion instead of Begin and End keys, so range keys exist in this
        /// class only for proId, manuId, subcateId and ParentId.
        /// </summary>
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
            // Each Begin key is the field key with Begin appended, so Em_ProductCate.proId +
            // "Begin" equals this literal; renaming one literal without the other breaks that
            // match.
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
        public static string manuId
        {
            get
            {
                return "manuId";
            }
        }
        /// <summary>
        /// 数值的开始范围参数
        /// </summary>
        public static string manuIdBegin
        {
            get
            {
                return "manuIdBegin";
            }
        }
        /// <summary>
        /// 数值的结束范围参数，如没有此参数默认与Begin相等
        /// </summary>
        public static string manuIdEnd
        {
            get
            {
                return "manuIdEnd";
            }
        }
        public static string subcateId
        {
            get
            {
                return "subcateId";
            }
        }
        /// <summary>
        /// 数值的开始范围参数
        /// </summary>
        public static string subcateIdBegin
        {
            get
            {
                return "subcateIdBegin";
            }
        }
        /// <summary>
        /// 数值的结束范围参数，如没有此参数默认与Begin相等
        /// </summary>
        public static string subcateIdEnd
        {
            get
            {
                return "subcateIdEnd";
            }
        }
        /// <summary>
        /// Id, ParentId and Name are the only keys here that start with an uppercase letter.
        /// Ordinary string equality is case-sensitive, so "parentId" would not match this key.
        /// </summary>
        public static string ParentId
        {
            get
            {
                return "ParentId";
            }
        }
        /// <summary>
        /// 数值的开始范围参数
        /// </summary>
        public static string ParentIdBegin
        {
            get
            {
                return "ParentIdBegin";
            }
        }
        /// <summary>
        /// 数值的结束范围参数，如没有此参数默认与Begin相等
        /// </summary>
        public static string ParentIdEnd
        {
            get
            {
                return "ParentIdEnd";
            }
        }
        public static string Name
        {
            get
            {
                return "Name";
            }
        }
        /// <summary>
        /// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
        /// </summary>
        public static string NameFuzzy
        {
            get
            {
                // Changing this literal changes the key that every reader gets, while renaming the
                // property alone leaves the returned text unchanged.
                return "NameFuzzy";
            }
        }
    }
    #endregion Model
}

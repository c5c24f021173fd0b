/*
 * Favorite record pairing a user id with a buying-request id. Both are strings that default to the
 * all-zero GUID text until set.
 */
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 求购收藏 (Buying_BuyingFavorite)
    /// </summary>
    public class BuyingFavorite : ModelBase<string>
    {
        #region 定义模型属性===================================

        //用户ID
        private string _u_Id = "00000000-0000-0000-0000-000000000000";

        //求购信息Id
        private string _brId = "00000000-0000-0000-0000-000000000000";

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingFavorite()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            // The hash covers the type name and both ids but not the record's own Id, so two
            // favorites for the same user and request hash equally.
            HashStr.Append(_u_Id);
            HashStr.Append(_brId);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 用户ID
        /// </summary>
        public string U_Id
        {
            get { return _u_Id; }
            // Stored as given; no format or existence check is made.
            set { _u_Id = value; }
        }

        /// <summary>
        /// 求购信息Id
        /// </summary>
        public string BrId
        {
            get { return _brId; }
            // Same rule as the user id: any string, null included, is accepted; a null appends
            // nothing to the hash.
            set { _brId = value; }
        }

        #endregion
    }
}

/*
 * Picture record whose Id is a long, unlike the string-keyed models. It links an image path to a
 * buying-request id; the path starts as an empty string and the request id as the all-zero GUID
 * text.
 */
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 求购图片 (Buying_BuyingPicture)
    /// </summary>
    public class BuyingPicture : ModelBase<long>
    {
        #region 定义模型属性===================================

        //求购信息Id
        private string _brId = "00000000-0000-0000-0000-000000000000";

        //图片路径
        private string _path = string.Empty;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingPicture()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            // The long Id is not hashed; only the type name, request id and path are.
            HashStr.Append(_brId);
            HashStr.Append(_path);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 求购信息Id
        /// </summary>
        public string BrId
        {
            get { return _brId; }
            // Any string is accepted; nothing checks that the request exists.
            set { _brId = value; }
        }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string Path
        {
            get { return _path; }
            // Stored as given; a null is allowed and then appends nothing to the hash, unlike the
            // empty-string default.
            set { _path = value; }
        }

        #endregion
    }
}

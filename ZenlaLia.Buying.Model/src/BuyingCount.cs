/*
 * Click counter record keyed by the base Id, holding a single int that starts at 0.
 */
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 求购点击数 (Buying_BuyingCount), Id 同求购信息Id
    /// </summary>
    public class BuyingCount : ModelBase<string>
    {
        #region 定义模型属性===================================

        //点击次数
        private int _click = 0;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingCount()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            // Only the type name and the click count feed the hash, so counters for different
            // requests with the same clicks hash alike.
            HashStr.Append(_click);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 点击次数
        /// </summary>
        public int Click
        {
            get { return _click; }
            // Stores any int, negatives included; counting is left to callers.
            set { _click = value; }
        }

        #endregion
    }
}

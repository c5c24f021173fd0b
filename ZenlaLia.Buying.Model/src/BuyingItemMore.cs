/*
 * Per-section settings record whose Id is shared with the section. It holds an int rule code, int
 * switches for qualification review, deposit, samples, and showing prices and results, plus a
 * decimal deposit amount. Everything starts at 0, setters store values unchecked, and GetHashCode
 * combines all seven fields, but not Id, into one hashed string.
 */
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 标段扩展 (Buying_BuyingItemMore), Id 同标段Id
    /// </summary>
    public class BuyingItemMore : ModelBase<string>
    {
        #region 定义模型属性===================================

        //摘牌规则
        private int _inputType = 0;

        //是否需要资质审核
        private int _needQualify = 0;

        //是否需要缴纳保证金
        private int _needSecurity = 0;

        //保证金
        private decimal _security = 0;

        //是否需要试样
        private int _needSample = 0;

        //报价记录公开
        private int _showPrice = 0;

        //审核结果公开
        private int _showResult = 0;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingItemMore()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            // Ints are appended as digits in declaration order after the type name.
            HashStr.Append(_inputType);
            HashStr.Append(_needQualify);
            HashStr.Append(_needSecurity);
            // The decimal is appended in current-culture text, so the same amount can give
            // different hash text under another thread culture.
            HashStr.Append(_security);
            HashStr.Append(_needSample);
            HashStr.Append(_showPrice);
            HashStr.Append(_showResult);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 摘牌规则
        /// </summary>
        public int InputType
        {
            get { return _inputType; }
            // Any int is stored; the class defines no set of valid rule codes.
            set { _inputType = value; }
        }

        /// <summary>
        /// 是否需要资质审核
        /// </summary>
        public int NeedQualify
        {
            get { return _needQualify; }
            // The switches are ints rather than bools, so values other than 0 and 1 pass through
            // unchanged.
            set { _needQualify = value; }
        }

        /// <summary>
        /// 是否需要缴纳保证金
        /// </summary>
        public int NeedSecurity
        {
            get { return _needSecurity; }
            set { _needSecurity = value; }
        }

        /// <summary>
        /// 保证金
        /// </summary>
        public decimal Security
        {
            get { return _security; }
            // Stored independently of NeedSecurity, so a nonzero amount can sit beside a switch of
            // 0 and the other way round.
            set { _security = value; }
        }

        /// <summary>
        /// 是否需要试样
        /// </summary>
        public int NeedSample
        {
            get { return _needSample; }
            // Same int-switch rule as the other flags; the default is 0.
            set { _needSample = value; }
        }

        /// <summary>
        /// 报价记录公开
        /// </summary>
        public int ShowPrice
        {
            get { return _showPrice; }
            set { _showPrice = value; }
        }

        /// <summary>
        /// 审核结果公开
        /// </summary>
        public int ShowResult
        {
            get { return _showResult; }
            // Like ShowPrice, an int kept apart from the review switches; the class does not
            // relate them.
            set { _showResult = value; }
        }

        #endregion
    }
}

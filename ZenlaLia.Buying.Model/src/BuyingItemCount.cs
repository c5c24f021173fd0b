/*
 * Per-section tally record whose Id is shared with the section. It holds seven int counters for
 * views, joiners, and how many reached each stage (qualification, sample, deposit, quote, accepted
 * quote), all starting at 0. Setters only store values, and the class imposes no relation between
 * the counts, so for example AgreeNum may be set above PriceNum. GetHashCode hashes the counters,
 * not the Id.
 */
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 标段参与数 (Buying_BuyingItemCount), Id 同标段Id
    /// </summary>
    public class BuyingItemCount : ModelBase<string>
    {
        #region 定义模型属性===================================

        //浏览次数
        private int _browseNum = 0;

        //参与人数
        private int _joinNum = 0;

        //资质人数
        private int _qualifyNum = 0;

        //已提交样品人数
        private int _sampleNum = 0;

        //已提交保证金人数
        private int _securityNum = 0;

        //报价人数
        private int _priceNum = 0;

        //接收报价人数
        private int _agreeNum = 0;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingItemCount()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            // Counters are appended in declaration order after the type name; because the Id is
            // left out, the hash reflects only the current counts.
            HashStr.Append(_browseNum);
            HashStr.Append(_joinNum);
            HashStr.Append(_qualifyNum);
            HashStr.Append(_sampleNum);
            HashStr.Append(_securityNum);
            HashStr.Append(_priceNum);
            HashStr.Append(_agreeNum);
            // The concatenated text's String.GetHashCode is the result, so any setter call below
            // can change it.
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 浏览次数
        /// </summary>
        public int BrowseNum
        {
            get { return _browseNum; }
            // Accepts any int, including negatives; incrementing is the caller's job.
            set { _browseNum = value; }
        }

        /// <summary>
        /// 参与人数
        /// </summary>
        public int JoinNum
        {
            get { return _joinNum; }
            // No check ties JoinNum to BrowseNum; each counter is set on its own.
            set { _joinNum = value; }
        }

        /// <summary>
        /// 资质人数
        /// </summary>
        public int QualifyNum
        {
            get { return _qualifyNum; }
            set { _qualifyNum = value; }
        }

        /// <summary>
        /// 已提交样品人数
        /// </summary>
        public int SampleNum
        {
            get { return _sampleNum; }
            // Stored as given; this class does not compare it with QualifyNum or JoinNum.
            set { _sampleNum = value; }
        }

        /// <summary>
        /// 已提交保证金人数
        /// </summary>
        public int SecurityNum
        {
            get { return _securityNum; }
            set { _securityNum = value; }
        }

        /// <summary>
        /// 报价人数
        /// </summary>
        public int PriceNum
        {
            get { return _priceNum; }
            // Stored as given; a reader should not assume it is at most JoinNum, since nothing
            // here enforces that.
            set { _priceNum = value; }
        }

        /// <summary>
        /// 接收报价人数
        /// </summary>
        public int AgreeNum
        {
            get { return _agreeNum; }
            // The last counter in the hash order; changing it alters the hashed text's tail.
            set { _agreeNum = value; }
        }

        #endregion
    }
}

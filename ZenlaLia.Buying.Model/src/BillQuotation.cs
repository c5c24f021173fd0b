/*
 * Quotation record with a string Id from ModelBase, linking a specification, an inquiry detail, a
 * user and a quotation-list entry by string ids. Fields start from fixed defaults: ids as the
 * all-zero GUID text, numbers at 0, remark, brand and period as null, and quote time as the local
 * clock reading at construction. Setters store values without checks, and GetHashCode folds every
 * field except Id into one string and hashes that.
 */
using System;
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 报价记录 (Buying_BillQuotation)
    /// </summary>
    public class BillQuotation : ModelBase<string>
    {
        #region 定义模型属性===================================

        //询单规格书Id
        private string _bI_Id = "00000000-0000-0000-0000-000000000000";

        //询价详细Id
        private string _iB_Id = "00000000-0000-0000-0000-000000000000";

        //用户Id
        private string _u_Id = "00000000-0000-0000-0000-000000000000";

        //报价
        private decimal _price = 0;

        //报价数量
        private double _amount = 0;

        //备注
        private string _remark = null;

        //品牌
        private string _brand = null;

        //交货期
        private string _period = null;

        //报价时间
        private DateTime _quoTime = DateTime.Now;

        //交易结果状态(1:已中标,2:已落标)
        private int _state = 0;

        //无交易结果状态
        private int _noState = 0;

        //报价总列表Id
        private string _qA_Id = "00000000-0000-0000-0000-000000000000";

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BillQuotation()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            // The type name and then each field are appended in a fixed order, so two records of
            // this class with equal fields hash alike whatever their Ids, and calling any setter
            // can change the hash.
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            HashStr.Append(_bI_Id);
            HashStr.Append(_iB_Id);
            HashStr.Append(_u_Id);
            // Decimal, double and DateTime values are appended in their current-culture text, so
            // 12.5 may appear as "12.5" or "12,5" depending on the thread culture.
            HashStr.Append(_price);
            HashStr.Append(_amount);
            // A null remark, brand or period appends nothing, the same as an empty string.
            HashStr.Append(_remark);
            HashStr.Append(_brand);
            HashStr.Append(_period);
            // The default DateTime text has whole seconds, so quote times that differ only in
            // milliseconds give the same text.
            HashStr.Append(_quoTime);
            HashStr.Append(_state);
            HashStr.Append(_noState);
            HashStr.Append(_qA_Id);
            // String.GetHashCode of the combined text becomes the result.
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 询单规格书Id
        /// </summary>
        public string BI_Id
        {
            get { return _bI_Id; }
            set { _bI_Id = value; }
        }

        /// <summary>
        /// 询价详细Id
        /// </summary>
        public string IB_Id
        {
            get { return _iB_Id; }
            set { _iB_Id = value; }
        }

        /// <summary>
        /// 用户Id
        /// </summary>
        public string U_Id
        {
            get { return _u_Id; }
            set { _u_Id = value; }
        }

        /// <summary>
        /// 报价
        /// </summary>
        public decimal Price
        {
            get { return _price; }
            // Decimal keeps the price exact; Amount is a double, so a quantity such as 0.1 is
            // stored approximately.
            set { _price = value; }
        }

        /// <summary>
        /// 报价数量
        /// </summary>
        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 品牌
        /// </summary>
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        /// <summary>
        /// 交货期
        /// </summary>
        public string Period
        {
            get { return _period; }
            set { _period = value; }
        }

        /// <summary>
        /// 报价时间
        /// </summary>
        public DateTime QuoTime
        {
            get { return _quoTime; }
            // Replaces the construction-time reading of the local clock; a loaded record keeps its
            // creation moment unless this is set.
            set { _quoTime = value; }
        }

        /// <summary>
        /// 交易结果状态(1:已中标,2:已落标)
        /// </summary>
        public int State
        {
            get { return _state; }
            // Any int is accepted; the default 0 is neither of the documented result codes.
            set { _state = value; }
        }

        /// <summary>
        /// 无交易结果状态
        /// </summary>
        public int NoState
        {
            get { return _noState; }
            // Stored independently of State; the class ties no value here to any value there.
            set { _noState = value; }
        }

        /// <summary>
        /// 报价总列表Id
        /// </summary>
        public string QA_Id
        {
            get { return _qA_Id; }
            // Ids are plain strings; nothing checks their format or that the referenced rows
            // exist.
            set { _qA_Id = value; }
        }

        #endregion
    }
}

/*
 * Quotation summary record that links a participation entry, a section and a user. It also carries
 * company and phone text, a quote-mode code, money amounts, a round number and a display mode.
 * AllMoney is a stored field, not computed from BillSum, Carriage and OtherMoney, so 1000 + 50 +
 * 20 gives 1070 only if a caller sets it so. Ids default to the all-zero GUID text, text fields to
 * null, numbers to 0, and QuoteTime to the local time at construction.
 */
using System;
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 报价总列表 (Buying_QuotationAll)
    /// </summary>
    public class QuotationAll : ModelBase<string>
    {
        #region 定义模型属性===================================

        //参标情况Id
        private string _uI_Id = "00000000-0000-0000-0000-000000000000";

        //标段Id
        private string _bI_Id = "00000000-0000-0000-0000-000000000000";

        //报价用户
        private string _u_Id = "00000000-0000-0000-0000-000000000000";

        //报价公司
        private string _company = null;

        //联系电话
        private string _telephone = null;

        //报价方式
        private int _quoteWay = 0;

        //货款总额
        private decimal _billSum = 0;

        //运费
        private decimal _carriage = 0;

        //其他费用
        private decimal _otherMoney = 0;

        //总报价
        private decimal _allMoney = 0;

        //报价时间
        private DateTime _quoteTime = DateTime.Now;

        //备注
        private string _remark = null;

        //第几轮报价
        private int _quoteNum = 0;

        //报价展示方式
        private int _showPrice = 0;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public QuotationAll()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            // The type name and all fourteen fields, but not the Id, are concatenated in
            // declaration order and hashed.
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            HashStr.Append(_uI_Id);
            HashStr.Append(_bI_Id);
            HashStr.Append(_u_Id);
            HashStr.Append(_company);
            HashStr.Append(_telephone);
            HashStr.Append(_quoteWay);
            // Decimal amounts use culture-dependent formatting, so the same values may hash
            // differently under another thread culture.
            HashStr.Append(_billSum);
            HashStr.Append(_carriage);
            HashStr.Append(_otherMoney);
            HashStr.Append(_allMoney);
            // The default DateTime text keeps whole seconds only, so times differing in
            // milliseconds hash alike.
            HashStr.Append(_quoteTime);
            // A null company, telephone or remark appends nothing.
            HashStr.Append(_remark);
            HashStr.Append(_quoteNum);
            HashStr.Append(_showPrice);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 参标情况Id
        /// </summary>
        public string UI_Id
        {
            get { return _uI_Id; }
            // Ids are plain strings; no format or existence check is made.
            set { _uI_Id = value; }
        }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string BI_Id
        {
            get { return _bI_Id; }
            set { _bI_Id = value; }
        }

        /// <summary>
        /// 报价用户
        /// </summary>
        public string U_Id
        {
            get { return _u_Id; }
            set { _u_Id = value; }
        }

        /// <summary>
        /// 报价公司
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }

        /// <summary>
        /// 报价方式
        /// </summary>
        public int QuoteWay
        {
            get { return _quoteWay; }
            // An int code; any value is accepted.
            set { _quoteWay = value; }
        }

        /// <summary>
        /// 货款总额
        /// </summary>
        public decimal BillSum
        {
            get { return _billSum; }
            set { _billSum = value; }
        }

        /// <summary>
        /// 运费
        /// </summary>
        public decimal Carriage
        {
            get { return _carriage; }
            set { _carriage = value; }
        }

        /// <summary>
        /// 其他费用
        /// </summary>
        public decimal OtherMoney
        {
            get { return _otherMoney; }
            set { _otherMoney = value; }
        }

        /// <summary>
        /// 总报价
        /// </summary>
        public decimal AllMoney
        {
            get { return _allMoney; }
            // Setting AllMoney does not touch the parts, and setting a part does not update
            // AllMoney.
            set { _allMoney = value; }
        }

        /// <summary>
        /// 报价时间
        /// </summary>
        public DateTime QuoteTime
        {
            get { return _quoteTime; }
            // Replaces the construction-time timestamp; an object that never has this set keeps
            // the moment it was created.
            set { _quoteTime = value; }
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
        /// 第几轮报价
        /// </summary>
        public int QuoteNum
        {
            get { return _quoteNum; }
            // Any int is stored; no check ties the round number to earlier quotes.
            set { _quoteNum = value; }
        }

        /// <summary>
        /// 报价展示方式
        /// </summary>
        public int ShowPrice
        {
            get { return _showPrice; }
            // An int code with default 0; the class defines no valid values for it.
            set { _showPrice = value; }
        }

        #endregion
    }
}

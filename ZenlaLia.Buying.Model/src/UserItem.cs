/*
 * Participation record linking a user id to a section id. It holds int switches for quoting, each
 * review stage, chat and winning, a quote-round count, and the join time. All ints start at 0, ids
 * at the all-zero GUID text, and JoinTime at the local time of construction. Setters store values
 * unchecked, and GetHashCode hashes these fields, excluding the base Id, as one string.
 */
using System;
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 参标情况 (Buying_UserItem)
    /// </summary>
    public class UserItem : ModelBase<string>
    {
        #region 定义模型属性===================================

        //用户ID
        private string _u_Id = "00000000-0000-0000-0000-000000000000";

        //标段ID
        private string _bI_Id = "00000000-0000-0000-0000-000000000000";

        //是否允许参与报价
        private int _allowQuote = 0;

        //是否通过资质审核
        private int _qualifyState = 0;

        //是否通过样品审核
        private int _sampleState = 0;

        //是否通过保证金审核
        private int _securityState = 0;

        //参与报价轮数
        private int _quoteItem = 0;

        //是否允许申请咨询
        private int _allowChat = 0;

        //是否中标
        private int _winItem = 0;

        //加入时间
        private DateTime _joinTime = DateTime.Now;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserItem()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            // The fields are appended after the type name in declaration order, so any setter call
            // can change the result.
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            HashStr.Append(_u_Id);
            HashStr.Append(_bI_Id);
            HashStr.Append(_allowQuote);
            HashStr.Append(_qualifyState);
            HashStr.Append(_sampleState);
            HashStr.Append(_securityState);
            HashStr.Append(_quoteItem);
            HashStr.Append(_allowChat);
            HashStr.Append(_winItem);
            // JoinTime enters the hash as current-culture text with whole seconds, so times
            // differing only in milliseconds give the same text.
            HashStr.Append(_joinTime);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 用户ID
        /// </summary>
        public string U_Id
        {
            get { return _u_Id; }
            // Stored as given; a null appends nothing to the hash.
            set { _u_Id = value; }
        }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BI_Id
        {
            get { return _bI_Id; }
            set { _bI_Id = value; }
        }

        /// <summary>
        /// 是否允许参与报价
        /// </summary>
        public int AllowQuote
        {
            get { return _allowQuote; }
            // An int rather than a bool; values other than 0 and 1 pass through.
            set { _allowQuote = value; }
        }

        /// <summary>
        /// 是否通过资质审核
        /// </summary>
        public int QualifyState
        {
            get { return _qualifyState; }
            // The three review states are independent ints; nothing here requires them to be set
            // before AllowQuote.
            set { _qualifyState = value; }
        }

        /// <summary>
        /// 是否通过样品审核
        /// </summary>
        public int SampleState
        {
            get { return _sampleState; }
            set { _sampleState = value; }
        }

        /// <summary>
        /// 是否通过保证金审核
        /// </summary>
        public int SecurityState
        {
            get { return _securityState; }
            // Stored separately from the other review states, with no ordering kept by the class.
            set { _securityState = value; }
        }

        /// <summary>
        /// 参与报价轮数
        /// </summary>
        public int QuoteItem
        {
            get { return _quoteItem; }
            // Any int is stored; this class does not relate it to QuotationAll.QuoteNum.
            set { _quoteItem = value; }
        }

        /// <summary>
        /// 是否允许申请咨询
        /// </summary>
        public int AllowChat
        {
            get { return _allowChat; }
            // The same int-switch rule as AllowQuote.
            set { _allowChat = value; }
        }

        /// <summary>
        /// 是否中标
        /// </summary>
        public int WinItem
        {
            get { return _winItem; }
            // Any int; this class keeps no link to BillQuotation.State.
            set { _winItem = value; }
        }

        /// <summary>
        /// 加入时间
        /// </summary>
        public DateTime JoinTime
        {
            get { return _joinTime; }
            // Replaces the construction-time default, which comes from DateTime.Now and is
            // therefore local time, not UTC.
            set { _joinTime = value; }
        }

        #endregion
    }
}

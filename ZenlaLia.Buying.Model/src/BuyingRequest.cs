/*
 * Buying-request record with a string Id. It holds a title, an int category code, a publisher id,
 * an int state, an int recommend switch and the publish time, which defaults to the local clock
 * reading when the object is built. Setters store values unchecked, and GetHashCode hashes the
 * type name and these six fields but not the Id.
 */
using System;
namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 求购信息 (Buying_BuyingRequest)
    /// </summary>
    public class BuyingRequest : ModelBase<string>
    {
        #region 定义模型属性===================================

        //标题
        private string _title = string.Empty;

        //类别(1.水泥)
        private int _type = 0;

        //发布人ID
        private string _u_Id = "00000000-0000-0000-0000-000000000000";

        //状态
        private int _state = 0;

        //是否推荐
        private int _isRecommend = 0;

        //发布时间
        private DateTime _addTime = DateTime.Now;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyingRequest()
        {
        }

        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            HashStr.Append(_title);
            HashStr.Append(_type);
            HashStr.Append(_u_Id);
            HashStr.Append(_state);
            HashStr.Append(_isRecommend);
            // AddTime is appended in the current culture's default date text, with whole-second
            // precision, so its form depends on the thread culture.
            HashStr.Append(_addTime);
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            // A null title appends nothing to the hash, the same as the empty-string default.
            set { _title = value; }
        }

        /// <summary>
        /// 类别(1.水泥)
        /// </summary>
        public int Type
        {
            get { return _type; }
            // Any int is accepted; the only code named in the comments is 1, and the default 0
            // matches none.
            set { _type = value; }
        }

        /// <summary>
        /// 发布人ID
        /// </summary>
        public string U_Id
        {
            get { return _u_Id; }
            set { _u_Id = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            get { return _state; }
            // An int code with no range kept by the class.
            set { _state = value; }
        }

        /// <summary>
        /// 是否推荐
        /// </summary>
        public int IsRecommend
        {
            get { return _isRecommend; }
            // An int rather than a bool, so any value passes through.
            set { _isRecommend = value; }
        }

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime AddTime
        {
            get { return _addTime; }
            // Replaces the construction-time default; a loaded record keeps the moment it was
            // created unless this is set.
            set { _addTime = value; }
        }

        #endregion
    }
}

/*
 * Holds one purchase order record as plain fields, each exposed by a property with a getter and a
 * setter and no checks. GetHashCode folds every field into one string and hashes it, so the hash
 * follows the whole current state.
 */
using System;
namespace ZenlaLia.Buying.Model 
{
	/// <summary>
	/// BuyingItem:实体类
	/// </summary>
	public class BuyingItem: ModelBase<string>
	{
		#region Model
		/// <summary>
		/// Code, Name and Type start as empty strings, while KeyWord, Area and Description start as
		/// null.
		/// </summary>
		private string _code=string.Empty;
		private string _name=string.Empty;
		private string _type=string.Empty;
		private int _period=0;
		private DateTime? _showTime=null;
		private string _keyWord=null;
		private string _area=null;
		private string _description=null;
		private int _currentProcess=0;
		private int _state=0;
		private string _u_Id="00000000-0000-0000-0000-000000000000";
		/// <summary>
		/// Set to local time when the object is built, so a loaded record must overwrite it.
		/// </summary>
		private DateTime _addTime=DateTime.Now;
		private DateTime? _publishTime=null;
		private DateTime? _updateTime=null;
		private DateTime? _auditTime=null;
		
		/// <summary>
		/// Because every field is hashed, calling any setter changes the result.
		/// </summary>
		public override int GetHashCode()
		{
			// Values are appended with no separator: Code "ab" with Name "c" builds the same text
			// as Code "a" with Name "bc". A null string or empty DateTime? appends nothing, so
			// null and "" give the same hash.
			System.Text.StringBuilder hash = new System.Text.StringBuilder();
			hash.Append(this.GetType().FullName);
			hash.Append(_code);
			hash.Append(_name);
			hash.Append(_type);
			hash.Append(_period);
			hash.Append(_showTime);
			hash.Append(_keyWord);
			hash.Append(_area);
			hash.Append(_description);
			hash.Append(_currentProcess);
			hash.Append(_state);
			hash.Append(_u_Id);
			// Dates are appended as text using the current culture's format.
			hash.Append(_addTime);
			hash.Append(_publishTime);
			hash.Append(_updateTime);
			hash.Append(_auditTime);
			// string.GetHashCode may differ between process runs on .NET Core, so this value
			// should not be stored.
			return hash.ToString().GetHashCode();
		}
	
		/// <summary>
		/// 采购订单号
		/// </summary>
		public string Code
		{
			set{ _code=value;}
			get{return _code;}
		}
		/// <summary>
		/// 采购订单名称
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 采购订单类型
		/// </summary>
		public string Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		/// <summary>
		/// 采购订单报价周期
		/// </summary>
		public int Period
		{
			// Accepts any int, including zero or negative values.
			set{ _period=value;}
			get{return _period;}
		}
		/// <summary>
		/// 采购订单报价明示时间
		/// </summary>
		public DateTime? ShowTime
		{
			set{ _showTime=value;}
			get{return _showTime;}
		}
		/// <summary>
		/// 采购订单邀投标关键字
		/// </summary>
		public string KeyWord
		{
			set{ _keyWord=value;}
			get{return _keyWord;}
		}
		/// <summary>
		/// 采购订单邀投标区域
		/// </summary>
		public string Area
		{
			set{ _area=value;}
			get{return _area;}
		}
		/// <summary>
		/// 采购订单邀投标描述
		/// </summary>
		public string Description
		{
			set{ _description=value;}
			get{return _description;}
		}
		/// <summary>
		/// 进行到哪一步
		/// </summary>
		public int CurrentProcess
		{
			set{ _currentProcess=value;}
			get{return _currentProcess;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int State
		{
			// State and CurrentProcess are bare ints; nothing in this class limits their range.
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// 所属会员
		/// </summary>
		public string U_Id
		{
			set{ _u_Id=value;}
			get{return _u_Id;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime AddTime
		{
			set{ _addTime=value;}
			get{return _addTime;}
		}
		/// <summary>
		/// 采购订单发布时间
		/// </summary>
		public DateTime? PublishTime
		{
			set{ _publishTime=value;}
			get{return _publishTime;}
		}
		/// <summary>
		/// 采购订单更改时间
		/// </summary>
		public DateTime? UpdateTime
		{
			set{ _updateTime=value;}
			get{return _updateTime;}
		}
		/// <summary>
		/// 采购订单审核时间
		/// </summary>
		public DateTime? AuditTime
		{
			set{ _auditTime=value;}
			get{return _auditTime;}
		}
		#endregion Model
	}
}

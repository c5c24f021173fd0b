/*
 * Holds one configuration entry with a name, a value and a parent Id, keyed by an int Id. Its hash
 * covers every field except Id, so ModelBase's Equals treats two unsaved entries (both Id 0) with
 * identical fields as equal.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class ConfigKey : ModelBase<int>
	{
		private int _par_Id=0;
		private string _name=String.Empty;
		private string _value=String.Empty;
		private int _type=0;
		private int _isDelete=0;
		private int _orderNum=0;

		public ConfigKey()
		{
		}

		/// <summary>
		/// Id is left out, so assigning an Id on save does not change this hash, but editing any
		/// listed field does.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._par_Id);
			sb.Append(this._name);
			sb.Append(this._value);
			sb.Append(this._type);
			sb.Append(this._isDelete);
			sb.Append(this._orderNum);
			return sb.ToString().GetHashCode();
		}
		/// <summary>
		/// 父ID
		/// </summary>
		public int Par_Id
		{
			get{return _par_Id;}
			set{_par_Id=value;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			get{return _name;}
			set{_name=value;}
		}
		/// <summary>
		/// 值
		/// </summary>
		public string Value
		{
			get{return _value;}
			set{_value=value;}
		}
		/// <summary>
		/// 0系统配置;1用户自定义
		/// </summary>
		public int Type
		{
			get{return _type;}
			set{_type=value;}
		}
		/// <summary>
		/// 是否删除
		/// </summary>
		public int IsDelete
		{
			get{return _isDelete;}
			set{_isDelete=value;}
		}
		/// <summary>
		/// 排序ID
		/// </summary>
		public int OrderNum
		{
			get{return _orderNum;}
			set{_orderNum=value;}
		}
	}
}

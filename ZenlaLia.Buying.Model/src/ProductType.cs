/*
 * Describes a node in a tree of product categories. ParentID points to the parent node, and FullId
 * holds the parent-child chain as text. The node also carries an order index, a child count and an
 * owning merchant. It is keyed by an int Id and hashes every field except Id, so ModelBase's
 * Equals compares two unsaved nodes (Id 0) by these fields.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class ProductType : ModelBase<int>
	{
		private int _parentID=0;
		private string _name=String.Empty;
		private string _moduleName=String.Empty;
		private string _fullId=String.Empty;
		private int _infoCount=0;
		private string _tradeId="00000000-0000-0000-0000-000000000000";
		private int _orderID=0;
		private string _flagName=String.Empty;

		public ProductType()
		{
		}

		/// <summary>
		/// InfoCount is part of the hash, so a node's hash changes whenever its child count is
		/// updated, even if nothing else about the node changes.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._parentID);
			sb.Append(this._name);
			sb.Append(this._moduleName);
			sb.Append(this._fullId);
			sb.Append(this._infoCount);
			sb.Append(this._tradeId);
			sb.Append(this._orderID);
			sb.Append(this._flagName);
			return sb.ToString().GetHashCode();
		}
		/// <summary>
		/// 父类ID
		/// </summary>
		public int ParentID
		{
			get{return _parentID;}
			set{_parentID=value;}
		}
		/// <summary>
		/// 类型名称
		/// </summary>
		public string Name
		{
			get{return _name;}
			set{_name=value;}
		}
		/// <summary>
		/// 当前模块名称
		/// </summary>
		public string ModuleName
		{
			get{return _moduleName;}
			set{_moduleName=value;}
		}
		/// <summary>
		/// 模块标志_id_id...父子关系
		/// </summary>
		public string FullId
		{
			get{return _fullId;}
			set{_fullId=value;}
		}
		/// <summary>
		/// 子节数量
		/// </summary>
		public int InfoCount
		{
			get{return _infoCount;}
			set{_infoCount=value;}
		}
		/// <summary>
		/// 所属商户
		/// </summary>
		public string TradeId
		{
			get{return _tradeId;}
			set{_tradeId=value;}
		}
		/// <summary>
		/// 排序
		/// </summary>
		public int OrderID
		{
			get{return _orderID;}
			set{_orderID=value;}
		}
		/// <summary>
		/// 属性名称
		/// </summary>
		public string FlagName
		{
			get{return _flagName;}
			set{_flagName=value;}
		}
	}
}

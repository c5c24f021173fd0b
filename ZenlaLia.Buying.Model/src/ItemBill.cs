/*
 * Holds one line of a purchase requirement: the item's name, specs, quantity, brand, lead time,
 * receiving department and place of use. BI_Id links it to a bill and PId to a demand form, and it
 * is keyed by a string Id. Its hash is built from every field except Id. ModelBase's Equals uses
 * that hash only when both Ids equal default(string), which is null, so a record with an
 * empty-string Id does not take that path.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class ItemBill:ModelBase<string>
	{
		private string _bI_Id="00000000-0000-0000-0000-000000000000";
		private string _pId=String.Empty;
		private string _name=null;
		private string _equipment=null;
		private string _spec=null;
		private string _model=null;
		private string _meter=null;
		/// <summary>
		/// A double, so fractional quantities are allowed. When it is appended to the hash text,
		/// its form follows the current culture, so 2.5 may appear as "2,5".
		/// </summary>
		private double _amount=0;
		private string _brand=null;
		private string _period=null;
		private string _receiveDept=null;
		private string _address=null;
		private string _remark=null;
		/// <summary>
		/// Taken from the local clock at construction.
		/// </summary>
		private DateTime _addTime=DateTime.Now;

		public ItemBill()
		{
		}

		/// <summary>
		/// Concatenates the type name and the fourteen fields in declaration order with no
		/// separator. Both Amount and AddTime are written with current-culture formatting, so the
		/// same record can hash differently under different culture settings.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._bI_Id);
			sb.Append(this._pId);
			sb.Append(this._name);
			sb.Append(this._equipment);
			sb.Append(this._spec);
			sb.Append(this._model);
			sb.Append(this._meter);
			sb.Append(this._amount);
			sb.Append(this._brand);
			sb.Append(this._period);
			sb.Append(this._receiveDept);
			sb.Append(this._address);
			sb.Append(this._remark);
			sb.Append(this._addTime);
			return sb.ToString().GetHashCode();
		}
		/// <summary>
		/// BillInfoID
		/// </summary>
		public string BI_Id
		{
			get{return _bI_Id;}
			set{_bI_Id=value;}
		}
		/// <summary>
		/// 采购需求单ID
		/// </summary>
		public string PId
		{
			get{return _pId;}
			set{_pId=value;}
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
		/// 设备型号
		/// </summary>
		public string Equipment
		{
			get{return _equipment;}
			set{_equipment=value;}
		}
		/// <summary>
		/// 规格型号
		/// </summary>
		public string Spec
		{
			get{return _spec;}
			set{_spec=value;}
		}
		/// <summary>
		/// 技术参数
		/// </summary>
		public string Model
		{
			get{return _model;}
			set{_model=value;}
		}
		/// <summary>
		/// 计量单位
		/// </summary>
		public string Meter
		{
			get{return _meter;}
			set{_meter=value;}
		}
		/// <summary>
		/// 数量
		/// </summary>
		public double Amount
		{
			get{return _amount;}
			set{_amount=value;}
		}
		/// <summary>
		/// 拟用品牌
		/// </summary>
		public string Brand
		{
			get{return _brand;}
			set{_brand=value;}
		}
		/// <summary>
		/// 备货期
		/// </summary>
		public string Period
		{
			get{return _period;}
			set{_period=value;}
		}
		/// <summary>
		/// 领用部门
		/// </summary>
		public string ReceiveDept
		{
			get{return _receiveDept;}
			set{_receiveDept=value;}
		}
		/// <summary>
		/// 使用地点
		/// </summary>
		public string Address
		{
			get{return _address;}
			set{_address=value;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get{return _remark;}
			set{_remark=value;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime AddTime
		{
			get{return _addTime;}
			set{_addTime=value;}
		}
	}
}

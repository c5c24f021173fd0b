/*
 * Holds one product record as a plain data object and, in Em_Product, the fixed name strings that
 * go with its properties. Product keeps each value in a private field that starts as string.Empty,
 * 0 or 0m. Each property is a bare getter and setter with no checks, so any value, null included,
 * can be stored. GetHashCode builds one string from the type name and every field except _id, then
 * hashes that string. Em_Product has no state: each static getter returns a literal, mostly the
 * property's own name, with Fuzzy keys beside Id and most text fields and Begin and End keys
 * beside the int ids and the quoted price.
 */
using System;
using System.Text;
using System.Data.SqlClient;
namespace OA.Model
{
	/// <summary>
	/// 实体类Product 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Product
	{
		#region Model
		/// <summary>
		/// _id is left out of GetHashCode, so two records that differ only in Id get the same hash.
		/// </summary>
		private long _id = 0;
		/// <summary>
		/// Text fields start as string.Empty, not null, so a new Product can be read and hashed
		/// before any setter runs; a setter can still store null later.
		/// </summary>
		private string _proName = string.Empty;
		private int _subcateId = 0;
		private int _manuId = 0;
		private int _proId = 0;
		private string _proCate = string.Empty;
		private string _brand = string.Empty;
		private string _price_Indication = string.Empty;
		/// <summary>
		/// Quoted price is the text of the source listing, such as "￥1000至2000"; its numbers go
		/// to quoted_PriceBegin and quoted_PriceEnd, and price_Indication's to pro_Price.
		/// </summary>
		private string _quoted_Price = string.Empty;
		/// <summary>
		/// Decimal fields start at 0m. Whatever value is stored later keeps its scale, and that
		/// scale matters to GetHashCode.
		/// </summary>
		private decimal _quoted_PriceBegin = 0m;
		private decimal _quoted_PriceEnd = 0m;
		private decimal _pro_Price = 0m;
		private string _main_param = string.Empty;
		private string _detail_param = string.Empty;
		private string _pro_Type = string.Empty;
		/// <summary>
		/// Each spec field from _pro_Type to _pro_Pic feeds one Append in GetHashCode, in the order
		/// they are declared.
		/// </summary>
		private string _max_PrintSize = string.Empty;
		private string _print_Speed = string.Empty;
		private string _highest_Resolution = string.Empty;
		private string _hc_Type = string.Empty;
		private string _cartridge_Life = string.Empty;
		private string _first_PageTime = string.Empty;
		private string _month_Duty_Cycle = string.Empty;
		private string _network_Printing = string.Empty;
		private string _two_sided_Printing = string.Empty;
		private string _input_tray_capacity = string.Empty;
		private string _memory = string.Empty;
		private string _standard_Accessories = string.Empty;
		private string _after_sales_service = string.Empty;
		private string _media_size = string.Empty;
		private string _media_weights = string.Empty;
		private string _media_Type = string.Empty;
		private string _cartridge_Model = string.Empty;
		private string _pro_Size = string.Empty;
		private string _pro_weights = string.Empty;
		private string _system_platform = string.Empty;
		private string _supply_voltage = string.Empty;
		private string _parameters = string.Empty;
		private string _listing_Date = string.Empty;
		private string _packing_list = string.Empty;
		private string _warranty_Policy = string.Empty;
		private string _warranty_time = string.Empty;
		private string _warranty_remark = string.Empty;
		private string _customer_service_phone = string.Empty;
		private string _tel_remark = string.Empty;
		private string _details = string.Empty;
		private string _pro_Pic = string.Empty;

		/// <summary>
		/// Hashes the record by content: every field but _id is written in turn into a
		/// StringBuilder, and the resulting string is hashed. The value depends on every mutable
		/// field, so it changes as soon as any property other than Id is set. A Product already
		/// placed in a hash-based set, or used as a dictionary key, will then no longer be found.
		/// </summary>
		public override int GetHashCode()
		{
			// A new builder is made on each call, so every call allocates and takes time in
			// proportion to the total length of all text fields, including long ones such as
			// Details and detail_param.
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			// Values are appended with no separator, so neighbouring fields can run together.
			// ProName "A1" with subcateId 2 and ProName "A" with subcateId 12 both give "A12" at
			// this point and, with all else equal, the same hash. Such collisions are allowed for
			// a hash, but equal hashes do not prove equal records.
			builder.Append(this._proName);
			// Integers are appended as their decimal text, so a default 0 becomes "0" and a new
			// record still adds a digit for each int field.
			builder.Append(this._subcateId);
			builder.Append(this._manuId);
			// _proId is included but _id is not, so records with equal ProId and equal other
			// fields hash alike whatever their Id.
			builder.Append(this._proId);
			builder.Append(this._proCate);
			builder.Append(this._brand);
			// Appending a null string adds nothing, so null and string.Empty in any text field
			// give the same hash.
			builder.Append(this._price_Indication);
			// The quoted price text and both of its decimals are appended, so changing any one of
			// the three changes the hash.
			builder.Append(this._quoted_Price);
			// Decimals are appended through ToString under the current culture and keep their
			// scale. 1000m gives "1000" but 1000.00m gives "1000.00", so numerically equal prices
			// can hash differently. A culture whose decimal separator is a comma turns 12.5m into
			// "12,5".
			builder.Append(this._quoted_PriceBegin);
			builder.Append(this._quoted_PriceEnd);
			builder.Append(this._pro_Price);
			builder.Append(this._main_param);
			builder.Append(this._detail_param);
			builder.Append(this._pro_Type);
			builder.Append(this._max_PrintSize);
			builder.Append(this._print_Speed);
			builder.Append(this._highest_Resolution);
			builder.Append(this._hc_Type);
			builder.Append(this._cartridge_Life);
			builder.Append(this._first_PageTime);
			builder.Append(this._month_Duty_Cycle);
			builder.Append(this._network_Printing);
			builder.Append(this._two_sided_Printing);
			builder.Append(this._input_tray_capacity);
			builder.Append(this._memory);
			builder.Append(this._standard_Accessories);
			builder.Append(this._after_sales_service);
			builder.Append(this._media_size);
			builder.Append(this._media_weights);
			builder.Append(this._media_Type);
			builder.Append(this._cartridge_Model);
			builder.Append(this._pro_Size);
			builder.Append(this._pro_weights);
			builder.Append(this._system_platform);
			builder.Append(this._supply_voltage);
			builder.Append(this._parameters);
			builder.Append(this._listing_Date);
			builder.Append(this._packing_list);
			builder.Append(this._warranty_Policy);
			builder.Append(this._warranty_time);
			builder.Append(this._warranty_remark);
			builder.Append(this._customer_service_phone);
			builder.Append(this._tel_remark);
			builder.Append(this._details);
			// _pro_Pic is the last field appended; a field added to the class becomes part of the
			// hash only if a matching Append is added here.
			builder.Append(this._pro_Pic);
			// string.GetHashCode is not guaranteed to give the same value across processes or
			// runtime versions (on .NET Core it is randomized per process). Compare the result
			// only within one run and do not store it.
			return builder.ToString().GetHashCode();
		}
		/// <summary>
		/// Id is a long, while subcateId, manuId and ProId are int, so assigning Id to one of those
		/// needs an explicit cast that can overflow.
		/// </summary>
		public long Id
		{
			// Setters store values as given, with no range or null checks, so Id can be any long,
			// including 0 or a negative number.
			set{ _id=value;}
			get{return _id;}
		}
		public string ProName
		{
			set{ _proName=value;}
			get{return _proName;}
		}
		/// <summary>
		/// Property names keep mixed casing: subcateId and manuId start lowercase, while ProName
		/// and Id start uppercase. Reflection or case-sensitive mapping by name must use them
		/// exactly as written.
		/// </summary>
		public int subcateId
		{
			set{ _subcateId=value;}
			get{return _subcateId;}
		}
		public int manuId
		{
			set{ _manuId=value;}
			get{return _manuId;}
		}
		/// <summary>
		/// Product also has its own ProId (the source site's id) besides Id; range filters use this
		/// int field, not Id.
		/// </summary>
		public int ProId
		{
			set{ _proId=value;}
			get{return _proId;}
		}
		/// <summary>
		/// 产品型号
		/// </summary>
		public string proCate
		{
			// proCate is free text and is not tied to subcateId; the two are set separately.
			set{ _proCate=value;}
			get{return _proCate;}
		}
		/// <summary>
		/// 品牌
		/// </summary>
		public string brand
		{
			set{ _brand=value;}
			get{return _brand;}
		}
		/// <summary>
		/// 价格范围
		/// </summary>
		public string price_Indication
		{
			// price_Indication is stored only as text; no numeric value is derived from it in this
			// class.
			set{ _price_Indication=value;}
			get{return _price_Indication;}
		}
		/// <summary>
		/// 参考报价
		/// </summary>
		public string quoted_Price
		{
			// Setting quoted_Price does not update quoted_PriceBegin or quoted_PriceEnd; each of
			// the three must be set on its own.
			set{ _quoted_Price=value;}
			get{return _quoted_Price;}
		}
		/// <summary>
		/// 参考报价下限
		/// </summary>
		public decimal quoted_PriceBegin
		{
			// quoted_PriceBegin and quoted_PriceEnd have independent setters, and nothing here
			// keeps Begin at or below End, so a reader should not assume that order.
			set{ _quoted_PriceBegin=value;}
			get{return _quoted_PriceBegin;}
		}
		/// <summary>
		/// 参考报价上限
		/// </summary>
		public decimal quoted_PriceEnd
		{
			set{ _quoted_PriceEnd=value;}
			get{return _quoted_PriceEnd;}
		}
		/// <summary>
		/// 价格
		/// </summary>
		public decimal pro_Price
		{
			// pro_Price is a decimal kept apart from quoted_PriceBegin and quoted_PriceEnd;
			// setting one does not change the others.
			set{ _pro_Price=value;}
			get{return _pro_Price;}
		}
		/// <summary>
		/// 主要参数
		/// </summary>
		public string main_param
		{
			set{ _main_param=value;}
			get{return _main_param;}
		}
		/// <summary>
		/// 详细参数
		/// </summary>
		public string detail_param
		{
			set{ _detail_param=value;}
			get{return _detail_param;}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public string pro_Type
		{
			set{ _pro_Type=value;}
			get{return _pro_Type;}
		}
		/// <summary>
		/// 最大打印尺寸
		/// </summary>
		public string max_PrintSize
		{
			set{ _max_PrintSize=value;}
			get{return _max_PrintSize;}
		}
		/// <summary>
		/// 打印速度
		/// </summary>
		public string print_Speed
		{
			// Print speed, sizes and weights are plain strings here, so they are stored and
			// compared as text, not as numbers.
			set{ _print_Speed=value;}
			get{return _print_Speed;}
		}
		/// <summary>
		/// 最大分辨率
		/// </summary>
		public string highest_Resolution
		{
			set{ _highest_Resolution=value;}
			get{return _highest_Resolution;}
		}
		/// <summary>
		/// 硒鼓耗材类型
		/// </summary>
		public string hc_Type
		{
			set{ _hc_Type=value;}
			get{return _hc_Type;}
		}
		/// <summary>
		/// 耗材寿命
		/// </summary>
		public string cartridge_Life
		{
			set{ _cartridge_Life=value;}
			get{return _cartridge_Life;}
		}
		/// <summary>
		/// 首页打印时间
		/// </summary>
		public string first_PageTime
		{
			set{ _first_PageTime=value;}
			get{return _first_PageTime;}
		}
		/// <summary>
		/// 月负荷
		/// </summary>
		public string month_Duty_Cycle
		{
			set{ _month_Duty_Cycle=value;}
			get{return _month_Duty_Cycle;}
		}
		/// <summary>
		/// 网络打印
		/// </summary>
		public string network_Printing
		{
			set{ _network_Printing=value;}
			get{return _network_Printing;}
		}
		/// <summary>
		/// 双面打印
		/// </summary>
		public string Two_sided_Printing
		{
			// From here on, most property names start with an uppercase letter while their fields
			// start lowercase, as with Two_sided_Printing over _two_sided_Printing.
			set{ _two_sided_Printing=value;}
			get{return _two_sided_Printing;}
		}
		/// <summary>
		/// 输入托盘容量
		/// </summary>
		public string Input_tray_capacity
		{
			set{ _input_tray_capacity=value;}
			get{return _input_tray_capacity;}
		}
		/// <summary>
		/// 内存容量
		/// </summary>
		public string Memory
		{
			set{ _memory=value;}
			get{return _memory;}
		}
		/// <summary>
		/// 标准配件
		/// </summary>
		public string Standard_Accessories
		{
			set{ _standard_Accessories=value;}
			get{return _standard_Accessories;}
		}
		/// <summary>
		/// 售后服务
		/// </summary>
		public string After_sales_service
		{
			set{ _after_sales_service=value;}
			get{return _after_sales_service;}
		}
		/// <summary>
		/// 介质尺寸
		/// </summary>
		public string Media_size
		{
			set{ _media_size=value;}
			get{return _media_size;}
		}
		/// <summary>
		/// 介质主持
		/// </summary>
		public string Media_weights
		{
			set{ _media_weights=value;}
			get{return _media_weights;}
		}
		/// <summary>
		/// 介质类型
		/// </summary>
		public string Media_Type
		{
			set{ _media_Type=value;}
			get{return _media_Type;}
		}
		/// <summary>
		/// 硒鼓型号
		/// </summary>
		public string Cartridge_Model
		{
			set{ _cartridge_Model=value;}
			get{return _cartridge_Model;}
		}
		/// <summary>
		/// 外形Size
		/// </summary>
		public string pro_Size
		{
			set{ _pro_Size=value;}
			get{return _pro_Size;}
		}
		/// <summary>
		/// 重量
		/// </summary>
		public string pro_weights
		{
			set{ _pro_weights=value;}
			get{return _pro_weights;}
		}
		/// <summary>
		/// 适用系统
		/// </summary>
		public string System_platform
		{
			set{ _system_platform=value;}
			get{return _system_platform;}
		}
		/// <summary>
		/// 电源电压
		/// </summary>
		public string Supply_voltage
		{
			set{ _supply_voltage=value;}
			get{return _supply_voltage;}
		}
		/// <summary>
		/// 参数
		/// </summary>
		public string parameters
		{
			set{ _parameters=value;}
			get{return _parameters;}
		}
		/// <summary>
		/// 上市时间
		/// </summary>
		public string Listing_Date
		{
			set{ _listing_Date=value;}
			get{return _listing_Date;}
		}
		/// <summary>
		/// 包装单
		/// </summary>
		public string Packing_list
		{
			set{ _packing_list=value;}
			get{return _packing_list;}
		}
		/// <summary>
		/// 保修政策
		/// </summary>
		public string Warranty_Policy
		{
			set{ _warranty_Policy=value;}
			get{return _warranty_Policy;}
		}
		/// <summary>
		/// 保修时限
		/// </summary>
		public string Warranty_time
		{
			set{ _warranty_time=value;}
			get{return _warranty_time;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Warranty_remark
		{
			set{ _warranty_remark=value;}
			get{return _warranty_remark;}
		}
		/// <summary>
		/// 客服电话
		/// </summary>
		public string Customer_service_phone
		{
			set{ _customer_service_phone=value;}
			get{return _customer_service_phone;}
		}
		/// <summary>
		/// 电话备注
		/// </summary>
		public string tel_remark
		{
			set{ _tel_remark=value;}
			get{return _tel_remark;}
		}
		/// <summary>
		/// 详情描述
		/// </summary>
		public string Details
		{
			set{ _details=value;}
			get{return _details;}
		}
		/// <summary>
		/// 产品图片
		/// </summary>
		public string pro_Pic
		{
			set{ _pro_Pic=value;}
			get{return _pro_Pic;}
		}
		#endregion Model

	}

	#region Model Const
	/// <summary>
	/// Product常量集合 。（属性说明自动提取数据库字段的描述信息）
	/// </summary>
	public static class Em_Product
	{
		#region 每个字段操作常用项


		/// <summary>
		/// 取前几项
		/// </summary>
		public static string TopNum
		{
			// Every key in this class is read-only and returns a literal. String literals are
			// interned, so each call returns the same string instance.
			get
			{
				return "TopNum";
			}
		}
		/// <summary>
		/// 取得第几页
		/// </summary>
		public static string CurrPage
		{
			// The five keys from TopNum to SortId are the same literals in Em_ProductCate and
			// Em_ProductPic, so a key read from any of the three classes compares equal to its
			// counterparts.
			get
			{
				return "CurrPage";
			}
		}
		/// <summary>
		/// 取得页面大小
		/// </summary>
		public static string PageSize
		{
			get
			{
				return "PageSize";
			}
		}
		/// <summary>
		/// 排序方式：0为升序，1为降序
		/// </summary>
		public static string SortType
		{
			get
			{
				return "SortType";
			}
		}
		/// <summary>
		/// 传入需要排序的字段名
		/// </summary>
		public static string SortId
		{
			get
			{
				return "SortId";
			}
		}


		#endregion


		/// <summary>
		/// As in Em_ProductCate, Id gets a Fuzzy key and no Begin or End keys, while the int ids
		/// below get Begin and End.
		/// </summary>
		public static string Id
		{
			get
			{
				return "Id";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string IdFuzzy
		{
			get
			{
				return "IdFuzzy";
			}
		}
		/// <summary>
		/// ProName's key matches its Product property name exactly, including the uppercase P.
		/// </summary>
		public static string ProName
		{
			get
			{
				return "ProName";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string ProNameFuzzy
		{
			get
			{
				return "ProNameFuzzy";
			}
		}
		public static string subcateId
		{
			get
			{
				return "subcateId";
			}
		}
		/// <summary>
		/// 数值的开始范围参数
		/// </summary>
		public static string subcateIdBegin
		{
			// Begin and End keys are the field key plus Begin or End, so subcateId gives
			// subcateIdBegin and subcateIdEnd.
			get
			{
				return "subcateIdBegin";
			}
		}
		/// <summary>
		/// 数值的结束范围参数，如没有此参数默认与Begin相等
		/// </summary>
		public static string subcateIdEnd
		{
			get
			{
				return "subcateIdEnd";
			}
		}
		public static string manuId
		{
			get
			{
				return "manuId";
			}
		}
		/// <summary>
		/// 数值的开始范围参数
		/// </summary>
		public static string manuIdBegin
		{
			get
			{
				return "manuIdBegin";
			}
		}
		/// <summary>
		/// 数值的结束范围参数，如没有此参数默认与Begin相等
		/// </summary>
		public static string manuIdEnd
		{
			get
			{
				return "manuIdEnd";
			}
		}
		/// <summary>
		/// The property is named ProId, like the Product property, but the literal is "proId" with
		/// a lowercase p, the same text as Em_ProductCate.proId and Em_ProductPic.proId. Under
		/// case-sensitive comparison only "proId" matches, and proIdBegin and proIdEnd follow the
		/// lowercase form.
		/// </summary>
		public static string ProId
		{
			get
			{
				return "proId";
			}
		}
		/// <summary>
		/// 数值的开始范围参数
		/// </summary>
		public static string proIdBegin
		{
			get
			{
				return "proIdBegin";
			}
		}
		/// <summary>
		/// 数值的结束范围参数，如没有此参数默认与Begin相等
		/// </summary>
		public static string proIdEnd
		{
			get
			{
				return "proIdEnd";
			}
		}
		/// <summary>
		/// 产品型号
		/// </summary>
		public static string proCate
		{
			get
			{
				return "proCate";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string proCateFuzzy
		{
			// Fuzzy keys are the field key with Fuzzy appended, so proCate gives proCateFuzzy;
			// keep both literals in step when renaming.
			get
			{
				return "proCateFuzzy";
			}
		}
		/// <summary>
		/// 品牌
		/// </summary>
		public static string brand
		{
			get
			{
				return "brand";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string brandFuzzy
		{
			get
			{
				return "brandFuzzy";
			}
		}
		/// <summary>
		/// 价格范围
		/// </summary>
		public static string price_Indication
		{
			get
			{
				return "price_Indication";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string price_IndicationFuzzy
		{
			get
			{
				return "price_IndicationFuzzy";
			}
		}
		/// <summary>
		/// 参考报价
		/// </summary>
		public static string quoted_Price
		{
			get
			{
				// The quoted text's numbers are kept as quoted_PriceBegin and quoted_PriceEnd,
				// so price filtering is on those, for example quoted_PriceBegin 1000.
				return "quoted_Price";
			}
		}
		/// <summary>
		/// 数值的开始范围参数
		/// </summary>
		public static string quoted_PriceBegin
		{
			// The literal quoted_PriceBegin is both the name of a Product property and what the
			// Begin pattern yields for quoted_Price, so the same text fits either reading.
			get
			{
				return "quoted_PriceBegin";
			}
		}
		/// <summary>
		/// 数值的结束范围参数，如没有此参数默认与Begin相等
		/// </summary>
		public static string quoted_PriceEnd
		{
			get
			{
				return "quoted_PriceEnd";
			}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public static string pro_Type
		{
			get
			{
				return "pro_Type";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string pro_TypeFuzzy
		{
			get
			{
				return "pro_TypeFuzzy";
			}
		}
		/// <summary>
		/// 最大打印尺寸
		/// </summary>
		public static string max_PrintSize
		{
			get
			{
				return "max_PrintSize";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string max_PrintSizeFuzzy
		{
			get
			{
				return "max_PrintSizeFuzzy";
			}
		}
		/// <summary>
		/// 打印速度
		/// </summary>
		public static string print_Speed
		{
			get
			{
				return "print_Speed";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string print_SpeedFuzzy
		{
			get
			{
				return "print_SpeedFuzzy";
			}
		}
		/// <summary>
		/// 最大分辨率
		/// </summary>
		public static string highest_Resolution
		{
			get
			{
				return "highest_Resolution";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string highest_ResolutionFuzzy
		{
			get
			{
				return "highest_ResolutionFuzzy";
			}
		}
		/// <summary>
		/// 硒鼓耗材类型
		/// </summary>
		public static string hc_Type
		{
			get
			{
				return "hc_Type";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string hc_TypeFuzzy
		{
			get
			{
				return "hc_TypeFuzzy";
			}
		}
		/// <summary>
		/// 耗材寿命
		/// </summary>
		public static string cartridge_Life
		{
			get
			{
				return "cartridge_Life";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string cartridge_LifeFuzzy
		{
			get
			{
				return "cartridge_LifeFuzzy";
			}
		}
		/// <summary>
		/// 首页打印时间
		/// </summary>
		public static string first_PageTime
		{
			get
			{
				return "first_PageTime";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string first_PageTimeFuzzy
		{
			get
			{
				return "first_PageTimeFuzzy";
			}
		}
		/// <summary>
		/// 月负荷
		/// </summary>
		public static string month_Duty_Cycle
		{
			get
			{
				return "month_Duty_Cycle";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string month_Duty_CycleFuzzy
		{
			get
			{
				return "month_Duty_CycleFuzzy";
			}
		}
		/// <summary>
		/// 网络打印
		/// </summary>
		public static string network_Printing
		{
			get
			{
				return "network_Printing";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string network_PrintingFuzzy
		{
			get
			{
				return "network_PrintingFuzzy";
			}
		}
		/// <summary>
		/// 双面打印
		/// </summary>
		public static string Two_sided_Printing
		{
			// Keys follow the Product property casing, so this one starts with an uppercase T,
			// like Two_sided_Printing, not the lowercase field _two_sided_Printing.
			get
			{
				return "Two_sided_Printing";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Two_sided_PrintingFuzzy
		{
			get
			{
				return "Two_sided_PrintingFuzzy";
			}
		}
		/// <summary>
		/// 输入托盘容量
		/// </summary>
		public static string Input_tray_capacity
		{
			get
			{
				return "Input_tray_capacity";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Input_tray_capacityFuzzy
		{
			get
			{
				return "Input_tray_capacityFuzzy";
			}
		}
		/// <summary>
		/// 内存容量
		/// </summary>
		public static string Memory
		{
			get
			{
				return "Memory";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string MemoryFuzzy
		{
			get
			{
				return "MemoryFuzzy";
			}
		}
		/// <summary>
		/// 标准配件
		/// </summary>
		public static string Standard_Accessories
		{
			get
			{
				return "Standard_Accessories";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Standard_AccessoriesFuzzy
		{
			get
			{
				return "Standard_AccessoriesFuzzy";
			}
		}
		/// <summary>
		/// 售后服务
		/// </summary>
		public static string After_sales_service
		{
			get
			{
				return "After_sales_service";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string After_sales_serviceFuzzy
		{
			get
			{
				return "After_sales_serviceFuzzy";
			}
		}
		/// <summary>
		/// 介质尺寸
		/// </summary>
		public static string Media_size
		{
			get
			{
				return "Media_size";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Media_sizeFuzzy
		{
			get
			{
				return "Media_sizeFuzzy";
			}
		}
		/// <summary>
		/// 介质主持
		/// </summary>
		public static string Media_weights
		{
			get
			{
				return "Media_weights";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Media_weightsFuzzy
		{
			get
			{
				return "Media_weightsFuzzy";
			}
		}
		/// <summary>
		/// 介质类型
		/// </summary>
		public static string Media_Type
		{
			get
			{
				return "Media_Type";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Media_TypeFuzzy
		{
			get
			{
				return "Media_TypeFuzzy";
			}
		}
		/// <summary>
		/// 硒鼓型号
		/// </summary>
		public static string Cartridge_Model
		{
			get
			{
				return "Cartridge_Model";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Cartridge_ModelFuzzy
		{
			get
			{
				return "Cartridge_ModelFuzzy";
			}
		}
		/// <summary>
		/// 外形Size
		/// </summary>
		public static string pro_Size
		{
			get
			{
				return "pro_Size";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string pro_SizeFuzzy
		{
			get
			{
				return "pro_SizeFuzzy";
			}
		}
		/// <summary>
		/// 重量
		/// </summary>
		public static string pro_weights
		{
			get
			{
				return "pro_weights";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string pro_weightsFuzzy
		{
			get
			{
				return "pro_weightsFuzzy";
			}
		}
		/// <summary>
		/// 适用系统
		/// </summary>
		public static string System_platform
		{
			get
			{
				return "System_platform";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string System_platformFuzzy
		{
			get
			{
				return "System_platformFuzzy";
			}
		}
		/// <summary>
		/// 电源电压
		/// </summary>
		public static string Supply_voltage
		{
			get
			{
				return "Supply_voltage";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Supply_voltageFuzzy
		{
			get
			{
				return "Supply_voltageFuzzy";
			}
		}
		/// <summary>
		/// 参数
		/// </summary>
		public static string parameters
		{
			// parameters, main_param and detail_param are separate Product properties with
			// separate keys, and only parameters has a Fuzzy key.
			get
			{
				return "parameters";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string parametersFuzzy
		{
			get
			{
				return "parametersFuzzy";
			}
		}
		/// <summary>
		/// 上市时间
		/// </summary>
		public static string Listing_Date
		{
			// Listing_Date is a string in Product, not a DateTime, and like the other text fields
			// it gets a Fuzzy key instead of Begin and End keys.
			get
			{
				return "Listing_Date";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Listing_DateFuzzy
		{
			get
			{
				return "Listing_DateFuzzy";
			}
		}
		/// <summary>
		/// 包装单
		/// </summary>
		public static string Packing_list
		{
			get
			{
				return "Packing_list";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Packing_listFuzzy
		{
			get
			{
				return "Packing_listFuzzy";
			}
		}
		/// <summary>
		/// 保修政策
		/// </summary>
		public static string Warranty_Policy
		{
			get
			{
				return "Warranty_Policy";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Warranty_PolicyFuzzy
		{
			get
			{
				return "Warranty_PolicyFuzzy";
			}
		}
		/// <summary>
		/// 保修时限
		/// </summary>
		public static string Warranty_time
		{
			get
			{
				return "Warranty_time";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Warranty_timeFuzzy
		{
			get
			{
				return "Warranty_timeFuzzy";
			}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public static string Warranty_remark
		{
			get
			{
				return "Warranty_remark";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Warranty_remarkFuzzy
		{
			get
			{
				return "Warranty_remarkFuzzy";
			}
		}
		/// <summary>
		/// 客服电话
		/// </summary>
		public static string Customer_service_phone
		{
			get
			{
				return "Customer_service_phone";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string Customer_service_phoneFuzzy
		{
			get
			{
				return "Customer_service_phoneFuzzy";
			}
		}
		/// <summary>
		/// 电话备注
		/// </summary>
		public static string tel_remark
		{
			// tel_remark starts lowercase in both its key and its property, unlike
			// Customer_service_phone just above.
			get
			{
				return "tel_remark";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string tel_remarkFuzzy
		{
			get
			{
				return "tel_remarkFuzzy";
			}
		}
		/// <summary>
		/// 详情描述
		/// </summary>
		public static string Details
		{
			// Details has an uppercase D in its key and property, while its field is _details.
			get
			{
				return "Details";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string DetailsFuzzy
		{
			get
			{
				return "DetailsFuzzy";
			}
		}
		/// <summary>
		/// 产品图片
		/// </summary>
		public static string pro_Pic
		{
			get
			{
				// A new Product property needs its key here and, for text filtered by parts, a
				// Fuzzy key too.
				return "pro_Pic";
			}
		}
		/// <summary>
		/// 匹配方式：Eq=等于，Eg=大于等于，El=小于等于，Df=区间，Id=大于，Il=小于，In=包含于，Fy=模糊查询，Le=长度相等(注：只有字符串可以用Le、Lm、Ln、Lb等函数)，Lm=长度最大值，Ln=长度最小值，Lb=长度区间
		/// </summary>
		public static string pro_PicFuzzy
		{
			// pro_PicFuzzy is the last Fuzzy key; the three keys after it have no Fuzzy, Begin or
			// End companions.
			get
			{
				return "pro_PicFuzzy";
			}
		}
		/// <summary>
		/// 主要参数
		/// </summary>
		public static string main_param
		{
			get
			{
				// main_param comes between pro_Price and detail_param in Product but is placed
				// here after pro_Pic. Key order in this class has no effect, because each getter
				// stands alone.
				return "main_param";
			}
		}
		/// <summary>
		/// 详细参数
		/// </summary>
		public static string detail_param
		{
			get
			{
				// detail_param, like main_param, has no Fuzzy key.
				return "detail_param";
			}
		}
		/// <summary>
		/// 价格
		/// </summary>
		public static string pro_Price
		{
			get
			{
				// There is no pro_PriceBegin or pro_PriceEnd literal here, so a range on pro_Price
				// has no key of its own in this class.
				return "pro_Price";
			}
		}
	}
	#endregion Model
}

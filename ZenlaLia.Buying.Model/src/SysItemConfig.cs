/*
 * Holds the settings for one kind of procurement item. Qualifications, samples, consultation and
 * viewing of results are each an int switch with a matching description text, and there is also an
 * audit mode. It is keyed by a string Id and hashes every field except Id for ModelBase's Equals.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class SysItemConfig:ModelBase<string>
	{
		private string _name=String.Empty;
		private string _description=null;
		/// <summary>
		/// Each int switch (_qualify, _sample, _consult, _showResult) starts at 0, and its
		/// description field starts null. The code does not tie the two together, so a description
		/// can be set while its switch is still 0.
		/// </summary>
		private int _qualify=0;
		private string _qualifyDesc=null;
		private int _sample=0;
		private string _sampleDesc=null;
		private int _consult=0;
		private string _consultDesc=null;
		private int _showResult=0;
		private string _resultDesc=null;
		/// <summary>
		/// The property's comment gives 0 for pre-audit and 1 for post-audit, but nothing here
		/// limits the value to those two.
		/// </summary>
		private int _auditWay=0;

		public SysItemConfig()
		{
		}

		/// <summary>
		/// Appends the eleven fields in declaration order after the type name. A null description
		/// adds nothing to the text, so a config with a null description hashes the same as one
		/// with an empty description.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._name);
			sb.Append(this._description);
			sb.Append(this._qualify);
			sb.Append(this._qualifyDesc);
			sb.Append(this._sample);
			sb.Append(this._sampleDesc);
			sb.Append(this._consult);
			sb.Append(this._consultDesc);
			sb.Append(this._showResult);
			sb.Append(this._resultDesc);
			sb.Append(this._auditWay);
			return sb.ToString().GetHashCode();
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
		/// 描述
		/// </summary>
		public string Description
		{
			get{return _description;}
			set{_description=value;}
		}
		/// <summary>
		/// 资质
		/// </summary>
		public int Qualify
		{
			get{return _qualify;}
			set{_qualify=value;}
		}
		/// <summary>
		/// 资质说明
		/// </summary>
		public string QualifyDesc
		{
			get{return _qualifyDesc;}
			set{_qualifyDesc=value;}
		}
		/// <summary>
		/// 样品
		/// </summary>
		public int Sample
		{
			get{return _sample;}
			set{_sample=value;}
		}
		/// <summary>
		/// 样品说明
		/// </summary>
		public string SampleDesc
		{
			get{return _sampleDesc;}
			set{_sampleDesc=value;}
		}
		/// <summary>
		/// 是否可以咨询
		/// </summary>
		public int Consult
		{
			get{return _consult;}
			set{_consult=value;}
		}
		/// <summary>
		/// 可能会有询问的内容
		/// </summary>
		public string ConsultDesc
		{
			get{return _consultDesc;}
			set{_consultDesc=value;}
		}
		/// <summary>
		/// 是否允许查看中标情况
		/// </summary>
		public int ShowResult
		{
			get{return _showResult;}
			set{_showResult=value;}
		}
		/// <summary>
		/// 可能会有查看中标的内容
		/// </summary>
		public string ResultDesc
		{
			get{return _resultDesc;}
			set{_resultDesc=value;}
		}
		/// <summary>
		/// 审核方式 0代表预审 1后审
		/// </summary>
		public int AuditWay
		{
			get{return _auditWay;}
			set{_auditWay=value;}
		}
	}
}

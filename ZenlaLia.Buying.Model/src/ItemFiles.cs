/*
 * Describes one uploaded file: a type code, an owner, name, extension, stored path, content
 * length, uploader, upload time and upload IP, keyed by a string Id. As in the other models, its
 * hash covers every field except Id and feeds ModelBase's Equals when both Ids are null.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class ItemFiles:ModelBase<string>
	{
		private int _type=0;
		private string _owner="00000000-0000-0000-0000-000000000000";
		/// <summary>
		/// Unlike _extension and _path, which start empty, the file name starts null, so code that
		/// reads FileName on a fresh object must handle null.
		/// </summary>
		private string _fileName=null;
		private string _extension=String.Empty;
		private string _path=String.Empty;
		/// <summary>
		/// Because this is an int, the largest length it can hold is int.MaxValue (2,147,483,647).
		/// </summary>
		private int _contentLength=0;
		private string _u_Id="00000000-0000-0000-0000-000000000000";
		private DateTime _upTime=DateTime.Now;
		private string _upIp=String.Empty;

		public ItemFiles()
		{
		}

		/// <summary>
		/// The hash text is the type name followed by the nine fields in declaration order, with no
		/// separators. UpTime is written in current-culture format.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._type);
			sb.Append(this._owner);
			sb.Append(this._fileName);
			sb.Append(this._extension);
			sb.Append(this._path);
			sb.Append(this._contentLength);
			sb.Append(this._u_Id);
			sb.Append(this._upTime);
			sb.Append(this._upIp);
			return sb.ToString().GetHashCode();
		}
		/// <summary>
		/// 文件类型
		/// </summary>
		public int Type
		{
			get{return _type;}
			set{_type=value;}
		}
		/// <summary>
		/// 所有者
		/// </summary>
		public string Owner
		{
			get{return _owner;}
			set{_owner=value;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string FileName
		{
			get{return _fileName;}
			set{_fileName=value;}
		}
		/// <summary>
		/// 扩展名
		/// </summary>
		public string Extension
		{
			get{return _extension;}
			set{_extension=value;}
		}
		/// <summary>
		/// 路径
		/// </summary>
		public string Path
		{
			get{return _path;}
			set{_path=value;}
		}
		/// <summary>
		/// 长度
		/// </summary>
		public int ContentLength
		{
			get{return _contentLength;}
			set{_contentLength=value;}
		}
		/// <summary>
		/// 上传人
		/// </summary>
		public string U_Id
		{
			get{return _u_Id;}
			set{_u_Id=value;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public DateTime UpTime
		{
			get{return _upTime;}
			set{_upTime=value;}
		}
		/// <summary>
		/// 上传IP
		/// </summary>
		public string UpIp
		{
			get{return _upIp;}
			set{_upIp=value;}
		}
	}
}

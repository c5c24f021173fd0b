/*
 * Holds one chat message between a sender and a receiver, keyed by a long Id from ModelBase. Its
 * hash is built from every field except Id, and ModelBase's Equals falls back on that hash when
 * both records still have the default Id.
 */
using System;
using System.Text;

namespace ZenlaLia.Buying.Model
{
     public class ChatRecords:ModelBase<long>
	{
		private string _sender="00000000-0000-0000-0000-000000000000";
		private string _receiver="00000000-0000-0000-0000-000000000000";
		private string _message=String.Empty;
		/// <summary>
		/// Set from the local clock when the object is built, so a record whose SendTime is never
		/// assigned carries its construction time.
		/// </summary>
		private DateTime _sendTime=DateTime.Now;
		private string _ip=null;
		private string _bI_Id=null;
		private int _readed=0;

		public ChatRecords()
		{
		}

		/// <summary>
		/// Joins the type's full name and each field's text with no separator, then hashes the
		/// result. A null field adds nothing, so a null and an empty Ip hash alike, and changing
		/// any field changes the hash.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._sender);
			sb.Append(this._receiver);
			sb.Append(this._message);
			sb.Append(this._sendTime);
			sb.Append(this._ip);
			sb.Append(this._bI_Id);
			sb.Append(this._readed);
			return sb.ToString().GetHashCode();
		}
		/// <summary>
		/// 发送人
		/// </summary>
		public string Sender
		{
			get{return _sender;}
			set{_sender=value;}
		}
		/// <summary>
		/// 接收人
		/// </summary>
		public string Receiver
		{
			get{return _receiver;}
			set{_receiver=value;}
		}
		/// <summary>
		/// 发送的信息
		/// </summary>
		public string Message
		{
			get{return _message;}
			set{_message=value;}
		}
		/// <summary>
		/// 发送时间
		/// </summary>
		public DateTime SendTime
		{
			get{return _sendTime;}
			set{_sendTime=value;}
		}
		/// <summary>
		/// 发送人IP
		/// </summary>
		public string Ip
		{
			get{return _ip;}
			set{_ip=value;}
		}
		/// <summary>
		/// 关联邻用品ID
		/// </summary>
		public string BI_Id
		{
			get{return _bI_Id;}
			set{_bI_Id=value;}
		}
		/// <summary>
		/// 是否被阅读过
		/// </summary>
		public int Readed
		{
			get{return _readed;}
			set{_readed=value;}
		}
	}
}

using System;

namespace ZenlaLia.Buying.Model
{
	public abstract partial class ModelBase<T> : ZenlaLia.Buying.Model.IModelBase<T>,System.ICloneable
	{
		protected ModelBase()
		{

		}

		private T _id=default(T);

		public abstract override int GetHashCode();

		/// <summary>
		/// Equal only for the same runtime type, and then when MatchingIds holds or, for two
		/// unsaved records (neither has an Id), the field hash codes agree.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj!=null) && (obj.GetType()==this.GetType())
				&& (this.MatchingIds((ModelBase<T>)obj) ||
				Equals(Id, default(T)) && Equals(((ModelBase<T>)obj).Id, default(T)) && this.MatchingHashCodes(obj));
		}

		protected virtual bool MatchingHashCodes(object obj)
		{
			return this.GetHashCode().Equals(obj.GetHashCode());
		}

		/// <summary>
		/// 唯一标识
		/// </summary>
		public virtual T Id
		{
			get {return _id;}
			set {_id=value;}
		}

		public virtual object Clone()
		{
			// Shallow copy that keeps Id.
			return this.MemberwiseClone();
		}

	}
}

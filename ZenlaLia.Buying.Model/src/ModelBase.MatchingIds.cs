namespace ZenlaLia.Buying.Model
{
	public abstract partial class ModelBase<T>
	{
		/// <summary>
		/// True when both records carry the same Id and it is not the default (an unsaved record
		/// has no Id to match on).
		/// </summary>
		protected virtual bool MatchingIds(ModelBase<T> obj)
		{
			return !Equals(Id, default(T)) && Equals(Id, obj.Id);
		}
	}
}

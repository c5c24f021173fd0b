namespace ValtaVel.Database.Transaction
{
    /// <summary>
    /// A transaction opened on a session; IsActive until it is committed or rolled back.
    /// </summary>
    public interface ITransaction
    {
        bool IsActive { get; }
    }
}

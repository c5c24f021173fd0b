namespace ValtaVel.Database
{
    /// <summary>
    /// Which configured connection a session uses: a master for writes and transactions, a slave
    /// for reads. Main/Slive are the same pair under the names ZenlaLia.Buying uses.
    /// </summary>
    public enum SessionTypes
    {
        DefaultMaster = 0,
        DefaultSlave = 1,
        Main = DefaultMaster,
        Slive = DefaultSlave
    }
}

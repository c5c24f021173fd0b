using System;

namespace ValtaVel.Database
{
    /// <summary>
    /// One page of a query: the caller sets PageSize and CurrPage, the session fills Counts
    /// (all matching rows) and PageCount.
    /// </summary>
    [Serializable]
    public class PageStructure
    {
        public int PageSize { get; set; }
        public int CurrPage { get; set; }
        public int Counts { get; set; }
        public int PageCount { get; set; }
    }
}

using System.Collections.Generic;

namespace ValtaVel.Database.Collection
{
    /// <summary>
    /// The rows of a query, each a map from column name to value.
    /// </summary>
    public class MapResult : List<Dictionary<string, object>>
    {
    }
}

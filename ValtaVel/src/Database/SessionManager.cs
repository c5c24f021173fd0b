using System.Configuration;

namespace ValtaVel.Database
{
    /// <summary>
    /// Makes the sessions of the configured connections: the connectionStrings entries
    /// "DefaultMaster" and "DefaultSlave" (name, providerName, connectionString).
    /// </summary>
    public class SessionManager
    {
        private static readonly SessionManager _instance = new SessionManager();

        public static SessionManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Null when the type's connection is not configured.
        /// </summary>
        public IDataSession CreateSession(SessionTypes type)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[type == SessionTypes.DefaultMaster ? "DefaultMaster" : "DefaultSlave"];
            return settings == null ? null : new DataSession(settings);
        }
    }
}

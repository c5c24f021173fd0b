using System;

namespace ValtaVel.Database
{
    /// <summary>
    /// Makes the sessions of the configured connections.
    /// </summary>
    public class SessionManager
    {
        private static readonly SessionManager _instance = new SessionManager();

        public static SessionManager Instance
        {
            get { return _instance; }
        }

        public IDataSession CreateSession(SessionTypes type)
        {
            throw new NotImplementedException();
        }
    }
}

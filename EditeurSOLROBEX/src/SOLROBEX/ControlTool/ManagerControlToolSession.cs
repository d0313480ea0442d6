using System.Collections.Generic;

namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Les sessions d'un même lancement des outils de contrôle.
    /// </summary>
    public class ManagerControlToolSession
    {
        private readonly List<ControlToolSession> _sessions = new List<ControlToolSession>();

        public void AddHandler(ControlToolSession session)
        {
            lock (_sessions)
                _sessions.Add(session);
        }
    }
}

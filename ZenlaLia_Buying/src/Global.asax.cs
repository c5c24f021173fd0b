using System;
using log4net.Config;

namespace ZenlaLia_Buying
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Configures log4net from the application configuration once, when the application starts.
        /// </summary>
        protected void Application_Start(Object sender, EventArgs e)
        {
            XmlConfigurator.Configure();
        }
    }
}

using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// ConfigKeyBusinessFactory
    /// </summary>
    public class ConfigKeyBusinessFactory : IConfigKeyBusinessFactory
    {


        #region IConfigKeyBusinessFactory 成员

        /// <summary>
        /// Create a new ConfigKeyBusiness
        /// </summary>
        /// <returns>Return a new ConfigKeyBusiness</returns>
        public IConfigKeyBusiness CreateConfigKeyBusiness()
        {
            // Returns a new ConfigKeyBusiness on every call and does not derive from
            // BusinessFactory.
            return new ConfigKeyBusiness();
        }

        #endregion
    }
}

using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// ChatRecordsBusinessFactory
    /// </summary>
    public class ChatRecordsBusinessFactory : BusinessFactory, IChatRecordsBusinessFactory
    {


        #region IChatRecordsBusinessFactory 成员

        /// <summary>
        /// Create a new ChatRecordsBusiness
        /// </summary>
        /// <returns>Return a new ChatRecordsBusiness</returns>
        public IChatRecordsBusiness CreateChatRecordsBusiness()
        {
            // Returns a new ChatRecordsBusiness on every call. No instance or session is shared.
            return new ChatRecordsBusiness();
        }

        #endregion
    }
}

/*
 * Hands out an IChatRecordsBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IChatRecordsBusinessFactory
    {
        IChatRecordsBusiness CreateChatRecordsBusiness();
    }
}

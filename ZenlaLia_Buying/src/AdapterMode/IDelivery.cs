/*
 * Delivery contract that DeliveryAdapter fulfils by calling an Adapter.
 */
namespace ZenlaLia_Buying.AdapterMode
{
    interface IDelivery
    {
        bool Send();
    }
}

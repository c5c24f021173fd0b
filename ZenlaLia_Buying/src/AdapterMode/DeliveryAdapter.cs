/*
 * Lets any Adapter stand in where an IDelivery is needed, passing Send straight through to
 * SendOrder.
 */
namespace ZenlaLia_Buying.AdapterMode
{
    public class DeliveryAdapter : IDelivery
    {
        private Adapter _adapter;
        public DeliveryAdapter(Adapter adapter)
        {
            _adapter = adapter;
        }

        public bool Send()
        {
            return _adapter.SendOrder();
        }
    }
}

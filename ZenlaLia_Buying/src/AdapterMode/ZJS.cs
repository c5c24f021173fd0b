/*
 * Adapter subclass whose SendOrder always reports success and does nothing else.
 */
namespace ZenlaLia_Buying.AdapterMode
{
    public class ZJS:Adapter
    {
        public override bool SendOrder()
        {
            return true;
        }
    }
}

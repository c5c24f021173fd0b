/*
 * Adapter subclass whose SendOrder does nothing but return true.
 */
namespace ZenlaLia_Buying.AdapterMode
{
    public class SF:Adapter
    {
        public override bool SendOrder()
        {
            return true;
        }
    }
}

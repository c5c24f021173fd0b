/*
 * Adapter subclass; SendOrder returns true and has no other effect.
 */
namespace ZenlaLia_Buying.AdapterMode
{
    public class YD:Adapter
    {
        public override bool SendOrder()
        {
            return true;
        }
    }
}

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// Creates IBuyingRequestBusiness instances for callers.
    /// </summary>
    public interface IBuyingRequestBusinessFactory
    {
        IBuyingRequestBusiness CreateBuyingRequestBusiness();
    }
}

/*
 * Abstracts how callers obtain an IAreaBusiness, through one CreateAreaBusiness method.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IAreaBusinessFactory
    {
        IAreaBusiness CreateAreaBusiness();
    }
}

/*
 * Declares string-keyed BuyingCount operations: get, insert, update, delete and list queries on
 * top of IBusinessBase.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IBuyingCountBusiness : IBusinessBase<BuyingCount, string>
    {
        BuyingCount GetById(string id);

        object Insert(BuyingCount entity);

        /// <summary>
        /// Spelled UpDate, which is a name separate from the inherited Update overloads.
        /// </summary>
        int UpDate(BuyingCount entity);

        int UpDateClick(string id);

        int Delete(BuyingCount entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query) and hides it here.
        /// </summary>
        int Delete(string id);


        IList<BuyingCount> GetAllBuyingCountBy();

        IList<BuyingCount> GetAllBuyingCountBy(object objQuery);

        IList<BuyingCount> GetAllBuyingCountBy(object objQuery, PageStructure page);

    }
}

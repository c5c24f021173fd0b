/*
 * Declares string-keyed BuyingRequest operations on top of IBusinessBase. Besides CRUD and paged
 * lists, it adds counting, ordered paging, and several selections driven by an int or a Hashtable.
 * Two of them return a DataSet instead of entities.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IBuyingRequestBusiness : IBusinessBase<BuyingRequest, string>
    {
        BuyingRequest GetById(string id);

        object Insert(BuyingRequest entity);

        /// <summary>
        /// Returns a bool, while UpDate returns an int.
        /// </summary>
        bool UpdateById(Hashtable table);

        int UpDate(BuyingRequest entity);

        int Delete(BuyingRequest entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query) and hides it here.
        /// </summary>
        int Delete(string id);

        IList<BuyingRequest> GetAllBuyingRequestBy();

        IList<BuyingRequest> GetAllBuyingRequestBy(object objQuery);

        IList<BuyingRequest> GetAllBuyingRequestBy(object objQuery, PageStructure page);

        IList<BuyingRequest> GetByPage(Hashtable table, PageStructure page);

        IList<BuyingRequest> GetByPageByOrder(Hashtable table, PageStructure ps);
        /// <summary>
        /// Counts by a user id string and an int state, returning an int.
        /// </summary>
        int CountInfo(string uid, int state);

        /// <summary>
        /// Returns raw DataSet rows rather than BuyingRequest entities, as GetRecommend also does.
        /// </summary>
        DataSet GetBuyingRequest_Sort(int num);

        IList<BuyingRequest> GetBuyNum(int num);

        DataSet GetRecommend(int num);

        IList<BuyingRequest> GetJinji();

        IList<BuyingRequest> GetBuyingRequestsByCustomTime(Hashtable table);

        IList<BuyingRequest> GetBuyingForCement(Hashtable table);
    }
}

/*
 * Declares ProductType operations keyed by an int on top of IBusinessBase. These cover id
 * generation from a pid, counting by a Hashtable, and get, insert, update, delete and list calls.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IProductTypeBusiness : IBusinessBase<ProductType, int>
    {
        /// <summary>
        /// Takes an int pid and returns an int id.
        /// </summary>
        int GenerateId(int pid);

        ProductType GetById(int id);

        int GetCount(Hashtable table);

        object Insert(ProductType entity);

        /// <summary>
        /// Spelled UpDate, which is a name separate from the inherited Update overloads.
        /// </summary>
        int UpDate(ProductType entity);

        int Delete(ProductType entity);

        int Delete(int id);


        IList<ProductType> GetAllProductTypeBy();

        IList<ProductType> GetAllProductTypeBy(object objQuery);

        IList<ProductType> GetAllProductTypeBy(object objQuery, PageStructure page);

    }
}

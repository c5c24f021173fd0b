/*
 * Declares string-keyed ItemFiles operations on top of IBusinessBase. Most of its list queries
 * return List, but the paged Hashtable query returns IList.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IItemFilesBusiness : IBusinessBase<ItemFiles, string>
    {
        ItemFiles GetById(string id);

        object Insert(ItemFiles entity);

        int Update(ItemFiles entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(ItemFiles entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface.
        /// </summary>
        int Delete(string id);

        /// <summary>
        /// Deletes by an owner id string instead of the file's own id.
        /// </summary>
        int DeleteByOwnerId(string id);

        List<ItemFiles> GetAllItemFiles();

        List<ItemFiles> GetAllItemFiles(object objQuery);

        List<ItemFiles> GetAllItemFiles(object objQuery, PageStructure page);

        IList<ItemFiles> GetAllItemFilesByPage(System.Collections.Hashtable table, PageStructure page);

    }
}

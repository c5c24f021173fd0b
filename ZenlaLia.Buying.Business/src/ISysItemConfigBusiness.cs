/*
 * Declares string-keyed SysItemConfig operations on top of IBusinessBase. These cover typed and
 * Hashtable updates, delete, and plain or paged list queries.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface ISysItemConfigBusiness : IBusinessBase<SysItemConfig, string>
    {
        SysItemConfig GetById(string id);

        object Insert(SysItemConfig entity);

        int Update(SysItemConfig entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(SysItemConfig entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface. One public Delete(string) in a class serves both.
        /// </summary>
        int Delete(string id);


        IList<SysItemConfig> GetAllSysItemConfig();

        IList<SysItemConfig> GetAllSysItemConfig(object objQuery);

        IList<SysItemConfig> GetAllSysItemConfig(object objQuery, PageStructure page);

        IList<SysItemConfig> GetAllSysItemConfigByPage(System.Collections.Hashtable table, PageStructure page);

    }
}

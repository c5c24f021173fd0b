/*
 * Declares ConfigKey operations keyed by an int on top of IBusinessBase. These cover id generation
 * from a pid, counting by a Hashtable, and get, insert, update, delete and list calls.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IConfigKeyBusiness : IBusinessBase<ConfigKey, int>
    {
        /// <summary>
        /// Takes an int pid and returns an int id.
        /// </summary>
        int GenerateId(int pid);
        /// <summary>
        /// Returns a bool, while UpDate returns an int.
        /// </summary>
        bool UpdateById(Hashtable table);
        ConfigKey GetById(int id);
        int GetCount(Hashtable table);
        object Insert(ConfigKey entity);

        int UpDate(ConfigKey entity);

        int Delete(ConfigKey entity);

        int Delete(int id);


        IList<ConfigKey> GetAllConfigKeyBy();

        IList<ConfigKey> GetAllConfigKeyBy(object objQuery);

        IList<ConfigKey> GetAllConfigKeyBy(object objQuery, PageStructure page);
    }
}

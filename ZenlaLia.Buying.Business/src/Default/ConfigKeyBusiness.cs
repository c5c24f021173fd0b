using System;
using System.Collections;
using System.Collections.Generic;
using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using ValtaVel.Utils;
using ValtaVel.Database.Collection;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// ConfigKeyBusiness
    /// </summary>
    public class ConfigKeyBusiness : BusinessBase<ConfigKey, Int32>, IConfigKeyBusiness
    {
        #region IConfigKeyBusiness 成员

        /// <summary>
        /// public int GenerateId(int pid)
        /// </summary>
        /// <returns>int</returns>
        public int GenerateId(int pid)
        {
            // A pid of 0 is replaced by 90 before the suffix is appended.
            if (pid == 0)
                pid = 90;
            // Seeded from a new Guid, so calls made close together draw different values.
            Random r = new Random(Guid.NewGuid().GetHashCode());
            // Next(0, 99) yields 0 to 98, so 99 never appears as a suffix.
            int num = r.Next(0, 99);
            // Single-digit suffixes are padded to two digits. With pid 12, num 5 gives 1205 and
            // num 47 gives 1247.
            if (num < 10)
                num = Convert.ToInt32(pid + "0" + num);
            else
                num = Convert.ToInt32(pid.ToString() + num);
            // The result is not checked against existing ids. A large pid can make Convert.ToInt32
            // throw OverflowException.
            return num;
        }
        

        /// <summary>
        /// public bool UpdateById(Hashtable table)
        /// </summary>
        /// <returns>bool</returns>
        public bool UpdateById(Hashtable table)
        {
            return Update("ConfigKey.ConfigKey_UpdateById", table) > 0;
        }
        /// <summary>
        /// public ConfigKey GetById(Int32 id)
        /// </summary>
        /// <returns>ConfigKey</returns>
        public ConfigKey GetById(Int32 id)
        {
            if (id == 0)
                throw new ArgumentException("Invalid_Id_Value");
            return GetById("ConfigKey.ConfigKey_GetById", id);
        }
        public int GetCount(Hashtable table)
        {
          // A null scalar result becomes 0.
          return  Convert.ToInt32(this.QueryForScalar("ConfigKey.ConfigKey_GetCount", table));
        }
        /// <summary>
        /// Insert a new ConfigKey into ConfigKey table
        /// </summary>
        /// <returns>Return the index of the new ConfigKey in ConfigKey table </returns>
        public object Insert(ConfigKey entity)
        {
            // Id 0 is rejected, so the caller must supply an id, for example one from GenerateId,
            // before inserting.
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Insert("ConfigKey.ConfigKey_Insert", entity);
        }


        /// <summary>
        /// Update in ConfigKey
        /// </summary>
        /// <returns>Return the updated count of the records</returns>
        public int UpDate(ConfigKey entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Update("ConfigKey.ConfigKey_Update", entity);
        }

        /// <summary>
        /// Delete a instance in ConfigKey,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(ConfigKey entity)
        {
            if (entity.Id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }
            return Delete("ConfigKey.ConfigKey_Delete", entity);
        }

        /// <summary>
        /// Delete a instance in ConfigKey,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(Int32 id)
        {
            if (id == 0)
            {
                throw new ArgumentException("Invalid_Id_Value");
            }

            // A stub entity holding only the Id is passed to the delete statement.
            ConfigKey entity = new ConfigKey { Id = id };
            return Delete("ConfigKey.ConfigKey_Delete", entity);
        }

        /// <summary>
        /// Gets the whole ConfigKeys from ConfigKey
        /// </summary>
        /// <returns>Return a list of ConfigKey</returns>
        public IList<ConfigKey> GetAllConfigKeyBy()
        {
            return GetAllConfigKeyBy(null);
        }

        /// <summary>
        /// Gets the whole ConfigKeys from ConfigKey
        /// </summary>
        /// <returns>Return a list of ConfigKey</returns>
        public IList<ConfigKey> GetAllConfigKeyBy(object objQuery)
        {
            return GetAllConfigKeyBy(objQuery, null);
        }

        /// <summary>
        /// Gets the whole ConfigKeys from ConfigKey
        /// </summary>
        /// <returns>Return a list of ConfigKey</returns>
        public IList<ConfigKey> GetAllConfigKeyBy(object objQuery, PageStructure page)
        {
            return QueryForList("ConfigKey.ConfigKey_GetAll", objQuery, page);
        }
        #endregion
    }
}

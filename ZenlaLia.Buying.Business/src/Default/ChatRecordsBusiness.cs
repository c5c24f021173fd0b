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
    /// ChatRecordsBusiness
    /// </summary>
    public class ChatRecordsBusiness : BusinessBase<ChatRecords, Int64>, IChatRecordsBusiness
    {
        #region IChatRecordsBusiness 成员

        /// <summary>
        /// public ChatRecords GetById(Int64 id)
        /// </summary>
        /// <returns>ChatRecords</returns>
        public ChatRecords GetById(Int64 id)
        {
            // Numeric ids treat 0 as unset and throw BusinessException.
            if (id == 0)
                throw new BusinessException("Invalid_Id_Value");
            return GetById("ChatRecords.ChatRecords_GetById", id);
        }
        /// <summary>
        /// Insert a new ChatRecords into ChatRecords table
        /// </summary>
        /// <returns>Return the index of the new ChatRecords in ChatRecords table </returns>
        public object Insert(ChatRecords entity)
        {
            // Insert has no id check, unlike Update and Delete, so an entity with Id 0 is passed
            // through.
            return Insert("ChatRecords.ChatRecords_Insert", entity);
        }


        /// <summary>
        /// Update in ChatRecords
        /// </summary>
        /// <returns>Return the updated count of the records</returns>
        public int Update(ChatRecords entity)
        {
            if (entity.Id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return Update("ChatRecords.ChatRecords_Update", entity);
        }

        /// <summary>
        /// public int UpdateSomeVal(Hashtable entity)
        /// </summary>
        /// <returns>int</returns>
        public int UpdateSomeVal(Hashtable entity)
        {
            // Returns the affected row count. The Hashtable keys must match the statement's
            // parameters.
            return Update("ChatRecords.ChatRecords_UpdateSomeVal", entity);
        }

        /// <summary>
        /// Delete a instance in ChatRecords,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(ChatRecords entity)
        {
            if (entity.Id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return Delete("ChatRecords.ChatRecords_Delete", entity);
        }

        /// <summary>
        /// Delete a instance in ChatRecords,and return the deleted record count
        /// </summary>
        /// <returns>Return the deleted count of the records</returns>
        public int Delete(Int64 id)
        {
            if (id == 0)
            {
                throw new BusinessException("Invalid_Id_Value");
            }

            // A stub object holding only the Id is built for the delete statement's parameter.
            ChatRecords entity = new ChatRecords { Id = id };
            return Delete("ChatRecords.ChatRecords_Delete", entity);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecords()
        {
            return GetAllChatRecords(null);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecords(object objQuery)
        {
            return GetAllChatRecords(objQuery, null);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecords(object objQuery, PageStructure page)
        {
            return QueryForList("ChatRecords.ChatRecords_GetAll", objQuery, page);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecordsByBuyingItemId(String id)
        {
            return GetAllChatRecordsByBuyingItemId(id, null);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecordsByBuyingItemId(String id, PageStructure page)
        {
            Hashtable objEntity = new Hashtable(1);
            // The key BI_Id must match the parameter name used by the GetAll statement.
            objEntity.Add("BI_Id", id);
            return GetAllChatRecordsByBuyingItem(objEntity, page);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecordsByBuyingItem(BuyingItem objEntity)
        {
            Hashtable objQuery = new Hashtable(1);
            // A null objEntity throws NullReferenceException before any query runs.
            objQuery.Add("BI_Id", objEntity.Id);
            return GetAllChatRecordsByBuyingItem(objQuery, null);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecordsByBuyingItem(Hashtable objEntity, PageStructure page)
        {
            return GetAllChatRecords(objEntity, page);
        }

        /// <summary>
        /// Gets the whole ChatRecordss from ChatRecords where user id is specified in BuyingItem
        /// </summary>
        /// <returns>Return a list of ChatRecords</returns>
        public IList<ChatRecords> GetAllChatRecordsByPage(Hashtable table, PageStructure page)
        {
            // The keys are set over any already there, so a table can be passed on each call. The
            // caller's table is changed.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            return this.QueryForList("ChatRecords.ChatRecords_GetByPage", table, page);
        }

        /// <summary>
        /// 获取当前用户最新信息
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public IList<ChatRecords> GetChatRecordsOfNewest(Hashtable table)
        {
           // No page is passed, so the row limit comes from the statement and the table.
           return  this.QueryForList("ChatRecords.ChatRecords_GetNewest", table);
        }


        /// <summary>
        /// 获得该求购信息的留言
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public IList<ChatRecords> GetChatRecordsForHistory(Hashtable table)
        {
          return  this.QueryForList("ChatRecords.ChatRecords_GetChatRecordsForHistory", table);
        }
        #endregion
    }
}

/*
 * Declares ChatRecords operations keyed by a long id on top of IBusinessBase. It adds history and
 * newest-record queries that take a Hashtable, plus lists filtered by a linked BuyingItem. That
 * BuyingItem is identified by a string id even though chat records use long keys.
 */
using System.Collections;
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IChatRecordsBusiness : IBusinessBase<ChatRecords, long>
    {
        ChatRecords GetById(long id);

        object Insert(ChatRecords entity);

        int Update(ChatRecords entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(ChatRecords entity);

        int Delete(long id);

        /// <summary>
        /// Unpaged query whose filter comes entirely from the Hashtable, as with
        /// GetChatRecordsOfNewest.
        /// </summary>
        IList<ChatRecords> GetChatRecordsForHistory(Hashtable table);

        IList<ChatRecords> GetChatRecordsOfNewest(Hashtable table);

        IList<ChatRecords> GetAllChatRecords();

        IList<ChatRecords> GetAllChatRecords(object objQuery);

        IList<ChatRecords> GetAllChatRecords(object objQuery, PageStructure page);

        IList<ChatRecords> GetAllChatRecordsByPage(System.Collections.Hashtable table, PageStructure page);

        /// <summary>
        /// Takes the BuyingItem's string id, not a long chat record key.
        /// </summary>
        IList<ChatRecords> GetAllChatRecordsByBuyingItemId(string id);

        IList<ChatRecords> GetAllChatRecordsByBuyingItemId(string id, PageStructure page);

        IList<ChatRecords> GetAllChatRecordsByBuyingItem(BuyingItem objEntity);

        /// <summary>
        /// The paged form takes its BuyingItem filter as a Hashtable, not as a BuyingItem entity.
        /// </summary>
        IList<ChatRecords> GetAllChatRecordsByBuyingItem(Hashtable objEntity, PageStructure page);

    }
}

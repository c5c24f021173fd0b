using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using ValtaVel.Utils;
using ZenlaLia.Buying.Model;

namespace ZenlaLia.Buying.Business.Default
{
    /// <summary>
    /// 业务逻辑类BuyingItemBusiness 的摘要说明。
    /// </summary>
    public class BuyingItemBusiness : BusinessBase<BuyingItem, string>, IBuyingItemBusiness
    {
        /// <summary>
        /// The code is the local time to hundredths of a second (16 digits), then one digit, then
        /// one character, giving 18 characters. For example, 2-digit parts "2024010112000012" + "3"
        /// + "k".
        /// </summary>
        public string GenerateBuyingItemCode()
        {
            string buyingItemCode = null;
            DateTime now = DateTime.Now;
            buyingItemCode += now.ToString("yyyyMMddHHmmssff");
            // Seeded from a new Guid, as Function.RandomAlphaNumString does, so codes made in the
            // same moment draw different values. Next excludes its top, so Next(0, 10) gives 0 to
            // 9 and the character can be any of the string's.
            var rand = new Random(Guid.NewGuid().GetHashCode());
            buyingItemCode += rand.Next(0, 10);
            string chars = "0123456789abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ";
            buyingItemCode += chars[rand.Next(0, chars.Length)];
            return buyingItemCode;
        }
        #region GetById
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        /// <returns>返回 Id</returns>
        public BuyingItem GetById(string id)
        {
            // Only the all-zero GUID is refused; other ids go to the store as given.
            if (id == "00000000-0000-0000-0000-000000000000") throw new BusinessException("Invalid_Id_Value");
            return base.GetById("BuyingItem.BuyingItem_GetById", id);
        }
        #endregion

        #region Insert
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public object Insert(BuyingItem entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            return base.Insert("BuyingItem.BuyingItem_Insert", entity);
        }
        #endregion

        #region Update
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Update(BuyingItem entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000") { throw new BusinessException("Invalid_Id_Value"); }
            return base.Update("BuyingItem.BuyingItem_Update", entity);
        }
        /// <summary>
        /// 根据主键更新报价单
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool UpdateById(Hashtable table)
        {
            // True means at least one row changed. This calls the base Update with a hashtable,
            // not the entity overload above, so no id check is applied.
            return Update("BuyingItem.BuyingItem_UpdateById", table) > 0;
        }
        /// <summary>
        /// There is no id guard; the table's keys must match the statement's parameters.
        /// </summary>
        public int UpdateSomeVal(System.Collections.Hashtable entity)
        {
            return base.Update("BuyingItem.BuyingItem_UpdateSomeVal", entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public int Delete(BuyingItem entity)
        {
            if (entity.Id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            return base.Delete("BuyingItem.BuyingItem_Delete", entity);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id">Id</param>
        public int Delete(string id)
        {
            if (id == "00000000-0000-0000-0000-000000000000")
            {
                throw new BusinessException("Invalid_Id_Value");
            }
            // A key-only entity is enough for the shared delete statement.
            BuyingItem objEntity = new BuyingItem();
            objEntity.Id = id;
            return base.Delete("BuyingItem.BuyingItem_Delete", objEntity);
        }
        #endregion

        #region GetAllBuyingItem
        /// <summary>
        /// 
        /// </summary>
        /// <param></param>
        public IList<BuyingItem> GetAllBuyingItem()
        {
            return GetAllBuyingItem(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<BuyingItem> GetAllBuyingItem(object objQuery)
        {
            return GetAllBuyingItem(objQuery, null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        /// <param name="page">分页结构</param>
        public IList<BuyingItem> GetAllBuyingItem(object objQuery, PageStructure page)
        {
            return QueryForList("BuyingItem.BuyingItem_GetAll", objQuery, page);
        }
        #endregion

        #region Hashtable分页存储过程
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table">
        /// 
        /// </param>
        public IList<BuyingItem> GetAllBuyingItemByPage(Hashtable table, PageStructure page)
        {
            // The caller's table receives the paging keys, set over any it already holds.
            table["currpage"] = page.CurrPage;
            table["pagesize"] = page.PageSize;
            return QueryForList("BuyingItem.BuyingItem_GetByPage", table, page);
        }
        #endregion
    }
}

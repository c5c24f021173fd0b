/*
 * Declares the Area operations callers depend on, keyed by int ids, with a lookup by code string
 * alongside the single-record, write and overloaded list queries.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Model;
    using ValtaVel.Database;
    using System.Collections.Generic;

    public interface IAreaBusiness : IBusinessBase<Area, int>
    {
        Area GetByCode(string code);
        Area GetById(int id);
        int Delete(Area entity);
        int Delete(int id);
        IList<Area> GetAllAreaBy();
        IList<Area> GetAllAreaBy(object objQuery);
        IList<Area> GetAllAreaBy(object objQuery, PageStructure page);
        object Insert(Area entity);
        int UpDate(Area entity);
    }
}

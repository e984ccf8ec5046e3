/*
 * Declares country reads, either the whole set or by integer id, plus the inherited add, edit,
 * remove and disposal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface ICountryRepo<Country, in TKey> : IDisposable, IDomainRepository<Country, TKey>
    {
        Task<IEnumerable<Country>> GetAll();
        Task<Country> GetById(int id);
    }
}

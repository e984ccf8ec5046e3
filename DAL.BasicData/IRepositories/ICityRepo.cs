/*
 * Declares city reads, including a lookup by country code, on top of the inherited add, edit and
 * remove contract and disposal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface ICityRepo<City, in TKey> : IDisposable, IDomainRepository<City, TKey>
    {
        Task<IEnumerable<City>> GetAll();
        Task<City> GetById(int id);
        Task<IEnumerable<City>> GetAllCitiesByCountryCode(int countryCode);
    }
}

/*
 * Declares a disposable repository for positions, where GetById takes a string key and positions
 * can be listed by an int category code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IPositionRepo<Position, in TKey> : IDisposable, IDomainRepository<Position, TKey>
    {        
        Task<IEnumerable<Position>> GetAll();

        Task<Position> GetById(string id);

        Task<IEnumerable<Position>> GetJobsByCategory(int jobCategoryCode);
    }
}

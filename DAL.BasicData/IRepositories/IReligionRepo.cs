/*
 * Declares a disposable repository for religions keyed by byte; GetNextId also returns a byte, so
 * any id it returns lies between 0 and 255.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IReligionRepo<Religion, in TKey> :  IDisposable,IDomainRepository<Religion,TKey>
    {
        Task<IEnumerable<Religion>> GetAll();

        Task<Religion> GetById(byte id);

        Task<byte> GetNextId();
    }
}

/*
 * Declares condition reads plus GetByConditionCategoryIdz, which takes a list of condition codes
 * and returns integers; add, edit and remove are inherited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IConditionRepo<Condition, in TKey> : IDisposable, IDomainRepository<Condition, TKey>
    {
        Task<IEnumerable<Condition>> GetAll();
        Task<Condition> GetById(int id);
        Task<List<int>> GetByConditionCategoryIdz(List<int> conditionCodes);
    }
}

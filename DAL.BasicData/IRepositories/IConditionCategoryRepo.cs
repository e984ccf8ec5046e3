/*
 * Declares condition category reads, including a batch lookup by a list of codes that returns an
 * IList, alongside the add, edit and remove contract from IDomainRepository.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IConditionCategoryRepo<ConditionCategory, in TKey> : IDisposable, IDomainRepository<ConditionCategory, TKey>
    {
        Task<IEnumerable<ConditionCategory>> GetAll();
        Task<ConditionCategory> GetById(int id);
        Task<IList<ConditionCategory>> GetByConditionCategoryCodes(List<int> conditionCategoryCodes);
    }
}

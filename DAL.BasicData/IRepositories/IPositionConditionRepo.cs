/*
 * Declares a disposable repository for position conditions with listing, lookup by int id and two
 * int-list queries keyed by a position code string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IPositionConditionRepo<PositionCondition, in TKey> : IDisposable, IDomainRepository<PositionCondition, TKey>
    {
        Task<IEnumerable<PositionCondition>> GetAll();

        Task<PositionCondition> GetById(int id);

        /// <summary>
        /// The public modifier matches the default accessibility of interface members, so this
        /// declares the same kind of contract as its neighbours.
        /// </summary>
        public Task<List<int>> GetConditionCategoryForPosition(string positionCode);

        Task<List<int>> GetConditionCodeList(string positionCode);
    }
}

/*
 * Maintains per-user links between organization structures and employees: it reads structure codes
 * or full rows by user id, adds a batch through AddList, and removes by user id through
 * RemoveRange.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrgStructureUserEmployeeRepo<OrgStructureUserEmployee, in TKey> : IDisposable, IDomainRepository<OrgStructureUserEmployee, TKey>
    {
        Task<IList<int>> GetAllOrganizationStructureCodeByUserId(int userId);
        Task<IList<OrgStructureUserEmployee>> GetAllByUserId(int userId);
        void AddList(List<OrgStructureUserEmployee> orgStructureUserOrgStructureUserEmployeeList);
        void RemoveRange(int userId);
    }
}

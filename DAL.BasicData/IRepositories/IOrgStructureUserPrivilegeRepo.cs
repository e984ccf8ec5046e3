/*
 * Maintains per-user organization structure privileges: it reads a user's structure codes, adds a
 * batch, removes by user id, and synchronously returns an untyped list of HR status codes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrgStructureUserPrivilegeRepo<OrgStructureUserPrivilege, in TKey> : IDisposable, IDomainRepository<OrgStructureUserPrivilege, TKey>
    {
        Task<List<int>> GetAllOrgStructureCodeByUserId(int userId);
        void AddList(List<OrgStructureUserPrivilege> orgStructureUserPrivilegeList);
        void RemoveRange(int userId);

        List<object> GetHRStatusCodeList();
    }
}

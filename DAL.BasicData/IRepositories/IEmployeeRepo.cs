/*
 * Declares employee reads, including a lookup by a list of organization structure codes, plus the
 * inherited add, edit, remove and disposal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IEmployeeRepo<Employee, in TKey> : IDisposable, IDomainRepository<Employee, TKey>
    {
        Task<IEnumerable<Employee>> GetAll();
        Task<Employee> GetById(int id);
        Task<IEnumerable<Employee>> GetEmployeeByOrganizationStructureCode(List<int> organizationStructureCode);
    }
}

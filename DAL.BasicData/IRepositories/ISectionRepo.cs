/*
 * Declares one query listing sections for a department code string; the interface extends neither
 * IDisposable nor IDomainRepository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface ISectionRepo<Section, in TKey>
    {
        Task<IEnumerable<Section>> GetAll(string departmentCode);
    }
}

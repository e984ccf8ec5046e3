/*
 * Declares a read-only department listing filtered by a division code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
   public interface IDepartmentRepo<Department, in TKey>
    {
        Task<IEnumerable<Department>> GetAll(string divisionCode);
    }
}

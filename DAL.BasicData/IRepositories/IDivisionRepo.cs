/*
 * Declares read-only division listings, either all of them or filtered by an org4 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IDivisionRepo<Division, in TKey>
    {
        Task<IEnumerable<Division>> GetAll();
        Task<IEnumerable<Division>> GetAllForOrg4(string org4Code);
    }

}

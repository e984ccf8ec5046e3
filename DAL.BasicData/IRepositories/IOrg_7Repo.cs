/*
 * Declares read-only Org_7 listings, either all of them or filtered by an org8 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_7Repo<Org_7, in TKey>
    {
        Task<IEnumerable<Org_7>> GetAllForOrg8(string org8Code);
        Task<IEnumerable<Org_7>> GetAll();
    }
}

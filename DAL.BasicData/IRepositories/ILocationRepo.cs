/*
 * Declares read-only location access; unlike the other repositories here, GetById takes TKey, and
 * GetLocationsAccess filters by a list of location codes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
   public interface ILocationRepo<Location, in TKey> 
    {
       
        Task<IEnumerable<Location>> GetAll();

        Task<Location> GetById(TKey id);
        Task<IEnumerable<Location>> GetLocationsAccess(List<int> locationCodes);
    }
}

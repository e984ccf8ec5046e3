/*
 * Declares city reads, including a lookup by country code, plus save and remove. Save's id
 * defaults to 0, and LogData comes through ILogData.
 */
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface ICityAppService : ILogData
    {
        Task<CityDto> GetById(int id);

        Task<IList<CityDto>> GetAll();

        Task<IList<CityDto>> GetCitiesByCountry(int countryCode);

        Task<int> Save(CityDto model, int id = 0);

        Task<int> Remove(int id);
    }
}

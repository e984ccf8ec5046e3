/*
 * Declares read, save and remove operations for countries keyed by int id. Save's id defaults to
 * 0, and LogData is inherited from ILogData.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface ICountryAppService : ILogData
    {
        Task<CountryDto> GetById(int id);

        Task<IList<CountryDto>> GetAll();

        Task<int> Save(CountryDto model, int id = 0);

        Task<int> Remove(int id);
    }
}

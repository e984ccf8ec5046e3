/*
 * Declares the operations PositionAppService implements, keyed by string code. Save treats the
 * default empty id as an add.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IPositionAppService: ILogData
    {
        Task<PositionDto> GetById(string code);

        Task<IList<PositionDto>> GetAll();

        Task<int> Save(PositionDto model, string id = "");

        Task<int> Remove(string code);

        Task<IList<PositionDto>> GetJobsByCategory(int jobCategoryCode);
    }
}

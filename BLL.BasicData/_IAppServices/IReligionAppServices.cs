/*
 * Declares the operations ReligionAppServices implements, keyed by byte. Save's default id of 0
 * means add.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IReligionAppServices : ILogData
    {
        Task<ReligionDto> GetById(byte id);

        Task<IList<ReligionDto>> GetAll();

        Task<int> Save(ReligionDto model, byte id = 0);

        Task<int> Remove(byte id);
    }
}

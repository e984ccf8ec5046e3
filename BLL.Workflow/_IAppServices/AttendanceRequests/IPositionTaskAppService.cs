using System.Collections.Generic;
using System.Threading.Tasks;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow.AttendanceRequests.Dto;

namespace BLL.Workflow._IAppServices.AttendanceRequests
{
    /// <summary>The tasks of the basic-data positions.</summary>
    public interface IPositionTaskAppService
    {
        Task<PagingResult<PositionTasksDto>> GetAll(PositionTaskSerchDto searchModel);
        Task<List<PositionTasksDto>> GetAllList();
        Task<PositionTasksDto> GetById(int id);

        /// <summary>Edits the task of that code; a code that is not stored is refused.</summary>
        Task<PositionTasksDto> Edit(PositionTasksDto model, int id);
        Task<PositionTasksDto> Add(PositionTasksDto model);
        Task Remove(int id);
        Task<List<PositionTasksDto>> GetAllByPosition(string positionCode);

        /// <summary>Adds the tasks read from an uploaded file; answers how many rows were written.</summary>
        int SaveListDataFromUploadFile(List<PositionTasksDto> model);
    }
}

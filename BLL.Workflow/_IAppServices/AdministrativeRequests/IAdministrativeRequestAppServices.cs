using System.Collections.Generic;
using System.Threading.Tasks;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IDisclaimerRequestAppService
    {
        /// <summary>Builds and stores the approval chain of the request on its track; answers the first approvers.</summary>
        List<EmployeeDto> SaveDisclaimerRequest(DisclaimerRequestDto disclaimerRequestDto, RequestType requestType);
    }

    public interface IOverTimeRequestAppService
    {
        /// <summary>One page of the overtime requests of the operation.</summary>
        Task<PagingResult<OverTimeRequestGridDto>> GetOverTimeDataGrid(long operationId);
    }
}

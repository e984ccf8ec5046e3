/*
 * Returns a paged grid of overtime request rows for one operation by passing the operation id,
 * unchanged, to the generic WFGetAdministrativeRequestDataGrid call with OverTimeRequestGridDto as
 * its row type.
 */
using AutoMapper;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.Extensions.Configuration;
using Models.Workflow.AdministrativeRequests.Dto;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Threading.Tasks;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        #region GetOverTimeDataGrid
        public async Task<PagingResult<OverTimeRequestGridDto>> GetOverTimeDataGrid(long operationId)
        {
            // The type argument gives the row type of the awaited PagingResult, so it must stay
            // OverTimeRequestGridDto to match this method's return type.
            return await WFGetAdministrativeRequestDataGrid<OverTimeRequestGridDto>(operationId);
        } 
        #endregion
    }
}

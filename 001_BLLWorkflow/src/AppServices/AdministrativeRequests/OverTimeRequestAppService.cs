using AutoMapper;
using BLL.Workflow._Repositories;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow.DomainServices.RequestDomainServices.FundRequestDomainServices;
using BLL.Workflow.DomainServices.SharedDomainServices;
using BLL.Workflow.SharedClasses;
using BLL.Workflow.SharedClasses.DistrbutionRequestDto;
using DAL.Workflow;
using DAL.Workflow.Entities.AdministrativeRequests;
using DAL.Workflow.Entities.CBOFundRequests;
using DAL.Workflow.Entities.CustodyRequests;
using DAL.Workflow.Entities.ExpendituresRequests;
using DAL.Workflow.Entities.MorsalRequests;
using DAL.Workflow.Entities.PaymentPermissionRequest;
using DAL.Workflow.Entities.ReferenceAccountOpeningRequests;
using DAL.Workflow.Entities.RefundRequests;
using DAL.Workflow.Entities.RequestCommuento;
using DAL.Workflow.Entities.StampedBookTransactionRequests;
using DAL.Workflow.Entities.StopPaymentRequests;
using DAL.Workflow.Entities.TaskAssignment;
using Microsoft.Extensions.Configuration;
using Models.Workflow._Common.Dto;
using Models.Workflow._Request.ContractFundRequests.Dto;
using Models.Workflow._Request.CustodyRequests.Dto;
using Models.Workflow._Request.FundRequestSettlements.Dto;
using Models.Workflow._Request.FundRequests.Dto;
using Models.Workflow.ReferenceAccountOpeningRequests.Dto;
using Models.Workflow.RequestCommunto;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.AdministrativeRequests.Input;
using Models.Workflow.AdministrativeRequests.Output;
using Models.Workflow.ExpendituresRequests.Dto;
using Models.Workflow.ExpendituresRequests.Input;
using Models.Workflow.ExpendituresRequests.Output;
using Models.Workflow.FundCBORequests.Dto;
using Models.Workflow.MorsalRequest.Dto;
using Models.Workflow.PaymentPermissionRequests.Dto;
using Models.Workflow.PropertyDestructionRequests.Dto;
using Models.Workflow.RefundRequests.Dto;
using Models.Workflow.RequestedReservedPropertiesAndAuctionRequests.Dto;
using Models.Workflow.StampedBookTransactionRequests.Dto;
using Models.Workflow.StopPaymentRequests.Dto;
using Newtonsoft.Json;
using SharedKernel.Global.StaticParameters;
using DALTATO.ArchitectureBase.AppService;
using DALTATO.ArchitectureBase.EmailService.ExchangeEmailService;
using DALTATO.ArchitectureBase.Global;
using DALTATO.ArchitectureBase.UnitOfWork;
using DALTATO.Dapper.Repository;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Firebase.NotificationService;
using System;
using System.Threading.Tasks;
using BLL.Workflow.Notifications;
using DALTATO.Firebase.Global;
using DAL.Workflow.Entities.AfterSalaryRequests;
using DAL.Workflow.Entities.ContractsRequests;
using DAL.Workflow.Entities.AffiliateCustodyTransferRequests;
using DAL.Workflow.Entities.AffiliateTransferRequests;
using DAL.Workflow.Entities.ReturnCheckRequests;
using DAL.Workflow.Entities.ChequesConfirmationRequests;
using BLL.Workflow._Repositories.ChequesConfirmationRequests;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        #region GetOverTimeDataGrid
        /// <summary>
        /// Returns one page of overtime requests for the given operation. The work is done by the
        /// shared WFGetAdministrativeRequestDataGrid from WFCommonRequestFunctions, closed over
        /// OverTimeRequestGridDto. Paging, filtering and how an unknown or zero operationId is
        /// handled all come from that helper, so this method adds no checks of its own.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetOverTimeDataGrid(long operationId)
        {
            // The type argument fixes the shape of each grid row. Changing it to another
            // administrative request DTO would return that request type's columns through this
            // overtime endpoint, because the helper is generic over the row type. The result is
            // awaited rather than passed straight through, so any exception from the helper is
            // raised within this method before it reaches the caller.
            return await WFGetAdministrativeRequestDataGrid<OverTimeRequestGridDto>(operationId);
        } 
        #endregion
    }
}

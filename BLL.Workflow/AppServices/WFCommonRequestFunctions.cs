using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.Internal;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow;
using LogData = DAL.BasicData.LogData;

namespace BLL.Workflow.AppServices
{
    /// <summary>What the request services share: finding approvers and delegates, naming them, and the request grids.</summary>
    public class WFCommonRequestFunctions
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public LogData LogData { get; set; }

        public WFCommonRequestFunctions(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// The approver the step names: the employee found for its user type, with the security user who signs (0 when
        /// the employee has none; for a User step, the user it names). Null when there is no such employee or user.
        /// </summary>
        public EmployeeDto GetEmployeeByUserType(int? employeeTypeId, int userTypeId, int? userId)
        {
            if (userTypeId != WfUserTypes.User)
                return GetEmployee(employeeTypeId);
            if (!userId.HasValue || _unitOfWork.EmployeeRepo.GetUser(userId.Value) == null)
                return null;
            var approver = GetEmployee(employeeTypeId) ?? new EmployeeDto();
            approver.UserId = userId.Value;
            return approver;
        }

        /// <summary>The delegate of a delegation as an approver; null for no delegation.</summary>
        public EmployeeDto MapFromEmpDelegation(EmployeeDelegation delegation)
        {
            return delegation == null ? null : GetEmployee(delegation.DelegateEmployeeCode) ?? new EmployeeDto { EmployeeCode = delegation.DelegateEmployeeCode };
        }

        public string GetUserTypeName(int userTypeId)
        {
            return _unitOfWork.TrackRepo.GetUserTypeName(userTypeId);
        }

        public string GetUserName(int userId)
        {
            return _unitOfWork.EmployeeRepo.GetUser(userId)?.Name ?? userId.ToString();
        }

        /// <summary>
        /// The first page of the requests of the operation, of the request entity that maps to the grid row.
        /// </summary>
        public async Task<PagingResult<T>> WFGetAdministrativeRequestDataGrid<T>(long operationId)
        {
            var requestType = _mapper.ConfigurationProvider.Internal().GetAllTypeMaps()
                .Single(map => map.DestinationType == typeof(T) && typeof(IAdministrativeRequest).IsAssignableFrom(map.SourceType)).SourceType;
            var requests = await _unitOfWork.AdministrativeRequestRepo.GetByOperation(requestType, operationId);
            return requests.Select(request => _mapper.Map<T>(request)).AsQueryable().ToPagingResult(new PagingRequest());
        }

        private EmployeeDto GetEmployee(int? employeeCode)
        {
            var employee = employeeCode.HasValue ? _unitOfWork.EmployeeRepo.GetByCodes(new[] { employeeCode.Value }).SingleOrDefault() : null;
            return employee == null ? null : new EmployeeDto
            {
                EmployeeCode = employee.EmployeeCode,
                EmployeeName = employee.Name,
                EmployeeNameAr = employee.Arabic_Name,
                Active = employee.Active,
                UserId = _unitOfWork.EmployeeRepo.GetUserCode(employee.EmployeeCode)
            };
        }
    }
}

/*
 * Reads and saves which organization units and employees a security user is assigned.
 * GetOrgStructureUserEmployees takes the units given as comma-separated ids and lists their
 * eligible employees. Each listed employee is flagged IsSelected when the user already has a saved
 * employee row for them. Save replaces the user's employee rows and unit privilege rows together
 * in one commit. The remaining getters turn a user into unit codes or unit ids.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using Models.BasicData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    public class OrganizationStructureUserPrivilegeAppService : IOrganizationStructureUserPrivilegeAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        public OrganizationStructureUserPrivilegeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }
        /// <summary>
        /// Only queues the removal and does not commit. Save relies on this so that the removal and
        /// the following adds are committed together.
        /// </summary>
        public void RemoveRangeUserEmployee(int userId)
        {
            this._unitOfWork.OrgStructureUserEmployeeRepo.RemoveRange(userId);
        }
        public void RemoveRangeStructureUserPrivilege(int userId)
        {
            this._unitOfWork.OrgStructureUserPrivilegeRepo.RemoveRange(userId);
        }

        public async Task<IList<OrgStructureUserEmployeeDto>> GetOrgStructureUserEmployees(int? userId, string organizationStructureIdz, string country)
        {
            try
            {
                // Ids are comma-separated. A blank item such as the one in "1,,2" makes int.Parse
                // throw FormatException, and a null string fails at Split.
                var organizationStructureIdzList = organizationStructureIdz.Split(',').Select(int.Parse).ToList();
                var organizationStructure = await this._unitOfWork.OrganizationStructureRepo.GetAll();
                // Unit ids are turned into unit codes, because employees are looked up by unit
                // code.
                var organizationStructureCodes = _mapper.Map<IList<OrganizationStructureDto>>(organizationStructure).Where(p => organizationStructureIdzList.Contains(p.OrganizationStructureId.GetValueOrDefault())).Select(p => p.OrganizationStructureCode).ToList();
                var statusTypeList = new List<int>();

                // A JSON round trip turns the status rows into HRStatusDto objects so that their
                // HRStatusCode values can be collected.
                var statusTypeQuery = JsonSerializer.Serialize(_unitOfWork.OrgStructureUserPrivilegeRepo.GetHRStatusCodeList());

                var statusDto = JsonSerializer.Deserialize<List<HRStatusDto>>(statusTypeQuery);

                foreach (var item in statusDto)
                {
                    statusTypeList.Add(item.HRStatusCode);
                }

                var employeeEntity = await this._unitOfWork.EmployeeRepo.GetEmployeeByOrganizationStructureCode(organizationStructureCodes);
                var employees = employeeEntity.ToList();

                // A null user is treated as 0. That value is used to look up saved rows and is
                // stamped as SecurityUserCode on every result.
                userId ??= 0;
                var userEmployeeEntity = await this._unitOfWork.OrgStructureUserEmployeeRepo.GetAllByUserId(userId.GetValueOrDefault());
                var userEmployees = _mapper.Map<List<OrgStructureUserEmployeeDto>>(userEmployeeEntity);

                // For "EG", an employee qualifies when Active is 1, and a null Active counts as
                // inactive. For any other country, the employee's HR status must be in the status
                // list, and a null status is excluded. The SelectMany with DefaultIfEmpty acts as
                // a left join: an employee with no saved row still yields one entry, with
                // IsSelected false. OrganizationStructureCode.Value throws if an employee has no
                // unit code.
                var userEmployeesList = employees.Where(emp =>
                                        country != "EG" ? (emp.HRStatusCode != null && statusTypeList.Contains(emp.HRStatusCode.Value)) :
                                                          (emp.Active ?? 0) == 1
                                        )
                              .SelectMany(emp => userEmployees.Where(p => p.EmployeeCode == emp.EmployeeCode).DefaultIfEmpty(),
                              (emp, userEmployee) => new OrgStructureUserEmployeeDto
                              {
                                  SecurityUserCode = userId.Value,
                                  EmployeeCode = emp.EmployeeCode,
                                  EmployeeName = emp.Name,
                                  EmployeeNameAr = emp.Arabic_Name,
                                  IsSelected = userEmployee == null ? false : true,
                                  OrganizationStructureCode = emp.OrganizationStructureCode.Value
                              }).Distinct().ToList();

                if (userEmployeesList is null || !userEmployeesList.Any())
                {
                    throw new Exception("OrganizationStructureUserPrivilegeNotExist");
                }

                return userEmployeesList;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so callers see the same exception.
                throw;
            }
        }

        public async Task<IList<int>> GetStructureUserPrivilege(int? userId)
        {
            var organizationStructureCodes = new List<int>();
            // A null, zero or negative user returns an empty list without querying.
            if (userId.GetValueOrDefault() <= 0)
            {
                return organizationStructureCodes;
            }

            organizationStructureCodes = await this._unitOfWork.OrgStructureUserPrivilegeRepo.GetAllOrgStructureCodeByUserId(userId.GetValueOrDefault());
            return organizationStructureCodes;
        }
        public async Task<List<int>> GetOrganizationStructureIdz(int userId)
        {
            // Unlike GetStructureUserPrivilege, there is no guard on the user id. The user's unit
            // codes are translated into unit ids.
            var organizationStructureCodes = await this._unitOfWork.OrgStructureUserPrivilegeRepo.GetAllOrgStructureCodeByUserId(userId);
            return await this._unitOfWork.OrganizationStructureRepo.GetOrganizationStructureIdz(organizationStructureCodes);
        }
        /// <summary>
        /// The user is taken from the employee rows, else from the unit rows, else from the model. Existing
        /// employee and privilege rows are queued for removal before the new rows are added, and
        /// everything is saved in one commit.
        /// </summary>
        public async Task<int> Save(OrgStructureUserEmployeeDto model)
        {
            _unitOfWork.LogData = LogData;

            // Example: if the employee list is empty and the first privilege row has
            // SecurityUserCode 5, user 5 is used. Only the first row decides, so only that user's
            // old rows are removed.
            var userId = model.OrgStructureUserEmployeeList.Select(p => p.SecurityUserCode)
                .Concat(model.OrgStructureUserPrivilegeList.Select(p => p.SecurityUserCode))
                .DefaultIfEmpty(model.SecurityUserCode).First();

            // These removals are queued before the adds, so old and new rows are replaced in the
            // single commit below.
            this.RemoveRangeStructureUserPrivilege(userId);
            this.RemoveRangeUserEmployee(userId);

            var orgStructureUserEmployeeEntity = _mapper.Map<List<OrgStructureUserEmployeeDto>, List<OrgStructureUserEmployee>>(model.OrgStructureUserEmployeeList);
            var orgStructureUserPrivilegeEntity = _mapper.Map<List<OrgStructureUserPrivilegeDto>, List<OrgStructureUserPrivilege>>(model.OrgStructureUserPrivilegeList);

            this._unitOfWork.OrgStructureUserEmployeeRepo.AddList(orgStructureUserEmployeeEntity);
            this._unitOfWork.OrgStructureUserPrivilegeRepo.AddList(orgStructureUserPrivilegeEntity);
            return await this._unitOfWork.Commit();
        }
    }
}

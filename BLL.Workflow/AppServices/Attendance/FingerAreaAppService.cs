/*
 * Manages attendance areas, each defined by a centre and a radius, along with the employees
 * assigned to them and the location punches logged against them. Every write goes through one
 * shared unit of work, and Commit ends each write. A point counts as inside an area when its
 * great-circle distance from the centre is within the radius. GetFingerAreaRegion and
 * AddFingerAreaCheckPointLog both pick the nearest containing area, and the outside-area report
 * keeps the logs that fall inside none of the employee's areas. Reports join employee and area
 * data in memory and page the result with ToPagingResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Workflow._IAppServices;
using DAL.BasicData.Entities;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DAL.Workflow.Models;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow;
using Models.Workflow.BasicData.Dto;
using Models.Workflow.Resource;

namespace BLL.Workflow.AppServices.Attendance
{
    public class FingerAreaAppService : IFingerAreaAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public FingerAreaAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #region Finger areas

        public PagingResult<FingerAreaModel> GetAll(FingerAreaProjectsSerchModel searchModel)
        {
            return _mapper.Map<PagingResult<FingerAreaModel>>(_unitOfWork.FingerAreaRepo.Search(searchModel));
        }

        public FingerAreaModel GetById(int id)
        {
            return _mapper.Map<FingerAreaModel>(_unitOfWork.FingerAreaRepo.GetById(id));
        }

        /// <summary>
        /// Goes through the list path so a single area gets the same serial numbering; Single never
        /// throws here, since one model yields exactly one entity.
        /// </summary>
        public FingerAreaModel AddFingerArea(FingerAreaModel model)
        {
            return AddFingerAreaList(new List<FingerAreaModel> { model }).Single();
        }

        /// <summary>
        /// Reads the last serial number once and numbers the entities whose SerialNo is 0
        /// consecutively after it, keeping any nonzero serial: with a last serial of 7 and serials
        /// 0, 12, 0, the results are 8, 12, 9. All adds share one Commit, and the returned models
        /// are mapped from the entities after it.
        /// </summary>
        public List<FingerAreaModel> AddFingerAreaList(List<FingerAreaModel> model)
        {
            var serialNo = _unitOfWork.FingerAreaRepo.GetLastSerialNo();
            var entities = model.Select(m => _mapper.Map<FingerArea>(m)).ToList();
            foreach (var entity in entities)
            {
                if (entity.SerialNo == 0)
                    entity.SerialNo = ++serialNo;
                _unitOfWork.FingerAreaRepo.Add(entity);
            }
            _unitOfWork.Commit();
            return _mapper.Map<List<FingerAreaModel>>(entities);
        }

        /// <summary>
        /// Returns a fresh read by code rather than the submitted model, so the caller sees what
        /// was stored.
        /// </summary>
        public FingerAreaModel EditFingerArea(FingerAreaModel model)
        {
            _unitOfWork.FingerAreaRepo.Edit(_mapper.Map<FingerArea>(model));
            _unitOfWork.Commit();
            return GetById(model.FingerAreaCode);
        }

        public int DeleteFingerArea(int id)
        {
            _unitOfWork.FingerAreaRepo.Remove(id);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Labels are prefixed with the serial number: serial 8 with the name Gate gives "8 -
        /// Gate", and the Arabic label is built the same way.
        /// </summary>
        public List<LookupDto> GetAllActiveAreaWithCode()
        {
            return _unitOfWork.FingerAreaRepo.GetAllActive()
                .Select(p => new LookupDto { LookupCode = p.FingerAreaCode, LookupName = p.SerialNo + " - " + p.Name, LookupNameAr = p.SerialNo + " - " + p.Arabic_Name })
                .ToList();
        }

        public List<LookupDto> GetAllActiveAreaForLists()
        {
            return _unitOfWork.FingerAreaRepo.GetAllActive()
                .Select(p => new LookupDto { LookupCode = p.FingerAreaCode, LookupName = p.Name, LookupNameAr = p.Arabic_Name })
                .ToList();
        }

        public int GetLastSerialNo()
        {
            return _unitOfWork.FingerAreaRepo.GetLastSerialNo();
        }

        /// <summary>
        /// Among the active areas whose radius contains the point, picks the one whose centre is
        /// nearest and writes its codes and names onto the same DTO it returns. When no area
        /// contains the point, every one of these fields is set to null, overwriting any value the
        /// caller sent.
        /// </summary>
        public FingerAreaRegionDto GetFingerAreaRegion(FingerAreaRegionDto value)
        {
            var area = _unitOfWork.FingerAreaRepo.GetAllActive()
                .Where(p => Inside(p, value.Latitude, value.Longitude))
                .OrderBy(p => DistanceInMetres(p.Latitude, p.Longitude, value.Latitude, value.Longitude))
                .FirstOrDefault();
            value.FingerAreaCode = area?.FingerAreaCode;
            value.FingerAreaName = area?.Name;
            value.FingerAreaArabicName = area?.Arabic_Name;
            value.FingerAreaRegionCode = area?.FingerAreaRegionCode;
            value.FingerAreaRegionName = area?.FingerAreaRegion?.Name;
            value.FingerAreaRegionArabicName = area?.FingerAreaRegion?.Arabic_Name;
            return value;
        }

        public List<FingerAreaUnitModel> GetFingerAreaUnitByProjectCode(int fingerAreaProjectsCode)
        {
            return _mapper.Map<List<FingerAreaUnitModel>>(_unitOfWork.FingerAreaUnitRepo.GetAllByProjectCode(fingerAreaProjectsCode));
        }

        /// <summary>
        /// A null or empty name returns false before any query is made; otherwise the result is
        /// true if any active area has exactly that network name.
        /// </summary>
        public bool CheckIsLogInFromWifiNetwork(string wifiNetworkName)
        {
            return !string.IsNullOrEmpty(wifiNetworkName)
                && _unitOfWork.FingerAreaRepo.GetAllActive().Any(p => p.WifiNetworkName == wifiNetworkName);
        }

        #endregion

        #region Employees of an area

        public List<int> GetEmployeesIdZInAreaByFingerAreaId(int id)
        {
            return _unitOfWork.FingerAreaEmployeeRepo.GetEmployeeCodes(id);
        }

        /// <summary>
        /// Lists the employees matching the search who are not yet in the area, each tagged with
        /// the searched area code.
        /// </summary>
        public List<FingerAreaEmployeeDto> GetEmployeesFilteres(EmployeeSearchDto search, string countryCode)
        {
            var inArea = _unitOfWork.FingerAreaEmployeeRepo.GetEmployeeCodes(search.FingerAreaCode);
            return _unitOfWork.EmployeeRepo.Search(search.SearchText, search.OrganizationStructureCode, countryCode)
                .Where(p => !inArea.Contains(p.EmployeeCode))
                .Select(p => ToFingerAreaEmployee(search.FingerAreaCode, p))
                .ToList();
        }

        /// <summary>
        /// Lists only employees already in the area. Empty search text keeps them all; otherwise a
        /// substring match on the name or Arabic name, or an exact match on the code text, keeps
        /// the employee, so "12" keeps code 12 and any name containing "12". Null names compare as
        /// empty.
        /// </summary>
        public List<FingerAreaEmployeeDto> GetEmployeesFilteresForEdit(EmployeeSearchDto search)
        {
            return _unitOfWork.EmployeeRepo.GetByCodes(_unitOfWork.FingerAreaEmployeeRepo.GetEmployeeCodes(search.FingerAreaCode))
                .Where(p => string.IsNullOrEmpty(search.SearchText) || (p.Name ?? "").Contains(search.SearchText)
                            || (p.Arabic_Name ?? "").Contains(search.SearchText) || p.EmployeeCode.ToString() == search.SearchText)
                .Select(p => ToFingerAreaEmployee(search.FingerAreaCode, p))
                .ToList();
        }

        /// <summary>
        /// The set rejects a pair repeated within this list, and Exists rejects one already stored.
        /// Either case throws CustomException before Commit, so this call commits none of the Adds
        /// queued for earlier items.
        /// </summary>
        public int SaveFingerAreaForEmployeeLst(List<FingerAreaEmployeeDto> fingerAreaEmployeeLst)
        {
            var added = new HashSet<(int, int)>();
            foreach (var item in fingerAreaEmployeeLst)
            {
                if (!added.Add((item.FingerAreaCode, item.EmployeeCode)) || _unitOfWork.FingerAreaEmployeeRepo.Exists(item.FingerAreaCode, item.EmployeeCode))
                    throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeAlreadyInArea, item.EmployeeCode, item.FingerAreaCode));
                _unitOfWork.FingerAreaEmployeeRepo.Add(new FingerAreaEmployee { FingerAreaCode = item.FingerAreaCode, EmployeeCode = item.EmployeeCode });
            }
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Replaces each listed area's whole membership: its rows are removed and then the distinct
        /// codes are added, so a null or empty list leaves the area with no employees. One Commit
        /// covers every area.
        /// </summary>
        public int EditFingerAreaForEmployeeLst(List<FingerAreaEmployeesPostDto> model)
        {
            foreach (var area in model)
            {
                _unitOfWork.FingerAreaEmployeeRepo.RemoveByArea(area.FingerAreaCode);
                foreach (var employeeCode in (area.EmployeeCodes ?? new List<int>()).Distinct())
                    _unitOfWork.FingerAreaEmployeeRepo.Add(new FingerAreaEmployee { FingerAreaCode = area.FingerAreaCode, EmployeeCode = employeeCode });
            }
            return _unitOfWork.Commit();
        }

        private static FingerAreaEmployeeDto ToFingerAreaEmployee(int fingerAreaCode, Employee employee)
        {
            return new FingerAreaEmployeeDto { FingerAreaCode = fingerAreaCode, EmployeeCode = employee.EmployeeCode, EmployeeName = employee.Name, EmployeeNameAr = employee.Arabic_Name };
        }

        #endregion

        #region Punches

        /// <summary>
        /// LogDate defaults to actionDate. When no area code is given, the nearest of the
        /// employee's assigned areas that contains the point is used; the code stays null if no
        /// such area exists. The audit stamp records creation only.
        /// </summary>
        public FingerAreaCheckPointLogDto AddFingerAreaCheckPointLog(FingerAreaCheckPointLogDto value, int actionBy, DateTime actionDate)
        {
            var entity = _mapper.Map<FingerAreaCheckPointLog>(value);
            entity.LogDate = value.LogDate ?? actionDate;
            entity.FingerAreaCode ??= EmployeeAreas(value.EmployeeCode)
                .Where(p => Inside(p, value.Latitude, value.Longitude))
                .OrderBy(p => DistanceInMetres(p.Latitude, p.Longitude, value.Latitude, value.Longitude))
                .FirstOrDefault()?.FingerAreaCode;
            entity.Audit = new CreateModify { CreatedBy = actionBy, CreationDate = actionDate };
            _unitOfWork.FingerAreaCheckPointLogRepo.Add(entity);
            _unitOfWork.Commit();
            return _mapper.Map<FingerAreaCheckPointLogDto>(entity);
        }

        /// <summary>
        /// Rejects an employee who is not assigned to the area, then takes one timestamp so the
        /// default log date and the creation date are identical.
        /// </summary>
        public FingerAreaCheckPointLogDto SaveFingerAreaLogInProjects(FingerAreaLogInProjectDto value, int actionBy)
        {
            if (!_unitOfWork.FingerAreaEmployeeRepo.Exists(value.FingerAreaCode, value.EmployeeCode))
                throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeNotInArea, value.EmployeeCode, value.FingerAreaCode));
            var now = DateTime.Now;
            return AddFingerAreaCheckPointLog(new FingerAreaCheckPointLogDto
            {
                EmployeeCode = value.EmployeeCode,
                FingerAreaCode = value.FingerAreaCode,
                FingerAreaUnitCode = value.FingerAreaUnitCode,
                LogDate = value.LogDate ?? now,
                Latitude = value.Latitude,
                Longitude = value.Longitude
            }, actionBy, now);
        }

        /// <summary>
        /// A missing log and another employee's log both raise the same not-found message. The
        /// employee code is forced to the caller's, a missing LogDate keeps the stored one, and
        /// ModifiedBy is left null.
        /// </summary>
        public FingerAreaCheckPointLogDto EditFingerAreaCheckPointLog(FingerAreaCheckPointLogDto value, int employeeCode)
        {
            var stored = _unitOfWork.FingerAreaCheckPointLogRepo.GetById(value.FingerAreaCheckPointLogCode);
            if (stored == null || stored.EmployeeCode != employeeCode)
                throw new CustomException(string.Format(ValidationMessageRes.MsgRecordNotFound, nameof(FingerAreaCheckPointLog), value.FingerAreaCheckPointLogCode));
            value.EmployeeCode = employeeCode;
            value.LogDate ??= stored.LogDate;
            EditLog(value, null);
            _unitOfWork.Commit();
            return value;
        }

        /// <summary>
        /// Edits all the logs under one Commit and records actionBy as the modifier on each.
        /// </summary>
        public int EditFingerAreaCheckPointLogList(List<FingerAreaCheckPointLogDto> value, int actionBy)
        {
            value.ForEach(log => EditLog(log, actionBy));
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Builds a new entity from the DTO and marks it as edited; LogDate falls back from the DTO
        /// to the stored row and then to now. The new stamp holds only the modifier fields, so
        /// CreatedBy and CreationDate are null on it.
        /// </summary>
        private void EditLog(FingerAreaCheckPointLogDto value, int? actionBy)
        {
            var entity = _mapper.Map<FingerAreaCheckPointLog>(value);
            entity.LogDate = value.LogDate ?? _unitOfWork.FingerAreaCheckPointLogRepo.GetById(value.FingerAreaCheckPointLogCode)?.LogDate ?? DateTime.Now;
            entity.Audit = new CreateModify { ModifiedBy = actionBy, ModificationDate = DateTime.Now };
            _unitOfWork.FingerAreaCheckPointLogRepo.Edit(entity);
        }

        public void DeleteFingerAreaCheckPointLog(int fingerAreaLogId)
        {
            _unitOfWork.FingerAreaCheckPointLogRepo.Remove(fingerAreaLogId);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// A null date means today; the window runs from that midnight to the next, with the end
        /// passed as the day plus one.
        /// </summary>
        public List<FingerAreaCheckPointLogDto> GetFingerAreaLogInDuringDay(int employeeCode, DateTime? date)
        {
            var day = (date ?? DateTime.Today).Date;
            return _mapper.Map<List<FingerAreaCheckPointLogDto>>(_unitOfWork.FingerAreaCheckPointLogRepo.GetByEmployee(employeeCode, day, day.AddDays(1)));
        }

        #endregion

        #region Reports

        /// <summary>
        /// Builds the whole report in memory and pages it afterwards. Employee names come out null
        /// for a code with no employee row, while the area indexer throws KeyNotFoundException if a
        /// pairing names an area code that is absent from the area list.
        /// </summary>
        public PagingResult<EmployeeFingerAreaPointDto> GetEmployeeFingerAreaPoint(EmployeeFingerAreaPointSearch search)
        {
            var pairs = _unitOfWork.FingerAreaEmployeeRepo.GetAll(search.EmployeeCode, search.FingerAreaCode);
            var areas = _unitOfWork.FingerAreaRepo.GetAll().ToDictionary(p => p.FingerAreaCode);
            var employees = Employees(pairs.Select(p => p.EmployeeCode));
            return pairs.Select(p => new EmployeeFingerAreaPointDto
            {
                EmployeeCode = p.EmployeeCode,
                EmployeeName = employees.GetValueOrDefault(p.EmployeeCode)?.Name,
                EmployeeNameAr = employees.GetValueOrDefault(p.EmployeeCode)?.Arabic_Name,
                FingerAreaCode = p.FingerAreaCode,
                FingerAreaName = areas[p.FingerAreaCode].Name,
                Latitude = areas[p.FingerAreaCode].Latitude,
                Longitude = areas[p.FingerAreaCode].Longitude,
                Radius = areas[p.FingerAreaCode].Radius
            }).AsQueryable().ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Keeps the logs whose point lies inside none of the employee's assigned areas. FromDate
        /// is cut to midnight and ToDate is moved to the next midnight, so the whole of that day is
        /// included. ToLookup gives an empty group to an employee with no areas, so every log of
        /// theirs counts as outside.
        /// </summary>
        public PagingResult<EmployeeFingerAreaPointDto> GetEmployeeFingerPrintOutSideArea(RequestSearchModel search)
        {
            var logs = _unitOfWork.FingerAreaCheckPointLogRepo.GetByEmployee(search.EmployeeCode, search.FromDate?.Date, search.ToDate?.Date.AddDays(1));
            var areas = _unitOfWork.FingerAreaRepo.GetAll().ToDictionary(p => p.FingerAreaCode);
            var employeeAreas = _unitOfWork.FingerAreaEmployeeRepo.GetAll(search.EmployeeCode, null).ToLookup(p => p.EmployeeCode, p => areas[p.FingerAreaCode]);
            var employees = Employees(logs.Select(p => p.EmployeeCode));
            return logs.Where(log => !employeeAreas[log.EmployeeCode].Any(area => Inside(area, log.Latitude, log.Longitude)))
                .Select(log => new EmployeeFingerAreaPointDto
                {
                    EmployeeCode = log.EmployeeCode,
                    EmployeeName = employees.GetValueOrDefault(log.EmployeeCode)?.Name,
                    EmployeeNameAr = employees.GetValueOrDefault(log.EmployeeCode)?.Arabic_Name,
                    FingerAreaCode = log.FingerAreaCode,
                    FingerAreaName = log.FingerAreaCode.HasValue ? areas.GetValueOrDefault(log.FingerAreaCode.Value)?.Name : null,
                    Latitude = log.Latitude,
                    Longitude = log.Longitude,
                    LogDate = log.LogDate
                }).AsQueryable().ToPagingResult(search.PagingRequest);
        }

        #endregion

        /// <summary>
        /// Uses all the areas assigned to the employee, not only the active ones.
        /// </summary>
        private IEnumerable<FingerArea> EmployeeAreas(int employeeCode)
        {
            var codes = _unitOfWork.FingerAreaEmployeeRepo.GetAll(employeeCode, null).Select(p => p.FingerAreaCode).ToList();
            return _unitOfWork.FingerAreaRepo.GetAll().Where(p => codes.Contains(p.FingerAreaCode));
        }

        /// <summary>
        /// Codes are deduplicated first, because ToDictionary throws on a repeated key.
        /// </summary>
        private Dictionary<int, Employee> Employees(IEnumerable<int> employeeCodes)
        {
            return _unitOfWork.EmployeeRepo.GetByCodes(employeeCodes.Distinct().ToList()).ToDictionary(p => p.EmployeeCode);
        }

        /// <summary>
        /// The boundary counts as inside: a point exactly Radius from the centre passes, and the
        /// comparison with DistanceInMetres makes Radius a value in metres.
        /// </summary>
        private static bool Inside(FingerArea area, double latitude, double longitude)
        {
            return DistanceInMetres(area.Latitude, area.Longitude, latitude, longitude) <= area.Radius;
        }

        /// <summary>The great-circle distance between two points, in metres.</summary>
        private static double DistanceInMetres(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            const double earthRadius = 6371000;
            double Radians(double degrees) => degrees * Math.PI / 180;
            // This is the haversine term for the central angle; two points one degree of latitude
            // apart on the same meridian give an a of about 7.6e-5.
            var a = Math.Pow(Math.Sin(Radians(latitude2 - latitude1) / 2), 2)
                    + Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * Math.Pow(Math.Sin(Radians(longitude2 - longitude1) / 2), 2);
            // Clamping to 1 stops rounding from pushing the argument of Asin above 1, which would
            // return NaN; the example above yields about 111,195 metres.
            return 2 * earthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}

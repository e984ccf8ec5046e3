using System;
using System.Collections.Generic;
using DAL.Workflow.Models;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow;
using Models.Workflow.BasicData.Dto;

namespace BLL.Workflow._IAppServices
{
    /// <summary>Finger areas (attendance projects), their employees, and the punches made in them.</summary>
    public interface IFingerAreaAppService
    {
        PagingResult<FingerAreaModel> GetAll(FingerAreaProjectsSerchModel searchModel);
        FingerAreaModel GetById(int id);
        List<int> GetEmployeesIdZInAreaByFingerAreaId(int id);

        /// <summary>Adds the area; an area without a serial number takes the one after the last.</summary>
        FingerAreaModel AddFingerArea(FingerAreaModel model);
        FingerAreaModel EditFingerArea(FingerAreaModel model);
        int DeleteFingerArea(int id);

        /// <summary>The active areas, each named with its serial number in front.</summary>
        List<LookupDto> GetAllActiveAreaWithCode();
        List<LookupDto> GetAllActiveAreaForLists();

        /// <summary>Working employees (by the caller's country rule) that the area does not have yet.</summary>
        List<FingerAreaEmployeeDto> GetEmployeesFilteres(EmployeeSearchDto search, string countryCode);

        /// <summary>Adds each employee to the area; an employee the area already has is refused.</summary>
        int SaveFingerAreaForEmployeeLst(List<FingerAreaEmployeeDto> fingerAreaEmployeeLst);

        /// <summary>Replaces the employee list of each area.</summary>
        int EditFingerAreaForEmployeeLst(List<FingerAreaEmployeesPostDto> model);

        /// <summary>The employees the area has, whose name or code holds the search text.</summary>
        List<FingerAreaEmployeeDto> GetEmployeesFilteresForEdit(EmployeeSearchDto search);
        List<FingerAreaModel> AddFingerAreaList(List<FingerAreaModel> model);
        int GetLastSerialNo();

        PagingResult<EmployeeFingerAreaPointDto> GetEmployeeFingerAreaPoint(EmployeeFingerAreaPointSearch search);

        /// <summary>Punches that lie outside every area of the employee who made them.</summary>
        PagingResult<EmployeeFingerAreaPointDto> GetEmployeeFingerPrintOutSideArea(RequestSearchModel search);
        FingerAreaCheckPointLogDto EditFingerAreaCheckPointLog(FingerAreaCheckPointLogDto value, int employeeCode);

        /// <summary>A log-in in a project the employee belongs to; any other project is refused.</summary>
        FingerAreaCheckPointLogDto SaveFingerAreaLogInProjects(FingerAreaLogInProjectDto value, int actionBy);
        List<FingerAreaCheckPointLogDto> GetFingerAreaLogInDuringDay(int employeeCode, DateTime? date);
        int EditFingerAreaCheckPointLogList(List<FingerAreaCheckPointLogDto> value, int actionBy);

        /// <summary>Records the punch; without an area, it takes the employee's area around the point, if any.</summary>
        FingerAreaCheckPointLogDto AddFingerAreaCheckPointLog(FingerAreaCheckPointLogDto value, int actionBy, DateTime actionDate);
        void DeleteFingerAreaCheckPointLog(int fingerAreaLogId);

        /// <summary>The active area around the point, nearest first, and its region.</summary>
        FingerAreaRegionDto GetFingerAreaRegion(FingerAreaRegionDto value);
        List<FingerAreaUnitModel> GetFingerAreaUnitByProjectCode(int fingerAreaProjectsCode);

        /// <summary>Whether an active area logs in from the Wi-Fi network of that name.</summary>
        bool CheckIsLogInFromWifiNetwork(string wifiNetworkName);
    }

    public interface IFingerAreaRegionAppService
    {
        PagingResult<FingerAreaRegionModel> GetAll(FingerAreaProjectsSerchModel searchModel);
        FingerAreaRegionModel GetById(int id);
        FingerAreaRegionModel Add(FingerAreaRegionModel model);
        FingerAreaRegionModel Edit(FingerAreaRegionModel model);
        int Delete(int id);
    }

    public interface IFingerAreaUnitAppService
    {
        FingerAreaUnitModel Add(FingerAreaUnitModel model);
        FingerAreaUnitModel Edit(FingerAreaUnitModel model);
        int Delete(int id);
        List<FingerAreaUnitModel> GetAllByProjectCode(int fingerAreaProjectCode);
    }
}

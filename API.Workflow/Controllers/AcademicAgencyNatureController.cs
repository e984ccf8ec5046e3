/*
 * Offers read, create, update and delete endpoints for academic agency natures, each delegating to
 * IAcademicAgencyNatureAppService. Service calls run synchronously; each action awaits only
 * DALTATOException.GetException when an exception is caught. Every write stamps the DTO's Audit
 * with ActionBy and ActionDate from the base controller. It then assigns LogData on the service
 * from the request's caller details, and only then calls Save or Remove.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using BLL.Workflow._IAppServices.Academic;
using DAL.BasicData;
using DAL.Workflow;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Workflow;
using SharedKernel.Global.Exceptions;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.Workflow.Controllers
{
    public class AcademicAgencyNatureController : DALTATOControllerBaseController
    {
        /// <summary>
        /// The same service instance receives a fresh LogData before each write in this controller.
        /// </summary>
        private readonly IAcademicAgencyNatureAppService _appService;
        public AcademicAgencyNatureController(IAcademicAgencyNatureAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager) { _appService = appService; }

        [HttpGet]
        public async Task<IActionResult> GetAcademicAgencyNature()
        {
            try
            {
                IList<AcademicAgencyNatureDto> result = _appService.GetAll();
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                AcademicAgencyNatureDto result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, AcademicAgencyNatureDto value)
        {
            // Audit is assigned outside the try, so a missing body fails here and the exception is
            // not mapped by DALTATOException.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, CreateModifyDto.FillOptions.edit);
            try
            {
                // The log context holds the caller's IP address, user, menu code, Windows user
                // name and whether auditing is on, set just ahead of the write.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Save(value, id);
                // The reply is the DTO that was submitted, with the edit audit stamp added, not a
                // value returned from Save.
                return GetOk(value);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        [HttpPost]
        public async Task<IActionResult> Post([FromBody] AcademicAgencyNatureDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, CreateModifyDto.FillOptions.create);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Create and edit both go through Save; create passes id 0 and an audit built with
                // the create fill option, edit passes the route id.
                _appService.Save(value, 0);
                return GetOk(value);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // After LogData is set, Remove runs and a successful call answers with the
                // HttpStatusCode.OK value as the body.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }
    }
}

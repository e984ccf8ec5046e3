/*
 * Serves position task records over HTTP, forwarding each action to IPositionTaskAppService and
 * awaiting its result. A successful result is wrapped by GetOk from WorkflowBaseController. Any
 * exception becomes a response through DALTATOException.GetException. The controller holds no
 * state beyond the service and what it hands to the base class, so actions are independent and
 * need no call order.
 */
using System;
using System.Collections.Generic;
using BLL.Workflow._IAppServices.AttendanceRequests;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Workflow;
using Models.Workflow.AttendanceRequests.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.Integration;
using System.Threading.Tasks;
using API.Workflow.Controllers;

namespace API.Workflow.Attendance.Controllers
{
    public class PositionTasksController : WorkflowBaseController
    {
        /// <summary>
        /// The one dependency the actions use; each endpoint below passes its input to a single
        /// method of this service.
        /// </summary>
        private readonly IPositionTaskAppService _appService;

        /// <summary>
        /// The service arrives under the parameter name userAppService but is stored as the
        /// position task service; configuration and integration manager go straight to the base
        /// constructor.
        /// </summary>
        public PositionTasksController(IPositionTaskAppService userAppService, IConfiguration configuration,
                                       IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = userAppService;
        }

        /// <summary>
        /// Search is a POST that reads its filter from the request body as PositionTaskSerchDto and
        /// returns whatever GetAll builds from it.
        /// </summary>
        [HttpPost]
        [Route("SearchPositionTasks")]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> SearchPositionTasks([FromBody] PositionTaskSerchDto searchModel)
        {
            try
            {
                var result = await _appService.GetAll(searchModel);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                // GetException is awaited to build the error response; every action in this
                // controller ends with this same catch.
                return await DALTATOException.GetException(exp);
            }
        }


        /// <summary>
        /// Returns the unfiltered list from GetAllList, in contrast to the filtered search above.
        /// </summary>
        [HttpGet]
        [Route("GetPositionTasksList")]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> GetPositionTasksList()
        {
            try
            {
                var result = await _appService.GetAllList();
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }


        [HttpGet("{id}")]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var result = await _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        /// <summary>
        /// The route id and the DTO reach Edit as separate arguments, DTO first, and the response
        /// carries Edit's return value.
        /// </summary>
        [HttpPut("{id}")]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> Put(int id, PositionTasksDto value)
        {
            try
            {
                var result = await _appService.Edit(value, id);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        [HttpPost]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> Post([FromBody] PositionTasksDto value)
        {
            try
            {
                var result = await _appService.Add(value);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }

        /// <summary>
        /// Remove yields no value, so GetOk is given the HttpStatusCode.OK enum value as the body.
        /// </summary>
        [HttpDelete("{id}")]
        [DALTATOAuthorizationAction]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                await _appService.Remove(id);
                return GetOk(System.Net.HttpStatusCode.OK);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }


        /// <summary>
        /// Looks tasks up by a position code taken from the path; unlike the other actions here,
        /// this one has no DALTATOAuthorizationAction attribute.
        /// </summary>
        [HttpGet]
        [Route("GetAllByPosition/{positionCode}")]
        public async Task<IActionResult> GetAllByPosition(string positionCode)
        {
            try
            {
                var result = await _appService.GetAllByPosition(positionCode);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }


        /// <summary>
        /// Takes a whole list of position tasks in one request body and hands it to the service in
        /// a single call.
        /// </summary>
        [HttpPost]
        [DALTATOAuthorizationAction]
        [Route("SaveListDataFromUploadFile")]
        public async Task<IActionResult> SaveListDataFromUploadFile([FromBody] List<PositionTasksDto> value)
        {
            try
            {
                var result =  _appService.SaveListDataFromUploadFile(value);
                return GetOk(result);
            }
            catch (Exception exp)
            {
                return await DALTATOException.GetException(exp);
            }
        }
    }
}

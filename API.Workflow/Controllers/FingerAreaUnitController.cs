/*
 * Manages finger-area units through add, edit and delete actions plus a listing by project code.
 * Each action forwards to IFingerAreaUnitAppService, returns through GetOk, and catches errors by
 * awaiting DALTATOException.GetException. Post and Put first fill the creation or modification
 * audit fields from ActionBy and ActionDate. There is no single-unit read; units are fetched only
 * as a list per project.
 */
using System;
using System.Threading.Tasks;
using BLL.Workflow._IAppServices;
using DAL.Workflow.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.Integration;

namespace API.Workflow.Controllers
{
    public class FingerAreaUnitController : WorkflowBaseController
    {
        private readonly IFingerAreaUnitAppService _appService;

        public FingerAreaUnitController(IFingerAreaUnitAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpPost]
        [DALTATOPermissionAction(13128)]
        public async Task<IActionResult> Post(FingerAreaUnitModel model)
        {
            // These are set before the try block, overriding any audit values in the request.
            model.CreatedBy = ActionBy;
            model.CreationDate = ActionDate;
            try
            {
                return GetOk(_appService.Add(model));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpPut]
        [DALTATOPermissionAction(13130)]
        public async Task<IActionResult> Put(FingerAreaUnitModel model)
        {
            // Only the modification fields are stamped; the creation fields are passed on as
            // received.
            model.ModifiedBy = ActionBy;
            model.ModificationDate = ActionDate;
            try
            {
                return GetOk(_appService.Edit(model));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }

        }

        [HttpDelete("{id}")]
        [DALTATOPermissionAction(13129)]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // The id comes from the route segment, and the service's return value becomes the
                // response body.
                return GetOk(_appService.Delete(id));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }

        }

        /// <summary>
        /// This is the only action in this controller without a DALTATOPermissionAction attribute.
        /// The project code is a route segment here, whereas FingerAreaController.GetProjectsUnits
        /// takes it from the query.
        /// </summary>
        [HttpGet("GetAllByProjectCode/{fingerAreaProjectCode}")]
        public async Task<IActionResult> GetAllByProjectCode(int fingerAreaProjectCode)
        {
            try
            {
                return GetOk(_appService.GetAllByProjectCode(fingerAreaProjectCode));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }


    }
}

/*
 * Provides search, read, create, update and delete endpoints for finger-area regions, each
 * forwarding to IFingerAreaRegionAppService and returning the result through GetOk. Post and Put
 * stamp the model's audit fields from the base controller's ActionBy and ActionDate before calling
 * the service. Every service call sits in a try block whose catch awaits
 * DALTATOException.GetException. Each action carries its own DALTATOPermissionAction value.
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
    public class FingerAreaRegionController : WorkflowBaseController
    {
        private readonly IFingerAreaRegionAppService _appService;

        public FingerAreaRegionController(IFingerAreaRegionAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Routed as GetAllSearch even though the method is named GetAll. It takes the same
        /// FingerAreaProjectsSerchModel as FingerAreaController.GetAll.
        /// </summary>
        [HttpPost("GetAllSearch")]
        [DALTATOPermissionAction(13151)]
        public async Task<IActionResult> GetAll([FromBody] FingerAreaProjectsSerchModel searchModel)
        {
            try
            {
                return GetOk(_appService.GetAll(searchModel));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// GetById and Delete share the {id} template and are told apart only by the HTTP verb.
        /// </summary>
        [HttpGet("{id}")]
        [DALTATOPermissionAction(13155)]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                return GetOk(_appService.GetById(id));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpPost]
        [DALTATOPermissionAction(13152)]
        public async Task<IActionResult> Post(FingerAreaRegionModel model)
        {
            // These are set before the try block, so any audit values in the request are replaced.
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
        [DALTATOPermissionAction(13153)]
        public async Task<IActionResult> Put(FingerAreaRegionModel model)
        {
            // Only the modification fields are stamped; the creation fields pass through as sent.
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
        [DALTATOPermissionAction(13154)]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                return GetOk(_appService.Delete(id));
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }

        }
    }
}

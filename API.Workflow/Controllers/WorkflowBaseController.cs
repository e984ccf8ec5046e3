/*
 * Gives the workflow controllers one abstract base whose constructor passes the configuration and
 * the integration manager unchanged to the inherited controller base.
 */
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using Microsoft.Extensions.Configuration;

namespace API.Workflow.Controllers
{
    /// <summary>The base of the workflow controllers.</summary>
    public abstract class WorkflowBaseController : DALTATOControllerBaseController
    {
        protected WorkflowBaseController(IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
        }
    }
}

// Stand-in for the maker's controller base (DALTATO.ApiCoreBase) and integration manager (DALTATO.Integration):
// routes every controller under api/[controller] and reads the caller from the request and its headers.
using System;
using DALTATO.Integration;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace DALTATO.Integration
{
    /// <summary>The maker's link to its other systems; the controllers only hand it to their base.</summary>
    public interface IIntegrationManagerForCore
    {
    }

    public class IntegrationManagerForCore : IIntegrationManagerForCore
    {
    }
}

namespace DALTATO.ApiCoreBase
{
    [ApiController]
    [Route("api/[controller]")]
    public abstract class DALTATOControllerBaseController : ControllerBase
    {
        protected readonly IConfiguration Configuration;
        protected readonly IIntegrationManagerForCore IntegrationManager;

        protected DALTATOControllerBaseController(IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        {
            Configuration = configuration;
            IntegrationManager = integrationManager;
        }

        private string Header(string name) => Request.Headers.TryGetValue(name, out var value) ? value.ToString() : null;

        /// <summary>The calling user's code (header UserCode).</summary>
        protected int ActionBy => int.TryParse(Header("UserCode"), out var code) ? code : 0;

        protected DateTime ActionDate => DateTime.Now;

        protected string IPAddress => HttpContext.Connection.RemoteIpAddress?.ToString();

        /// <summary>The screen the call comes from (header MenuCode).</summary>
        protected int MenuCode => int.TryParse(Header("MenuCode"), out var code) ? code : 0;

        protected string WinUserName => Header("WinUserName");

        protected bool IsAuditingDataEnabled => bool.TryParse(Header("IsAuditingDataEnabled"), out var enabled) && enabled;

        /// <summary>The caller's country code (header CountryCode), such as EG.</summary>
        protected string CountryCode => Header("CountryCode");

        protected IActionResult GetOk(object result) => Ok(result);
    }
}

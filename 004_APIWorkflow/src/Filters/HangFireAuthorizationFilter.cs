using Hangfire.Annotations;
using Hangfire.Dashboard;

namespace API.Workflow.Filters
{
    public class HangFireAuthorizationFilter : IDashboardAuthorizationFilter
    {
        public bool Authorize([NotNull] DashboardContext context)
        {
            return true;
        }
    }
}

using Hangfire.Annotations;
using Hangfire.Dashboard;

namespace API.Workflow.Filters
{
    public class HangFireAuthorizationFilter : IDashboardAuthorizationFilter
    {
        public bool Authorize([NotNull] DashboardContext context)
        {
            // A signed-in user, or a request made on this machine itself.
            return context.GetHttpContext().User.Identity?.IsAuthenticated == true
                || new LocalRequestsOnlyAuthorizationFilter().Authorize(context);
        }
    }
}

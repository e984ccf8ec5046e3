namespace BLL.Workflow._IAppServices
{
    /// <summary>Marks a request service whose requests are announced by mail; no member is needed yet.</summary>
    public interface ISendMailData
    {
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;
using DAL.Workflow.Entities;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Workflow.IRepositories
{
    public interface IPositionTaskRepo : IWorkflowRepo<PositionTask>
    {
        /// <summary>Tasks whose names hold the text, of one position when given, a page at a time.</summary>
        PagingResult<PositionTask> Search(string searchText, string positionCode, PagingRequest pagingRequest);
        Task<List<PositionTask>> GetAllAsync(string positionCode = null);
    }
}

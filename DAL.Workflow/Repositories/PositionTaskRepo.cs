/*
 * Reads position tasks from the workflow database. It offers a paged search by name text and
 * position, and a full list for one position or for all. Add, edit and remove come from
 * WorkflowRepo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.Repositories
{
    public class PositionTaskRepo : WorkflowRepo<PositionTask>, IPositionTaskRepo
    {
        public PositionTaskRepo(WorkflowContext context) : base(context) { }

        public PagingResult<PositionTask> Search(string searchText, string positionCode, PagingRequest pagingRequest)
        {
            // An empty or null text or position code applies no filter, and the ordering by task
            // code comes before paging.
            return _context.PositionTasks
                .WhereIf(!string.IsNullOrEmpty(searchText), p => p.Name.Contains(searchText) || p.Arabic_Name.Contains(searchText))
                .WhereIf(!string.IsNullOrEmpty(positionCode), p => p.PositionCode == positionCode)
                .OrderBy(p => p.PositionTaskCode)
                .ToPagingResult(pagingRequest);
        }

        public Task<List<PositionTask>> GetAllAsync(string positionCode = null)
        {
            // Only null means every position here. An empty string filters for tasks whose
            // PositionCode is empty, unlike in Search.
            return _context.PositionTasks.WhereIf(positionCode != null, p => p.PositionCode == positionCode).OrderBy(p => p.PositionTaskCode).ToListAsync();
        }
    }
}

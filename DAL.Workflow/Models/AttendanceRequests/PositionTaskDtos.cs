using DALTATO.ExtensionMethods.Paging;

namespace Models.Workflow.AttendanceRequests.Dto
{
    /// <summary>A task of a position; CreatedBy … ModificationDate are its audit stamp.</summary>
    public class PositionTasksDto : DAL.Workflow.Models.AuditedModel
    {
        public int PositionTaskCode { get; set; }
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    /// <summary>Position tasks whose names hold the text, of one position when given, a page at a time.</summary>
    public class PositionTaskSerchDto
    {
        public string SearchText { get; set; }
        public string PositionCode { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}

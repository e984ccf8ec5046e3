/*
 * Holds a task of a position, keyed by PositionTaskCode, with the position's string code, the
 * task's names and an audit stamp.
 */
using DAL.BasicData.Entities;

namespace DAL.Workflow.Entities
{
    /// <summary>A task of a basic-data position (job).</summary>
    public class PositionTask : IAuditedEntity
    {
        public int PositionTaskCode { get; set; }
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModify Audit { get; set; }
    }
}

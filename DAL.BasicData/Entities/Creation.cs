using System;

namespace DAL.BasicData.Entities
{
    /// <summary>Owned audit stamp of entities that are only created (columns Audit_*).</summary>
    public class Creation
    {
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
    }
}

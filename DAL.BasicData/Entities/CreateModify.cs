using System;

namespace DAL.BasicData.Entities
{
    /// <summary>Owned audit stamp of entities that are created and edited (columns Audit_*).</summary>
    public class CreateModify
    {
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
}

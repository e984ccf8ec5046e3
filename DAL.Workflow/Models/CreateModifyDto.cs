using System;

namespace Models.Workflow
{
    /// <summary>Who created and who last edited a row, and when.</summary>
    public class CreateModifyDto
    {
        public enum FillOptions
        {
            create,
            edit
        }

        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>The creation stamp for a new row, or the edit stamp for a changed one.</summary>
        public static CreateModifyDto CreateFactory(int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            return fillOption == FillOptions.create
                ? new CreateModifyDto { CreatedBy = actionBy, CreationDate = actionDate }
                : new CreateModifyDto { ModifiedBy = actionBy, ModificationDate = actionDate };
        }
    }
}

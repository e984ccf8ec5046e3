/*
 * Carries an organization group: its names, a RangeFrom to RangeTo pair of integers, and its audit
 * stamp.
 */
namespace Models.BasicData
{
    /// <summary>A group of organization units; CreatedBy … ModificationDate are its audit stamp.</summary>
    public class OrganizationGroupDto
    {
        public int? OrganizationGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// The class does not require RangeFrom to be at most RangeTo.
        /// </summary>
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
    }
}

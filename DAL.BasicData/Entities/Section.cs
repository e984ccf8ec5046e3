/*
 * A section keyed by its string code, placed under a department through DepartmentCode.
 * ManagerCode is null when unset.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view SectionsView over Sections.</summary>
    public class Section
    {
        [Key]
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DepartmentCode { get; set; }
        public int? ManagerCode { get; set; }
    }
}

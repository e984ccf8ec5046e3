/*
 * A department keyed by its string code and placed under a division by DivisionCode. A null
 * ManagerCode means no manager is set.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view DepartmentsView over Departments.</summary>
    public class Department
    {
        [Key]
        public string DepartmentCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DivisionCode { get; set; }
        public int? ManagerCode { get; set; }
    }
}

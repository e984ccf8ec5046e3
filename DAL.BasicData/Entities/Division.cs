/*
 * A division keyed by [Key] on its string code, since EF's Id naming would not find it. FatherCode
 * and ManagerCode are optional links.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view DivisionsView over Divisions.</summary>
    public class Division
    {
        [Key]
        public string DivisionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
        public int? MandatoryLocation { get; set; }
        public int? ManagerCode { get; set; }
    }
}

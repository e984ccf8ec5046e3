/*
 * A location keyed by its int code. Closed is a nullable flag, so null, false and true can all
 * occur.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view LocationView over Location.</summary>
    public class Location
    {
        [Key]
        public int LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? Closed { get; set; }
        public int? ManagerCode { get; set; }
    }
}

using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_9View over Org9.</summary>
    public class Org_9
    {
        [Key]
        public string Org9Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}

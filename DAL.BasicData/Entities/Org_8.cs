using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_8View over Org8.</summary>
    public class Org_8
    {
        [Key]
        public string Org8Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
    }
}

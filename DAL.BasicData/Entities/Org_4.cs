using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_4View over Org4.</summary>
    public class Org_4
    {
        [Key]
        public string Org4Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
    }
}

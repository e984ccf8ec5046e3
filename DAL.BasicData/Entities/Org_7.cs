using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_7View over Org7.</summary>
    public class Org_7
    {
        [Key]
        public string Org7Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
    }
}

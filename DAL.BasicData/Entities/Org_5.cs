using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_5View over Org5.</summary>
    public class Org_5
    {
        [Key]
        public string Org5Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
    }
}

using System.ComponentModel.DataAnnotations;

namespace DAL.BasicData.Entities
{
    /// <summary>Row of the view Org_6View over Org6.</summary>
    public class Org_6
    {
        [Key]
        public string Org6Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
    }
}

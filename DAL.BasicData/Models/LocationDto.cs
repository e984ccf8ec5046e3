/*
 * Carries a location's code, English and Arabic names, and optional manager code.
 */
namespace Models.BasicData
{
    public class LocationDto
    {
        public int LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ManagerCode { get; set; }
    }
}

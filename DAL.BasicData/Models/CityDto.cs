/*
 * A city as passed to callers, with its country given by code only.
 */
namespace Models.BasicData
{
    public class CityDto
    {
        public int CityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CountryCode { get; set; }
    }
}

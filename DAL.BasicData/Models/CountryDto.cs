/*
 * A country DTO with its code and its English and Arabic names.
 */
namespace Models.BasicData
{
    public class CountryDto
    {
        public int CountryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}

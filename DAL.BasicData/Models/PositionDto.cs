/*
 * Carries a position: its string code, English and Arabic names, and optional job category.
 */
namespace Models.BasicData
{
    public class PositionDto
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? JobCategoryCode { get; set; }
    }
}

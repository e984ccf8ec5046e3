/*
 * A condition category DTO whose code is nullable, unlike the entity's int.
 */
namespace Models.BasicData
{
    public class ConditionCategoryDto
    {
        public int? ConditioncategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}

/*
 * A condition DTO that carries its category by code rather than as an object.
 */
namespace Models.BasicData
{
    public class ConditionDto
    {
        public int ConditionCode { get; set; }
        public int ConditioncategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}

namespace Models.BasicData
{
    /// <summary>A condition of a position; IsSelected tells whether the position has it.</summary>
    public class PositionConditionDto
    {
        public int? PositionConditionCode { get; set; }
        public string PositionCode { get; set; }
        public int ConditionCode { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsSelected { get; set; }
        public ConditionDto Condition { get; set; }
    }
}

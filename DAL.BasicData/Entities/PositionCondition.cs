/*
 * Links a position, by its string code, to a condition and marks whether that condition is
 * mandatory for it.
 */
using System;

namespace DAL.BasicData.Entities
{
    public class PositionCondition
    {
        public int PositionConditionCode { get; set; }
        public int ConditionCode { get; set; }
        public bool IsMandatory { get; set; }
        public string PositionCode { get; set; }
        public Position Positions { get; set; }
        public Condition Condition { get; set; }
    }
}

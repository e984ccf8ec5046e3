/*
 * A condition within a condition category. PositionCondition rows link it to positions, each
 * marked mandatory or not.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class Condition
    {
        public int ConditionCode { get; set; }
        public string Arabic_Name { get; set; }
        public int ConditioncategoryCode { get; set; }
        public string Name { get; set; }
        public ConditionCategory ConditionCategory { get; set; }
        public ICollection<PositionCondition> PositionCondition { get; set; }
    }
}

/*
 * A category of conditions, named in English and Arabic, with its conditions as a collection.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class ConditionCategory
    {
        public int ConditioncategoryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public ICollection<Condition> Conditions { get; set; }
    }
}

/*
 * A job category, named in English and Arabic, with the positions that reference it by
 * JobCategoryCode.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class JobCategory
    {
        public int JobCategoryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public ICollection<Position> Positions { get; set; }
    }
}

/*
 * A city row of dbo.City, keyed and linked to its Country as CityConfig sets.
 */
using System;

namespace DAL.BasicData.Entities
{
    public class City
    {
        public int CityCode { get; set; }
        public string Arabic_Name { get; set; }
        public int CountryCode { get; set; }
        public string Name { get; set; }
        public Country Country { get; set; }
    }
}

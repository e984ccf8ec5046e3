/*
 * A country named in English and Arabic. Cities navigates to City rows by their CountryCode, as
 * CityConfig configures.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class Country
    {
        public int CountryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public ICollection<City> Cities { get; set; }
    }
}

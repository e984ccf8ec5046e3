/*
 * A position with its headcounts, salary bounds, required certificates and org-chart display
 * options. It belongs to an optional job category and lists its conditions through
 * PositionCondition rows. Every value-type field is nullable, so code that reads it must handle
 * null as unset.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class Position
    {
        public string PositionCode { get; set; }
        /// <summary>
        /// Actual and Budget are shorts, while their Foreigner and Local parts are doubles; nothing
        /// here ties the parts to the totals.
        /// </summary>
        public short? Actual { get; set; }
        public double? ActualForeigner { get; set; }
        public double? ActualLocal { get; set; }
        public string Arabic_Name { get; set; }
        public double? AutomaticRaiseAmount { get; set; }
        public double? AutomaticRaiseTotalLessThan { get; set; }
        public double? AverageSalary { get; set; }
        public short? Budget { get; set; }
        public double? BudgetForeigner { get; set; }
        public double? BudgetLocal { get; set; }
        public bool? CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }
        public bool? Closed { get; set; }
        public bool? DrivingLicenceRequired { get; set; }
        public int? EnglishLanguageGradeCode { get; set; }
        public int? Extra { get; set; }
        public short? GradeCode { get; set; }
        public byte? GuestCode { get; set; }
        public bool? HealthCertificate { get; set; }
        public bool? HiddenInChart { get; set; }
        public bool? HideEmployees { get; set; }
        public bool? InFirstSlide { get; set; }
        public bool? IsDifferent { get; set; }
        public bool? IsFirstPosition { get; set; }
        /// <summary>
        /// This is nullable, so a position may have no JobCategory.
        /// </summary>
        public int? JobCategoryCode { get; set; }
        public byte? LevelCode { get; set; }
        public bool? MarineCertificateRequired { get; set; }
        /// <summary>
        /// Nothing here keeps MinimumSalary at or below MaximumSalary.
        /// </summary>
        public double? MaximumSalary { get; set; }
        public double? MinimumSalary { get; set; }
        public string Name { get; set; }
        public string PerformanceFormType { get; set; }
        public bool? RescueCertificateRequired { get; set; }
        public int? Shape { get; set; }
        public int? ShowEmployeeMax { get; set; }
        public bool? SubPosition { get; set; }
        /// <summary>
        /// This is held as a plain string; no navigation to an upper Position is declared.
        /// </summary>
        public string UpperPosition { get; set; }
        public string WDName { get; set; }
        public JobCategory JobCategory { get; set; }
        public ICollection<PositionCondition> PositionCondition { get; set; }
    }
}

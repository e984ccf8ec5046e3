/*
 * Builds the fixed option lists that selection controls bind to, each item a LookupDto that pairs
 * a numeric LookupCode with a display name. Most names come from the WorkflowCommonRes or
 * LoanRequestRes resource classes, so the text follows the resource culture. The month and year
 * lists switch between Hijri and Gregorian on ApplicationContext.AppConfiguration.IsHijri, and
 * that setting is read again on every call. The class also turns a date into a localized weekday
 * name, and its nested RequestTypeIconHelper maps a request type id to a CSS icon class string. No
 * state is shared between calls.
 */
using System;
using System.Collections.Generic;

using Models.Workflow.Resource;

using Models.Workflow.FinancialRequests.Resource;
using DAL.Workflow;
using ApplicationContext = DAL.Workflow.ApplicationContext;
using Models.Workflow;
using Models.Workflow.BasicData.Dto;

namespace BLL.Workflow.Helper
{
    /// <summary>
    /// Every method is static and builds a new list on each call, so a caller can sort, filter or
    /// add to the result without changing what other callers get.
    /// </summary>
    public class LookupResources
    {
        /// <summary>
        /// Both calendars use codes 1 to 12 in calendar order. A stored month code therefore means
        /// a Hijri or a Gregorian month depending on IsHijri when it is read: code 9 is Ramadan in
        /// one mode and September in the other.
        /// </summary>
        public static List<LookupDto> GetMonths()
        {
            // The flag is checked here on every call, so a change to the configuration shows up on
            // the next call.
            if (ApplicationContext.AppConfiguration.IsHijri)
            {
                return new List<LookupDto>()
                {
                    new LookupDto(){LookupCode = 1, LookupName = WorkflowCommonRes.Moharram},
                    new LookupDto(){LookupCode = 2, LookupName = WorkflowCommonRes.Safar},
                    new LookupDto(){LookupCode = 3, LookupName = WorkflowCommonRes.Rabialawwal},
                    new LookupDto(){LookupCode = 4, LookupName = WorkflowCommonRes.RabiAlThani},
                    new LookupDto(){LookupCode = 5, LookupName = WorkflowCommonRes.JumadaAlAwwal},
                    new LookupDto(){LookupCode = 6, LookupName = WorkflowCommonRes.JumadaAlThani},
                    new LookupDto(){LookupCode = 7, LookupName = WorkflowCommonRes.Rajab},
                    new LookupDto(){LookupCode = 8, LookupName = WorkflowCommonRes.Shaaban},
                    new LookupDto(){LookupCode = 9, LookupName = WorkflowCommonRes.Ramadan},
                    new LookupDto(){LookupCode = 10, LookupName = WorkflowCommonRes.Shawwal},
                    new LookupDto(){LookupCode = 11, LookupName = WorkflowCommonRes.DhualQidah},
                    new LookupDto(){LookupCode = 12, LookupName = WorkflowCommonRes.DhualHijjah}

                };
            }
            else
            {
                // The Gregorian names follow the same 1-to-12 code layout as the Hijri branch
                // above.
                return new List<LookupDto>()
                {
                    new LookupDto(){LookupCode = 1, LookupName = WorkflowCommonRes.January},
                    new LookupDto(){LookupCode = 2, LookupName = WorkflowCommonRes.February},
                    new LookupDto(){LookupCode = 3, LookupName = WorkflowCommonRes.March},
                    new LookupDto(){LookupCode = 4, LookupName = WorkflowCommonRes.April},
                    new LookupDto(){LookupCode = 5, LookupName = WorkflowCommonRes.May},
                    new LookupDto(){LookupCode = 6, LookupName = WorkflowCommonRes.June},
                    new LookupDto(){LookupCode = 7, LookupName = WorkflowCommonRes.July},
                    new LookupDto(){LookupCode = 8, LookupName = WorkflowCommonRes.August},
                    new LookupDto(){LookupCode = 9, LookupName = WorkflowCommonRes.September},
                    new LookupDto(){LookupCode = 10, LookupName = WorkflowCommonRes.October},
                    new LookupDto(){LookupCode = 11, LookupName = WorkflowCommonRes.November},
                    new LookupDto(){LookupCode = 12, LookupName = WorkflowCommonRes.December}
                };
            }
        }

        /// <summary>
        /// Returns 19 years in ascending order, from nine years before the current year to nine
        /// after it, and each name is the code written with invariant culture. For example, a
        /// current Hijri year of 1446 gives codes 1437 through 1455, with 1446 at index 9.
        /// </summary>
        public static List<LookupDto> GetYears()
        {
            var lookups = new List<LookupDto>();
            // This is assigned in both branches and then read back after them to seed the loop.
            LookupDto thisYear;
            int currentYearCode;

            // This conversion runs in both modes, and it uses UTC time, while the Gregorian branch
            // further down reads the local clock.
            var todayHijriDate = DateUtilities.ConvertDateToHijri(DateTime.UtcNow);
            if (ApplicationContext.AppConfiguration.IsHijri)
            {
                // The first four characters of the converted string are taken as the year. If the
                // string is shorter than four characters, Substring throws. If those characters
                // are not digits, Convert.ToInt32 throws a FormatException.
                currentYearCode = Convert.ToInt32(todayHijriDate.Substring(0, 4));
                thisYear = new LookupDto()
                {
                    LookupCode = currentYearCode,
                    LookupName = currentYearCode.ToString(System.Globalization.CultureInfo.InvariantCulture)
                };

                lookups.Add(thisYear);
            }
            else
            {
                // DateTime.Now is local time, so close to New Year this can give a different year
                // than a UTC-based value would.
                currentYearCode = DateTime.Now.Year;
                thisYear = new LookupDto()
                {
                    LookupCode = currentYearCode,
                    LookupName = currentYearCode.ToString(System.Globalization.CultureInfo.InvariantCulture)
                };

                lookups.Add(thisYear);
            }

            // From here on both calendars share the same code. Only the starting year differs.
            int thisYearNumber = thisYear.LookupCode;

            //Get prv years before current..
            for (int i = 1; i < 10; i++)
            {
                // For i from 1 to 9 the loop adds one year on each side of the current year, so
                // the list grows by two entries per pass and ends with 1 + 2 × 9 = 19.
                var prevYear = new LookupDto()
                {
                    LookupCode = (thisYearNumber - i),
                    LookupName = (thisYearNumber - i).ToString(System.Globalization.CultureInfo.InvariantCulture)
                };

                // Putting the earlier year at index 0 keeps the list in ascending order. After i =
                // 1 it holds [Y-1, Y, Y+1], and after i = 2 it holds [Y-2, Y-1, Y, Y+1, Y+2].
                lookups.Insert(0, prevYear);


                //GetNext years after current..
                var nextYear = new LookupDto()
                {
                    LookupCode = (thisYearNumber + i),
                    LookupName = (thisYearNumber + i).ToString(System.Globalization.CultureInfo.InvariantCulture)
                };

                // Later years go to the end, so the current year stays exactly in the middle of
                // the list.
                lookups.Add(nextYear);
            }
            return lookups;
        }

        /// <summary>
        /// The arguments must form a valid Gregorian date. The DateTime constructor throws
        /// ArgumentOutOfRangeException for values such as month 13 or February 30, and Hijri
        /// year/month/day numbers would be read as a Gregorian date.
        /// </summary>
        public static string GetDayOfWeekName(int year, int month, int day, bool isShortName)
        {
            var date = new DateTime(year, month, day);
            // The built date is midnight with an unspecified Kind. Neither affects DayOfWeek,
            // which is the only thing the overload below reads.
            return GetDayOfWeekName(date, isShortName);
        }

        /// <summary>
        /// Returns the full or short resource name of the date's weekday. Only the weekday is used,
        /// so the time and Kind of the date make no difference.
        /// </summary>
        public static string GetDayOfWeekName(DateTime date, bool isShortName)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    // The full name is chosen when isShortName is false, and the short name when
                    // it is true. The same pattern repeats for each day below.
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameSunday : WorkflowCommonRes.DayOfWeekShortNameSunday;
                case DayOfWeek.Monday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameMonday : WorkflowCommonRes.DayOfWeekShortNameMonday;
                case DayOfWeek.Tuesday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameTuesday : WorkflowCommonRes.DayOfWeekShortNameTuesday;
                case DayOfWeek.Wednesday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameWednesday : WorkflowCommonRes.DayOfWeekShortNameWednesday;
                case DayOfWeek.Thursday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameThursday : WorkflowCommonRes.DayOfWeekShortNameThursday;
                case DayOfWeek.Friday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameFriday : WorkflowCommonRes.DayOfWeekShortNameFriday;
                case DayOfWeek.Saturday:
                    return isShortName == false ? WorkflowCommonRes.DayOfWeekNameSaturday : WorkflowCommonRes.DayOfWeekShortNameSaturday;
                // An empty string is returned for any DayOfWeek value outside the seven named
                // days.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Codes here start at 0, not 1. Inbound is 0 and outbound is 1.
        /// </summary>
        public static List<LookupDto> GetDirectionTypes()
        {
            return new List<LookupDto>()
            {
                new LookupDto(){LookupCode = 0, LookupName = WorkflowCommonRes.DirectIN},
                new LookupDto(){LookupCode = 1, LookupName = WorkflowCommonRes.DirectOut},
            };
        }

        /// <summary>
        /// These codes are zero-based as well, 0 to 2, unlike most lists in this class, which start
        /// at 1.
        /// </summary>
        public static List<LookupDto> GetOvertimeDependOnType()
        {
            return new List<LookupDto>()
            {
                new LookupDto() {LookupCode = 0,LookupName = WorkflowCommonRes.DependOnAttendanceLabel},
                new LookupDto() {LookupCode = 1,LookupName = WorkflowCommonRes.DependOnVacationTimeLabel},
                new LookupDto() {LookupCode = 2,LookupName = WorkflowCommonRes.DependOnMissionpermissionLabel},
            };
        }

        /// <summary>
        /// Codes run from 0 to 2, and code 2 names the combination of the first two options.
        /// </summary>
        public static List<LookupDto> GetAllowanceType()
        {
            return new List<LookupDto>()
            {
                new LookupDto() {LookupCode = 0,LookupName = WorkflowCommonRes.Mony},
                new LookupDto() {LookupCode = 1,LookupName = WorkflowCommonRes.Balance},
                new LookupDto() {LookupCode = 2,LookupName = WorkflowCommonRes.MoneyAndBalance},
            };
        }

        /// <summary>
        /// Only two entries are offered, with codes 1 and 2.
        /// </summary>
        public static List<LookupDto> GetBalanceDays()
        {
            return new List<LookupDto>()
            {
                new LookupDto() {LookupCode = 1,LookupName = WorkflowCommonRes.BalanceOneDay},
                new LookupDto() {LookupCode = 2,LookupName = WorkflowCommonRes.BalanceTwoDays}
            };
        }

        /// <summary>
        /// Unlike the other lists, these names are fixed literals rather than resource lookups.
        /// Each entry also sets LookupNameAr, so the English and Arabic text are both present
        /// whatever the current culture.
        /// </summary>
        public static List<LookupDto> GetCardLanguage()
        {
            return new List<LookupDto>()
            {
                new LookupDto() {LookupCode = 1,LookupName = "Arabic",LookupNameAr = "عربى"},
                new LookupDto() {LookupCode = 2,LookupName = "English",LookupNameAr = "إنجليزى"},
                new LookupDto() {LookupCode = 3,LookupName = "Arabic And English",LookupNameAr = "عربى وإنجليزى"}
            };

        }

        /// <summary>
        /// Codes 1 and 2 give internal and external.
        /// </summary>
        public static List<LookupDto> GetRecJobStatus()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.MsgInternal },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.MsgExternal }
            };
        }

        /// <summary>
        /// These codes are zero-based: 0 for requests and 1 for cancellation requests.
        /// </summary>
        public static List<LookupDto> GetRequestType()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 0, LookupName = WorkflowCommonRes.Requests },
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.RequestsCancel }
            };
        }
        /// <summary>
        /// Code 1 is with installments and code 2 is without.
        /// </summary>
        public static List<LookupDto> GetInstallmentTypes()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode =1, LookupName = WorkflowCommonRes.MsgWithInstallment },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.MsgWithOutInstallment }
            };
        }

        /// <summary>
        /// Returns one entry per number from 1 up to closingTransactionNumber, with the code and
        /// name both equal to that number. For example, 3 gives codes 1, 2 and 3 named "1", "2" and
        /// "3". A value of zero or a negative value gives an empty list, not null.
        /// </summary>
        public static List<LookupDto> GetCalculationNumber(int closingTransactionNumber)
        {
            var lookups = new List<LookupDto>();
            if (closingTransactionNumber>0)
            {
                for (int i = 1; i <= closingTransactionNumber; i++)
                {
                    var trx = new LookupDto()
                    {
                        LookupCode = i,
                        LookupName = i.ToString()
                    };

                    lookups.Add(trx);
                }
            }
            return lookups;
        }

        /// <summary>
        /// Code 1 takes the displayed name from employees and code 2 takes it from users.
        /// </summary>
        public static List<LookupDto> GetDisplayUserNameType()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.FromEmployees },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.FromUsers }
            };
        }

        /// <summary>
        /// The codes are 1 and -1, not 1 and 2, so code that consumes this list has to compare
        /// against -1 for the deductions entry.
        /// </summary>
        public static List<LookupDto> GetBandSystemEffect()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.EntitlementsLabel },
                new LookupDto() { LookupCode = -1, LookupName = WorkflowCommonRes.DeductionsLabel }
            };
        }

        /// <summary>
        /// These labels come from LoanRequestRes instead of WorkflowCommonRes.
        /// </summary>
        public static List<LookupDto> GetFinancialPaymentTypeRelatedLookup()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = LoanRequestRes.FinancialPaymentForEmployees },
                new LookupDto() { LookupCode = 2, LookupName = LoanRequestRes.FinancialPaymentForHR }
            };
        }

        /// <summary>
        /// Codes 1 and 2 mirror GetFinancialPaymentTypeRelatedLookup, and code 3 adds an entry that
        /// covers both.
        /// </summary>
        public static List<LookupDto> GetCostCenterRelated()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = LoanRequestRes.RelatedToEmployeeLabel },
                new LookupDto() { LookupCode = 2, LookupName = LoanRequestRes.RelatedToHRLabel },
                new LookupDto() { LookupCode = 3, LookupName = LoanRequestRes.RelatedToAllLabel }
            };
        }

        /// <summary>
        /// Only codes 2 and 3 are returned. Neither 0 nor 1 appears in this list.
        /// </summary>
        public static List<LookupDto> GetRelatedRequest()
        {
            
            return new List<LookupDto>
            {    
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.RequestWorkingHoursLabel },
                new LookupDto() { LookupCode = 3, LookupName = WorkflowCommonRes.RequestMonthlyEffectsLabel }
            };
        }

        /// <summary>
        /// Codes 1 to 3 select month, year or working-duration.
        /// </summary>
        public static List<LookupDto> GetMaxRequestCountType()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.MsgMonth },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.MsgYear },
                new LookupDto() { LookupCode = 3, LookupName = WorkflowCommonRes.MsgDurationWork }
            };
        }

        /// <summary>
        /// Code 1 is personal and code 2 is family.
        /// </summary>
        public static List<LookupDto> GetScholarshipFor()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.MsgPersonal },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.MsgFamily }
            };
        }

        /// <summary>
        /// Codes 1 to 3 run in order: pending, in progress, completed.
        /// </summary>
        public static List<LookupDto> GetOnboardingStatuses()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.PendingLabel },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.InProgressLabel },
                new LookupDto() { LookupCode = 3, LookupName = WorkflowCommonRes.CompletedLabel }
            };
        }

        /// <summary>
        /// There are ten entries. Codes 1 to 4 use named section, department, division and location
        /// labels, and codes 5 to 10 use Org4 to Org9, so for those the code is one more than the
        /// Org number (code 5 gives Org4ManagerLabel).
        /// </summary>
        public static List<LookupDto> GetOrganizationStructuresManagerName()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = 1, LookupName = WorkflowCommonRes.SectionManagerLabel },
                new LookupDto() { LookupCode = 2, LookupName = WorkflowCommonRes.DepartmentManagerLabel },
                new LookupDto() { LookupCode = 3, LookupName = WorkflowCommonRes.DivisionManagerLabel },
                new LookupDto() { LookupCode = 4, LookupName = WorkflowCommonRes.LocationManagerLabel },
                new LookupDto() { LookupCode = 5, LookupName = WorkflowCommonRes.Org4ManagerLabel },
                new LookupDto() { LookupCode = 6, LookupName = WorkflowCommonRes.Org5ManagerLabel },
                new LookupDto() { LookupCode = 7, LookupName = WorkflowCommonRes.Org6ManagerLabel },
                new LookupDto() { LookupCode = 8, LookupName = WorkflowCommonRes.Org7ManagerLabel },
                new LookupDto() { LookupCode = 9, LookupName = WorkflowCommonRes.Org8ManagerLabel },
                new LookupDto() { LookupCode = 10, LookupName = WorkflowCommonRes.Org9ManagerLabel }
            };
        }

        /// <summary>
        /// This class is nested inside LookupResources, so callers reach it as
        /// LookupResources.RequestTypeIconHelper.
        /// </summary>
        public static class RequestTypeIconHelper
        {
            /// <summary>
            /// Takes a plain int and compares it against each RequestTypeEnum member cast to int.
            /// Any id without a case, including ids not defined in the enum, falls to the last arm
            /// and gets "fa-solid fa-file".
            /// </summary>
            public static string GetRequestTypeIcon(int requestTypeId)
            {
                // Several ids share the same class string. Attendance and AttendanceSalesPerson
                // both map to the fingerprint icon, OvertimePermission and ChangeShiftGroupType
                // both map to user-clock, and CallRequest gives the same string as the default
                // arm.
                return requestTypeId switch
                {
                    (int)RequestTypeEnum.OvertimePermission => "fa-solid fa-user-clock",
                    (int)RequestTypeEnum.DelayPermission => "fa-solid fa-clock", 
                    (int)RequestTypeEnum.Vacation => "fa-solid fa-plane", 
                    (int)RequestTypeEnum.Employment => "fa-solid fa-user-plus",
                    (int)RequestTypeEnum.Attendance => "fa-solid fa-fingerprint", 
                    (int)RequestTypeEnum.Termination => "fa-solid fa-user-minus", 
                    (int)RequestTypeEnum.MissingPermission => "fa-solid fa-users",
                    (int)RequestTypeEnum.Allowance => "fa-solid fa-hand-holding-dollar",
                    (int)RequestTypeEnum.Promotion => "fa-solid fa-arrow-up",
                    (int)RequestTypeEnum.OfficialMission => "fa-solid fa-umbrella-beach", 
                    (int)RequestTypeEnum.ManualAttendance => "fa-solid fa-screwdriver-wrench",
                    (int)RequestTypeEnum.BusinessTrip => "fa-solid fa-gavel",
                    (int)RequestTypeEnum.Meeting => "fa-solid fa-users-gear", 
                    (int)RequestTypeEnum.QualificationOrCertification => "fa-solid fa-award", 
                    (int)RequestTypeEnum.AttendanceAtSites => "fa-solid fa-car", 
                    (int)RequestTypeEnum.Procedures => "fa-solid fa-file-signature", 
                    (int)RequestTypeEnum.Holiday => "fa-solid fa-calendar-day",
                    (int)RequestTypeEnum.CallRequest => "fa-solid fa-file", 
                    (int)RequestTypeEnum.Approval => "fa-solid fa-check-double",
                    (int)RequestTypeEnum.Subscribe_in_course => "fa-solid fa-calendar-check", 
                    (int)RequestTypeEnum.Approval2 => "fa-solid fa-circle-check", 
                    (int)RequestTypeEnum.Buy => "fa-solid fa-cart-shopping", 
                    (int)RequestTypeEnum.Deduct => "fa-solid fa-file-invoice", 
                    (int)RequestTypeEnum.TransferAndBrokerage => "fa-solid fa-right-left",
                    (int)RequestTypeEnum.JobSupplements => "fa-solid fa-briefcase", 
                    (int)RequestTypeEnum.JD_Allowance_In_Time => "fa-solid fa-money-bill-wave", 
                    (int)RequestTypeEnum.Treasury => "fa-solid fa-warehouse", 
                    (int)RequestTypeEnum.ID_Card => "fa-solid fa-id-card", 
                    (int)RequestTypeEnum.SalaryPayment => "fa-solid fa-money-check-dollar", 
                    (int)RequestTypeEnum.EmployeeRegistration => "fa-solid fa-building-user", 
                    (int)RequestTypeEnum.Write => "fa-solid fa-book", 
                    (int)RequestTypeEnum.Write2 => "fa-solid fa-newspaper", 
                    (int)RequestTypeEnum.Test => "fa-solid fa-flask", 
                    (int)RequestTypeEnum.CreateNewJob => "fa-solid fa-people-group",
                    (int)RequestTypeEnum.Scholarship => "fa-solid fa-graduation-cap", 
                    (int)RequestTypeEnum.ExcellentJobRequest => "fa-solid fa-trophy", 
                    (int)RequestTypeEnum.GiftRequest => "fa-solid fa-handshake", 
                    (int)RequestTypeEnum.Assignment_Of_Job_Tasks => "fa-solid fa-puzzle-piece", 
                    (int)RequestTypeEnum.SavingRequest => "fa-solid fa-user-graduate", 
                    (int)RequestTypeEnum.Procedures2 => "fa-solid fa-city", 
                    (int)RequestTypeEnum.Attendance2 => "fa-solid fa-user-pen", 
                    (int)RequestTypeEnum.Allowance_Request => "fa-solid fa-plus", 
                    (int)RequestTypeEnum.Update_Loan_Request => "fa-solid fa-pen-to-square", 
                    (int)RequestTypeEnum.Support_Allowance_Request => "fa-solid fa-heart-pulse", 
                    (int)RequestTypeEnum.SchoolTuitionRequest => "fa-solid fa-school", 
                    (int)RequestTypeEnum.Loan_Request_Without_Interest => "fa-solid fa-ban", 
                    (int)RequestTypeEnum.Cancellation_of_raises_request => "fa-solid fa-address-card", 
                    (int)RequestTypeEnum.In_Advance_Request => "fa-solid fa-arrow-rotate-left", 
                    (int)RequestTypeEnum.Residence_in_the_URL_registration_request => "fa-solid fa-file-lines", 
                    (int)RequestTypeEnum.Health_Insurane_Request => "fa-solid fa-stethoscope", 
                    (int)RequestTypeEnum.Receipt_Of_Remittance_From_osn_bank => "fa-solid fa-receipt", 
                    (int)RequestTypeEnum.Cashier_recipe => "fa-solid fa-user-check", 
                    (int)RequestTypeEnum.External_Transfer_Flow_Request => "fa-solid fa-people-arrows", 
                    (int)RequestTypeEnum.Insurance => "fa-solid fa-calendar-days", 
                    (int)RequestTypeEnum.Buying => "fa-solid fa-cart-plus", 
                    (int)RequestTypeEnum.KPI_Request => "fa-solid fa-bullseye", 
                    (int)RequestTypeEnum.Github_Request => "fa-solid fa-file-contract", 
                    (int)RequestTypeEnum.Resignation_Request => "fa-solid fa-file-signature", 
                    (int)RequestTypeEnum.Re_Appointment_Request => "fa-solid fa-rotate",
                    (int)RequestTypeEnum.AdvancePaymentRequisitionRequestType=> "fa-solid fa-house-user", 
                    (int)RequestTypeEnum.InternalTransferRequestType => "fa-solid fa-arrow-right-arrow-left",
                    (int)RequestTypeEnum.ExternalTransferRequestType => "fa-solid fa-globe", 
                    (int)RequestTypeEnum.SecodingRequestType => "fa-solid fa-user-shield", 
                    (int)RequestTypeEnum.EmployeeRequestCustody => "fa-solid fa-hand-holding-heart", 
                    (int)RequestTypeEnum.TransferCustodyBetweenEmployeesType => "fa-solid fa-chart-line",
                    (int)RequestTypeEnum.AttendanceSalesPerson => "fa-solid fa-fingerprint",
                    (int)RequestTypeEnum.CostCenterAllocation => "fa-solid fa-money-bill",
                    (int)RequestTypeEnum.ChangeShiftGroupType => "fa-solid fa-user-clock",
                    _ => "fa-solid fa-file",
                };
            }
        }
    }
}

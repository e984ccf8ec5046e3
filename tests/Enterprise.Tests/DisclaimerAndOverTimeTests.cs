/*
 * Exercises the disclaimer-request save, which turns a workflow track into signature rows, one per
 * approving step, and also the overtime grid query. The constructor seeds employees, security
 * users, a group and a unit with its manager in BasicDataContext, and the named-user type in
 * WorkflowContext. Track stores an ordered or unordered track with numbered steps. Delegate adds a
 * delegation in force on RequestDate. Save submits request 40 for employee 1 on a given track.
 * Signatures reads the stored rows back as (user, step, turn) triples in a fixed order, so they
 * can be compared with expected arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.BasicData.ApplicationContext;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using DALTATO.Exceptions;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.Resource;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The disclaimer approval chain and the overtime grid, through the program's services. The requester is employee 1
    /// in unit 5, whose manager is employee 2; employee n (2 to 6) signs as user 10n; 4 and 6 are not active.
    /// </summary>
    public class DisclaimerAndOverTimeTests : ProgramScope
    {
        /// <summary>
        /// Every request and delegation is placed around this one date, so a delegation made by
        /// Delegate is in force for the saved request.
        /// </summary>
        private static readonly DateTime RequestDate = new DateTime(2026, 5, 10);

        public DisclaimerAndOverTimeTests() : base("Disclaimer")
        {
            var basicData = Get<BasicDataContext>().Database;
            // Employee 5 has Active NULL rather than 1, yet the cases below use it as a working
            // delegate.
            basicData.ExecuteSqlRaw("INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, Active, OrganizationStructureCode) VALUES (1, 'Requester', 'a', 1, 5), (2, 'Manager', 'b', 1, 5), (3, 'Approver', 'c', 1, 5), (4, 'Inactive', 'd', 0, 5), (5, 'Delegate', 'e', NULL, 5), (6, 'Inactive delegate', 'f', 0, 5)");
            // Every user row here has IsActive 1, so the inactive cases differ only in their
            // employees' Active value.
            basicData.ExecuteSqlRaw("INSERT INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, EmployeeCode, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, SecurityGroupCode, SecurityLevel) VALUES (102, 'manager', 'b', 2, 1, 0, 1, 0, 1, 1), (103, 'approver', 'c', 3, 1, 0, 1, 0, 1, 1), (104, 'inactive', 'd', 4, 1, 0, 1, 0, 1, 1), (105, 'delegate', 'e', 5, 1, 0, 1, 0, 1, 1), (106, 'inactive delegate', 'f', 6, 1, 0, 1, 0, 1, 1)");
            basicData.ExecuteSqlRaw("INSERT INTO OrganizationGroup (OrganizationGroupCode, Name, Arabic_Name, RangeFrom, RangeTo, Audit_CreationDate) VALUES (1, 'All', 'All', 1, 99, '2026-01-01')");
            basicData.ExecuteSqlRaw("INSERT INTO OrganizationStructure (OrganizationStructureCode, Name, Arabic_Name, Nickname, Arabic_Nickname, ParentId, Audit_CreationDate) VALUES (5, 'Unit', 'Unit', 'U', 'U', 1, '2026-01-01')");
            // The insert above does not set the unit's OrganizationStructureId, so the link to
            // group 1 with manager 2 looks it up by code 5.
            basicData.ExecuteSqlRaw("INSERT INTO OrganizationStructureAndGroups (OrganizationStructureId, OrganizationGroupCode, ManagerCode) SELECT OrganizationStructureId, 1, 2 FROM OrganizationStructure WHERE OrganizationStructureCode = 5");
            // Steps of type User need this row; its name Named user is the text that the refusal
            // messages quote.
            Workflow.WfUserTypes.Add(new WfUserType { UserTypeId = WfUserTypes.User, Name = "Named user" });
            Workflow.SaveChanges();
        }

        /// <summary>
        /// Add and SaveChanges run through separate reads of this property, so they depend on Get
        /// returning the same context each time.
        /// </summary>
        private WorkflowContext Workflow => Get<WorkflowContext>();

        /// <summary>
        /// Steps are numbered from 1 in the order the arguments are given. A User step names its
        /// user code; a Manager step passes null, and the cases expect it to become the unit's
        /// manager, user 102. Returns the code that SaveChanges fills in.
        /// </summary>
        private int Track(bool ordered, bool ignoreDuplicateUser, params (int userTypeId, int? userId, bool skippable)[] steps)
        {
            var track = new WfTrack
            {
                IsOrdered = ordered,
                IgnoreDuplicateUser = ignoreDuplicateUser,
                WfTrackDetails = steps.Select((s, i) => new WfTrackDetail { StepNumber = i + 1, UserTypeId = s.userTypeId, UserId = s.userId, Skippable = s.skippable }).ToList()
            };
            Workflow.WfTracks.Add(track);
            Workflow.SaveChanges();
            return track.WfTrackCode;
        }

        private void Delegate(int employeeCode, int delegateEmployeeCode)
        {
            // The delegation runs from the day before RequestDate to the day after, so it covers
            // the request.
            Workflow.EmployeeDelegations.Add(new EmployeeDelegation { EmployeeCode = employeeCode, DelegateEmployeeCode = delegateEmployeeCode, FromDate = RequestDate.AddDays(-1), ToDate = RequestDate.AddDays(1) });
            Workflow.SaveChanges();
        }

        /// <summary>
        /// The returned list holds the approvers whose turn is 0: the first step's approver on an
        /// ordered track, every approver on an unordered one.
        /// </summary>
        private List<EmployeeDto> Save(int track)
            => Get<IDisclaimerRequestAppService>().SaveDisclaimerRequest(new DisclaimerRequestDto { RequestCode = 40, EmployeeCode = 1, DisclaimerTrackCode = track, CreationDate = RequestDate }, RequestType.Disclaimer);

        /// <summary>
        /// AsNoTracking reads the stored rows, and the sort runs in the query. The tuple projection
        /// comes after AsEnumerable because tuple literals can't appear in an expression tree.
        /// </summary>
        private (int user, int step, int turn)[] Signatures()
            => Workflow.DisclaimerRequestSignatures.AsNoTracking().OrderBy(s => s.StepNumber).ThenBy(s => s.UserCode).AsEnumerable().Select(s => (s.UserCode, s.StepNumber, s.Turn)).ToArray();

        /// <summary>
        /// Short aliases for the two user types that the tracks below use.
        /// </summary>
        private const int User = WfUserTypes.User, Manager = WfUserTypes.OrganizationUnitManager;

        [Fact]
        public void An_ordered_track_gives_the_first_step_turn_0_and_its_delegate_and_later_steps_turn_2()
        {
            // Approver 3 hands over to 5, so step one is signed by user 105 in place of 103, and
            // 103 gets no row.
            Delegate(3, 5);

            var first = Save(Track(true, false, (User, 103, false), (Manager, null, false)));

            Assert.Equal(105, Assert.Single(first).UserId);
            Assert.Equal(new[] { (105, 1, 0), (102, 2, 2) }, Signatures());
            // Each row carries the request type and the code 40 that Save passed in.
            Assert.Equal(((int)RequestType.Disclaimer, 40), (Workflow.DisclaimerRequestSignatures.First().RequestTypeId, Workflow.DisclaimerRequestSignatures.First().RequestCode));
        }

        [Fact]
        public void A_skippable_missing_step_renumbers_the_later_steps()
        {
            // User 999 is not seeded and its step is skippable, so it is dropped and the manager
            // step moves from 3 to 2.
            Save(Track(true, false, (User, 103, false), (User, 999, true), (Manager, null, false)));

            Assert.Equal(new[] { (103, 1, 0), (102, 2, 2) }, Signatures());

            // A skippable step whose employee has no user to sign is skipped too.
            Workflow.DisclaimerRequestSignatures.RemoveRange(Workflow.DisclaimerRequestSignatures);
            // Clears the first run's rows, so the next read shows only the second save.
            Workflow.SaveChanges();
            // With user 102 deleted, the manager has no user to sign; the skippable manager step
            // is dropped and user 105 moves from step 3 to step 2.
            Get<BasicDataContext>().Database.ExecuteSqlRaw("DELETE FROM SecurityUser WHERE SecurityUserCode = 102");
            Save(Track(true, false, (User, 103, false), (Manager, null, true), (User, 105, false)));

            Assert.Equal(new[] { (103, 1, 0), (105, 2, 2) }, Signatures());
        }

        [Fact]
        public void A_repeated_user_is_skipped_when_the_track_ignores_duplicates()
        {
            // The manager step resolves to 102, so the third step repeats that user and is
            // dropped; 105 moves up to step 3.
            Save(Track(true, true, (User, 103, false), (Manager, null, false), (User, 102, false), (User, 105, false)));

            Assert.Equal(new[] { (103, 1, 0), (102, 2, 2), (105, 3, 2) }, Signatures());
        }

        [Fact]
        public void An_unordered_track_gives_every_approver_turn_0_in_stored_order()
        {
            // The manager, employee 2, hands over to 5, so the manager step is signed by 105.
            Delegate(2, 5);

            var approvers = Save(Track(false, false, (Manager, null, false), (User, 999, true), (User, 103, false)));

            // Skippable step 999 is dropped, and both remaining approvers keep track order, each
            // with turn 0.
            Assert.Equal(new[] { 105, 103 }, approvers.Select(a => a.UserId));
            Assert.Equal(new[] { (105, 1, 0), (103, 2, 0) }, Signatures());
        }

        [Fact]
        public void A_missing_required_approver_an_inactive_approver_and_an_inactive_delegate_are_refused()
        {
            // A non-skippable step naming the missing user 999 is refused with the track-not-found
            // message for the user type.
            Assert.Equal(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, "Named user"),
                Assert.Throws<CustomException>(() => Save(Track(true, false, (User, 103, false), (User, 999, false)))).Message);
            // User 104 belongs to inactive employee 4 and is refused by user name and type.
            Assert.Equal(string.Format(ValidationMessageRes.MsgUserNotActive, "inactive", "Named user"),
                Assert.Throws<CustomException>(() => Save(Track(true, false, (User, 104, false)))).Message);
            // Approver 3's delegate is inactive employee 6, so even a step with an active approver
            // is refused.
            Delegate(3, 6);
            Assert.Equal(string.Format(ValidationMessageRes.MsgUserDelegatorNotActive, "inactive delegate", "Named user"),
                Assert.Throws<CustomException>(() => Save(Track(true, false, (User, 103, false)))).Message);
            // None of the refused saves leaves a signature row behind.
            Assert.Empty(Signatures());
        }

        [Fact]
        public async Task The_overtime_grid_answers_the_rows_of_one_operation_a_page_at_a_time()
        {
            for (var i = 0; i < 12; i++)
                Workflow.OverTimeRequests.Add(new OverTimeRequest { OperationId = 7, EmployeeCode = 1, RequestDate = RequestDate, OverTimeHours = i });
            // A row for another operation, which the grid for 7 must leave out.
            Workflow.OverTimeRequests.Add(new OverTimeRequest { OperationId = 8, EmployeeCode = 2, RequestDate = RequestDate, OverTimeHours = 1 });
            Workflow.SaveChanges();

            // No paging is passed; the result is expected to hold the first ten of the twelve
            // rows, hours 0 to 9, with TotalCount still 12.
            var page = await Get<IOverTimeRequestAppService>().GetOverTimeDataGrid(7);

            Assert.Equal(12, page.TotalCount);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => (double)i), page.Items.Select(r => r.OverTimeHours));
            Assert.All(page.Items, r => Assert.Equal(7, r.OperationId));
        }
    }
}

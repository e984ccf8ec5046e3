/*
 * Builds the signature rows for a disclaimer request from the workflow track it names, and returns
 * the employees resolved as signers. SaveDisclaimerRequest loads the track through the unit of
 * work and turns each track detail into a user with GetEmployeeByUserType. It applies delegation
 * where the branch calls for it. A step that cannot be filled either throws CustomException or is
 * counted as skipped, and each skipped step lowers later step numbers by one. All rows are written
 * in a single repository call at the end.
 */
using AutoMapper;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using Models.Workflow;
using Models.Workflow.Resource;
using DALTATO.Exceptions;
using System.Collections.Generic;
using System.Linq;



namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public class DisclaimerRequestAppService : WFCommonRequestFunctions, IDisclaimerRequestAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        /// <summary>
        /// The same unit of work and mapper go to the base class, whose helpers
        /// (GetEmployeeByUserType, MapFromEmpDelegation, GetUserName, GetUserTypeName) this method
        /// calls.
        /// </summary>
        public DisclaimerRequestAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// requestType is stored on every signature row and passed to the delegation lookup. Any
        /// unfillable, non-skippable step throws before anything is saved. In an ordered track the
        /// returned list holds only the first approver or that approver's delegate; in an unordered
        /// track it holds every active signer.
        /// </summary>
        public List<EmployeeDto> SaveDisclaimerRequest(Models.Workflow.AdministrativeRequests.Dto.DisclaimerRequestDto disclaimerRequestDto, RequestType requestType)
        {
            List<EmployeeDto> employeeDtos = new List<EmployeeDto>();
            int? disclaimerEmployeeCode = disclaimerRequestDto.EmployeeCode;

            // The track's IsOrdered flag picks the branch, IgnoreDuplicateUser controls repeated
            // signers, and WfTrackDetails supplies the steps.
            WfTrack disclaimerTrack = _unitOfWork.TrackRepo.GetById(disclaimerRequestDto.DisclaimerTrackCode);
            List<DisclaimerRequestSignature> disclaimerRequestSignatures = new List<DisclaimerRequestSignature>();
            // Each row's StepNumber is its detail's step minus this count. Example: with steps 2,
            // 3 and 4 where step 3 is skipped, step 4 is saved as 3.
            int skippedCount = 0;
            if (disclaimerTrack.IsOrdered)
            {
                // In an ordered track the lowest step that is not the requester's is the first
                // approver. It must resolve to a user, because it cannot be skipped even if its
                // detail is marked skippable. First throws if every detail is the requester's.
                WfTrackDetail trackDetail = disclaimerTrack.WfTrackDetails.Where(p => p.UserTypeId != WfUserTypes.Requester).OrderBy(p => p.StepNumber).First();
                // The employee type is looked up for the request's employee against this detail's
                // user type and user id, and GetEmployeeByUserType resolves the pair to an
                // EmployeeDto.
                int? employeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, trackDetail.UserTypeId, trackDetail.UserId);
                var fromEmployee = GetEmployeeByUserType(employeeTypeId, trackDetail.UserTypeId, trackDetail.UserId);
                if (fromEmployee == null || fromEmployee.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(trackDetail.UserTypeId))); }

                // Delegation is looked up as of the request's creation date for the resolved
                // approver. A non-null result with UserId 0 is rejected in the same way as a
                // missing approver.
                var fromEmployeeDelegate = MapFromEmpDelegation(_unitOfWork.EmployeeDelegationRepo.GetDelegatorUserId(disclaimerRequestDto.CreationDate, fromEmployee.EmployeeCode, requestType, disclaimerEmployeeCode));
                if (fromEmployeeDelegate != null && fromEmployeeDelegate.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(trackDetail.UserTypeId))); }
                if (fromEmployeeDelegate != null && fromEmployeeDelegate.Active == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserDelegatorNotActive, GetUserName(fromEmployeeDelegate.UserId), GetUserTypeName(trackDetail.UserTypeId))); }
                // This check runs whatever the delegate checks found, so an inactive approver
                // throws even when an active delegate exists.
                if (fromEmployee.Active == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(fromEmployee.UserId), GetUserTypeName(trackDetail.UserTypeId))); }

                // When a delegate exists, it takes the approver's place both in the returned list
                // and as the row's UserCode.
                employeeDtos.Add(fromEmployeeDelegate ?? fromEmployee);
                int userCode = fromEmployeeDelegate != null ? fromEmployeeDelegate.UserId : fromEmployee.UserId;

                // The first approver's row keeps its detail step number unchanged and gets Turn 0.
                // Rows added in the loop below get Turn 2.
                disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = userCode, StepNumber = trackDetail.StepNumber, Turn = 0, Approved = 0, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = trackDetail.UserTypeId });

                // The remaining steps, still without the requester's, go in step order. Delegations
                // are not applied to these steps, and they are not added to the returned employee
                // list.
                foreach (var item in disclaimerTrack.WfTrackDetails.Where(p => p.StepNumber > trackDetail.StepNumber && p.UserTypeId != WfUserTypes.Requester).OrderBy(x => x.StepNumber).ToList())
                {
                    int? itemEmployeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, item.UserTypeId, item.UserId);

                    var otherUser = GetEmployeeByUserType(itemEmployeeTypeId, item.UserTypeId, item.UserId);
                    if (otherUser == null || otherUser.UserId == 0) { if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); } else { otherUser = null; } }
                    // A skippable step with no user to sign, or with an inactive user, falls through
                    // to the skip count.
                    if (otherUser != null && otherUser.Active == 0)
                    { if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(otherUser.UserId), GetUserTypeName(item.UserTypeId))); } else { otherUser = null; } }
                    if (otherUser != null)
                    {
                        // With IgnoreDuplicateUser set, a user who already has a row gets no
                        // second one, and the step counts as skipped. Example: steps 2, 3 and 4
                        // resolving to users A, A and B give rows A at step 2 and B at step 3.
                        if (disclaimerTrack.IgnoreDuplicateUser && disclaimerRequestSignatures.Any(x => x.UserCode == otherUser.UserId))
                        {
                            skippedCount++;
                        }
                        else
                        {
                            disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = otherUser.UserId, StepNumber = item.StepNumber - skippedCount, Approved = 0, Turn = 2, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = item.UserTypeId });
                        }
                    }
                    else { skippedCount++; }
                }
            }
            else
            {
                // In an unordered track every detail is processed in stored order, including the
                // requester's. All signatures get Turn 0, so the step renumbering follows that stored
                // order.
                foreach (var item in disclaimerTrack.WfTrackDetails)
                {
                    int? itemEmployeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, item.UserTypeId, item.UserId);
                    var otherUser = GetEmployeeByUserType(itemEmployeeTypeId, item.UserTypeId, item.UserId);
                    if (otherUser == null || otherUser.UserId == 0)
                    {
                        // A skippable step with no user only raises the skip count and adds
                        // neither a row nor a returned employee.
                        if (item.Skippable) { skippedCount++; } else { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); }
                    }
                    else if (otherUser != null)
                    {
                        var fromEmployeeDelegate = MapFromEmpDelegation(_unitOfWork.EmployeeDelegationRepo.GetDelegatorUserId(disclaimerRequestDto.CreationDate, otherUser.EmployeeCode, requestType, disclaimerEmployeeCode));
                        if (fromEmployeeDelegate != null && fromEmployeeDelegate.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); }
                        // Unlike the later ordered steps, each step here is replaced by its
                        // delegate when one exists, and the Active check below then applies to the
                        // delegate rather than the original user.
                        if (fromEmployeeDelegate != null && fromEmployeeDelegate.UserId > 0)
                        {
                            otherUser = fromEmployeeDelegate;
                        }
                        if (otherUser.Active == 0)
                        {
                            if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(otherUser.UserId), GetUserTypeName(item.UserTypeId))); }
                            else { skippedCount++; }
                        }
                        else
                        {
                            // If the requester's own detail resolves to an active user, that user
                            // is returned and gets a row like any other step.
                            employeeDtos.Add(otherUser);
                            disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = otherUser.UserId, StepNumber = item.StepNumber - skippedCount, Approved = 0, Turn = 0, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = item.UserTypeId });
                        }
                    }
                }
            }

            // Nothing is written when every step was skipped. The employee list is returned either
            // way and can be empty in the unordered branch.
            if (disclaimerRequestSignatures.Any()) { _unitOfWork.DisclaimerRequestSignatureRepo.SaveDisclaimerRequestSignFromReq(disclaimerRequestSignatures); }
            return employeeDtos;
        }
    }
}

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

        public DisclaimerRequestAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public List<EmployeeDto> SaveDisclaimerRequest(Models.Workflow.AdministrativeRequests.Dto.DisclaimerRequestDto disclaimerRequestDto, RequestType requestType)
        {
            List<EmployeeDto> employeeDtos = new List<EmployeeDto>();
            int? DisclaimerEmployeeCode = disclaimerRequestDto.EmployeeCode;

            WfTrack employeToEmployeeTransferTrack = _unitOfWork.TrackRepo.GetById(disclaimerRequestDto.DisclaimerTrackCode);
            List<DisclaimerRequestSignature> disclaimerRequestSignatures = new List<DisclaimerRequestSignature>();
            int skipppableCount = 0;
            if (employeToEmployeeTransferTrack.IsOrdered)
            {
                // In an ordered track the lowest step that is not user type 22 is the first
                // approver. It must resolve to a user, because it cannot be skipped even if its
                // detail is marked skippable. First throws if every detail has user type 22.
                WfTrackDetail trackDetail = employeToEmployeeTransferTrack.WfTrackDetails.Where(p => p.UserTypeId != 22).OrderBy(p => p.StepNumber).First();
                int? employeeTypeId = 0;
                employeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, trackDetail.UserTypeId, trackDetail.UserId);
                var FromEmployee = GetEmployeeByUserType(employeeTypeId, trackDetail.UserTypeId, trackDetail.UserId);
                if (FromEmployee == null || FromEmployee.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(trackDetail.UserTypeId))); }

                var fromEmployeeDeleget = MapFromEmpDelegation(_unitOfWork.EmployeeDelegationRepo.GetDelegatorUserId(disclaimerRequestDto.CreationDate, FromEmployee.EmployeeCode, requestType, DisclaimerEmployeeCode));
                if (fromEmployeeDeleget != null && fromEmployeeDeleget.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(trackDetail.UserTypeId))); }
                // An Active value of null passes this check. Only an explicit 0 rejects the user.
                if (fromEmployeeDeleget != null && (fromEmployeeDeleget.Active == null ? null : (int?)fromEmployeeDeleget.Active) == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserDelegatorNotActive, GetUserName(fromEmployeeDeleget.UserId), GetUserTypeName(trackDetail.UserTypeId))); }
                if ((FromEmployee.Active == null ? null : (int?)FromEmployee.Active) == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(FromEmployee.UserId), GetUserTypeName(trackDetail.UserTypeId))); }

                // The delegate, when there is one, takes the first step's place both in the
                // returned list and in the stored signature.
                employeeDtos.Add(fromEmployeeDeleget != null ? fromEmployeeDeleget : FromEmployee);
                int UserCode = fromEmployeeDeleget != null ? fromEmployeeDeleget.UserId : FromEmployee.UserId;

                // Only the first signature of an ordered track gets Turn 0. Later steps get Turn
                // 2.
                disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = UserCode, StepNumber = trackDetail.StepNumber, Turn = 0, Approved = 0, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = trackDetail.UserTypeId });

                // The remaining steps, still without user type 22, go in step order. Delegations
                // are not applied to these steps, and they are not added to the returned employee
                // list.
                foreach (var item in employeToEmployeeTransferTrack.WfTrackDetails.Where(p => p.StepNumber > trackDetail.StepNumber && p.UserTypeId != 22).OrderBy(x => x.StepNumber).ToList())
                {
                    int? ItemEmployeeTypeId = 0;
                    ItemEmployeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, item.UserTypeId, item.UserId);

                    var OtherUser = GetEmployeeByUserType(ItemEmployeeTypeId, item.UserTypeId, item.UserId);
                    if (OtherUser == null || OtherUser.UserId == 0) { if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); } else { OtherUser = null; } }
                    // A skippable step with no user to sign, or with an inactive user, falls through
                    // to the skip count.
                    if (OtherUser != null && (OtherUser.Active == null ? null : (int?)OtherUser.Active) == 0)
                    { if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(OtherUser.UserId), GetUserTypeName(item.UserTypeId))); } else { OtherUser = null; } }
                    if (OtherUser != null)
                    {
                        // When the track ignores duplicate users, a user who already holds a
                        // signature in this request is not added again and counts as a skipped
                        // step. Otherwise the same user is stored once per step.
                        if (employeToEmployeeTransferTrack.IgnoreDuplicateUser && disclaimerRequestSignatures.Any(x => x.UserCode == OtherUser.UserId))
                        {
                            skipppableCount++;
                        }
                        else
                        {
                            // Each skipped or duplicate step lowers the step number of later
                            // signatures by one, so the stored steps stay consecutive. For
                            // example, track steps 1,2,3,4 with step 2 skipped store steps 1,2,3.
                            disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = OtherUser.UserId, StepNumber = item.StepNumber - skipppableCount, Approved = 0, Turn = 2, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = item.UserTypeId });
                        }
                    }
                    else { skipppableCount++; }
                }
            }
            else
            {
                // In an unordered track every detail is processed in stored order, including user
                // type 22. All signatures get Turn 0, so the step renumbering follows that stored
                // order.
                foreach (var item in employeToEmployeeTransferTrack.WfTrackDetails)
                {
                    int? ItemEmployeeTypeId = 0;
                    ItemEmployeeTypeId = _unitOfWork.EmployeeRepo.GetEmployeeType(disclaimerRequestDto.EmployeeCode, item.UserTypeId, item.UserId);
                    var OtherUser = GetEmployeeByUserType(ItemEmployeeTypeId, item.UserTypeId, item.UserId);
                    if (OtherUser == null || OtherUser.UserId == 0)
                    {
                        // A missing approver throws unless the step is skippable.
                        if (item.Skippable) { skipppableCount++; } else { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); }
                    }
                    else if (OtherUser != null)
                    {
                        var fromEmployeeDeleget = MapFromEmpDelegation(_unitOfWork.EmployeeDelegationRepo.GetDelegatorUserId(disclaimerRequestDto.CreationDate, OtherUser.EmployeeCode, requestType, DisclaimerEmployeeCode));
                        if (fromEmployeeDeleget != null && fromEmployeeDeleget.UserId == 0) { throw new CustomException(string.Format(ValidationMessageRes.MsgEmployeeInTrackNotFound, GetUserTypeName(item.UserTypeId))); }
                        // A delegate replaces the approver here, so the active check below applies
                        // to the delegate.
                        if (fromEmployeeDeleget != null && fromEmployeeDeleget.UserId > 0)
                        {
                            OtherUser = fromEmployeeDeleget;
                        }
                        if ((OtherUser.Active == null ? null : (int?)OtherUser.Active) == 0)
                        {
                            if (!item.Skippable) { throw new CustomException(string.Format(ValidationMessageRes.MsgUserNotActive, GetUserName(OtherUser.UserId), GetUserTypeName(item.UserTypeId))); }
                            else { skipppableCount++; }
                        }
                        else
                        {
                            employeeDtos.Add(OtherUser);
                            disclaimerRequestSignatures.Add(new DisclaimerRequestSignature() { UserCode = OtherUser.UserId, StepNumber = item.StepNumber - skipppableCount, Approved = 0, Turn = 0, RequestCode = disclaimerRequestDto.RequestCode, RequestTypeId = (int)requestType, UserTypeCode = item.UserTypeId });
                        }
                    }
                }
            }

            // Nothing is saved when every step was skipped. The caller then gets an empty list and
            // no error.
            if (disclaimerRequestSignatures.Any()) { _unitOfWork.DisclaimerRequestSignatureRepo.SaveDisclaimerRequestSignFromReq(disclaimerRequestSignatures); }
            return employeeDtos;
        }
    }
}

/*
 * Serves position tasks behind an asynchronous interface. Only the two list reads await the
 * repository. The other methods do their work synchronously and wrap the result with
 * Task.FromResult or Task.CompletedTask, so the work, and any exception, happens before a Task is
 * returned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using BLL.Workflow._IAppServices.AttendanceRequests;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow.AttendanceRequests.Dto;

namespace BLL.Workflow.AppServices.AttendanceRequests
{
    public class PositionTaskAppService : IPositionTaskAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public PositionTaskAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public Task<PagingResult<PositionTasksDto>> GetAll(PositionTaskSerchDto searchModel)
        {
            // Search and paging run in the repository; only the resulting page is mapped.
            var page = _unitOfWork.PositionTaskRepo.Search(searchModel.SearchText, searchModel.PositionCode, searchModel.PagingRequest);
            return Task.FromResult(_mapper.Map<PagingResult<PositionTasksDto>>(page));
        }

        public async Task<List<PositionTasksDto>> GetAllList()
        {
            return _mapper.Map<List<PositionTasksDto>>(await _unitOfWork.PositionTaskRepo.GetAllAsync());
        }

        public Task<PositionTasksDto> GetById(int id)
        {
            return Task.FromResult(_mapper.Map<PositionTasksDto>(_unitOfWork.PositionTaskRepo.GetById(id)));
        }

        /// <summary>
        /// The route id overrides the DTO's code, and the result is a fresh read of that id after
        /// Commit.
        /// </summary>
        public Task<PositionTasksDto> Edit(PositionTasksDto model, int id)
        {
            model.PositionTaskCode = id;
            _unitOfWork.PositionTaskRepo.Edit(_mapper.Map<PositionTask>(model));
            _unitOfWork.Commit();
            return GetById(id);
        }

        public Task<PositionTasksDto> Add(PositionTasksDto model)
        {
            var entity = _mapper.Map<PositionTask>(model);
            _unitOfWork.PositionTaskRepo.Add(entity);
            _unitOfWork.Commit();
            // The result is mapped from the entity after Commit, so the caller gets whatever the
            // commit writes onto it.
            return Task.FromResult(_mapper.Map<PositionTasksDto>(entity));
        }

        public Task Remove(int id)
        {
            _unitOfWork.PositionTaskRepo.Remove(id);
            _unitOfWork.Commit();
            return Task.CompletedTask;
        }

        public async Task<List<PositionTasksDto>> GetAllByPosition(string positionCode)
        {
            return _mapper.Map<List<PositionTasksDto>>(await _unitOfWork.PositionTaskRepo.GetAllAsync(positionCode));
        }

        /// <summary>
        /// Queues one Add per uploaded task, commits them all together and returns Commit's result.
        /// </summary>
        public int SaveListDataFromUploadFile(List<PositionTasksDto> model)
        {
            model.ForEach(task => _unitOfWork.PositionTaskRepo.Add(_mapper.Map<PositionTask>(task)));
            return _unitOfWork.Commit();
        }
    }
}

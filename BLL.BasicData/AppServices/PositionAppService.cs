/*
 * Maps position entities from the unit of work's PositionRepo to PositionDto and back, keyed by a
 * string position code. Reads go straight to the repository. Save and Remove copy the LogData
 * property onto the unit of work, queue an add, edit or removal, and then call Commit, so LogData
 * has to be set before either call for it to reach that commit.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using Models.BasicData;
using Models.BasicData.Resource;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    public class PositionAppService : IPositionAppService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        public PositionAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public async Task<PositionDto> GetById(string code)
        {
            var position = await _unitOfWork.PositionRepo.GetById(code);

            return _mapper.Map<PositionDto>(position);
        }

        public async Task<IList<PositionDto>> GetAll()
        {
            var position = await _unitOfWork.PositionRepo.GetAll();

            var lst = _mapper.Map<IList<PositionDto>>(position);

            // An empty table is reported as an exception carrying the PositionNotExist resource
            // text instead of an empty list.
            if (lst.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.PositionNotExist);
            }

            return lst;
        }

        public async Task<int> Save(PositionDto model, string id = "")
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<PositionDto, Position>(model);

            // Only the exact empty string selects an add, where the code comes from the mapped
            // model; null or any other value edits the row with that code.
            if (id == "")
            {
                _unitOfWork.PositionRepo.Add(entity);
            }
            else
            {
                entity.PositionCode = id;
                _unitOfWork.PositionRepo.Edit(entity);
            }

            var positionCode = await _unitOfWork.Commit();

            // The int returned is Commit's result, so the code reaches the caller through
            // model.PositionCode.
            model.PositionCode = entity.PositionCode;

            return positionCode;
        }

        public async Task<int> Remove(string id)
        {
            _unitOfWork.LogData = LogData;

            _unitOfWork.PositionRepo.Remove(id);

            return await _unitOfWork.Commit();
        }

        public async Task<IList<PositionDto>> GetJobsByCategory(int jobCategoryCode)
        {
            var position = await _unitOfWork.PositionRepo.GetJobsByCategory(jobCategoryCode);

            return _mapper.Map<IList<PositionDto>>(position);
        }
    }
}

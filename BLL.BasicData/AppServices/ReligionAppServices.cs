/*
 * Reads and writes religion records keyed by a byte code through the unit of work's ReligionRepo,
 * mapping to and from ReligionDto. Save and Remove copy LogData onto the unit of work before
 * queuing their change and calling Commit.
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
    public class ReligionAppServices : IReligionAppServices
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        public ReligionAppServices(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public async Task<IList<ReligionDto>> GetAll()
        {
            var religion = await _unitOfWork.ReligionRepo.GetAll();

            var lst = _mapper.Map<IList<ReligionDto>>(religion);

            // An empty table raises the ReligionNotExist resource text instead of returning an
            // empty list.
            if (lst.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.ReligionNotExist);
            }

            return lst;
        }

        public async Task<ReligionDto> GetById(byte id)
        {
            var religion = await _unitOfWork.ReligionRepo.GetById(id);

            return _mapper.Map<ReligionDto>(religion);
        }

        public async Task<int> Remove(byte id)
        {
            _unitOfWork.LogData = LogData;

            _unitOfWork.ReligionRepo.Remove(id);

            return await  _unitOfWork.Commit();
        }

        public async Task<int> Save(ReligionDto model, byte id = 0)
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<ReligionDto, Religion>(model);

            // An id of 0 means add, so a religion stored under code 0 cannot be edited here. New
            // codes come from GetNextId, which is read before the add is queued.
            if (id == 0)
            {
                var nextId = await _unitOfWork.ReligionRepo.GetNextId();
                entity.ReligionCode = nextId;

                _unitOfWork.ReligionRepo.Add(entity);
            }
            else
            {
                entity.ReligionCode = id;
                _unitOfWork.ReligionRepo.Edit(entity);
            }

            var result = await  _unitOfWork.Commit();
            // The int returned is Commit's result; the new or given code reaches the caller
            // through model.ReligionCode.
            model.ReligionCode = entity.ReligionCode;
            return result;
        }
    }
}

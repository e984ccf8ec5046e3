/*
 * Provides create, read, update and delete operations for regions and for units through two
 * separate services of the same shape: map the model to an entity, queue the change on the unit of
 * work, commit, and map back. Add returns the entity mapped after Commit, so whatever the commit
 * writes onto it is returned. Edit returns a fresh read by code instead of the submitted model,
 * and Delete returns Commit's result.
 */
using System.Collections.Generic;
using AutoMapper;
using BLL.Workflow._IAppServices;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DAL.Workflow.Models;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Workflow.AppServices.Attendance
{
    public class FingerAreaRegionAppService : IFingerAreaRegionAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public FingerAreaRegionAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Search and paging run in the repository; only the resulting page is mapped.
        /// </summary>
        public PagingResult<FingerAreaRegionModel> GetAll(FingerAreaProjectsSerchModel searchModel)
        {
            return _mapper.Map<PagingResult<FingerAreaRegionModel>>(_unitOfWork.FingerAreaRegionRepo.Search(searchModel));
        }

        public FingerAreaRegionModel GetById(int id)
        {
            return _mapper.Map<FingerAreaRegionModel>(_unitOfWork.FingerAreaRegionRepo.GetById(id));
        }

        public FingerAreaRegionModel Add(FingerAreaRegionModel model)
        {
            var entity = _mapper.Map<FingerAreaRegion>(model);
            _unitOfWork.FingerAreaRegionRepo.Add(entity);
            _unitOfWork.Commit();
            return _mapper.Map<FingerAreaRegionModel>(entity);
        }

        /// <summary>
        /// The result comes from this service's GetById after Commit.
        /// </summary>
        public FingerAreaRegionModel Edit(FingerAreaRegionModel model)
        {
            _unitOfWork.FingerAreaRegionRepo.Edit(_mapper.Map<FingerAreaRegion>(model));
            _unitOfWork.Commit();
            return GetById(model.FingerAreaRegionCode);
        }

        public int Delete(int id)
        {
            _unitOfWork.FingerAreaRegionRepo.Remove(id);
            return _unitOfWork.Commit();
        }
    }

    public class FingerAreaUnitAppService : IFingerAreaUnitAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public FingerAreaUnitAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public FingerAreaUnitModel Add(FingerAreaUnitModel model)
        {
            var entity = _mapper.Map<FingerAreaUnit>(model);
            _unitOfWork.FingerAreaUnitRepo.Add(entity);
            _unitOfWork.Commit();
            return _mapper.Map<FingerAreaUnitModel>(entity);
        }

        public FingerAreaUnitModel Edit(FingerAreaUnitModel model)
        {
            _unitOfWork.FingerAreaUnitRepo.Edit(_mapper.Map<FingerAreaUnit>(model));
            _unitOfWork.Commit();
            // The result is read straight from the repository after Commit rather than through a
            // GetById method.
            return _mapper.Map<FingerAreaUnitModel>(_unitOfWork.FingerAreaUnitRepo.GetById(model.FingerAreaUnitCode));
        }

        public int Delete(int id)
        {
            _unitOfWork.FingerAreaUnitRepo.Remove(id);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Runs the same repository query as FingerAreaAppService.GetFingerAreaUnitByProjectCode.
        /// </summary>
        public List<FingerAreaUnitModel> GetAllByProjectCode(int fingerAreaProjectCode)
        {
            return _mapper.Map<List<FingerAreaUnitModel>>(_unitOfWork.FingerAreaUnitRepo.GetAllByProjectCode(fingerAreaProjectCode));
        }
    }
}

/*
 * Implements four academic lookup services with one generic base. Each subclass passes a selector
 * that picks its repository from the unit of work, and the base maps entities to DTOs and back.
 * Reads map repository results directly. Save and Remove first copy the service's LogData onto the
 * unit of work and then commit, so a caller sets LogData before writing.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using BLL.Workflow._IAppServices.Academic;
using LogData = DAL.BasicData.LogData;
using DAL.Workflow;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using Models.Workflow;

namespace BLL.Workflow.AppServices.Academic
{
    public abstract class AcademicLookupAppService<TEntity, TDto> : IAcademicLookupAppService<TDto>
        where TEntity : AcademicLookup where TDto : AcademicLookupDto
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        /// <summary>
        /// A selector rather than a repository, so the repository is taken from the unit of work on
        /// every call.
        /// </summary>
        private readonly Func<IUnitOfWork, IWorkflowRepo<TEntity>> _repo;

        public LogData LogData { get; set; }

        protected AcademicLookupAppService(IUnitOfWork unitOfWork, IMapper mapper, Func<IUnitOfWork, IWorkflowRepo<TEntity>> repo)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _repo = repo;
        }

        public IList<TDto> GetAll()
        {
            return _mapper.Map<IList<TDto>>(_repo(_unitOfWork).GetAll());
        }

        public TDto GetById(int id)
        {
            return _mapper.Map<TDto>(_repo(_unitOfWork).GetById(id));
        }

        /// <summary>
        /// An id of 0 adds; any other id edits the row with that code, overriding the DTO's Code.
        /// Returns Commit's result and copies the entity's code back to the model, so after an add
        /// the caller sees the code the entity holds after commit.
        /// </summary>
        public int Save(TDto model, int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<TDto, TEntity>(model);
            if (id == 0)
            {
                _repo(_unitOfWork).Add(entity);
            }
            else
            {
                entity.Code = id;
                _repo(_unitOfWork).Edit(entity);
            }
            var result = _unitOfWork.Commit();
            model.Code = entity.Code;
            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            _repo(_unitOfWork).Remove(id);
            return _unitOfWork.Commit();
        }
    }

    public class AcademicAgencyNatureAppService : AcademicLookupAppService<AcademicAgencyNature, AcademicAgencyNatureDto>, IAcademicAgencyNatureAppService
    {
        /// <summary>
        /// Each subclass only chooses its repository; all behaviour lives in the base.
        /// </summary>
        public AcademicAgencyNatureAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper, u => u.AcademicAgencyNatureRepo) { }
    }

    public class AcademicAuthorOrderAppService : AcademicLookupAppService<AcademicAuthorOrder, AcademicAuthorOrderDto>, IAcademicAuthorOrderAppService
    {
        public AcademicAuthorOrderAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper, u => u.AcademicAuthorOrderRepo) { }
    }

    public class AcademicAgencyTypeAppService : AcademicLookupAppService<AcademicAgencyType, AcademicAgencyTypeDto>, IAcademicAgencyTypeAppService
    {
        public AcademicAgencyTypeAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper, u => u.AcademicAgencyTypeRepo) { }
    }

    public class AcademicActivityTypeAppService : AcademicLookupAppService<AcademicActivityType, AcademicActivityTypeDto>, IAcademicActivityTypeAppService
    {
        public AcademicActivityTypeAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper, u => u.AcademicActivityTypeRepo) { }
    }
}

/*
 * Service for attendee conditions. It reads and saves them through a condition repository, pushes
 * each successfully saved condition to a remote proxy API, and searches field conditions through a
 * second repository.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class AttendeeConditionService : AbstractBaseService<AttendeeCondition>, IAttendeeConditionService
    {
        /// <summary>
        /// Typed as the specific repository interface so the condition-specific methods can be
        /// called. The base Repository property holds the same instance.
        /// </summary>
        private readonly IAttendeeConditionRepository _repository;
        private readonly IAttendeeFieldConditionRepository _repositoryFieldCondition;
        public AttendeeConditionService(IAttendeeConditionRepository repository, IAttendeeFieldConditionRepository repositoryFieldCondition) : base(repository)
        {
            _repository = repository;
            _repositoryFieldCondition = repositoryFieldCondition;
        }

        public async Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId)
        {
            return await _repository.GetAttendeeConditionAsync(conditionId);
        }

        /// <summary>
        /// Saves locally first. The remote call runs only when the repository returns a non-blank
        /// id, so a null, empty or whitespace id skips it. The local id is returned either way. If
        /// the remote call throws, the exception propagates after the local save has already
        /// happened.
        /// </summary>
        public async Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition)
        {
            var id = await _repository.SaveAttendeeConditionAsync(condition);
            if (!string.IsNullOrWhiteSpace(id))
            {
                // The proxy is resolved from WebApiClient's HttpApi on each call rather than
                // injected.
                var api = HttpApi.Resolve<IAttendeeCondtionProxyApi>();
                await api.SaveAttendeeCondtion(condition);
            }
            return id;
        }
        public async Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds)
        {
            return await _repositoryFieldCondition.SearchAttendeeTypeConditions(conditionIds);
        }
    }
}

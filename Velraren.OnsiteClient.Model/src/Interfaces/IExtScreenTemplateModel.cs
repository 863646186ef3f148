/*
 * Declares the operations on one event's external screen style templates: listing, single lookup,
 * a name check, creation or update, deletion, and a change count.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IExtScreenTemplateModel : IModelBase<ScreenStyleTemplate>
    {
        /// <summary>
        /// screenType defaults to an empty string when the caller does not give one.
        /// </summary>
        Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "");

        Task<bool> IsExistTemplateNameAsync(string bventId, string templateName, string excludeTemplateId = "");

        Task<bool> DeleteTemplateAsync(string bventId, string templateId);

        Task<ScreenStyleTemplate> GetScreenTemplateAsync(string templateId);

        /// <summary>
        /// Starts a template from the screen type and an integer width and height, and returns it
        /// as a template object.
        /// </summary>
        Task<ScreenStyleTemplate> InitNewScreenTemplateAsync(string bventId, string screenType, int width, int height);

        /// <summary>
        /// A single method serves both create and update and returns the resulting template.
        /// </summary>
        Task<ScreenStyleTemplate> CreateOrUpdateScreenTemplateAsync(string bventId, ScreenStyleTemplate template);
        /// <summary>
        /// lastUpdateTime is nullable, and the result is only a count.
        /// </summary>
        Task<int> GetDiffExternalScreenCountAsync(string bventId, DateTime? lastUpdateTime);
    }
}

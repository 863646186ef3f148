/*
 * Connects the badge template list view to the template, attendee-condition and bvent models. Each
 * load reads the whole template list for the view's BventId and KeyWords and assigns it to the
 * view's DataSource. The MoveAsync, MoveToAsync, MoveToFirstAsync, QueryAsync and ResetQueryAsync
 * calls all end in this same reload. Saving or deleting a template updates the shared
 * IBadgeTemplateCenter only after the model reports success. This keeps that center's cached
 * templates in line with the stored ones.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class BadgeTemplatePresenter : AbstractPresenterBase<BadgeTemplate>
    {
        protected IBadgeTemplateView View { get; }
        protected IBadgeTemplateModel BadgeTemplateModel { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IAttendeeConditionModel AttendeeConditionModel { get; }
        protected IBventModel BventModel { get; }

        /// <summary>
        /// The base constructor stores the view and the resolved IBadgeTemplateModel as CurrentView
        /// and CurrentModel. The casts below need the view to implement IBadgeTemplateView, or they
        /// throw InvalidCastException.
        /// </summary>
        public BadgeTemplatePresenter(IViewBase view)
            : base(view, ModelContainer.GetComponent<IBadgeTemplateModel>())
        {
            this.BadgeTemplateModel = (IBadgeTemplateModel)this.CurrentModel;
            this.View = (IBadgeTemplateView)this.CurrentView;
            this.AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            this.AttendeeConditionModel = ModelContainer.GetComponent<IAttendeeConditionModel>();
            this.BventModel = ModelContainer.GetComponent<IBventModel>();
        }

        /// <summary>
        /// BventId is taken from the settings once, here, and later loads read it back from the
        /// view. The empty KeyWords make the first load unfiltered.
        /// </summary>
        protected override void DoInitView(params string[] args)
        {
            this.View.BventId = Settings.SelectedBventId;
            this.View.KeyWords = "";
            View.PageSize = 1000;
        }

        /// <summary>
        /// Returns null rather than an empty list when no condition ids are given, so callers must
        /// check for null. A null list throws from Any().
        /// </summary>
        public async Task<List<AttendeeFieldCondition>> GetAttendeeTypeConditions(List<string> conditionIds)
        {
            if (conditionIds.Any())
            {
                return await AttendeeConditionModel.SearchAttendeeTypeConditions(conditionIds);
            }
            return null;
        }

        public async Task<bool> DeleteBadgeTemplate(string templateId)
        {
            // The cached template in the center is removed only when the model delete returns
            // true. A failed delete leaves the cache untouched.
            var result = await this.BadgeTemplateModel.DeleteBadgeTemplate(templateId);
            if (result)
            {
                //  新增加删除模板后清除模板在中心的有关数据
                ModelContainer.GetComponent<IBadgeTemplateCenter>().Remove(Settings.SelectedBventId, templateId);
            }
            return result;
        }

        public async Task<List<BadgeTemplate>> GetBventBadgeTemplatesAsync()
        {
            return await this.BadgeTemplateModel.GetBventBadgeTemplatesAsync(this.View.BventId, this.View.KeyWords);
        }

        public async Task<Dictionary<string, string>> GetBventAttendeeTypesAsync()
        {
            var attendeeTypes = await this.BventModel.GetBventAttendeeTypesAsync();
            // The empty-string key, labelled "全部", comes first as the no-filter choice. An
            // attendee type with an empty or duplicate Id makes Add throw ArgumentException.
            Dictionary<string, string> dicBventAttendeeTypes = new Dictionary<string, string>() { { "", "全部" } };
            foreach (var type in attendeeTypes)
            {
                dicBventAttendeeTypes.Add(type.Id, type.Name);
            }

            return dicBventAttendeeTypes;
        }

        public async Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(string id, bool isPersonCode)
        {
            // Only Id and IsPersonCode are set on the entity passed to the model.
            return await this.BadgeTemplateModel.UpdateBadgeTemplateIsPersonCodeAsync(new BadgeTemplate { Id = id, IsPersonCode = isPersonCode });
        }

        public async Task<bool> SaveBadgeTemplate(BadgeTemplate currentEntity)
        {
            // The bvent id is read before the await, so the center refresh targets the bvent that
            // was selected when the save began.
            string bventId = Settings.SelectedBventId;
            if (await BadgeTemplateModel.SaveBadgeTemplate(currentEntity))
            {
                //  修改模板就是执行覆盖操作
                ModelContainer.GetComponent<IBadgeTemplateCenter>().Refresh(bventId, currentEntity);
                return true;
            }
            return false;
        }

        public async Task MoveAsync()
        {
            var currentPageIndex = this.View.CurrentPageIndex;
            await MoveToAsync(currentPageIndex);
        }

        public async Task MoveToAsync(int index)
        {
            var data = await this.GetBventBadgeTemplatesAsync();
            // The view's DataSource is replaced by the full list matching the current keywords.
            this.View.DataSource = data;
        }

        /// <summary>
        /// 页面加载调用此方法
        /// </summary>
        /// <returns></returns>
        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        public async Task ResetQueryAsync()
        {
            // All three query fields are cleared, including KeyWords, which is the one the reload
            // passes to the model.
            this.View.SearchQuery = "";
            this.View.KeyWords = "";
            this.View.ScreenQuery = "";
            await this.QueryAsync();
        }

        /// <summary>
        /// 点击查询按钮 根据关键词查询 默认重新加载第一页
        /// </summary>
        /// <returns></returns>
        public async Task QueryAsync()
        {
            await this.MoveToFirstAsync();
        }
    }
}

/*
 * Pulls external screen style templates changed since the last sync through the external screen
 * proxy API and batch-saves them locally. The last update time is sent as DateTime ticks, or null
 * when absent. Before saving, PullImages walks each non-deleted template's cover image, the
 * background images of its non-deleted pages and the images of those pages' elements. It calls
 * Exist on the event's image visitor for each path. Blank and built-in page and element image
 * paths are skipped.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using WebApiClient;
using System.Linq;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;


namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
	/// <summary>
	/// 扩展屏模板数据传输器
	/// </summary>
	public class ScreenStyleTemplatePuller : AbstractDataPuller<ScreenStyleTemplate>
	{
		private readonly IExternalScreenRepository _repository;
		private readonly IExternalScreenProxyApi _proxyApi;

		protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "扩展屏模板")}]";

		protected override string DataType => nameof(ScreenStyleTemplate);

		public ScreenStyleTemplatePuller(IExternalScreenRepository repository)
		{
			_repository = repository;
			_proxyApi = HttpApi.Resolve<IExternalScreenProxyApi>();
		}

		protected override async Task<PaginatedItemsBody<ScreenStyleTemplate>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
		{
			long? updateTicks = null;
			if (lastUpdateTime != null)
			{
				updateTicks = lastUpdateTime.Value.Ticks;
			}
			return await _proxyApi.GetDetailDiffPageAsync(bventId, pageNo, pageSize, updateTicks);
		}

		protected override async Task<List<ScreenStyleTemplate>> SavePullResultAsync(string bventId, PaginatedItemsBody<ScreenStyleTemplate> paginatedItems, DateTime? lastUpdateTime = null)
		{
			if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
			{
				return new List<ScreenStyleTemplate>();
			}

			//下载封面和背景图片
			PullImages(bventId, paginatedItems.List.ToList());

			// Deleted templates are still saved; only the image step skips them.
			return await _repository.BatchSaveAsync(paginatedItems.List.ToList());
		}

		private void PullImages(string bventId, List<ScreenStyleTemplate> templates)
		{
			// One image visitor for the event serves every template on the page.
			var imageVisitor = BventImageVisitorFactory.GetEventImageVisitor(bventId);
			foreach (var template in templates.Where(p => !p.IsDeleted))
			{
				// The cover path is passed without the blank and built-in checks used for page and
				// element images.
				imageVisitor.Exist(EventImageType.ExternalScreenImage, template.CoverPath);
				// A template whose Pages is empty stops after its cover.
				if (template.Pages.IsEmpty())
				{
					continue;
				}
				foreach (var page in template.Pages.Where(p => !p.IsDeleted))
				{
					// Built-in background images are not passed to the visitor.
					if (!string.IsNullOrWhiteSpace(page.BackgroundImagePath) && !page.BackgroundImagePath.IsBuiltinImage())
					{
						imageVisitor.Exist(EventImageType.ExternalScreenImage, page.BackgroundImagePath);
					}
					// A page with no elements stops after its background image.
					if (page.Elements.IsEmpty())
					{
						continue;
					}
					// Only elements with a non-blank ImagePath that is not built in are visited.
					foreach (var elem in page.Elements.Where(t => !string.IsNullOrWhiteSpace(t.ImagePath) && !t.ImagePath.IsBuiltinImage()
																   && !page.IsDeleted))
					{
						imageVisitor.Exist(EventImageType.ExternalScreenImage, elem.ImagePath);
					}
				}
			}
		}
	}
}

/*
 * Drives the view for adding or editing a badge template. Its models are resolved from
 * ModelContainer, and it fills the view's lookup lists and counts attendees for a condition. It
 * saves the template held in View.DataContext. When asked, it first uploads local images: the
 * front and side background and layer images, then the cover. Each image is uploaded with
 * UploadToFileSite, copied into the event's badge-template image folder under the returned
 * relative URL, and the template's path is replaced by that URL. After a successful save the
 * template center is refreshed. The presenter also applies the template to check-in points, prints
 * a preview test and builds the fields a badge can show.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 添加或编辑印刷模板
    /// </summary>
    public class AddOrUpdateBadgeTemplatePresenter : AbstractPresenterBase<BadgeTemplate>
    {
        protected IAddOrUpdateBadgeTemplateView View { get; }

        protected IBadgeTemplateModel Model { get; }

        protected IBventModel BventModel { get; }

        protected IAttendeeModel AttendeeModel { get; }

        protected IAttendeeConditionModel AttendeeConditionModel { get; }

        protected IBventFieldModel BventFieldModel { get; private set; }


        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="view"></param>
        public AddOrUpdateBadgeTemplatePresenter(IAddOrUpdateBadgeTemplateView view) :
            base(view, ModelContainer.GetComponent<IBadgeTemplateModel>())
        {
            // Model and View are casts of the base class's CurrentModel and CurrentView, which the
            // base constructor set from its arguments, so they are only valid after the base call.
            this.Model = (IBadgeTemplateModel)this.CurrentModel;
            this.BventModel = ModelContainer.GetComponent<IBventModel>();
            this.AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            this.AttendeeConditionModel = ModelContainer.GetComponent<IAttendeeConditionModel>();
            this.BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            this.View = (IAddOrUpdateBadgeTemplateView)this.CurrentView;
        }

        public async Task<Dictionary<string, string>> GetBventAttendeeTypesAsync()
        {
            var types = await this.BventModel.GetBventAttendeeTypesAsync();
            // The empty key maps to "全部" (all) and is added first, so the list offers an all
            // choice. Add throws on a null Id, or on an Id that repeats or equals the empty key.
            var dict = new Dictionary<string, string>()
            {
                {"","全部" }
            };
            foreach (var item in types)
            {
                dict.Add(item.Id, item.Name);
            }
            return dict;
        }


        public async Task<Dictionary<string, string>> GetExhibitorTypesAsync()
        {
            return await this.BventModel.GetExhibitorTypesAsync();
        }


        public async Task<Dictionary<string, string>> GetBventTicketsAsync()
        {
            var types = await this.AttendeeModel.GetBventTicketsAsync();
            var dict = new Dictionary<string, string>();
            foreach (var item in types)
            {
                // Unlike the attendee types, blank ticket ids are dropped, and the indexer lets a
                // repeated id keep the last name instead of throwing.
                if (!string.IsNullOrWhiteSpace(item.Id))
                {
                    dict[item.Id] = item.Name;
                }
            }
            return dict;
        }


        public async Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId)
        {
            return await this.AttendeeConditionModel.GetAttendeeConditionAsync(conditionId);
        }

        /// <summary>
        /// Only TotalCount is read, so a first page of size 10 is enough to learn the match count.
        /// It returns 0 when no event is selected or the page result is null.
        /// </summary>
        public async Task<long> GetAttendeeCountByTempConditions(AttendeeCondition SearchCondition)
        {
            var totalCount = 0;
            var bvent = ClientRuntimes.Settings?.SelectedBvent;
            if (bvent != null)
            {
                var cond = bvent.BuildCondition(SearchCondition);
                var mainBventId = bvent.MainBventId;
                // A master event queries the merged view id EventConstant.MergeBventId; any other
                // event queries its MainBventId.
                var currentView = bvent.IsMaster ? EventConstant.MergeBventId : mainBventId;
                var paginatedAttendees = await this.AttendeeModel.GetPaginatedAttendeesAsync(1, 10, currentView, cond);

                if (paginatedAttendees != null)
                {
                    return paginatedAttendees.TotalCount;
                }
            }

            return totalCount;
        }

        public async Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition)
        {
            return await this.AttendeeConditionModel.SaveAttendeeConditionAsync(condition);
        }



        /// <summary>
        /// 根据界面传入的参数来初始化界面展示
        /// </summary>
        /// <param name="args">传入的参数</param>
        protected override void DoInitView(params string[] args)
        {
            // The args are ignored; the view always starts from an empty BadgeTemplate.
            View.DataContext = new BadgeTemplate();
        }

        public async Task<BadgeTemplate> GetBadgeTemplate(string designId)
        {
            return await this.Model.GetBadgeTemplate(designId);
        }

        string GetEventCardDesignImageBaseDirectory(string eid)
        {
            // The folder that holds cached badge-template images is taken from the event's image
            // visitor, keyed by event id.
            var vister = BventImageVisitorFactory.GetEventImageVisitor(eid);
            return vister.BadgeTemplateBasePath;
        }

        /// <summary>
        /// 保存胸卡模板修改内容
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveAsync(bool needUploadImage)
        {
            // Saves whatever template the view is bound to, so edits must already be on
            // View.DataContext.
            var currentEntity = View.DataContext;
            return await SaveBadgeTemplate(currentEntity, needUploadImage);
        }


        protected async Task<bool> SaveBadgeTemplate(BadgeTemplate currentEntity, bool needUploadImage)
        {
            var currentId = ClientRuntimes.Settings.SelectedBventId;
            currentEntity.BventId = currentId;//这里需要每次都重新赋值，因为主会切换过来后，印刷模板管理界面的会展id可能已经和实际的不一致了，印刷模板管理界面在切换会展后并没有重新初始化列表，下次打开才会，所以这里需要每次保存都从运行时取当前选择的会议id
            // An upload that returns false or throws (the exception is logged) returns false
            // before the model save. The template is then not saved while still pointing at local
            // files.
            if (needUploadImage)
            {
                try
                {
                    if (!UploadBadgeTemplateImages(currentEntity))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return false;
                }
            }

            if (await this.Model.SaveBadgeTemplate(currentEntity))
            {
                // A blank Id means a new template. The saved record is found again by title within
                // the selected event, and when titles repeat the first result is used. If nothing
                // is found, the unsaved entity with its blank Id is passed on.
                if (string.IsNullOrWhiteSpace(currentEntity.Id))
                {
                    //如果是新增，这里需要找出来当前模板，重新获取一次
                    var designs = await GetDesignByTitleAsync(currentEntity.Title);
                    if (designs.Any())
                    {
                        currentEntity = designs.FirstOrDefault();
                    }
                }
                //刷新模板库
                ModelContainer.GetComponent<IBadgeTemplateCenter>()
                    .Refresh(currentId, currentEntity);

                return true;
            }
            return false;
        }

        bool UploadBadgeTemplateImages(BadgeTemplate badgeTemplate)
        {
            // Only a 0% progress message is published here; the uploads report no further steps.
            EventBus.Publish("ProgressChanged",
                new ProgressChangedEventArgs(0, "正在上传模板图片..."));

            var targetDir = GetEventCardDesignImageBaseDirectory(badgeTemplate.BventId);
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }
            // The front side is processed before the side view. The first failure stops at once,
            // but URLs already written onto the entity by earlier uploads stay in place.
            if (badgeTemplate.FrontStyle != null)
            {
                if (!UploadBadgePaperImage(badgeTemplate.FrontStyle, targetDir))
                {
                    return false;
                }
            }
            if (badgeTemplate.SideStyle != null)
            {
                if (!UploadBadgePaperImage(badgeTemplate.SideStyle, targetDir))
                {
                    return false;
                }
            }
            return UploadBadgeTemplateCoverImage(badgeTemplate);
        }

        /// <summary>
        /// A path is uploaded only while it names an existing local file. A path that an earlier
        /// save turned into a relative URL fails File.Exists and is left unchanged, so a re-save
        /// does not upload it again.
        /// </summary>
        protected bool UploadBadgePaperImage(BadgePaper paper, string destDir)
        {
            if (paper != null)
            {
                if (!string.IsNullOrEmpty(paper.BgImagePath) && File.Exists(paper.BgImagePath))
                {
                    var uploadResult = paper.BgImagePath.UploadToFileSite();
                    if (uploadResult != null && !string.IsNullOrWhiteSpace(uploadResult.RelativeUrl))
                    {
                        CopyToTemplateDir(paper.BgImagePath, destDir, uploadResult.RelativeUrl);
                        paper.BgImagePath = uploadResult.RelativeUrl;
                    }
                    else
                    {
                        return false;
                    }
                }

                //遍历所有图层，处理所有图片
                var imageLayers = paper.Layers.Where(t => !string.IsNullOrEmpty(t.ImagePath)).ToList();
                if (imageLayers.Any())
                {
                    foreach (var layer in imageLayers)
                    {
                        // The filter above drops null and empty paths; this check also skips paths
                        // that are only whitespace.
                        if (!string.IsNullOrWhiteSpace(layer.ImagePath) && File.Exists(layer.ImagePath))
                        {
                            var uploadResult = layer.ImagePath.UploadToFileSite();
                            if (uploadResult != null && !string.IsNullOrWhiteSpace(uploadResult.RelativeUrl))
                            {
                                CopyToTemplateDir(layer.ImagePath, destDir, uploadResult.RelativeUrl);
                                layer.ImagePath = uploadResult.RelativeUrl;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private static void CopyToTemplateDir(string sourcePath, string destDir, string relativeUrl)
        {
            var targetFile = Path.Combine(destDir, relativeUrl.Trim('/', '\\'));
            var targetDir = Path.GetDirectoryName(targetFile);
            if (!string.IsNullOrEmpty(targetDir) && !Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }
            // Overwrite is true, so saving again over the same URL replaces the cached copy.
            File.Copy(sourcePath, targetFile, true);
        }

        /// <summary>
        /// 是否项目目录下已有模板目录下的该模板文件
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public bool IsLocalBadgeTemplateFile(string fullPath, string bventId)
        {
            // Only the file's immediate folder is compared to the base folder, using an exact
            // ordinal string match. Files in subfolders, such as copies placed under a relative
            // URL, and paths that differ in case or separators return false.
            var targetDir = GetEventCardDesignImageBaseDirectory(bventId);
            if (!string.IsNullOrWhiteSpace(fullPath))
            {
                var folder = Path.GetDirectoryName(fullPath);
                if (!string.IsNullOrWhiteSpace(folder))
                {
                    return folder.Equals(targetDir);
                }
            }
            return false;
        }

        /// <summary>
        /// 上传胸卡封面图片
        /// </summary>
        /// <param name="design"></param>
        /// <returns></returns>
        protected bool UploadBadgeTemplateCoverImage(BadgeTemplate design)
        {
            // The existing cover is removed before GetDesignCoverImage(true) is asked for it
            // again. When that returns null or no local file exists, CoverPath is left unchanged
            // and true is returned.
            BadgeTemplateCoverGenerator.DefaultGenerator.RemoveDesignCoverImage(design);
            if (design.GetDesignCoverImage(true) != null)
            {
                var localPath = design.GetDesignCoverImageFilePath();
                if (!string.IsNullOrEmpty(localPath) && File.Exists(localPath))
                {
                    //1.上传到远程，并缓存
                    var uploadResult = localPath.UploadToFileSite();
                    if (uploadResult == null || string.IsNullOrWhiteSpace(uploadResult.RelativeUrl))
                    {
                        return false;
                    }
                    design.CoverPath = uploadResult.RelativeUrl;

                    //2.同时缓存封面图片到对应打印模板的图片目录
                    //1）计算封面图路径所在的目录 eg: PrintTemplats/image.jpg ==>PrintTemplats
                    var vister = BventImageVisitorFactory.GetEventImageVisitor(design.BventId);
                    // The path is joined with a forward slash after trimming the base's trailing
                    // slash and the cover's outer slashes, and the cover part goes through
                    // GetAvatarRealPath.
                    var targetFile = vister.BadgeTemplateBasePath.TrimEnd('/', '\\')
                                        + "/" + design.CoverPath.Trim('/', '\\').GetAvatarRealPath();
                    // Backslashes are normalized so the directory is taken from a path that uses
                    // only forward slashes.
                    targetFile = targetFile.Replace("\\", "/");
                    var targetDir = Path.GetDirectoryName(targetFile);
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                    //2）将封面缓存一份
                    File.Copy(localPath, targetFile, true);
                }
            }
            return true;
        }

        public async Task<List<BadgeTemplate>> GetDesignByTitleAsync(string title)
        {
            // The title match is always scoped to the currently selected event, not to the
            // template's BventId.
            return await Model.GetBventBadgeTemplatesAsync(ClientRuntimes.Settings.SelectedBventId, title);
        }

        /// <summary>
        /// 获取当前会议所有启用的签到点
        /// </summary>
        /// <returns></returns>
        public async Task<IList<CheckinPoint>> GetEventAllSpotsAsync()
        {
            var model = ModelContainer.GetComponent<ICheckinPointModel>();
            // Page 1 with size int.MaxValue returns every matching point in one page; "Enable"
            // limits the result to enabled points.
            var list = await model.GetPaginatedCheckinPointsAsync(1, int.MaxValue,
                ClientRuntimes.Settings.SelectedBventId, "", "Enable", "", "");
            return list.List.ToList();
        }

        /// <summary>
        /// 将当前模板应用到指定的签到点
        /// </summary>
        /// <param name="checkinPoints"></param>
        public void ApplyToSpots(IList<CheckinPoint> checkinPoints)
        {
            if (checkinPoints != null && checkinPoints.Any())
            {
                // The template is read once before the work starts, and its Id is written to each
                // point. For a template not yet saved that Id may be blank.
                var design = View.DataContext;
                WorkExecuter.Process(() =>
                {
                    var model = ModelContainer.GetComponent<ICheckinPointModel>();
                    for (int i = 0; i < checkinPoints.Count; i++)
                    {
                        var spot = checkinPoints[i];
                        // The float cast avoids integer division. With 4 points the progress
                        // values are 25, 50, 75 and 100.
                        var process = (float)(i + 1) / checkinPoints.Count * 100;
                        ShowProgress((int)process, "正在应用到模板签到点[" + spot.Name + "]...");
                        spot.PrintTemplateId = design.Id;
                        // The points are updated one by one in list order, and each CheckinPoint
                        // object passed in is changed in place.
                        model.AddOrUpdate(spot);
                    }
                }).Completed(() =>
                {
                    CurrentView.ShowMessage("应用成功！", "提示");
                }, true).Run();
            }
        }


        /// <summary>
        /// 打印测试
        /// </summary>
        /// <param name="join"></param>
        /// <param name="design"></param>
        public async void PrintTest(Attendee join, BadgeTemplate design)
        {
            var fieldList = design.FieldNames;
            // The WeChat card QR code is fetched only when the template uses that field. A null
            // result leaves WeixinCardQrImage as it was.
            if (fieldList != null && fieldList.Any() && fieldList.Contains(BventField.WeixinCardImageField.FieldName))
            {
                var qrCode = await this.AttendeeModel
                    .GetWeixinCardQrCodeImageUrlAsync(join.BventId, join.AttendeeId);
                if (qrCode != null)
                {
                    join.WeixinCardQrImage = qrCode.FsId;
                }
            }

            // Preview is turned on before printing, and the single attendee is printed with an
            // empty certificate number.
            IBadgePrinter printer = BadgePrinterFactory.GetBadgePrinter(design, null);
            printer.ShowPreview = true;
            var attendeeList = new List<PrintAttendee>()
            {new PrintAttendee() {Attendee = join, CertificateNo = ""}};
            printer.PrintToPrinter(attendeeList, true, "");
        }

        public List<BventField> GetBadegeFields()
        {
            //固定的签到参会者字段列表
            var bventFields = new List<BventField>();
            // The fixed onsite attendee fields come first, in BventFieldExt order, with their
            // display names from the same helper.
            foreach (var field in BventFieldExt.OnsiteAttendeeFields)
            {
                bventFields.Add(new BventField()
                {
                    FieldName = field,
                    DisplayName = BventFieldExt.GetAttendeeFieldDisplayName(field)
                });
            }

            //展会字段：参展参会者的所属展商名称及展位号
            if (ClientRuntimes.Settings.IsExhibitionBvent)
            {
                bventFields.Add(new BventField()
                {
                    FieldName = "AttendeeOrganizationName",
                    DisplayName = BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrganizationName")
                });
                bventFields.Add(new BventField()
                {
                    FieldName = "AttendeeOrganizationBoothNumber",
                    DisplayName = BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrganizationBoothNumber")
                });
            }



            //指定会议签到需要打印展商英文信息
            if (ClientRuntimes.Settings.SelectedBventId == "f8f00000-5c01-5227-3f90-08da3e024b56" ||
                ClientRuntimes.Settings.SelectedBventId == "27da0000-e785-2221-784f-08dc2168fe11" ||
                ClientRuntimes.Settings.SelectedBventId == "44c70000-459d-6676-d6e3-08dd78980d51" 
                )
            {
                bventFields.Add(new BventField()
                {
                    FieldName = "AttendeeOrganizationEnName",
                    DisplayName = "所属组织英文"
                });
                bventFields.Add(new BventField()
                {
                    FieldName = "StringField1",
                    DisplayName = "展商证姓名英文"
                });
            }



            //自定义注册字段
            var regFieldList = BventFieldModel.GetRegFieldsAsync(ClientRuntimes.Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter().GetResult();
            // Registration fields whose names are already among the fixed onsite fields are
            // excluded, so they are not listed twice.
            var dynamicBventFields = regFieldList.Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName)).ToList();
            if (dynamicBventFields != null && dynamicBventFields.Any())
            {
                //剔除所属组织
                foreach (var field in dynamicBventFields)
                {
                    // Fields with the AttendeeOrganizationExhibitors process type are skipped. The
                    // others are copied with their type and options, which the fixed fields do not
                    // set.
                    if(field.ProcessType != "AttendeeOrganizationExhibitors")
                    {
                        bventFields.Add(new BventField()
                        {
                            FieldName = field.FieldName,
                            DisplayName = field.DisplayName,
                            FieldType = field.FieldType,
                            Options = field.Options
                        });
                    }
                }
            }
            return bventFields;
        }


    }
}

/*
 * Lays out one attendee's registration fields as absolutely positioned controls when the control
 * loads. BindData reads the selected event from Settings and gets the fields for the attendee's
 * registration path from the presenter. It reorders and trims that list, then stacks a bold title
 * label and a value control for each field. The attendee overload of BuildControlForFieldValue
 * returns a label or a clickable picture box. For exhibitor members, the exhibitor fetched through
 * the presenter feeds the exhibitor overload for each enabled exhibitor field.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class UcAttendeeBaseInfoView : UcBase, IAttendeeDetailView
    {
        /// <summary>
        /// Created after InitializeComponent with this control as its view; it supplies the
        /// exhibitor lookup, the field list and upload file info.
        /// </summary>
        private readonly AttendeeDetailPersenter _presenter;

        public Attendee DataContext { get; set; }

        /// <summary>
        /// Field names dropped from the list only when the attendee belongs to the merged event.
        /// </summary>
        private readonly string[] NotShowStatus = new string[] { "Status", "PayStatus", "AuditStatus" };
        /// <summary>
        /// Resolved from the model container at construction; used only to render the purchase
        /// intention path.
        /// </summary>
        private readonly IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();

        public UcAttendeeBaseInfoView(Attendee attendee)
        {
            Title = ResourceVisitor.GetString("ViewAttendeeDetail_Title", "查看参会人信息");
            DataContext = attendee;
            InitializeComponent();


            _presenter = new AttendeeDetailPersenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // BindData is async void, so OnLoad returns at its first await and rows keep appearing
            // as each awaited value resolves.
            BindData();
        }

        /// <summary>
        /// Both are set in BindData; exhibitor stays null unless this is an exhibition event and
        /// the attendee has an organization id.
        /// </summary>
        private bool isExhibition = false;
        private Exhibitor exhibitor = null;

        /**
         * 为当前Tab绑定数据
         */
        private async void BindData()
        {
            if (this.DataContext != null)
            {
                Bvent bvent = ClientRuntimes.Settings.SelectedBvent;
                isExhibition = ClientRuntimes.Settings.IsExhibitionBvent;

                // The role's string form is compared with the exhibitor member code; this flag
                // drives the inserted organization rows, the removed check-in rows and the
                // exhibitor section.
                bool isExhibitorMember = this.DataContext.AttendeeRole.ToString() == AttendeeRole.ExhibitorMember.Code;
                //加载当前参会人所属展商
                if (isExhibition && !string.IsNullOrWhiteSpace(this.DataContext.AttendeeOrganizationId))
                {
                    exhibitor = await _presenter.GetAttendeeExhibitor(bvent.Id, this.DataContext.AttendeeOrganizationId);
                }

                //根据参会人注册路径获取绑定的自定义字段
                List<BventField> fields = _presenter.GetCurrentDisplayBventFields(this.DataContext.RegistrationPathId);
                if (DataContext.BventId == EventConstant.MergeBventId)
                {
                    fields = fields.Where(p => !NotShowStatus.Contains(p.FieldName)).ToList();
                }

                //姓名置顶
                BventField field = fields.FirstOrDefault(t => t.FieldName == "FullName");
                // Moving FullName to index 0 keeps the name first; without a FullName field the
                // order stays as returned.
                if (field != null)
                {
                    fields.Remove(field);
                    fields.Insert(0, field);
                }

                //展商参会人显示所属展商名称和展位号，不显示签到信息
                if (isExhibitorMember)
                {
                    // Inserting at 1 and 2 places organization name and booth right after the
                    // first field; Insert(1) needs at least one field already in the list.
                    fields.Insert(1, new BventField()
                    {
                        FieldName = "AttendeeOrganizationName",
                        DisplayName = BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrganizationName")
                    });

                    fields.Insert(2, new BventField()
                    {
                        FieldName = "AttendeeOrganizationBoothNumber",
                        DisplayName = BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrganizationBoothNumber")
                    });

                    // Check-in rows are removed after the inserts, so the organization rows stay
                    // directly after the first field.
                    fields.RemoveAll(x => x.FieldName == "CheckinTime" || x.FieldName == "CheckinStatus");
                }

                // Rows start at (45, 30); each value sits beside its title at x = title width + 45
                // and 3 pixels below the title's top.
                int locationX = 45;
                int locationY = 30;
                foreach (var t in fields)
                {
                    //字段
                    Control ctlTitle = BuildControlForFieldDisplayName(t, locationX, locationY);
                    this.Controls.Add(ctlTitle);

                    // Each row advances locationY by title height − 3, then by value height + 3.
                    // So a 20 pixel title and an 18 pixel value move the next row from 30 to 30 +
                    // 17 + 21 = 68.
                    locationY += ctlTitle.Height - 3;

                    //字段值
                    Control ctlValue = await BuildControlForFieldValue(this.DataContext, t, ctlTitle.Width + locationX, ctlTitle.Location.Y + 3);
                    this.Controls.Add(ctlValue);

                    locationY += ctlValue.Height + 3;
                }

                //显示展商字段                
                if (isExhibitorMember)
                {
                    // Exhibitor rows continue the same locationY below the attendee rows.
                    var exhibitorFields = bvent.ExhibitorFields;
                    if (exhibitorFields != null)
                    {
                        foreach (var t in exhibitorFields)
                        {
                            //因为数据库中会保留旧的字段，判断该自定义是否是启用状态
                            if (t.IsUsed)
                            {
                                //字段
                                Control ctlTitle = BuildControlForFieldDisplayName(t, locationX, locationY);
                                this.Controls.Add(ctlTitle);

                                locationY += ctlTitle.Height - 3;

                                //字段值
                                Control ctlValue = BuildControlForFieldValue(exhibitor, t, ctlTitle.Width + locationX, ctlTitle.Location.Y + 3);
                                this.Controls.Add(ctlValue);

                                locationY += ctlValue.Height + 3;
                            }
                        }
                    }
                }
            }
        }


        //字段名
        private Control BuildControlForFieldDisplayName(BventField field, int locationX, int locationY)
        {
            // The label's name is the field name plus _Title. The 150 pixel minimum width aligns
            // values after short titles, while longer titles push their value further right.
            return new Label()
            {
                Name = field.FieldName + "_Title",
                Text = field.DisplayName,
                Location = new Point(locationX, locationY),
                Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                MinimumSize = new Size()
                {
                    Width = 150
                },
                AutoSize = true,
            };
        }

        //参会人字段值
        private async Task<Control> BuildControlForFieldValue(Attendee attendee, BventField field, int locationX, int locationY)
        {
            Control ctlValue = null;

            var val = attendee.GetAttendeeFieldValue(field, false);
            // Fixed photo fields and upload or signature field types render as a 150 by 150
            // picture, placed 3 pixels lower than a text value.
            if (field.FieldName == "Avatar" || field.FieldName == "BusinessCard" || field.FieldName == "Signature" ||
                field.FieldType == "UploadButton" || field.FieldType == "Signature")
            {
                locationY = locationY + 3;

                // The no-photo resource stays as background when the value is empty or blank, and
                // such a box gets no click handler.
                PictureBox ptb = new PictureBox()
                {
                    Size = new Size(150, 150),
                    Location = new Point(locationX, locationY),
                    BackgroundImage = Resources.SignIn_NotPhoto,
                    BackgroundImageLayout = ImageLayout.Zoom
                };

                // Brackets and double quotes become spaces and the ends are trimmed, so ["a.jpg"]
                // becomes a.jpg; inner spaces left by the replacement remain.
                string str = string.Format("{0}", val).Replace('[', ' ').Replace(']', ' ').Replace('"', ' ').Trim();
                if (!string.IsNullOrWhiteSpace(str))
                {
                    // Only the first non-empty part between ';' separators names the thumbnail
                    // file.
                    string[] parts = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    //优先判断原图文件名
                    //1.不存在则代表更换了图片要显示新上传的
                    string fileName = parts[0];

                    // Checks the image store of the attendee's main event first. If the file is
                    // absent locally, ImageLocation is set to the remote path so the picture box
                    // loads it itself.
                    IBventImageVisitor imageVisitor = BventImageVisitorFactory.GetEventImageVisitor(DataContext.MainBventId);
                    if (imageVisitor.Exist(EventImageType.Photo, fileName))
                    {
                        ptb.BackgroundImage = imageVisitor.GetImage(EventImageType.Photo, fileName);
                    }
                    else
                    {
                        ptb.ImageLocation = BventExt.GetRemoteFromPart(fileName);
                    }
                    // Tag keeps the whole cleaned string, not just the first part, and it is what
                    // the preview form receives.
                    ptb.Tag = str;
                    ptb.Cursor = Cursors.Hand;
                    ptb.Click += Pic_Click;
                }
                ctlValue = ptb;
            }
            else
            {
                // Formatting happens before the null check, so a null raw value still shows
                // whatever the formatter returns.
                object formattedValue = attendee.GetFormatedFieldValue(field, val, false);
                if (val != null)
                {
                    StringBuilder sbValue = new StringBuilder();
                    if (field.FieldName == "PurchaseIntention")//采购意愿判断
                    {
                        sbValue.Append(await AttendeeModel.GetPurchaseIntentionFriendlyPath(val, ">", "\n"));
                    }
                    else if (field.FieldType == "UploadFile")
                    {
                        // The file name plus extension replaces the formatted text only when the
                        // presenter finds the file info.
                        UploadAvatarResponse res = _presenter.GetFileInfo(val.ToString());
                        if (res != null)
                        {
                            formattedValue = res.FileName + res.Extension;
                        }
                    }
                    else
                    {
                        sbValue.Append(formattedValue);
                    }
                }

                // The label text is always formattedValue; string.Format renders null as an empty
                // string.
                ctlValue = new Label()
                {
                    Name = field.FieldName,
                    Text = string.Format("{0}", formattedValue),
                    Location = new Point(locationX, locationY),
                    Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    AutoSize = true,
                };
            }

            return ctlValue;
        }

        private void Pic_Click(object sender, EventArgs e)
        {
            PictureBox ptb = sender as PictureBox;
            // Only boxes with a non-blank Tag open a preview, matching the boxes that received
            // this handler.
            if (ptb != null && ptb.Tag != null && !string.IsNullOrWhiteSpace(ptb.Tag.ToString()))
            {
                // Shown modally; the using block disposes the form once the dialog closes.
                using (FormImagePreview form = new FormImagePreview(ptb.Tag.ToString()))
                {
                    if (form.ShowDialog() == DialogResult.Cancel)
                        form.Dispose();
                }
            }
        }

        //展商字段值
        private Control BuildControlForFieldValue(Exhibitor exhibitor, BventField field, int locationX, int locationY)
        {
            // Stays empty when the exhibitor wasn't loaded, the value or its formatted form is
            // null, or the file lookup finds nothing.
            string fieldValue = "";
            //未加载到展商时取空字符串
            if (exhibitor != null)
            {
                var val = exhibitor.GetExhibitorFieldValue(field, false);
                if (val != null)
                {
                    object formattedValue = exhibitor.GetFormatedFieldValue(field, val, false);
                    if (formattedValue != null)
                    {
                        // Upload files show the file name plus extension from the presenter; every
                        // other type shows the formatted value as text.
                        if (field.FieldType == "UploadFile")
                        {
                            UploadAvatarResponse res = _presenter.GetFileInfo(val.ToString());
                            if (res != null)
                            {
                                fieldValue = res.FileName + res.Extension;
                            }
                        }
                        else
                        {
                            fieldValue = formattedValue.ToString();
                        }
                    }
                }
            }

            return new Label()
            {
                Name = field.FieldName,
                Text = fieldValue,
                Location = new Point(locationX, locationY),
                Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                AutoSize = true,
            };
        }
    }
}

/*
 * Shows one exhibitor's details as a scrollable column of bold field titles, each followed by its
 * value. The constructor stores the exhibitor and then creates a presenter and calls its InitView.
 * RenderView builds the controls: it takes the selected event's exhibitor field list, moves the
 * Name field to the front, and places the title/value pairs downward from (45, 30). Values are
 * plain text labels. A separate attendee overload can also build 150×150 image previews, loaded
 * from the event image cache or a remote URL, which open a preview dialog when clicked.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Velraren.OnsiteClient.WinformApp.UserControls.Organization.SubUcExhibitorListView;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    public class UcOrganizationBaseInfoView : UcBase, IOrganizationDetailView
    {
        private readonly OrganizationDetailPersenter _presenter;

        public Exhibitor DataContext { get; set; }

        /// <summary>
        /// DataContext is assigned before the presenter is created, so it is already in place when
        /// InitView runs.
        /// </summary>
        public UcOrganizationBaseInfoView(Exhibitor attendee)
        {
            Title = ResourceVisitor.GetString("ViewExhibitorDetail_Title", "查看展商信息");
            DataContext = attendee;
            InitializeComponent();
            _presenter = new OrganizationDetailPersenter(this);
            _presenter.InitView();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public void RenderView()
        {
            if (DataContext != null)
            {

                var itemFields = ClientRuntimes.Settings.SelectedBvent?.ExhibitorFields;
                if (itemFields == null)
                {
                    return;
                }
                //名称置顶显示
                var nameField = itemFields.FirstOrDefault(t => t.FieldName == "Name");
                // Removing and then reinserting the field puts Name at index 0 while the other
                // fields keep their order.
                if (nameField != null)
                {
                    itemFields.Remove(nameField);
                    itemFields.Insert(0, nameField);
                }
                var locationX = 45;
                var locationY = 30;
                // Worked example, with a title 20 px high and a value 17 px high, starting at y
                // 30. The title sits at 30. The value sits at 33, from title.Location.Y + 3.
                // locationY becomes 30 + 17 = 47, then 47 + 17 + 3 = 67, where the next title
                // starts.
                foreach (var field in itemFields)
                {
                    var title = BuildControlForFieldDisplayName(field, locationX, locationY);
                    this.Controls.Add(title);

                    locationY += title.Height - 3;
                    // DataContext is an Exhibitor, so this binds to the synchronous Exhibitor
                    // overload. Its x is the title's width plus 45, at least 195 because titles
                    // have a 150 px minimum width.
                    var value = BuildControlForFieldValue(DataContext, field, title.Width + locationX, title.Location.Y + 3);
                    this.Controls.Add(value);

                    locationY = locationY + value.Height + 3;
                }
            }
        }

        private Control BuildControlForFieldDisplayName(BventField field, int locationX, int locationY)
        {
            var label = new Label()
            {
                Name = $"{field.FieldName}_Title",
                Text = field.DisplayName,
                Location = new Point(locationX, locationY),
                Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel),
                MinimumSize = new Size() { Width=150} ,
                AutoSize=true
            };
            return label;
        }

        /// <summary>
        /// Builds either an image box or a text label, chosen by field name or field type. The
        /// returned Task only wraps the control, since nothing inside is awaited.
        /// </summary>
        private async Task<Control> BuildControlForFieldValue(Entity.Aggregates.AttendeeAggregate.Attendee attendee, BventField field, int locationX, int locationY)
        {
            Control control = null;
            var value = attendee.GetAttendeeFieldValue(field);
            if (field.FieldName == "Avatar" || field.FieldName == "BusinessCard" || field.FieldName == "Signature" ||
                field.FieldType == "UploadButton" || field.FieldType=="Signature")
            {
                locationY = locationY + 3;
                var pic = new PictureBox
                {
                    Size = new Size(150, 150),
                    Location = new Point(locationX, locationY),
                    BackgroundImage = Resources.SignIn_NotPhoto,
                    BackgroundImageLayout = ImageLayout.Zoom,
                };

                // Bracket and quote characters become spaces and the ends are trimmed, so
                // ["a.jpg;b.jpg"] becomes a.jpg;b.jpg.
                var imgPath = $"{value}".Replace('[', ' ').Replace(']', ' ').Replace('"', ' ').Trim();
                if (!string.IsNullOrWhiteSpace(imgPath))
                {
                    // Only the first ';'-separated entry is shown. The Tag keeps the whole cleaned
                    // string for the preview dialog.
                    var urlArray = imgPath.Split(new char[] { ';', }, StringSplitOptions.RemoveEmptyEntries);
                    var fileName = urlArray[0];
                    var visitor = BventImageVisitorFactory.GetEventImageVisitor(((BaseBventEntity)DataContext).BventId);
                    //从缓存中尝试获取图片
                    if (visitor.Exist(EventImageType.OrgCNphoto, fileName, 0))
                    {
                        pic.BackgroundImage = visitor.GetImage(EventImageType.OrgCNphoto, fileName);
                    }
                    else
                    {
                        pic.ImageLocation = BventExt.GetRemoteFromPart(fileName, 0);
                    }
                    pic.Tag = imgPath;
                    pic.Cursor = Cursors.Hand;
                    pic.Click += Pic_Click;
                }

                control = pic;
            }
            else
            {
                var fomatedText = attendee.GetFormatedFieldValue(field, value);

                var label = new Label()
                {
                    Name = $"{field.FieldName}",
                    Text = $"{fomatedText}",
                    Location = new Point(locationX, locationY),
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    AutoSize=true
                };

                control = label;
            }
            return control;
        }

        private void Pic_Click(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            // Only boxes given a non-blank Tag open the preview, which excludes placeholders
            // without an image. The dialog is modal and is disposed by the using block.
            if (pic != null && pic.Tag != null && !string.IsNullOrWhiteSpace(pic.Tag.ToString()))
            {
                using (FormImagePreview frmImg = new FormImagePreview(pic.Tag.ToString()))
                {
                    if (frmImg.ShowDialog() == DialogResult.Cancel)
                    {
                        frmImg.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Always returns a label. The text stays empty when the exhibitor is null, the field value
        /// is null, or formatting returns null.
        /// </summary>
        private Control BuildControlForFieldValue(Exhibitor exhibitor, BventField field, int locationX, int locationY)
        {
            var strValue = "";
            if (exhibitor != null)
            {
                var value = exhibitor.GetExhibitorFieldValue(field);
                if (value!=null)
                {
                    var fomatedText = exhibitor.GetFormatedFieldValue(field, value);
                    if (fomatedText != null)
                    {
                        strValue = $"{fomatedText}";
                    }
                }                
            }
            var label = new Label()
            {
                Name = $"{field.FieldName}",
                Text = $"{strValue}",
                Location = new Point(locationX, locationY),
                Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                AutoSize = true
            };

            return label;
        }
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UcAttendeeBaseInfoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcAttendeeBaseInfoView";
            this.Size = new System.Drawing.Size(880, 600);
            this.ResumeLayout(false);

        }
    }

}

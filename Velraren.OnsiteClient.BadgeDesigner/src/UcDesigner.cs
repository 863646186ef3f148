/*
 * Lets the user edit one badge template for one event: front and side canvases, field buttons,
 * text and layout properties, and a gallery of system templates to pick from. The constructor
 * records the template, the event and the field lists, snapshots the title and print offset,
 * builds the combined field list and the QR-code field map, and subscribes to the shared cover
 * generator. OnCreateControl then runs the UI initialisers in a fixed order that depends on that
 * state. HasChange compares both canvases and the template against the snapshots so the host can
 * tell whether anything was edited.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// Five spaces appended after the template title in lblTitle by InitEventFields.
        /// </summary>
        private const string TitleImageSpace = "     ";
        /// <summary>
        /// Canvas whose selected layers the property handlers act on, such as the minimum-font-size
        /// handler.
        /// </summary>
        private UcCanvas _activedCanvas;
        /// <summary>
        /// Template being edited; HasChange compares its live Title, IsOpenDuplexPrint and
        /// CorrectPrintOffsetX against the values recorded at construction.
        /// </summary>
        private readonly BadgeTemplate _cardDesign;
        private readonly Bvent _event;
        private UcCanvas _frontCanvas;
        private UcCanvas _sideCanvas;
        /// <summary>
        /// Badge-template image folder for this event, resolved once in the constructor from
        /// _event.Id.
        /// </summary>
        private readonly string _eventDesignImageDirBasePath;
        /// <summary>
        /// Never null once constructed, because a null argument becomes an empty array, so
        /// InitSystemDesigns can use Length and foreach directly.
        /// </summary>
        private readonly BadgeTemplate[] _systemDesigns;
        private List<BventField> _bventFields;
        /// <summary>
        /// Maps a field name (key) to its display text (value); built by InitQrCodeFields and bound
        /// to cbQrCodeFieldName.
        /// </summary>
        private Dictionary<string, string> _qrCodeFields;
        /// <summary>
        /// Title and print offset as they were at construction; HasChange compares the current
        /// values against these.
        /// </summary>
        private string _oldDesignTitle;
        private double _oldCorrectPrintOffsetX;
        /// <summary>
        /// Built-in badge fields first, then the caller's event fields; both the add-field buttons
        /// and the QR-code map are built from this order.
        /// </summary>
        private readonly List<BventField> _eventFields = new List<BventField>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lblGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTemplateCount;
        private System.Windows.Forms.ToolTip toolTip;
        private MouseEnterStyleExButton btnSave;
        private MouseEnterStyleExButton btnPrintTest;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel panelMain;
        private AutoDrawShadowPanelEx panelContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSize;
        private System.Windows.Forms.Label label17;
        private NumberTextBox tbCanvasHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label label16;
        private NumberTextBox tbCanvasWidth;
        private System.Windows.Forms.Label lblWidth;
        private SwitchButton switchButtonOpenDuplexPrint;
        private System.Windows.Forms.Label lblSwitchDuplexPrint;
        private System.Windows.Forms.Panel panelChangeCanvas;
        private CanSelectedExButton btnChangeToSideCanvas;
        private CanSelectedExButton btnChangeToFrontCanvas;
        private TabControlEx TabControl;
        private System.Windows.Forms.TabPage tabPageField;
        private System.Windows.Forms.Label lblFieldTitle;
        private System.Windows.Forms.Label lblAdviseSize;
        private AutoDrawBorderPanel panelUploadBackgroundImage;
        private UcImagePreviewEditLayer ucImagePreviewEditLayer;
        private System.Windows.Forms.PictureBox picUploadBackgroundImage;
        private System.Windows.Forms.Label lblUploadBackgroundImage;
        private System.Windows.Forms.Label lblBgImg;
        private System.Windows.Forms.TabPage tabPageProperties;
        private System.Windows.Forms.Panel panelAverage;
        private System.Windows.Forms.Label lblEquidistant;
        private DisabledStyleExButton btnVAverage;
        private DisabledStyleExButton btnHAverage;
        private System.Windows.Forms.Panel panelAlign;
        private System.Windows.Forms.Label lblAlignment;
        private System.Windows.Forms.Button btnAlignRight;
        private System.Windows.Forms.Button btnAlignVCenter;
        private System.Windows.Forms.Button btnAlignLeft;
        private System.Windows.Forms.Button btnAlignBottom;
        private System.Windows.Forms.Button btnAlignHorizontalCenter;
        private System.Windows.Forms.Button btnAlignTop;
        private System.Windows.Forms.Panel panelSingleOperateArea;
        private System.Windows.Forms.Panel panelFontArea;
        private System.Windows.Forms.Panel panelCustomeText;
        private System.Windows.Forms.Label lblAutoFontSize;
        private System.Windows.Forms.TextBox tbCustomeText;
        private System.Windows.Forms.Label lblText;
        private CanSelectedExButton btnTextAlignRight;
        private CanSelectedExButton btnTextAlignCenter;
        private CanSelectedExButton btnTextAlignLeft;
        private CanSelectedExButton btnFontUnderLine;
        private CanSelectedExButton btnFontItalic;
        private CanSelectedExButton btnFontBold;
        private System.Windows.Forms.NumericUpDown ntbFontSize;
        private System.Windows.Forms.ComboBox cbFont;
        private System.Windows.Forms.Button btnFontColor;
        private System.Windows.Forms.Label lblTextStyle;
        private System.Windows.Forms.Panel panelSpiltLine2;
        private System.Windows.Forms.Button btnAntiClockwise90;
        private System.Windows.Forms.Button btnClockwise90;
        private System.Windows.Forms.Label lblCounterclockwise;
        private System.Windows.Forms.Label lblClockwise;
        private System.Windows.Forms.Label lblRotate;
        private System.Windows.Forms.Label lblEleHeight;
        private System.Windows.Forms.Label lblEleWidth;
        private NumberTextBox tbHeight;
        private NumberTextBox tbWidth;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private NumberTextBox tbY;
        private NumberTextBox tbX;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Panel panelSpiltLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelTopScaleOuter;
        private System.Windows.Forms.Panel panelTopScaleInner;
        private UcScaleRuler topScaleRuler;
        private System.Windows.Forms.Panel panelLeftScaleOuter;
        private System.Windows.Forms.Panel panelLeftScaleInner;
        private UcScaleRuler leftScaleRuler;
        private System.Windows.Forms.Panel panelSystemDesigns;
        private UcChestCardDesignSmallCell ucChestCardDesignSmallCellEmpty;
        private System.Windows.Forms.Label lblCorrectPrintingDeviation;
        private NumberTextBox ntbCorrectPrintOffsetX;
        private MouseEnterStyleExButton btnSaveAs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripApply;
        private System.Windows.Forms.ToolStripMenuItem applyToSpotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyToJoinsToolStripMenuItem;
        private System.Windows.Forms.Label lblMinFountSize;
        private System.Windows.Forms.NumericUpDown ntbMinFontSize;
        private System.Windows.Forms.PictureBox pbTips;
        private SwitchButton switchButtonFontAutoSize;
        private CanSelectedExButton btnTextAlignLeftTop;
        private CanSelectedExButton btnTextAlignRightBottom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private CanSelectedExButton btnTextAlignBottomLeft;
        private CanSelectedExButton btnTextAlignTopRight;
        private System.Windows.Forms.FlowLayoutPanel flowPanel1;
        private AutoDrawBorderPanel autoDrawBorderPanel1;
        private AutoDrawBorderPanel autoDrawBorderPanel2;
        private AutoDrawBorderPanel autoDrawBorderPanel4;
        private AutoDrawBorderPanel autoDrawBorderPanel6;
        private AutoDrawBorderPanel autoDrawBorderPanel3;
        private AutoDrawBorderPanel autoDrawBorderPanel5;
        private System.Windows.Forms.Panel panelExtendUrl;
        private SwitchButton switchButtonEnableExtendUrl;
        private System.Windows.Forms.Label lblEnableExtendUrl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblExtendUrl;
        private AutoDrawBorderPanel autoDrawBorderPanel7;
        private System.Windows.Forms.TextBox txtExtendUrl;
        private System.Windows.Forms.PictureBox extendUrlTips;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private AutoDrawBorderPanel autoDrawBorderPanel8;
        private System.Windows.Forms.ComboBox cbQrCodeFieldName;
        private System.Windows.Forms.Panel panelSpiltLine3;

        public UcDesigner(BadgeTemplate design, Bvent bvent, List<BventField> bventFields, BadgeTemplate[] systemDesigns = null)
        {
            InitializeComponent();
            _bventFields = bventFields;
            _cardDesign = design;
            _oldDesignTitle = design != null ? design.Title : "";
            _oldCorrectPrintOffsetX = design?.CorrectPrintOffsetX ?? 0;
            // Checked before _event.Id is used to find the image folder below.
            _event = bvent ?? throw new ArgumentNullException(nameof(bvent));
            // A template that already has a non-blank Id gets no duplex-print switch, so its label
            // and switch are hidden.
            if (design != null && !string.IsNullOrWhiteSpace(design.Id))
            {
                lblSwitchDuplexPrint.Visible = false;
                this.switchButtonOpenDuplexPrint.Visible = false;
            }
            // These two AddRange calls must run before InitQrCodeFields, which scans _eventFields.
            _eventFields.AddRange(BventFieldExt.GetBadgeDesignFields(design.IsPersonCode));
            _eventFields.AddRange(_bventFields);
            InitQrCodeFields();
            // A null system-template array becomes an empty array.
            _systemDesigns = systemDesigns ?? new BadgeTemplate[0];
            ntbFontSize.TextChanged += ntbFontSize_TextChanged;
            ntbMinFontSize.TextChanged += NtbMinFontSize_TextChanged;
            _eventDesignImageDirBasePath = BventImageVisitorFactory.GetEventImageVisitor(_event.Id).BadgeTemplateBasePath;
            tbCanvasWidth.LostFocus += tbCanvasWidth_LostFocus;
            tbCanvasHeight.LostFocus += tbCanvasHeight_LostFocus;
            panelContainer.MouseWheel += panelContainer_MouseWheel;
            // DefaultGenerator is a shared instance; InitSystemDesigns requests cover images from
            // it, and the progress, success and failure results come back through these three
            // handlers.
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateSuccessed += DefaultGenerator_GenerateSuccessed;
            BadgeTemplateCoverGenerator.DefaultGenerator.Generating += DefaultGenerator_Generating;
            BadgeTemplateCoverGenerator.DefaultGenerator.GenerateFailed += DefaultGenerator_GenerateFailed;
            contextMenuStripApply.Renderer = new TextMenuRender();
        }

        /// <summary>
        /// The check-in code entry is always present and comes first. Each event field whose
        /// FieldType is "Textbox" and whose FieldName starts with "StringField" is then added once.
        /// The ContainsKey test stops Dictionary.Add from throwing on a repeated name, so the first
        /// display name wins. For example, StringField1, StringField1 again and a Textbox named
        /// Email give two entries: CheckinCode and StringField1.
        /// </summary>
        private void InitQrCodeFields()
        {
            _qrCodeFields = new Dictionary<string, string>() { { "CheckinCode", "签到码" } };
            if (_eventFields != null && _eventFields.Any())
            {
                foreach (var item in _eventFields)
                {
                    if (item.FieldType == "Textbox" && item.FieldName.StartsWith("StringField") && _qrCodeFields.ContainsKey(item.FieldName) == false)
                    {
                        _qrCodeFields.Add(item.FieldName, item.DisplayName);
                    }
                }
            }
        }

        /// <summary>
        /// The new minimum size is applied only when IsSelectedSingleTextLayer() is true, and that
        /// selected layer is cast to TextLayer. A value of zero is ignored.
        /// </summary>
        private void NtbMinFontSize_TextChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer() && ntbMinFontSize.Value > 0)
            {
                var layer = (TextLayer)this._activedCanvas.SelectedLayers[0];
                _activedCanvas.ChangeTextLayerMinFontSize(layer, ntbMinFontSize.Value);
            }
        }

        /// <summary>
        /// True when either canvas reports edits, or when the title, duplex switch state or print
        /// offset differs from the template. The missing side canvas counts as unchanged. The
        /// duplex switch is compared with the template's live IsOpenDuplexPrint value, while the
        /// title and offset are compared with the snapshots. Offsets use exact double inequality,
        /// so an offset changed from 0 to 1.5 makes this true.
        /// </summary>
        [Browsable(false)]
        public bool HasChange => _frontCanvas.HasChange || (_sideCanvas != null && _sideCanvas.HasChange)
            || (_cardDesign != null && (_oldDesignTitle != _cardDesign.Title || switchButtonOpenDuplexPrint.Opened != _cardDesign.IsOpenDuplexPrint || _oldCorrectPrintOffsetX != _cardDesign.CorrectPrintOffsetX));

        /// <summary>
        /// A missing side canvas counts as empty, so only a blank front canvas is needed when there
        /// is no side canvas.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty => _frontCanvas.IsEmpty && (_sideCanvas == null || _sideCanvas.IsEmpty);

        /// <summary>
        /// The initialisers run in order: fonts, field buttons, QR-code field list, designer, then
        /// the system template gallery. The offset text is written before its TextChanged handler
        /// is attached, so this initial write does not reach the handler. With F2 formatting, an
        /// offset of 1.5 shows as "1.50".
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            InitSystemFonts();
            InitEventFields();
            InitQrCodeFieldsDesign();
            InitDesigner();
            InitSystemDesigns();
            ntbCorrectPrintOffsetX.Text = _cardDesign.CorrectPrintOffsetX.ToString("F2");
            ntbCorrectPrintOffsetX.TextChanged += ntbCorrectPrintOffsetX_TextChanged;

            var toolTipAutoFont = new ToolTip();
            toolTipAutoFont.SetToolTip(pbTips, ResourceVisitor.GetString("Badge_Design_Tips_AutoFontSize", "自适应到最小字号后不再缩小，建议最小字号不小于12！"));
            var toolTipExtendUrl = new ToolTip();
            toolTipExtendUrl.SetToolTip(extendUrlTips, ResourceVisitor.GetString("Badge_Design_Tips_ExtendUrl", "非签到软件扫码，可以打开扩展链接；签到软件扫码正常签到、入场。"));

            lblGoback.Text = ResourceVisitor.GetString("System_Btn_GoBack");
            btnSave.Text = ResourceVisitor.GetString("System_Btn_Save");
            btnSaveAs.Text = ResourceVisitor.GetString("System_Btn_SaveAs");
            btnPrintTest.Text = ResourceVisitor.GetString("System_Btn_PrintTest");
            lblSwitchDuplexPrint.Text = ResourceVisitor.GetString("Badge_Design_DuplexPrint");
            lblWidth.Text = ResourceVisitor.GetString("Badge_Design_Size_Width");
            lblHeight.Text = ResourceVisitor.GetString("Badge_Design_Size_Height");
            btnChangeToSideCanvas.Text = ResourceVisitor.GetString("Badge_Design_DuplexPrint_Side");
            btnChangeToFrontCanvas.Text = ResourceVisitor.GetString("Badge_Design_DuplexPrint_Front");
            tabPageField.Text = ResourceVisitor.GetString("Badge_Design_Settings_Basic", "基本设置");
            tabPageProperties.Text = ResourceVisitor.GetString("Badge_Design_Settings_Attribute", "属性设置");
            lblBgImg.Text = ResourceVisitor.GetString("Badge_Background_Image");
            lblUploadBackgroundImage.Text = ResourceVisitor.GetString("Badge_Background_Image_Upload");
            lblCorrectPrintingDeviation.Text = ResourceVisitor.GetString("Badge_Design_CorrectPrintingDeviation", "纠正打印机偏移量");
            lblFieldTitle.Text = ResourceVisitor.GetString("Badge_Design_Fields");

            lblAlignment.Text = ResourceVisitor.GetString("Badge_Design_Element_Alignment");
            lblEquidistant.Text = ResourceVisitor.GetString("Badge_Design_Element_Equidistant");
            lblPosition.Text = ResourceVisitor.GetString("Badge_Design_Element_Position");
            lblSize.Text = ResourceVisitor.GetString("Badge_Design_Element_Size");
            lblRotate.Text = ResourceVisitor.GetString("Badge_Design_Element_Rotation");
            lblClockwise.Text = ResourceVisitor.GetString("Badge_Design_Element_Clockwise");
            lblCounterclockwise.Text = ResourceVisitor.GetString("Badge_Design_Element_Counterclockwise");
            lblAutoFontSize.Text = ResourceVisitor.GetString("Badge_Design_Element_AutoFontSize");
            lblMinFountSize.Text = ResourceVisitor.GetString("Badge_Design_Element_MinFontSize");
            lblText.Text = ResourceVisitor.GetString("Badge_Design_Element_CustomText");
            lblTextStyle.Text = ResourceVisitor.GetString("Badge_Design_Element_Text_Style");

            // This local ToolTip hides the toolTip field of the same name; it serves only the
            // seven text-alignment buttons.
            var toolTip = new ToolTip();
            toolTip.SetToolTip(btnTextAlignLeftTop, ResourceVisitor.GetString("Badge_Design_TextAligh_LeftTop"));
            toolTip.SetToolTip(btnTextAlignBottomLeft, ResourceVisitor.GetString("Badge_Design_TextAligh_BottomLeft"));
            toolTip.SetToolTip(btnTextAlignCenter, ResourceVisitor.GetString("Badge_Design_TextAligh_Center"));
            toolTip.SetToolTip(btnTextAlignLeft, ResourceVisitor.GetString("Badge_Design_TextAligh_Left"));
            toolTip.SetToolTip(btnTextAlignRight, ResourceVisitor.GetString("Badge_Design_TextAligh_Right"));
            toolTip.SetToolTip(btnTextAlignRightBottom, ResourceVisitor.GetString("Badge_Design_TextAligh_RightBottom"));
            toolTip.SetToolTip(btnTextAlignTopRight, ResourceVisitor.GetString("Badge_Design_TextAligh_TopRight"));
        }

        /// <summary>
        /// Clears any existing items and lists each installed font family by name, with
        /// suggest-and-append autocomplete. The wheel handler marks the HandledMouseEventArgs as
        /// handled, so scrolling over the combo box does not change the selected font.
        /// </summary>
        private void InitSystemFonts()
        {
            var fonts = FontHelper.GetSystemFontFamilies();
            cbFont.Items.Clear();
            foreach (var item in fonts)
            {
                cbFont.Items.Add(item.Name);
            }
            cbFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cbFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbFont.MouseWheel += (object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true;

        }

        /// <summary>
        /// The list is cleared before binding, because a ComboBox with a DataSource does not allow
        /// direct Items edits. The bound items are KeyValuePair entries, so ValueMember "Key" makes
        /// SelectedValue the field name and DisplayMember "Value" shows the display text. Wheel
        /// scrolling is blocked in the same way as in the font box.
        /// </summary>
        private void InitQrCodeFieldsDesign()
        {
            var fonts = FontHelper.GetSystemFontFamilies();
            cbQrCodeFieldName.Items.Clear();
            BindingSource source = new BindingSource();
            source.DataSource = _qrCodeFields;
            cbQrCodeFieldName.DataSource = source;
            cbQrCodeFieldName.ValueMember = "Key";
            cbQrCodeFieldName.DisplayMember = "Value";
            cbQrCodeFieldName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cbQrCodeFieldName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbQrCodeFieldName.MouseWheel += (object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true;

        }

        /// <summary>
        /// Sets the title text and stacks one add-field button per entry in _eventFields. The first
        /// button goes at (15, 260), and each later one sits 5 px below the bottom of the previous
        /// one. With 30 px buttons, the tops fall at 260, 295, 330 and so on. Every button shares
        /// btnAddField_Click and carries its field in Tag.
        /// </summary>
        private void InitEventFields()
        {
            this.lblTitle.Text = (_cardDesign != null) ? _cardDesign.Title + TitleImageSpace : "";
            // This width must be set before the buttons are created, because CreateAddFieldButton
            // copies it. More than five fields gives 192 px; otherwise it is 210.
            this.panelUploadBackgroundImage.Width = _eventFields.Count > 5 ? 192 : 210;
            if (_eventFields.Any())
            {
                Point origin = new Point(15, 260);

                Button previousButton = null;
                foreach (var field in _eventFields)
                {
                    var location = (previousButton != null)
                        ? new Point(previousButton.Left, previousButton.Bottom + 5)
                        : origin;
                    previousButton = CreateAddFieldButton(field);
                    previousButton.Location = location;
                    previousButton.Click += btnAddField_Click;
                    tabPageField.Controls.Add(previousButton);
                }
            }
        }

        /// <summary>
        /// The button's Tag holds the field that the shared click handler reads. The leading spaces
        /// in Text leave room for the add icon, which is also aligned middle-left. Font and colour
        /// are copied from lblFieldTitle so the buttons match the section heading.
        /// </summary>
        private Button CreateAddFieldButton(BventField field)
        {
            return new Button
            {
                BackColor = Color.White,
                BackgroundImageLayout = ImageLayout.Center,
                Cursor = Cursors.Hand,
                FlatAppearance =
                {
                    BorderSize = 1,
                    BorderColor = Color.DarkGray,
                    MouseDownBackColor = Color.Gainsboro,
                    MouseOverBackColor = Color.WhiteSmoke
                },
                FlatStyle = FlatStyle.Flat,
                Font = this.lblFieldTitle.Font,
                ForeColor = this.lblFieldTitle.ForeColor,
                Tag = field,
                Text = "       " + field.DisplayName,
                TextAlign = ContentAlignment.MiddleLeft,
                Image = Resources.Icon_AddField,
                ImageAlign = ContentAlignment.MiddleLeft,
                Size=new Size(this.panelUploadBackgroundImage.Width,30)
            };
        }

        /// <summary>
        /// Shows the template count and adds one card per system template below the empty-template
        /// cell, with a 20 px gap before each card. For example, if the empty cell's Bottom is 100
        /// and cards are 80 px tall, the cards start at y 120 and 220. Each card reuses the empty
        /// cell's selection and click handlers, and its cover image is requested from the shared
        /// generator.
        /// </summary>
        private void InitSystemDesigns()
        {
            lblTemplateCount.Text = string.Format("模板库({0})", _systemDesigns.Length);
            int offset = this.ucChestCardDesignSmallCellEmpty.Bottom;
            foreach (var design in _systemDesigns)
            {
                offset += 20;
                var card = new UcChestCardDesignSmallCell
                {
                    Title = design.Title,
                    Tag = design,
                    TitleForeColor = Color.White,
                    SelectedBorderColor = ucChestCardDesignSmallCellEmpty.SelectedBorderColor,
                    Location = new Point(ucChestCardDesignSmallCellEmpty.Left, offset)
                };
                card.SelectStateChanged += ucChestCardDesignSmallCellEmpty_SelectStateChanged;
                card.Click += ucChestCardDesignSmallCellEmpty_Click;
                panelSystemDesigns.Controls.Add(card);
                offset += card.Height;

                // Cover generation is requested per template; results arrive through the generator
                // handlers subscribed in the constructor.
                BadgeTemplateCoverGenerator.DefaultGenerator.GenerateCoverImage(design);
            }

            var bottomLabel = new Label()
            {
                BackColor = Color.Transparent,
                Text = ""
            };
            // A blank label placed 20 px below the last card, or below the empty cell when there
            // are no templates.
            bottomLabel.Location = new Point(0, offset + 20);
            panelSystemDesigns.Controls.Add(bottomLabel);

            RefreshSystemDesignSelectedState(false);
        }
    }
}

/*
 * Part of the badge designer control that manages the front canvas, the optional side canvas and
 * the property panels tied to their layer selection. InitDesigner builds the canvases from the
 * stored card design. RefreshCanvas shows one of them as _activedCanvas and hides the other. Each
 * canvas reports selection through SelectedLayersChanged to ucCanvasFront_SelectedLayersChanged,
 * which picks the tab and refreshes the property area. Editor handlers are unhooked while values
 * are written from a layer, so filling a box does not push the value back. Files the user picks go
 * through UploadImage, which copies anything outside the event's design folders into the temp
 * directory.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.EventArgs;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public partial class UcDesigner : UserControl
    {
        #region call event

        /// <summary>
        /// Both canvases share this handler. _activedCanvas is set before SelectTab, which raises
        /// Selecting, so TabControl_Selecting checks the canvas whose selection just changed and
        /// does not cancel the switch.
        /// </summary>
        private void ucCanvasFront_SelectedLayersChanged(object sender, SelectedLayersChangedEventArgs e)
        {
            _activedCanvas = sender as UcCanvas;
            if (e.SelectedLayers.Any())
            {
                if (TabControl.SelectedTab != tabPageProperties)
                    TabControl.SelectTab(tabPageProperties);

            }
            else if (TabControl.SelectedTab != tabPageField)
                TabControl.SelectTab(tabPageField);

            // Runs for an empty selection too, which disables the properties tab.
            RefreshTabProperties(e.SelectedLayers);
        }

        private void RefreshTabProperties(LayerBase[] selectedLayers)
        {
            if (selectedLayers.Any())
            {
                tabPageProperties.Enabled = true;
                // Position, size, font and QR editors apply only to a single selected layer. The
                // averaging panel stays disabled in both the single and the multiple case.
                if (selectedLayers.Length == 1)
                {
                    panelAverage.Enabled = false;
                    panelSingleOperateArea.Enabled = true;

                    // Non-rotatable layers leave the editors holding their previous values.
                    if (selectedLayers[0] is RotationRectangleLayer layer)
                    {
                        RefreshSignleLayerOperateArea(layer);
                    }

                    RefreshSelectSingleLayerButtonTooltip();
                }
                else
                {
                    panelAverage.Enabled = false;
                    panelSingleOperateArea.Enabled = false;

                    // The alignment buttons align to the layer selected first, the one with the
                    // smallest SelectedTime, so the tooltips name that layer.
                    RefreshSelectMultipleLayersButtonTooltip(selectedLayers.OrderBy(t => t.SelectedTime).First());
                }
            }
            else
            {
                tabPageProperties.Enabled = false;
            }


        }

        private void RefreshSelectSingleLayerButtonTooltip()
        {
        }

        private void RefreshSelectMultipleLayersButtonTooltip(LayerBase firstLayerBase)
        {
            // A layer is matched to an event field by its Name. With no match the tooltip shows
            // the invalid marker text instead of a field name.
            var firstLayerField = _eventFields.FirstOrDefault(t => t.FieldName == firstLayerBase.Name);
            var firstLayerName = $"[{(firstLayerField != null ? firstLayerField.DisplayName : "<无效>")}]字段";
            toolTip.SetToolTip(btnAlignTop, "顶部对齐到" + firstLayerName);
            toolTip.SetToolTip(btnAlignHorizontalCenter, "水平居中对齐到" + firstLayerName);
            toolTip.SetToolTip(btnAlignBottom, "底部对齐到" + firstLayerName);
            toolTip.SetToolTip(btnAlignLeft, "左部对齐到" + firstLayerName);
            toolTip.SetToolTip(btnAlignVCenter, "垂直中间对齐到" + firstLayerName);
            toolTip.SetToolTip(btnAlignRight, "右部对齐到" + firstLayerName);
        }
        /// <summary>
        /// Must attach exactly the handlers that ReleaseEventHandler removes. A handler missing
        /// from either list would end up hooked twice or left unhooked.
        /// </summary>
        private void BindEventHandler()
        {
            tbX.TextChanged += tbX_TextChanged;
            tbY.TextChanged += tbY_TextChanged;
            tbWidth.TextChanged += tbWidth_TextChanged;
            tbHeight.TextChanged += tbHeight_TextChanged;
            tbCustomeText.TextChanged += tbCustomeText_TextChanged;
            cbFont.SelectedIndexChanged += cbFont_SelectedIndexChanged;
            ntbFontSize.TextChanged += ntbFontSize_TextChanged;
            switchButtonFontAutoSize.SwitchStateChanged += switchButtonFontAutoSize_SwitchStateChanged;
            switchButtonEnableExtendUrl.SwitchStateChanged += switchButtonEnableExtendUrl_SwitchStateChanged;
            txtExtendUrl.TextChanged += txtExtendUrl_TextChanged;
            cbQrCodeFieldName.SelectedIndexChanged += cbQrCodeFieldName_SelectedIndexChanged;
        }

        /// <summary>
        /// 解除事件绑定:防止操作图层选择造成的循环事件触发
        /// </summary>
        private void ReleaseEventHandler()
        {
            tbX.TextChanged -= tbX_TextChanged;
            tbY.TextChanged -= tbY_TextChanged;
            tbWidth.TextChanged -= tbWidth_TextChanged;
            tbHeight.TextChanged -= tbHeight_TextChanged;
            tbCustomeText.TextChanged -= tbCustomeText_TextChanged;
            cbFont.SelectedIndexChanged -= cbFont_SelectedIndexChanged;
            ntbFontSize.TextChanged -= ntbFontSize_TextChanged;
            switchButtonFontAutoSize.SwitchStateChanged -= switchButtonFontAutoSize_SwitchStateChanged;
            switchButtonEnableExtendUrl.SwitchStateChanged -= switchButtonEnableExtendUrl_SwitchStateChanged;
            txtExtendUrl.TextChanged -= txtExtendUrl_TextChanged;
            cbQrCodeFieldName.SelectedIndexChanged -= cbQrCodeFieldName_SelectedIndexChanged;

        }

        private void RefreshSignleLayerOperateArea(RotationRectangleLayer layer)
        {
            // Unhooked first so that writing tbX, cbFont and the other editors does not fire their
            // change handlers back into the layer. The finally rebinds them, even after the early
            // return for text layers.
            ReleaseEventHandler();
            try
            {
                // Pixels are converted to millimetres and shown with no decimals, so 12.6 shows as
                // 13.
                tbX.Text = UIHelper.PixelToMillimeters(layer.Rectangle.X).ToString("F0");
                tbY.Text = UIHelper.PixelToMillimeters(layer.Rectangle.Y).ToString("F0");
                tbWidth.Text = UIHelper.PixelToMillimeters(layer.Rectangle.Width).ToString("F0");
                tbHeight.Text = UIHelper.PixelToMillimeters(layer.Rectangle.Height).ToString("F0");



                if (layer is TextLayer textLayer)
                {
                    if (!panelFontArea.Visible)
                        panelFontArea.Visible = true;
                    if (panelExtendUrl.Visible)
                        panelExtendUrl.Visible = false;

                    TextLayer l = (TextLayer)layer;
                    cbFont.SelectedItem = l.Font.Name;
                    btnFontColor.BackColor = l.ForeColor;
                    ntbFontSize.Value = (decimal)l.Font.Size;
                    // The minimum font size box never shows less than 12.
                    ntbMinFontSize.Value = (decimal)l.MinFontSize < 12 ? 12 : (decimal)l.MinFontSize;
                    btnFontBold.IsSelected = l.Font.Bold;
                    btnFontItalic.IsSelected = l.Font.Italic;
                    btnFontUnderLine.IsSelected = l.Font.Underline;
                    // All seven buttons are cleared first. An alignment outside these seven, such
                    // as TopCenter or BottomCenter, leaves none of them selected.
                    btnTextAlignLeftTop.IsSelected = false;
                    btnTextAlignLeft.IsSelected = false;
                    btnTextAlignCenter.IsSelected = false;
                    btnTextAlignRight.IsSelected = false;
                    btnTextAlignRightBottom.IsSelected = false;
                    btnTextAlignBottomLeft.IsSelected = false;
                    btnTextAlignTopRight.IsSelected = false;
                    if (l.Alignment == ContentAlignment.TopLeft)
                        btnTextAlignLeftTop.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.MiddleLeft)
                        btnTextAlignLeft.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.MiddleCenter)
                        btnTextAlignCenter.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.MiddleRight)
                        btnTextAlignRight.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.BottomRight)
                        btnTextAlignRightBottom.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.BottomLeft)
                        btnTextAlignBottomLeft.IsSelected = true;
                    else if (l.Alignment == ContentAlignment.TopRight)
                        btnTextAlignTopRight.IsSelected = true;
                    // Free text can be edited only on plain text layers. Field text layers take
                    // their text from the bound field.
                    if (!(layer is FieldTextLayer))
                    {
                        if (!panelCustomeText.Visible)
                        {
                            panelCustomeText.Visible = true;
                        }
                        tbCustomeText.Text = l.Text;
                    }
                    else if (panelCustomeText.Visible)
                    {
                        panelCustomeText.Visible = false;
                    }
                    switchButtonFontAutoSize.Opened = l.IsAutoFontSize;
                    // Text layers stop here and skip the QR section. The finally block still
                    // rebinds the handlers.
                    return;
                }
                else
                {
                    if (panelFontArea.Visible)
                        panelFontArea.Visible = false;
                }

                if (layer is QrCodeLayer qrCodeLayer)
                {
                    // The extended-URL panel is shown only when _event.IsLightBvent() is false. It
                    // is hidden again for any layer that is not a QR layer.
                    if (!panelExtendUrl.Visible && !_event.IsLightBvent())
                        panelExtendUrl.Visible = true;

                    QrCodeLayer l = (QrCodeLayer)layer;
                    txtExtendUrl.Text = l.ExtendUrl;
                    switchButtonEnableExtendUrl.Opened = l.EnableExtendUrl;
                    // Cleared first so that a QR code missing from _qrCodeFields, or a blank one,
                    // leaves no entry selected.
                    cbQrCodeFieldName.SelectedIndex = -1;

                    if (!String.IsNullOrWhiteSpace(l.QrCode))
                    {
                        if (_qrCodeFields != null)
                        {
                            if (_qrCodeFields.ContainsKey(l.QrCode))
                            {
                                cbQrCodeFieldName.SelectedValue = l.QrCode;
                            }
                        }
                    }

                }
                else
                {
                    if (panelExtendUrl.Visible)
                        panelExtendUrl.Visible = false;
                }
            }
            finally
            {
                BindEventHandler();
            }
        }

        /// <summary>
        /// Stops the user opening the properties tab when the active canvas has nothing selected,
        /// and tells them why.
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage.Equals(tabPageProperties))
                if (_activedCanvas == null || _activedCanvas.SelectedLayers.Length == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show(ResourceVisitor.GetString("Badge_Design_Tips_NeedSelectField", "请先选择一个字段或图片！"), ResourceVisitor.GetString("System_Tips_Prompt", "提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
        }

        private void switchButtonOpenDuplexPrint_SwitchStateChanged(object sender, System.EventArgs e)
        {
            panelChangeCanvas.Visible = switchButtonOpenDuplexPrint.Opened;
            // Turning duplex on or off always returns the switcher to the front side.
            btnChangeToFrontCanvas.IsSelected = true;
            btnChangeToSideCanvas.IsSelected = false;
        }
        private void btnChangeToFrontCanvas_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            panelChangeCanvas.BackgroundImage = btnChangeToFrontCanvas.IsSelected ? Resources.Icon_ChanageCanvas_Front : Resources.Icon_ChanageCanvas_Side;
            // The side canvas is created on first use, with the front canvas's paper id and size.
            // RefreshCanvas then adds it to panelContainer.
            if (btnChangeToSideCanvas.IsSelected && _sideCanvas == null)
            {
                _sideCanvas = new UcCanvas(_frontCanvas.PaperId, _frontCanvas.CanvasSize);
                // Removing before adding keeps the handler attached exactly once.
                _sideCanvas.SelectedLayersChanged -= ucCanvasFront_SelectedLayersChanged;
                _sideCanvas.SelectedLayersChanged += ucCanvasFront_SelectedLayersChanged;
                _sideCanvas.ExtendUrlProcesser = this.ExtendUrlProcesser;
            }

            RefreshCanvas(btnChangeToFrontCanvas.IsSelected ? _frontCanvas : _sideCanvas);
        }

        private void RefreshCanvas(UcCanvas canvas)
        {
            if (canvas != null)
            {
                // Unhooked so that writing the canvas size into these boxes does not run their
                // change handlers. The finally restores them.
                tbCanvasWidth.TextChanged -= tbCanvasWidth_TextChanged;
                tbCanvasHeight.TextChanged -= tbCanvasHeight_TextChanged;
                try
                {
                    _activedCanvas = canvas;
                    panelContainer.Controls.Add(_activedCanvas);
                    _activedCanvas.Visible = true;
                    _activedCanvas.BringToFront();

                    // Runs before the rulers and the centred switcher read the canvas position.
                    ResetActiveCanvasLocation();


                    // The ruler work areas run from 0 to the canvas size in millimetres.
                    leftScaleRuler.WorkAreaStartScaleValue = 0;
                    leftScaleRuler.WorkAreaEndScaleValue = _activedCanvas.CanvasSize.Height;
                    topScaleRuler.WorkAreaStartScaleValue = 0;
                    topScaleRuler.WorkAreaEndScaleValue = _activedCanvas.CanvasSize.Width;


                    tbCanvasWidth.Text = _activedCanvas.CanvasSize.Width.ToString();
                    tbCanvasHeight.Text = _activedCanvas.CanvasSize.Height.ToString();

                    // Centres the side switcher horizontally over the canvas and keeps its current
                    // Top.
                    panelChangeCanvas.Location = new Point(_activedCanvas.Left + (_activedCanvas.Width - panelChangeCanvas.Width) / 2, panelChangeCanvas.Top);

                    lblAdviseSize.Text = ResourceVisitor.GetString("Badge_Design_RecommendedSize", "建议尺寸") + _activedCanvas.Width + "x" + _activedCanvas.Height + "px";


                    RefreshBackgroundImageReview();
                    ValidateLayerFieldIsExist();
                    // Called directly with the new canvas's own selection, so tabs and editors
                    // follow the canvas just shown.
                    ucCanvasFront_SelectedLayersChanged(_activedCanvas, new SelectedLayersChangedEventArgs(_activedCanvas.SelectedLayers));
                    RefreshDesignerContianerSize();
                }
                finally
                {
                    tbCanvasWidth.TextChanged += tbCanvasWidth_TextChanged;
                    tbCanvasHeight.TextChanged += tbCanvasHeight_TextChanged;
                }
                // The canvas not shown is hidden only after the active one is visible and in
                // front. The container is invalidated so the area it covered is repainted.
                var reserveCanvas = _activedCanvas == _frontCanvas ? _sideCanvas : _frontCanvas;
                if (reserveCanvas != null)
                {
                    reserveCanvas.SendToBack();
                    reserveCanvas.Visible = false;
                    panelContainer.Invalidate();
                }
            }
        }

        private void ValidateLayerFieldIsExist()
        {
            // With no event fields loaded, layers are not checked against them.
            if (_eventFields.Any())
                _activedCanvas.ValidateLayerFieldIsExist(this._eventFields);
        }
        private void ResetActiveCanvasLocation()
        {
            if (_activedCanvas != null)
            {
                // A canvas wider than the space left beside the tab control (less a 100-pixel
                // margin) starts the ruler at -10 mm. Otherwise it starts at -80 mm.
                if (_activedCanvas.Width > panelContainer.Width - TabControl.Width - 100)
                {
                    topScaleRuler.StartScaleValue = -10;
                }
                else
                {
                    topScaleRuler.StartScaleValue = -80;
                }
                // The canvas is placed |start| millimetres from the left, so its edge lines up
                // with ruler 0. A start of -80 puts it at MillimetersToPixel(80).
                int x = UIHelper.MillimetersToPixel(Math.Abs(topScaleRuler.StartScaleValue)),
                     y = leftScaleRuler.StartPosition;
                _activedCanvas.Location = new Point(x, y);
            }
        }
        #endregion

        #region function

        /// <summary>
        /// Builds the canvases from _cardDesign. A front canvas always exists afterwards, empty if
        /// nothing is stored; a side canvas exists only if one is stored. Both stay hidden until
        /// RefreshCanvas shows one.
        /// </summary>
        private void InitDesigner()
        {
            var isDualPaper = false;
            if (_cardDesign != null)
            {
                isDualPaper = _cardDesign.IsOpenDuplexPrint;
                if (_cardDesign.FrontStyle != null)
                {
                    var frontCanvas = CanvasConverter.ConvertFromBadgeStyle(_cardDesign.FrontStyle, _eventDesignImageDirBasePath);
                    _frontCanvas = new UcCanvas(frontCanvas);
                }
                if (_cardDesign.SideStyle != null)
                {
                    var sideCanvas = CanvasConverter.ConvertFromBadgeStyle(_cardDesign.SideStyle, _eventDesignImageDirBasePath);
                    _sideCanvas = new UcCanvas(sideCanvas);
                }
            }
            // With no stored front style, an existing _frontCanvas is kept; a new empty one is
            // made only when there is none.
            _frontCanvas = _frontCanvas ?? new UcCanvas("");
            _frontCanvas.SelectedLayersChanged -= ucCanvasFront_SelectedLayersChanged;
            _frontCanvas.SelectedLayersChanged += ucCanvasFront_SelectedLayersChanged;
            _frontCanvas.Visible = false;
            _frontCanvas.ExtendUrlProcesser = ExtendUrlProcesser;
            panelContainer.Controls.Add(_frontCanvas);

            if (_sideCanvas != null)
            {
                _sideCanvas.Visible = false;
                panelContainer.Controls.Add(_sideCanvas);
                _sideCanvas.SelectedLayersChanged -= ucCanvasFront_SelectedLayersChanged;
                _sideCanvas.SelectedLayersChanged += ucCanvasFront_SelectedLayersChanged;
                _sideCanvas.ExtendUrlProcesser = ExtendUrlProcesser;
            }
            InitScrollLocation();
            // The switcher and the duplex switch are on only when the design asks for duplex and a
            // side canvas exists.
            panelChangeCanvas.Visible = isDualPaper && _sideCanvas != null;
            // RefreshCanvas later re-centres the switcher over the active canvas.
            panelChangeCanvas.Location = new Point(375, 20);
            btnChangeToFrontCanvas.IsSelected = true;
            btnChangeToSideCanvas.IsSelected = false;
            switchButtonOpenDuplexPrint.Opened = isDualPaper && _sideCanvas != null;
            // The list is copied first because Dispose removes a control from
            // panelContainer.Controls during the loop. Any canvas other than the two current ones
            // is disposed.
            foreach (Control control in panelContainer.Controls.Cast<Control>().ToList())
            {
                if (control is UcCanvas && control != _frontCanvas && control != _sideCanvas)
                {
                    control.Dispose();
                }
            }


        }

        /// <summary>
        /// The prefix test ignores case. With no event loaded, only files under the temp directory
        /// count as already in place.
        /// </summary>
        private bool FileIsInEventDesignDirectory(string path)
        {
            if (_event == null)
            {
                return path.StartsWith(DefaultConstant.TempDirectoryPath, StringComparison.OrdinalIgnoreCase);
            }

            return _event.IsThisEventWebFileDirectory(path) || path.StartsWith(_eventDesignImageDirBasePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled. A file already inside the design
        /// folders is returned as it is, without copying.
        /// </summary>
        private string UploadImage()
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var guid = Guid.NewGuid();
                // A fresh GUID name keeps copies from colliding, and the original extension is
                // kept.
                var fileName = guid + System.IO.Path.GetExtension(openFileDialog.SafeFileName);

                if (FileIsInEventDesignDirectory(openFileDialog.FileName))
                {
                    return openFileDialog.FileName;
                }

                var tempDir = DefaultConstant.TempDirectoryPath;
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                var tempFile = Path.Combine(DefaultConstant.TempDirectoryPath, fileName);
                // File.Copy without overwrite. The GUID name means the target does not already
                // exist.
                File.Copy(openFileDialog.FileName, tempFile);
                return tempFile;
            }
            return "";
        }
        #endregion

        #region event

        /// <summary>
        /// Does nothing without an active canvas or when the upload is cancelled.
        /// </summary>
        private void picUploadBackgroundImage_Click(object sender, System.EventArgs e)
        {
            if (_activedCanvas != null)
            {
                var path = UploadImage();
                if (!string.IsNullOrEmpty(path))
                {
                    _activedCanvas.BackgroundImagePath = path;
                    ucImagePreviewEditLayer.HideImage = false;
                    RefreshBackgroundImageReview();
                }
            }
        }

        /// <summary>
        /// With a background image, the preview is fitted and centred in the panel and drawn
        /// stretched as BackgroundImage, with Image cleared. Without one, the panel shows a 26 by
        /// 26 add icon under a dashed border.
        /// </summary>
        private void RefreshBackgroundImageReview()
        {
            if (_activedCanvas.CanvasBackgroundImage != null)
            {
                lblUploadBackgroundImage.Visible = false;
                var picBgImgVisibleSize = GetBackgroundImagePrevieShowSize();
                var locationPoint = new Point((panelUploadBackgroundImage.Width - picBgImgVisibleSize.Width) / 2, (panelUploadBackgroundImage.Height - picBgImgVisibleSize.Height) / 2);
                picUploadBackgroundImage.Image = null;
                picUploadBackgroundImage.Size = picBgImgVisibleSize;
                picUploadBackgroundImage.Location = locationPoint;
                picUploadBackgroundImage.BackgroundImage = _activedCanvas.CanvasBackgroundImage;
                picUploadBackgroundImage.BackgroundImageLayout = ImageLayout.Stretch;

                picUploadBackgroundImage.BackColor = Color.White;
                panelUploadBackgroundImage.BackColor = Color.FromArgb(216, 216, 216);
                panelUploadBackgroundImage.AutoDrawBorderStyle = ButtonBorderStyle.None;

                // The eye toggle on the edit layer mirrors the canvas's show-background flag.
                ucImagePreviewEditLayer.HideImage = !_activedCanvas.ShowCanvasBackgroundImage;
                ucImagePreviewEditLayer.BringToFront();
                ucImagePreviewEditLayer.Visible = true;
                ucImagePreviewEditLayer.Refresh();
            }
            else
            {
                lblUploadBackgroundImage.Visible = true;
                picUploadBackgroundImage.Size = new Size(26, 26);
                // Horizontally centred at y 34. panelUploadBackgroundImage_SizeChanged reuses the
                // same offsets.
                picUploadBackgroundImage.Location = new Point((panelUploadBackgroundImage.Width - picUploadBackgroundImage.Width) / 2, 34);
                picUploadBackgroundImage.Image = Resources.icon_Add26x26;
                picUploadBackgroundImage.BackgroundImage = null;
                picUploadBackgroundImage.Visible = true;

                panelUploadBackgroundImage.BackColor = Color.White;
                panelUploadBackgroundImage.AutoDrawBorderStyle = ButtonBorderStyle.Dashed;
                ucImagePreviewEditLayer.Visible = false;
            }
        }
        /// <summary>
        /// Fits the canvas into the upload panel less a 10-pixel margin, keeping its aspect ratio.
        /// A canvas of 10 pixels or less on a side, or one that already fits, is returned at its
        /// own size.
        /// </summary>
        private Size GetBackgroundImagePrevieShowSize()
        {
            if (_activedCanvas.Width <= 10 || _activedCanvas.Height <= 10)
            {
                return _activedCanvas.Size;
            }
            if (_activedCanvas.Width > panelUploadBackgroundImage.Width - 10 || _activedCanvas.Height > panelUploadBackgroundImage.Height - 10)
            {
                var maxWidth = panelUploadBackgroundImage.Width - 10;
                var maxHeight = panelUploadBackgroundImage.Height - 10;

                // Example with a 200 by 150 panel, which gives a box of 190 by 140 (ratio about
                // 1.36). A 400 by 200 canvas has ratio 2, so it becomes 190 by 95. A 200 by 400
                // canvas has ratio 0.5, so it becomes 70 by 140.
                var scale = (float)_activedCanvas.Width / _activedCanvas.Height;

                if (scale >= (float)maxWidth / maxHeight)//原图长宽比 >= 目标展示容器长宽比， 以目标宽度为最终宽度，缩放原图，反算得到缩放后高度
                {
                    var targetHeight = maxWidth / scale;
                    return new Size(maxWidth, (int)targetHeight);
                }
                else
                {
                    return new Size((int)(maxHeight * scale), maxHeight);
                }
            }
            return _activedCanvas.Size;
        }


        /// <summary>
        /// Re-centres only the empty-state icon and label. A preview image is positioned by
        /// RefreshBackgroundImageReview instead.
        /// </summary>
        private void panelUploadBackgroundImage_SizeChanged(object sender, System.EventArgs e)
        {
            if (panelUploadBackgroundImage.Width > 0 && lblUploadBackgroundImage.Visible)
            {
                picUploadBackgroundImage.Location = new Point((panelUploadBackgroundImage.Width - picUploadBackgroundImage.Width) / 2, 34);
                lblUploadBackgroundImage.Location = new Point((panelUploadBackgroundImage.Width - lblUploadBackgroundImage.Width) / 2, 66);
            }
        }

        /// <summary>
        /// Pushes the toggle to the canvas, then redraws the preview to match.
        /// </summary>
        private void ucImagePreviewEditLayer_ViewImageStateChanged(object sender, System.EventArgs e)
        {
            if (_activedCanvas != null)
            {
                _activedCanvas.ShowCanvasBackgroundImage = !ucImagePreviewEditLayer.HideImage;
                RefreshBackgroundImageReview();
            }
        }

        /// <summary>
        /// The path is cleared only after the user confirms with OK.
        /// </summary>
        private void ucImagePreviewEditLayer_Deleting(object sender, System.EventArgs e)
        {
            if (_activedCanvas != null)
            {
                if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("Badge_Design_Tips_DeleteBgImg", "确定要删除背景图吗？")) == DialogResult.OK)
                {
                    _activedCanvas.BackgroundImagePath = "";
                    RefreshBackgroundImageReview();
                }
            }
        }

        /// <summary>
        /// The clicked control's Tag must hold a BventField, otherwise nothing happens. Sizes below
        /// are in the canvas's millimetres.
        /// </summary>
        private void btnAddField_Click(object sender, System.EventArgs e)
        {
            if (_activedCanvas != null && sender != null)
            {
                var field = ((Control)sender).Tag as BventField;
                if (field != null)
                {
                    var paperDetail = CanvasConverter.ConvertFromBventField(field);


                    // A custom image needs a file first. Cancelling the dialog adds no layer.
                    if (field.FieldName == BventField.CustomImageField.FieldName)
                    {
                        var path = UploadImage();
                        if (string.IsNullOrEmpty(path))
                        {
                            return;
                        }
                        paperDetail.ImagePath = path;
                    }
                    if (field.FieldName ==BventField.CodeImageField.FieldName
                        || field.FieldName == BventField.CardImageField.FieldName
                        || field.FieldName == BventField.CustomImageField.FieldName
                        || field.FieldName == "Avatar")
                    {
                        // Square image fields are centred horizontally. On a 90 mm canvas this
                        // gives Left 22.5, Width 45 and Height 45.
                        paperDetail.Left = _activedCanvas.CanvasSize.Width / 4d;
                        paperDetail.Width = _activedCanvas.CanvasSize.Width / 2d;
                        paperDetail.Height = _activedCanvas.CanvasSize.Width / 2d;
                    }
                    else if (field.FieldName == BventField.SignImagePathField.FieldName)
                    {
                        paperDetail.Left = 10;
                        paperDetail.Width = _activedCanvas.CanvasSize.Width - 20;
                        // On a 90 mm canvas this gives Width 70 and Height about 33.3.
                        paperDetail.Height = paperDetail.Width / 2.1;
                    }
                    else if (field.FieldName == BventField.WeixinCardImageField.FieldName)
                    {
                        paperDetail.Left = 10;
                        paperDetail.Width = _activedCanvas.CanvasSize.Width / 2d;
                        paperDetail.Height = _activedCanvas.CanvasSize.Width / 2d;
                        // This field and upload-button fields store the type UploadButton,
                        // whatever field.FieldType held.
                        paperDetail.Type = "UploadButton";
                    }
                    else if (field.FieldType == "UploadButton")
                    {
                        paperDetail.Left = 10;
                        paperDetail.Width = _activedCanvas.CanvasSize.Width / 1.2;
                        paperDetail.Height = _activedCanvas.CanvasSize.Width / 2d;
                        paperDetail.Type = "UploadButton";
                    }
                    else
                    {
                        paperDetail.Left = 10;
                        paperDetail.Width = _activedCanvas.CanvasSize.Width - 20;
                        paperDetail.Height = 20;
                    }
                    // This check runs after the chain above and overrides its size. A canvas
                    // narrower than 70 mm shows a warning and adds nothing.
                    if (field.FieldName == BventField.BarCodeImageField.FieldName)
                    {
                        if (_activedCanvas.CanvasSize.Width < 70)
                        {
                            MessageBox.Show("条形码宽度至少需要7cm，请调整胸卡尺寸！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        paperDetail.Left = 10;
                        paperDetail.Width = 70;
                        paperDetail.Height = 20;
                    }

                    // Every new layer starts 10 mm from the top.
                    paperDetail.Top = 10;

                    
                    // The detail id and base path are empty because the layer is new and any image
                    // path from UploadImage is used as it is.
                    var layer = LayerFactory.CreateLayer(_activedCanvas.PaperId, "", paperDetail, "");
                    _activedCanvas.AddLayer(layer);
                }
            }
        }

        #endregion

    }
}

/*
 * Handlers for the badge designer's tool panels, each of which reads the current selection on
 * _activedCanvas, the canvas shared by every handler here, and passes edits to one of the canvas's
 * Change* or Move* methods. Guard predicates check that a canvas exists and that the selection is
 * a single layer of the right kind (rotatable, text, QR code, any rectangle) or at least one layer
 * before any cast. The alignment tools work against the canvas edges for one layer and against the
 * first selected layer for several. Canvas-size text boxes resize the canvas and restore the last
 * valid value when focus leaves. Arrow keys nudge the selection by one unit, the mouse wheel and
 * clicks give focus to the design list, and a cover generation failure gives the matching list
 * cell a default thumbnail.
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Drawing;
using static Velraren.OnsiteClient.AppInfrastructure.BadgeTemplateCoverGenerator;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public partial class UcDesigner : UserControl
    {
        /// <summary>
        /// 二维码扩展链接处理器
        /// </summary>
        public QrCodeExtendUrlProcesser ExtendUrlProcesser { get; set; }

        #region 旋转的相关控制工具
        /// <summary>
        /// 判断选择了单个元素，并且这个元素支持旋转（除去了二维码元素）
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedSingleRotateLayer()
        {
            // QR code layers are excluded even when they are also RotationRectangleLayer
            // instances, so they can never be rotated through these buttons.
            return _activedCanvas != null
                 && _activedCanvas.SelectedLayers.Length == 1
                 && _activedCanvas.SelectedLayers[0] is RotationRectangleLayer
                 && !(_activedCanvas.SelectedLayers[0] is QrCodeLayer);
        }


        /// <summary>
        /// 顺时针旋转90度
        /// </summary>
        private void btnClockwise90_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleRotateLayer())
            {
                // The cast is safe because the guard above has already confirmed the single
                // selected layer is a RotationRectangleLayer.
                RotationRectangleLayer targetLayer = (RotationRectangleLayer)_activedCanvas.SelectedLayers[0];
                // The enum's numeric value is treated as degrees, and the modulo wraps a full turn
                // back to zero: 270 becomes 360 % 360 = 0, and 90 becomes 180.
                var newAngle = ((int)targetLayer.RotationAngle + 90) % 360;
                _activedCanvas.ChangeRotateLayerAngle(targetLayer, (RotationAngleType)newAngle);
            }
        }


        /// <summary>
        /// 逆时针旋转90度
        /// </summary>
        private void btnAntiClockwise90_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleRotateLayer())
            {
                RotationRectangleLayer targetLayer = (RotationRectangleLayer)_activedCanvas.SelectedLayers[0];
                var tempNewAngle = (int)targetLayer.RotationAngle;
                // Mapping 0 to 360 before subtracting keeps the result in range: 0 becomes 360 -
                // 90 = 270 instead of -90, while 180 simply becomes 90.
                tempNewAngle = tempNewAngle == 0 ? 360 : tempNewAngle;
                var newAngle = tempNewAngle - 90;
                _activedCanvas.ChangeRotateLayerAngle(targetLayer, (RotationAngleType)newAngle);
            }
        } 
        #endregion

        #region 文本元素的格式控制

        /// <summary>
        /// 判断选择了单个元素，并且这个元素是文本元素
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedSingleTextLayer()
        {
            // Text-only tools use this guard, so with no selection, several selected layers or a
            // non-text layer, those handlers do nothing.
            return _activedCanvas != null
                 && _activedCanvas.SelectedLayers.Length == 1
                 && _activedCanvas.SelectedLayers[0] is TextLayer;
        }

        /// <summary>
        /// 判断选择了单个元素，并且这个元素是二维码元素
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedQrCodeLayer()
        {
            // Unlike the rotation guard, this one accepts QR code layers and nothing else.
            return _activedCanvas != null
                 && _activedCanvas.SelectedLayers.Length == 1
                 && _activedCanvas.SelectedLayers[0] is QrCodeLayer;
        }

        /// <summary>
        /// 更改字体
        /// </summary>
        private void cbFont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem is checked because the combo box can raise this event with no item
            // selected.
            if (IsSelectedSingleTextLayer() && cbFont.SelectedItem != null)
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                string fontName = cbFont.SelectedItem.ToString();
                // 检测目标字体和当前字体是否存在不兼容；存在不兼容，转换样式
                var targetStyles = FontHelper.GetSupportStyles(fontName);
                Font targetFont;
                // The current style is kept only if the new family supports it. For example, a
                // bold layer switched to a family offering only Regular falls back to that
                // family's first supported style.
                if (targetStyles.Contains(targetLayer.Font.Style))
                {
                    // Size and unit are copied from the current font so that only the family
                    // changes.
                    targetFont = new Font(fontName, targetLayer.Font.Size, targetLayer.Font.Style, targetLayer.Font.Unit);
                }
                else
                {
                    targetFont = new Font(fontName, targetLayer.Font.Size, targetStyles[0], targetLayer.Font.Unit);
                }

                _activedCanvas.ChangeTextLayerFont(targetLayer, targetFont);
            }
        }

        /// <summary>
        /// 更改二维码字段名称
        /// </summary>
        private void cbQrCodeFieldName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedQrCodeLayer() && cbQrCodeFieldName.SelectedValue != null)
            {
                QrCodeLayer targetLayer = (QrCodeLayer)_activedCanvas.SelectedLayers[0];

                string fieldName = cbQrCodeFieldName.SelectedValue.ToString();
                _activedCanvas.ChangeQrcodeLayerFieldName(targetLayer, fieldName);
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        private void ntbFontSize_TextChanged(object sender, System.EventArgs e)
        {
            // Zero or negative sizes are ignored, so clearing or mistyping the box leaves the font
            // unchanged.
            if (IsSelectedSingleTextLayer() && ntbFontSize.Value > 0)
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];
                //编辑字体样式
                Font targetFont = new Font(targetLayer.Font.FontFamily, (float)ntbFontSize.Value, targetLayer.Font.Style, GraphicsUnit.Pixel);

                _activedCanvas.ChangeTextLayerFont(targetLayer, targetFont);
            }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        private void btnFontColor_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];
                // The dialog opens on the layer's current color, and the layer only changes if the
                // user confirms with OK.
                ColorDialog colorDlg = new ColorDialog()
                {

                    AllowFullOpen = true,
                    Color = targetLayer.ForeColor
                };
                if (colorDlg.ShowDialog(this) == DialogResult.OK)
                {
                    _activedCanvas.ChangeTextLayerForeColor(targetLayer, colorDlg.Color);
                }
            }
        }

        /// <summary>
        /// 字体加粗
        /// </summary>
        private void btnFontBold_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                Font font = targetLayer.Font;

                // If the family has no bold face, the user is warned and the toggle is cleared so
                // the button doesn't look selected while the font stays unchanged.
                if (!font.FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    MessageBox.Show("当前字体不支持【加粗】！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnFontBold.IsSelected = false;
                    return;
                }

                // The style is rebuilt from a base rather than toggled on the old one. The base is
                // Regular, or the family's first supported style when Regular is not available.
                var newStyle = FontStyle.Regular;
                if (!font.FontFamily.IsStyleAvailable(newStyle))
                {
                    newStyle = FontHelper.GetSupportStyles(font.FontFamily)[0];
                }

                // The button's IsSelected state when the handler runs decides whether Bold is
                // added, so the same handler both sets and clears bold.
                if (btnFontBold.IsSelected)
                {
                    newStyle = newStyle | FontStyle.Bold;
                }

                // Italic and underline are carried over from the current font. For example, an
                // italic font with the button selected becomes Regular | Bold | Italic.
                if (font.Italic) //是否已经设置为斜体
                {
                    newStyle = newStyle | FontStyle.Italic;
                }

                if (font.Underline) //是否已经设置为下划线
                {
                    newStyle = newStyle | FontStyle.Underline;
                }

                //编辑字体样式
                Font targetFont = new Font(font.FontFamily, font.Size, newStyle, GraphicsUnit.Pixel);

                _activedCanvas.ChangeTextLayerFont(targetLayer, targetFont);
            }
        }

        /// <summary>
        /// 字体斜体
        /// </summary>
        private void btnFontItalic_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                Font font = targetLayer.Font;
                // Works like the bold handler: an unsupported italic face produces a warning and
                // clears the toggle.
                if (!font.FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    MessageBox.Show("当前字体不支持【斜体】！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnFontItalic.IsSelected = false;
                    return;
                }

                // Same base-style choice as for bold: Regular, or the family's first supported
                // style.
                var newStyle = FontStyle.Regular;
                if (!font.FontFamily.IsStyleAvailable(newStyle))
                {
                    newStyle = FontHelper.GetSupportStyles(font.FontFamily)[0];
                }

                if (font.Bold)
                {
                    newStyle = newStyle | FontStyle.Bold;
                }

                // Only the italic flag follows the button; bold and underline are copied from the
                // current font.
                if (btnFontItalic.IsSelected)
                {
                    newStyle = newStyle | FontStyle.Italic;
                }

                if (font.Underline)
                {
                    newStyle = newStyle | FontStyle.Underline;
                }

                //编辑字体样式
                Font targetFont = new Font(font.FontFamily, font.Size, newStyle, GraphicsUnit.Pixel);

                _activedCanvas.ChangeTextLayerFont(targetLayer, targetFont);
            }
        }

        /// <summary>
        /// 字体下划线
        /// </summary>
        private void btnFontUnderLine_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                Font font = targetLayer.Font;
                // Works like the bold and italic handlers, but for the underline flag.
                if (!font.FontFamily.IsStyleAvailable(FontStyle.Underline))
                {
                    MessageBox.Show("当前字体不支持【下划线】！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnFontUnderLine.IsSelected = false;
                    return;
                }

                var newStyle = FontStyle.Regular;
                if (!font.FontFamily.IsStyleAvailable(newStyle))
                {
                    newStyle = FontHelper.GetSupportStyles(font.FontFamily)[0];
                }

                if (font.Bold)
                {
                    newStyle = newStyle | FontStyle.Bold;
                }

                if (font.Italic)
                {
                    newStyle = newStyle | FontStyle.Italic;
                }

                // Only the underline flag follows the button; bold and italic are copied from the
                // current font.
                if (btnFontUnderLine.IsSelected)
                {
                    newStyle = newStyle | FontStyle.Underline;
                }

                //编辑字体样式
                Font targetFont = new Font(font.FontFamily, font.Size, newStyle, GraphicsUnit.Pixel);

                _activedCanvas.ChangeTextLayerFont(targetLayer, targetFont);
            }
        }

        /// <summary>
        /// 自适应宽度
        /// </summary>
        private void switchButtonFontAutoSize_SwitchStateChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // The switch's Opened state is passed as the auto-size flag for the selected text
                // layer.
                _activedCanvas.ChangeTextLayerFontAutoSize(targetLayer, switchButtonFontAutoSize.Opened);
            }
        }

        /// <summary>
        /// 是否扩展二维码跳转链接
        /// </summary>
        private void txtExtendUrl_TextChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedQrCodeLayer())
            {
                QrCodeLayer targetLayer = (QrCodeLayer)_activedCanvas.SelectedLayers[0];
                // Both the switch state and the current text are sent together, so the layer
                // always gets the pair as it is shown, whichever of the two controls changed.
                _activedCanvas.ChangeQrcodeLayerExtendUrl(targetLayer, switchButtonEnableExtendUrl.Opened, this.txtExtendUrl.Text);
            }
        }

        /// <summary>
        /// 是否扩展二维码跳转链接
        /// </summary>
        private void switchButtonEnableExtendUrl_SwitchStateChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedQrCodeLayer())
            {
                QrCodeLayer targetLayer = (QrCodeLayer)_activedCanvas.SelectedLayers[0];
                // Mirrors the text handler so that turning the switch on or off applies the URL
                // already typed.
                _activedCanvas.ChangeQrcodeLayerExtendUrl(targetLayer, switchButtonEnableExtendUrl.Opened, this.txtExtendUrl.Text);
            }
        }

        /// <summary>
        /// 文本水平居左
        /// </summary>
        private void btnTextAlignLeft_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Each alignment button sets one fixed ContentAlignment value on the selected text
                // layer; this one uses the vertical middle on the left edge.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.MiddleLeft);
            }
        }

        /// <summary>
        /// 文本水平垂直居中
        /// </summary>
        private void btnTextAlignCenter_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Centers the text both horizontally and vertically.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.MiddleCenter);
            }
        }

        /// <summary>
        /// 文本水平居右
        /// </summary>
        private void btnTextAlignRight_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Uses the vertical middle on the right edge.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.MiddleRight);
            }
        }

        /// <summary>
        /// 文本左上角对位
        /// </summary>
        private void btnTextAlignLeftTop_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Anchors the text to the top-left corner.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.TopLeft);
            }
        }

        /// <summary>
        /// 文本右下角对位
        /// </summary>
        private void btnTextAlignRightBottom_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Anchors the text to the bottom-right corner.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.BottomRight);
            }
        }

        /// <summary>
        /// 文本左下角对位
        /// </summary>
        private void btnTextAlignBottomLeft_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Anchors the text to the bottom-left corner.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.BottomLeft);
            }
        }

        /// <summary>
        /// 文本右上角对位
        /// </summary>
        private void btnTextAlignTopRight_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // Anchors the text to the top-right corner.
                _activedCanvas.ChangeTextLayerAlignment(targetLayer, ContentAlignment.TopRight);
            }
        }

        /// <summary>
        /// 文本设置
        /// </summary>
        private void tbCustomeText_TextChanged(object sender, System.EventArgs e)
        {
            if (IsSelectedSingleTextLayer())
            {
                TextLayer targetLayer = (TextLayer)_activedCanvas.SelectedLayers[0];

                // The layer's text is updated on every keystroke in the box.
                _activedCanvas.ChangeTextLayerText(targetLayer, tbCustomeText.Text);
            }
        }
        #endregion

        #region 坐标文本设置
        /// <summary>
        /// 是否选中1个元素
        /// </summary>
        /// <returns></returns>
        private bool IsSelectSingleLayer()
        {
            // Accepts any single layer type; the position and size handlers then narrow the layer
            // to RectangleLayer themselves.
            return _activedCanvas != null && _activedCanvas.SelectedLayers.Length == 1;
        }

        /// <summary>
        /// X左边距
        /// </summary>
        private void tbX_TextChanged(object sender, System.EventArgs e)
        {
            double inputValue;
            // Whitespace-only or unparsable input is ignored, so the layer stays put while the
            // user is still typing.
            if (IsSelectSingleLayer()
                 && !string.IsNullOrEmpty(tbX.Text.Trim())
                 && double.TryParse(this.tbX.Text, out inputValue))
            {
                // A selected layer that isn't a RectangleLayer gives null here and is left
                // unchanged.
                var layer = _activedCanvas.SelectedLayers[0] as RectangleLayer;
                if (layer != null)
                {
                    // The box holds millimetres, which MillimetersToPixel converts to pixels; the
                    // Y coordinate is kept as it is.
                    _activedCanvas.ChangeLayerLocation(layer,
                        new Point(UIHelper.MillimetersToPixel(inputValue), layer.Location.Y));
                }
            }
        }

        /// <summary>
        /// Y上边距
        /// </summary>
        private void tbY_TextChanged(object sender, System.EventArgs e)
        {
            double inputValue;
            if (IsSelectSingleLayer()
                  && !string.IsNullOrEmpty(tbY.Text.Trim())
                  && double.TryParse(this.tbY.Text, out inputValue))
            {
                var layer = _activedCanvas.SelectedLayers[0] as RectangleLayer;
                if (layer != null)
                {
                    // Same as the X handler, but the converted value replaces Y and X is kept.
                    _activedCanvas.ChangeLayerLocation(layer,
                        new Point(layer.Location.X, UIHelper.MillimetersToPixel(inputValue)));
                }
            }
        }


        /// <summary>
        /// 宽度
        /// </summary>
        private void tbWidth_TextChanged(object sender, System.EventArgs e)
        {
            double inputValue;
            // A zero or negative width is also rejected here, on top of the parse checks.
            if (IsSelectSingleLayer()
                  && !string.IsNullOrEmpty(tbWidth.Text.Trim())
                  && double.TryParse(this.tbWidth.Text, out inputValue)
                  && inputValue > 0)
            {
                var layer = _activedCanvas.SelectedLayers[0] as RectangleLayer;
                if (layer != null)
                {
                    // The parsed value goes into SizeF directly, without the MillimetersToPixel
                    // conversion used for X and Y, and the current height is kept.
                    _activedCanvas.ChangeLayerSize(layer, new SizeF((float)inputValue, layer.Size.Height));
                }
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        private void tbHeight_TextChanged(object sender, System.EventArgs e)
        {
            double inputValue;
            if (IsSelectSingleLayer()
                  && !string.IsNullOrEmpty(tbHeight.Text.Trim())
                  && double.TryParse(this.tbHeight.Text, out inputValue)
                  && inputValue > 0)
            {
                var layer = _activedCanvas.SelectedLayers[0] as RectangleLayer;
                if (layer != null)
                {
                    // Same as the width handler, but the parsed value replaces the height and the
                    // width is kept.
                    _activedCanvas.ChangeLayerSize(layer, new SizeF(layer.Size.Width, (float)inputValue));
                }
            }
        }
        #endregion

        #region 对齐工具

        /// <summary>
        /// 符合对齐的元素是否存在， 条件：至少选择了一个图层
        /// </summary>
        /// <returns></returns>
        private bool IsSelectAnyLayer()
        {
            // HasLayerSelected lets the alignment tools run for one or more selected layers.
            return _activedCanvas != null
                && _activedCanvas.HasLayerSelected;
        }

        /// <summary>
        /// 顶部对齐
        /// </summary>
        private void btnAlignTop_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                // A single layer aligns to the canvas. With several layers, the first entry in
                // SelectedLayers is the reference and is never moved, so selection order decides
                // the result.
                if (targetLayers.Length == 1)
                {
                    // 与画布顶部对齐
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(targetLayers[0].Location.X, 0));
                }
                else
                {
                    // 与第1个选中的图层顶部对齐
                    var firstLayer = targetLayers[0];
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        // Each other layer takes the first layer's Location.Y and keeps its own X.
                        _activedCanvas.ChangeLayerLocation(targetLayers[i], new Point(targetLayers[i].Location.X, firstLayer.Location.Y));
                    }
                }
            }
        }

        /// <summary>
        /// 纵向居中
        /// </summary>
        private void btnAlignHorizontalCenter_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                if (targetLayers.Length == 1)
                {
                    // 在画布中纵向居中
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(targetLayers[0].Location.X,
                        (_activedCanvas.Height - ((RectangleLayer)targetLayers[0]).Rectangle.Height) / 2));
                }
                else
                {
                    // 与第1个选中的图层纵向居中对齐
                    var firstLayer = (RectangleLayer)targetLayers[0];
                    // For example, top 40 and height 100 give centerY 90, and a layer 30 high is
                    // then placed at 90 - 15 = 75.
                    var centerY = firstLayer.Rectangle.Top + firstLayer.Rectangle.Height / 2;
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        _activedCanvas.ChangeLayerLocation(targetLayers[i], new Point(targetLayers[i].Location.X,
                            centerY - ((RectangleLayer)targetLayers[i]).Rectangle.Height / 2));
                    }
                }
            }
        }

        /// <summary>
        /// 底部对齐
        /// </summary>
        private void btnAlignBottom_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                if (targetLayers.Length == 1)
                {
                    // 与画布底部对齐
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(targetLayers[0].Location.X,
                        _activedCanvas.Height - ((RectangleLayer)targetLayers[0]).Rectangle.Height));
                }
                else
                {
                    // 与第1个选中的图层底部对齐
                    var firstLayer = (RectangleLayer)targetLayers[0];
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        // Each layer's top is set so its bottom matches the first layer's
                        // Rectangle.Bottom: first bottom 140 and height 30 give Y 110.
                        _activedCanvas.ChangeLayerLocation(targetLayers[i], new Point(targetLayers[i].Location.X,
                            firstLayer.Rectangle.Bottom - ((RectangleLayer)targetLayers[i]).Rectangle.Height));
                    }
                }
            }
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        private void btnAlignLeft_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                if (targetLayers.Length == 1)
                {
                    // 与画布左侧对齐
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(0, targetLayers[0].Location.Y));
                }
                else
                {
                    // 与第1个选中的图层左侧对齐
                    var firstLayer = targetLayers[0];
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        // Each other layer takes the first layer's X and keeps its own Y.
                        _activedCanvas.ChangeLayerLocation(targetLayers[i], new Point(firstLayer.Location.X, targetLayers[i].Location.Y));
                    }
                }
            }
        }

        /// <summary>
        /// 横向居中
        /// </summary>
        private void btnAlignVCenter_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                if (targetLayers.Length == 1)
                {
                    // 在画布中横向居中
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(
                       (_activedCanvas.Width - ((RectangleLayer)targetLayers[0]).Rectangle.Width) / 2,
                        targetLayers[0].Location.Y));
                }
                else
                {
                    // 与第1个选中的图层横向居中对齐
                    var firstLayer = (RectangleLayer)targetLayers[0];
                    // For example, X 20 and width 100 give centerX 70, and a layer 40 wide is then
                    // placed at X 50.
                    var centerX = firstLayer.Location.X + firstLayer.Rectangle.Width / 2;
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        _activedCanvas.ChangeLayerLocation(targetLayers[i], new Point(
                            centerX - ((RectangleLayer)targetLayers[i]).Rectangle.Width / 2,
                            targetLayers[i].Location.Y));
                    }
                }
            }
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        private void btnAlignRight_Click(object sender, System.EventArgs e)
        {
            if (IsSelectAnyLayer())
            {
                var targetLayers = _activedCanvas.SelectedLayers;

                if (targetLayers.Length == 1)
                {
                    // 与画布右侧对齐
                    _activedCanvas.ChangeLayerLocation(targetLayers[0], new Point(
                        _activedCanvas.Width - ((RectangleLayer)targetLayers[0]).Rectangle.Width,
                        targetLayers[0].Location.Y));
                }
                else
                {
                    // 与第1个选中的图层右侧对齐
                    var firstLayer = (RectangleLayer)targetLayers[0];
                    // centerX here holds the first layer's right edge: X 10 and width 200 give
                    // 210, so a layer 50 wide is placed at X 160.
                    var centerX = firstLayer.Location.X + firstLayer.Rectangle.Width;
                    for (int i = 1; i < targetLayers.Length; i++)
                    {
                        _activedCanvas.ChangeLayerLocation(targetLayers[i],
                            new Point(centerX - ((RectangleLayer)targetLayers[i]).Rectangle.Width,
                            targetLayers[i].Location.Y));
                    }
                }
            }
        }

        /// <summary>
        /// 方向键移动选中的元素
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The nudge is skipped when the key goes to a text box, so arrow keys still move the
            // caret while the user edits position or text fields.
            if (IsSelectAnyLayer() && !(Control.FromHandle(msg.HWnd) is TextBoxBase))
            {
                var stepX = 0;
                var stepY = 0;
                // keyData must match exactly, so an arrow pressed with a modifier such as Shift
                // leaves both steps at zero and moves nothing.
                if (keyData == Keys.Left)
                {
                    stepX = -1;
                    stepY = 0;
                }
                else if (keyData == Keys.Right)
                {
                    stepX = 1;
                    stepY = 0;
                }
                else if (keyData == Keys.Up)
                {
                    stepX = 0;
                    stepY = -1;
                }
                else if (keyData == Keys.Down)
                {
                    stepX = 0;
                    stepY = 1;
                }

                if (stepX != 0 || stepY != 0)
                {
                    // A step moves all selected layers by one unit in the pressed direction.
                    _activedCanvas.MoveSelectedLayers(stepX, stepY);
                }
            }
            // The base result is always returned, so the arrow keys are not marked as handled here
            // and normal key processing goes on.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 画布编辑器设置
        /// <summary>
        /// 画布大小编辑区域的相对客户端坐标
        /// </summary>
        public Point CavansSizeEditorClientLocation
        {
            get
            {
                // Adds panelContainer's Left and Top to tableLayoutPanelSize's Location, giving a
                // point offset by the container's position.
                return new Point(tableLayoutPanelSize.Location.X + panelContainer.Left,
                                  tableLayoutPanelSize.Location.Y + panelContainer.Top);
            }
        }

        private void tbCanvasWidth_TextChanged(object sender, System.EventArgs e)
        {
            int inputValue;
            // Empty, non-integer or non-positive widths are ignored while typing; the LostFocus
            // handler restores a valid value afterwards.
            if (_activedCanvas != null
                && !string.IsNullOrEmpty(tbCanvasWidth.Text.Trim())
                && int.TryParse(this.tbCanvasWidth.Text, out inputValue)
                && inputValue > 0)
            {
                // Scroll positions are reset before the size changes; if the horizontal scrollbar
                // is visible it is moved back to 0 so the resized canvas is laid out from the
                // left.
                InitScrollLocation();

                if (panelContainer.HorizontalScroll.Visible)
                {
                    panelContainer.HorizontalScroll.Value = 0;
                }

                // Only the width changes; the height is copied from the current canvas size, and
                // RefreshCanvas then redraws with the new size.
                _activedCanvas.CanvasSize = new Size(inputValue, _activedCanvas.CanvasSize.Height);
                RefreshCanvas(_activedCanvas);
            }
        }

        private void tbCanvasHeight_TextChanged(object sender, System.EventArgs e)
        {
            int inputValue;
            if (_activedCanvas != null
              && !string.IsNullOrEmpty(tbCanvasHeight.Text.Trim())
              && int.TryParse(this.tbCanvasHeight.Text, out inputValue)
              && inputValue > 0)
            {
                // Vertical counterpart of the width handler: reset scrolling, move a visible
                // vertical scrollbar to the top, then resize.
                InitScrollLocation();

                if (panelContainer.VerticalScroll.Visible)
                {
                    panelContainer.VerticalScroll.Value = 0;
                }

                _activedCanvas.CanvasSize = new Size(_activedCanvas.CanvasSize.Width, inputValue);
                RefreshCanvas(_activedCanvas);
            }
        }

        /// <summary>
        /// 丢失焦点时，确保画布尺寸输入合法
        /// </summary>
        private void tbCanvasWidth_LostFocus(object sender, System.EventArgs e)
        {
            var tempValue = 0;
            // When the box is left empty, non-numeric or non-positive, its text is put back to the
            // canvas's current width, so the box never stays on a value the canvas didn't take.
            if (string.IsNullOrEmpty(this.tbCanvasWidth.Text.Trim())
                || !int.TryParse(this.tbCanvasWidth.Text.Trim(), out tempValue)
                || tempValue <= 0)
            {
                this.tbCanvasWidth.Text = _activedCanvas.CanvasSize.Width.ToString();
            }
        }

        /// <summary>
        /// 丢失焦点时，确保画布尺寸输入合法
        /// </summary>
        private void tbCanvasHeight_LostFocus(object sender, System.EventArgs e)
        {
            var tempValue = 0;
            // Same restore rule as for the width box, but for the canvas height.
            if (string.IsNullOrEmpty(this.tbCanvasHeight.Text.Trim())
                || !int.TryParse(this.tbCanvasHeight.Text.Trim(), out tempValue)
                || tempValue <= 0)
            {
                this.tbCanvasHeight.Text = _activedCanvas.CanvasSize.Height.ToString();
            }
        }

        #endregion

        #region 水平均分
        /// <summary>
        /// The handler has no body, so clicking this button changes nothing.
        /// </summary>
        private void btnHAverage_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 竖直均分
        /// <summary>
        /// The handler has no body, so clicking this button changes nothing.
        /// </summary>
        private void btnVAverage_Click(object sender, System.EventArgs e)
        {
        } 
        #endregion

        /// <summary>
        /// 鼠标滚靠近已选模板时 滚动时自动获取焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Both rectangles are converted to screen coordinates so they can be compared: the
            // panel's client area through the panel, and the wheel position through this control,
            // since e.Location is relative to this control.
            base.OnMouseWheel(e);
            var rectScreenScroll = panelSystemDesigns.RectangleToScreen(panelSystemDesigns.ClientRectangle);
            var mousePosition = PointToScreen(e.Location);
            // Focus is only moved when the pointer is over the design list and the list doesn't
            // already have it, so the next wheel events scroll that list.
            if (rectScreenScroll.Contains(mousePosition) && !panelSystemDesigns.Focused)
            {
                panelSystemDesigns.Focus();
            }
        }

        private void panelSystemDesigns_Click(object sender, System.EventArgs e)
        {
            // Clicking the list gives it focus so wheel scrolling works right away.
            panelSystemDesigns.Focus();
        }

        /// <summary>
        /// 封面生成失败
        /// </summary>
        private void DefaultGenerator_GenerateFailed(object sender, GenerateCoverImageFailedEventArgs e)
        {
            // SafeRunMethod wraps the cell update that follows.
            this.SafeRunMethod(() =>
            {
                foreach (Control control in this.panelSystemDesigns.Controls)
                {
                    // The cell is matched by comparing its Tag with the failed design; since Tag
                    // is typed as object, this compares references.
                    if (control is UcChestCardDesignSmallCell && control.Tag == e.Design)
                    {
                        var cell = (UcChestCardDesignSmallCell)control;
                        cell.Thumb = Resources.Icon_DefaultIamge;
                        cell.Title = e.Design.Title;
                        // Only the first matching cell is updated; if no cell matches, nothing
                        // changes.
                        return;
                    }
                }
            });
        }
    }
}

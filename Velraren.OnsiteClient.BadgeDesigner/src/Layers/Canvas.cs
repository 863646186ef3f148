/*
 * Keeps a badge canvas's size, back color, optional background image and an ordered list of
 * layers, and routes edits through methods that change a layer and then raise CanvasChanged.
 * Callers add layers with AddLayer, pick them with SelectLayer or UnSelectAll, then move, stretch
 * or restyle them. Edits raise the event with true, while selection changes and InvalidateLayer
 * raise it with false. Most Change methods update the layer even when it is not on this canvas,
 * but raise the event only when its Id is in the list. Loading a background image disposes the one
 * before it.
 */
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.EventArgs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    class Canvas : ICloneable
    {
        private string _backgroundImagePath;
        /// <summary>
        /// Kept in insertion order; Layers and SelectedLayers return new arrays, so callers can
        /// change the list only through these methods.
        /// </summary>
        private readonly List<LayerBase> _layers = new List<LayerBase>();
        /// <summary>
        /// Default size used by the parameterless constructor.
        /// </summary>
        private Size _size = new Size(95, 130);
        private Color _backColor = Color.White;
        private bool _showBackgroundImage = true;
        public Canvas()
        {
        }
        public Canvas(string paperId, Size size, IList<LayerBase> layers = null)
        {
            // Size.IsEmpty is true only when width and height are both zero, so 0x0 is rejected
            // while 0x130 passes.
            if (size.IsEmpty)
            {
                throw new ArgumentNullException(nameof(size));
            }


            this._size = size;
            // Given layers are copied in as they are; unlike AddLayer, no OwnerCanvas is assigned
            // and no event fires.
            if (layers != null && layers.Any())
            {
                _layers.AddRange(layers);
            }
            this.PaperId = paperId;
        }
        public Canvas(string paperId, Size size, string backgroundImagePath, bool showBackgroundImage, IList<LayerBase> layers = null)
            : this(paperId, size, layers)
        {
            // The chained constructor has already run; writing the field instead of the property
            // skips the setter, so construction raises no CanvasChanged before the image is
            // loaded.
            this._backgroundImagePath = backgroundImagePath;
            _showBackgroundImage = showBackgroundImage;
            SafeLoadBackgroundImage();
        }


        /// <summary>
        /// 画布尺寸
        /// </summary>
        public Size Size
        {
            get => _size; set
            {
                // Only a real change raises the event, so assigning the same size again sends no
                // notification.
                if (_size != value)
                {
                    _size = value;
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }


        /// <summary>
        /// 画布背景颜色
        /// </summary>
        public Color BackColor
        {
            get => _backColor;
            set
            {
                if (_backColor != value)
                {
                    _backColor = value;
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }

            }
        }

        /// <summary>
        /// 纸张模板ID
        /// </summary>
        public string PaperId
        {
            get;
            set;
        }


        /// <summary>
        /// 画布背景图
        /// </summary>
        public Image BackgroundImage { get; private set; }

        /// <summary>
        /// 背景图路径
        /// </summary>
        public string BackgroundImagePath
        {
            get => _backgroundImagePath;
            set
            {
                if (_backgroundImagePath != value)
                {
                    // The image is reloaded before the event fires, so handlers already see the
                    // new BackgroundImage, or null if loading failed.
                    _backgroundImagePath = value;
                    // 清理工作交给原生的加载
                    SafeLoadBackgroundImage();
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }
        /// <summary>
        /// 尝试加载图片
        /// </summary>
        private void SafeLoadBackgroundImage()
        {
            // The old image is disposed first, so it is released even when the new path fails to
            // load.
            if (this.BackgroundImage != null)
            {
                // delete the old image
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            // load the new image
            if (!string.IsNullOrEmpty(_backgroundImagePath) && ImageHelper.SafeLoadImage(_backgroundImagePath, out var image))
            {
                this.BackgroundImage = image;
              
            }
            else
            {
                this.BackgroundImage = null;
            }
        }
        
        /// <summary>
        /// 矢量图的路径（修正之前的)
        /// </summary>
        public string AiFilePath
        {
            get;
            set;
        }
        public bool ShowBackgroundImage
        {
            get => _showBackgroundImage; set
            {
                if (_showBackgroundImage != value)
                {
                    _showBackgroundImage = value;
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }
        public LayerBase[] Layers
        {
            // Each read builds a new array, so adding to or clearing it does not touch the canvas,
            // and each read allocates.
            get => _layers.ToArray();
        }

        /// <summary>
        /// 已经选中了的图层
        /// </summary>
        public LayerBase[] SelectedLayers
        {
            get
            {
                // Sorted by SelectedTime, so the earliest-selected layer comes first.
                return _layers.Where(t => t.Selected).OrderBy(t => t.SelectedTime).ToArray();
            }
        }

        /// <summary>
        /// 判断是否存在被选中的图层
        /// </summary>
        public bool HasLayerSelected
        {
            get
            {
                return _layers.Any(t => t.Selected);
            }
        }

        #region Layer操作


        /// <summary>
        /// 添加图层
        /// </summary>
        /// <param name="layer"></param>
        public void AddLayer(LayerBase layer)
        {
            // Null is ignored. Duplicates are not checked, so adding the same layer twice lists it
            // twice.
            if (layer != null)
            {
                _layers.Add(layer);
                // Sets the layer's back-reference to this canvas; only this method assigns it.
                layer.OwnerCanvas = this;
                OnCanvasChanged(new CanvasChangedEventArgs(true));
            }
        }



        /// <summary>
        /// 删除图层
        /// </summary>
        public void RemoveLayer(LayerBase layer)
        {
            if (layer != null)
            {
                RemoveLayer(layer.Id);
            }
        }

        /// <summary>
        /// 删除图层
        /// </summary>
        /// <param name="id"></param>
        public void RemoveLayer(string id)
        {
            // Only the first layer with this Id is removed. An unknown Id raises no event, and the
            // removed layer's OwnerCanvas is left unchanged.
            var layer = _layers.FirstOrDefault(t => t.Id == id);
            if (layer != null)
            {
                _layers.Remove(layer);
                OnCanvasChanged(new CanvasChangedEventArgs(true));
            }
        }

        /// <summary>
        /// 选择图层
        /// </summary>
        /// <param name="id"></param>
        public void SelectLayer(string id)
        {
            var layer = _layers.FirstOrDefault(t => t.Id == id);
            if (layer != null)
            {
                // Other layers keep their selection, so repeated calls build up a multi-selection
                // until UnSelectAll.
                layer.Select();
                OnCanvasChanged(new CanvasChangedEventArgs(false));
            }
        }

        /// <summary>
        /// 选择图层
        /// </summary>
        /// <param name="layer"></param>
        public void SelectLayer(LayerBase layer)
        {
            if (layer != null)
            {
                SelectLayer(layer.Id);
            }
        }

        /// <summary>
        /// 取消全选
        /// </summary>
        public void UnSelectAll()
        {
            // An empty canvas raises no event.
            if (_layers.Any())
            {
                foreach (var l in _layers)
                {
                    l.UnSelect();
                }
                OnCanvasChanged(new CanvasChangedEventArgs(false));
            }
        }

        /// <summary>
        /// 拉伸图层
        /// </summary>
        /// <param name="point">起始点的位置</param>
        /// <param name="pointIndex">拉伸的点的Index</param>
        public void StretchingLastSelectLayer(Point point, int pointIndex)
        {
            // Takes the last selected layer in list order, not by SelectedTime; pointIndex picks
            // which handle is moved to point.
            var layer = this.Layers.LastOrDefault(t => t.Selected);
            if (layer != null)
            {
                layer.MoveMouseOpeablePoint(point, pointIndex);
                OnCanvasChanged(new CanvasChangedEventArgs(true));
            }

        }

        /// <summary>
        /// 拖动图层
        /// </summary>
        /// <param name="offsetX">x偏移量</param>
        /// <param name="offsetY">y偏移量</param>
        public void MoveSelectedLayers(int offsetX, int offsetY)
        {
            // Zero on both axes returns with no event. With offsets (5, 0), every selected layer
            // moves 5 along x and the event fires once, not once per layer.
            if (offsetX != 0 || offsetY != 0)
            {
                var layers = _layers.Where(t => t.Selected).ToList();
                if (layers.Any())
                {
                    foreach (var l in layers)
                    {

                        l.Move(offsetX, offsetY);
                    }
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }

            }

        }

        /// <summary>
        /// 改变图层尺寸
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="newSize"></param>
        public void ChangeLayerSize(LayerBase layer, SizeF newSize)
        {
            if (layer != null && layer.Size != newSize)
            {
                layer.Size = newSize;
                // The layer is resized even when it is not on this canvas; the Exists check only
                // decides whether listeners are told.
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        public void ChangeTextLayerFontAutoSize(TextLayer layer, bool isAutoSize)
        {
            // Work and the event happen only when the auto-size flag actually changes.
            if(layer != null&&layer.IsAutoFontSize != isAutoSize)
            {
                layer.IsAutoFontSize = isAutoSize;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 改变图层坐标
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="location"></param>
        public void ChangeLayerLocation(LayerBase layer, Point location)
        {
            if (layer != null && layer.Location != location)
            {
                layer.Location = location;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 修改文字图层的文字
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="text"></param>
        public void ChangeTextLayerText(TextLayer layer, string text)
        {
            // FieldTextLayer instances are skipped, so their text cannot be set here and no event
            // fires for them.
            if (layer != null && layer.Text != text && !(layer is FieldTextLayer))
            {
                layer.Text = text;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 修改文字图层的字体
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="font"></param>
        public void ChangeTextLayerFont(TextLayer layer, Font font)
        {
            // A null font is ignored; there is no equality check, so assigning the same font still
            // raises the event for a listed layer.
            if (layer != null && font != null)
            {
                layer.Font = font;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 修改文字图层的颜色
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="foreColor"></param>
        public void ChangeTextLayerForeColor(TextLayer layer, Color foreColor)
        {
            if (layer != null)
            {
                // The new color is not compared with the current one, so every call on a listed
                // layer raises the event.
                layer.ForeColor = foreColor;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 修改文字图层的对齐方式
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="alignment"></param>
        public void ChangeTextLayerAlignment(TextLayer layer, ContentAlignment alignment)
        {
            if (layer != null)
            {
                // As with the color, there is no change check before the event.
                layer.Alignment = alignment;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 改变图层旋转角度 (条形码 )
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="angle"></param>
        public void ChangeRotateLayerAngle(RotationRectangleLayer layer, RotationAngleType angle)
        {
            if (layer != null && layer.RotationAngle != angle)
            {
                // Setting the angle it already has does nothing.
                layer.RotationAngle = angle;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        public void ChangeQrcodeLayerExtend(QrCodeLayer layer, bool enable, string url)
        {
            if (layer != null)
            {
                // Both values are assigned together on every call, with no change check.
                layer.EnableExtendUrl = enable;
                layer.ExtendUrl = url;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }
        public void ChangeQrcodeLayerFieldName(QrCodeLayer layer, string fieldName)
        {
            if (layer != null)
            {
                // The field name is stored in the QrCode property.
                layer.QrCode = fieldName;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(true));
                }
            }
        }

        /// <summary>
        /// 使图层重新刷新
        /// </summary>
        /// <param name="layer"></param>
        public void InvalidateLayer(LayerBase layer)
        {
            if (layer != null)
            {
                // Sets the layer's Invalidated flag and notifies with false, as selection changes
                // do.
                layer.Invalidated = true;
                if (_layers.Exists(t => t.Id == layer.Id))
                {
                    OnCanvasChanged(new CanvasChangedEventArgs(false));
                }
            }
        }

        #endregion

        public event EventHandler<CanvasChangedEventArgs> CanvasChanged;
        protected virtual void OnCanvasChanged(CanvasChangedEventArgs e)
        {
            // With no subscribers, nothing happens.
            if (CanvasChanged != null)
            {
                CanvasChanged(this, e);
            }
        }

        public object Clone()
        {
            // MemberwiseClone is shallow: the clone shares the same _layers list, layer objects,
            // BackgroundImage and CanvasChanged subscribers, so edits through either instance show
            // in both, and disposing the image through one affects the other.
            return MemberwiseClone();
        }
    }
}

/*
 * Hosts one badge layout as an on-screen canvas and turns mouse, keyboard and context-menu input
 * into calls on a private Canvas model. The control never changes layers itself: it forwards every
 * edit to _canvas, whose CanvasChanged event then drives re-sizing, repainting and the
 * SelectedLayersChanged notification. Mouse down picks a layer and a drag mode, mouse move applies
 * it, and mouse up releases capture and may open the context menu for the layer under the pointer.
 * Painting draws the grid, then layers in list order, then red guides where the latest selected
 * rectangle shares an edge with another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BadgeDesigner.EventArgs;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Orientation = System.Windows.Forms.Orientation;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    /// <summary>
    /// 画布
    /// </summary>
    public class UcCanvas : UserControl
    {
        public string PaperId { get; private set; }

        #region Construction

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="paperId"></param>
        public UcCanvas(string paperId) : this(new Canvas() { PaperId = paperId })
        {
            PaperId = paperId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="paperId"></param>
        public UcCanvas(string paperId, Size size) : this(new Canvas() { PaperId = paperId, Size = size })
        {
            PaperId = paperId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="canvas">画布</param>
        internal UcCanvas(Canvas canvas)
        {
            // A null model is rejected before any field is set, so every other member can use
            // _canvas without checking it.
            if (canvas == null)
            {
                throw new ArgumentNullException("canvas");
            }

            PaperId = canvas.PaperId;

            //开启控件双缓冲
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);

            // The model is stored before InitializeComponent, and InitFromCanvas runs after it
            // because it writes to menu items that InitializeComponent creates; subscribing last
            // means no change event arrives before the control is built.
            _canvas = canvas;
            InitializeComponent();
            InitFromCanvas();
            _canvas.CanvasChanged += _canvas_CanvasChanged;
        }

        /// <summary>
        /// Runs for every model change, whether it comes from mouse, keys or the internal Change*
        /// methods, so it is the single place where the control re-syncs, repaints and reports the
        /// current selection.
        /// </summary>
        private void _canvas_CanvasChanged(object sender, CanvasChangedEventArgs e)
        {
            // HasChange only ever moves from false to true here, and only when the event marks the
            // change as a modification.
            if (!HasChange && e.Modified)
            {
                HasChange = true;
            }

            InitFromCanvas();
            Invalidate();
            OnSelectedLayersChanged(new SelectedLayersChangedEventArgs(_canvas.SelectedLayers));
        }

        /// <summary>
        /// 直接根据画布设置自身属性
        /// </summary>
        private void InitFromCanvas()
        {
            // The model keeps its size in millimetres, so the control's pixel size is derived from
            // it each time and follows any CanvasSize change after the next CanvasChanged.
            Size = new Size(UIHelper.MillimetersToPixel(_canvas.Size.Width), UIHelper.MillimetersToPixel(_canvas.Size.Height));
            BackColor = _canvas.BackColor;
            // The image stays on the model even when hidden; only the control's display copy is
            // cleared.
            BackgroundImage = ShowCanvasBackgroundImage ? _canvas.BackgroundImage : null;
            BackgroundImageLayout = ImageLayout.Stretch;
            deleteToolStripMenuItem.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("Badge_Design_Btn_DeleteElement", "删除");
            toolStripMenuItemQrcodeExtend.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("Badge_Design_Btn_QrcodeExtend", "二维码扩展用途");
            contextMenuStrip.Items.Remove(toolStripMenuItemQrcodeExtend);
        }

        /// <summary>
        /// The getter always reports zero padding and the setter ignores the value passed in, so
        /// the canvas never picks up a margin from its container.
        /// </summary>
        [Browsable(false)]
        public new Padding Margin
        {
            get
            {
                return new Padding(0);
            }
            set
            {
                base.Margin = new Padding(0);
            }
        }

        [DisplayName("显示网格")]
        [Description("设置是否显示网格线")]
        public bool ShowGrid
        {
            get
            {
                return _showGrid;
            }
            set
            {
                _showGrid = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取选中的范围
        /// </summary>

        [Browsable(false)]
        public Rectangle SelectedRectangle { get; private set; }

        /// <summary>
        /// 选中的图层
        /// </summary>
        [Browsable(false)]
        internal LayerBase[] SelectedLayers
        {
            get
            {
                return _canvas.SelectedLayers;
            }
        }

        /// <summary>
        /// 是否有图层被选中
        /// </summary>
        [Browsable(false)]
        internal bool HasLayerSelected
        {
            get
            {
                return _canvas.HasLayerSelected;
            }
        }

        /// <summary>
        /// 有变更
        /// </summary>
        [Browsable(false)]
        public bool HasChange { get; private set; }

        /// <summary>
        /// 为空
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // True only when there is no background image path and zero layers; a canvas with
                // a background but no layers is not empty.
                return string.IsNullOrEmpty(_canvas.BackgroundImagePath) && _canvas.Layers.Length == 0;
            }
        }

        /// <summary>
        /// 画布尺寸
        /// </summary>
        [Browsable(false)]
        public Size CanvasSize
        {
            get
            {
                return _canvas.Size;
            }
            set
            {
                _canvas.Size = value;
            }
        }

        /// <summary>
        /// 背景图片
        /// </summary>
        [Browsable(false)]
        public string BackgroundImagePath
        {
            get
            {
                return _canvas.BackgroundImagePath;
            }
            set
            {
                _canvas.BackgroundImagePath = value;
            }
        }

        /// <summary>
        /// 是否显示画布上的背景图片
        /// </summary>
        [Browsable(false)]
        public bool ShowCanvasBackgroundImage
        {
            get
            {
                return _canvas.ShowBackgroundImage;
            }
            set
            {
                // InitFromCanvas reruns only when the flag actually changes, through the
                // SafeRunMethod extension, so setting the same value again costs nothing.
                if (_canvas.ShowBackgroundImage != value)
                {
                    _canvas.ShowBackgroundImage = value;
                    this.SafeRunMethod(InitFromCanvas);
                }
            }
        }

        [Browsable(false)]
        public Image CanvasBackgroundImage
        {
            get
            {
                return _canvas.BackgroundImage;
            }
        }

        #endregion Construction

        #region 鼠标事件处理

        /// <summary>
        /// 处理鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // -1 means nothing was hit; HitTest returns 100 for the body of a layer and other
            // non-negative values for a resize handle, which later picks both the cursor and the
            // stretch direction.
            _hitTestResult = HitTestResult.PointNotInWorkArea;
            if (_canvas.Layers.Any())
            {
                var point = new Point(e.X, e.Y);
                LayerBase selectLayer = null;
                // Layers are painted in list order, so walking the list backwards tests the
                // top-most layer first and a click lands on what the user sees.
                foreach (var layer in _canvas.Layers.Reverse())
                {
                    _hitTestResult = layer.HitTest(point);
                    if (_hitTestResult > HitTestResult.PointNotInWorkArea)
                    {
                        selectLayer = layer;
                        break;
                    }
                }

                Cursor = Cursors.Default;

                // Only when Ctrl alone is held does the click add to the current selection; any
                // other modifier state clears it first.
                if (ModifierKeys != Keys.Control)
                {
                    _canvas.UnSelectAll();
                    _selectType = MouseLeftButtonSelectType.Rectangle;
                }

                if (selectLayer != null)
                {
                    _canvas.SelectLayer(selectLayer);
                    if (_hitTestResult == HitTestResult.PointInWorkArea)
                    {
                        Cursor = Cursors.SizeAll;
                        _selectType = MouseLeftButtonSelectType.Move;
                    }
                    else
                    {
                        Cursor = selectLayer.GetMouseOpeablePointCursor(_hitTestResult);
                        _selectType = MouseLeftButtonSelectType.Size;
                    }
                    // Capturing the mouse keeps move and up events coming to this control while a
                    // drag leaves its bounds; OnMouseUp releases it.
                    Capture = true;
                }
            }

            // Start and end points are both reset to the press position, so the first move event
            // measures its offset from where the button went down.
            _mouseStartPoint.X = e.X;
            _mouseStartPoint.Y = e.Y;
            _mouseEndPoint.X = e.X;
            _mouseEndPoint.Y = e.Y;
        }

        /// <summary>
        /// 处理鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var point = new Point(e.X, e.Y);
            // With no button pressed, the cursor shows a resize shape only over a handle of some
            // layer; the body code 100 is skipped, so hovering over a layer's interior keeps the
            // default cursor.
            if (e.Button == MouseButtons.None)
            {
                Cursor hoverCursor = Cursors.Default;

                foreach (LayerBase item in _canvas.Layers)
                {
                    int hitTestResult = item.HitTest(point);
                    if (hitTestResult > HitTestResult.PointNotInWorkArea && hitTestResult != HitTestResult.PointInWorkArea)
                    {
                        hoverCursor = item.GetMouseOpeablePointCursor(hitTestResult);
                        break;
                    }
                }

                Cursor = hoverCursor;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Offsets are measured against the previous move event, not the press point, so
                // each event moves by its own step: end point (10,10) and a move to (13,8) give an
                // offset of (3,-2), after which (13,8) becomes the new end point.
                int offsetX = e.X - _mouseEndPoint.X;
                int offsetY = e.Y - _mouseEndPoint.Y;
                _mouseEndPoint.X = e.X;
                _mouseEndPoint.Y = e.Y;
                switch (_selectType)
                {
                    case MouseLeftButtonSelectType.Size:
                        // Resizing passes the absolute pointer position and the handle code taken
                        // at mouse down, and only the most recently selected layer is stretched.
                        _canvas.StretchingLastSelectLayer(point, _hitTestResult);
                        break;
                    case MouseLeftButtonSelectType.Move:
                        Cursor = Cursors.SizeAll;
                        _canvas.MoveSelectedLayers(offsetX, offsetY);
                        break;
                    case MouseLeftButtonSelectType.None:
                        break;
                    case MouseLeftButtonSelectType.Rectangle:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 处理鼠标抬起事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // A rectangle drag ends with the button release, while Move and Size remain the stored
            // mode until the next mouse down sets a new one.
            if (_selectType == MouseLeftButtonSelectType.Rectangle)
            {
                _selectType = MouseLeftButtonSelectType.None;
            }
            Cursor = Cursors.Default;
            Capture = false;

            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                LayerBase selectLayer = null;
                // The right-click test walks the layers from the top-most down and takes the first
                // hit; that layer is remembered so the menu commands act on it later.
                foreach (LayerBase layer in _canvas.Layers.Reverse())
                {
                    _hitTestResult = layer.HitTest(point);
                    if (_hitTestResult > HitTestResult.PointNotInWorkArea)
                    {
                        selectLayer = layer;
                        break;
                    }
                }

                _positionLayer = selectLayer;
                if (selectLayer != null)
                {
                    // The QR-code item is offered only when the layer under the pointer is a
                    // QrCodeLayer.
                    toolStripMenuItemQrcodeExtend.Visible = selectLayer is QrCodeLayer;
                    this.contextMenuStrip.Show(MousePosition);
                }
            }
        }

        /// <summary>
        /// 处理键盘按键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Arrow keys nudge the whole selection by one pixel; because keyData must equal the
            // bare key, arrows pressed with Shift, Ctrl or Alt are left unchanged.
            if (HasLayerSelected)
            {
                int offsetX = 0, offsetY = 0;
                switch (keyData)
                {
                    case Keys.Left:
                        offsetX = -1;
                        offsetY = 0;
                        break;
                    case Keys.Right:
                        offsetX = 1;
                        offsetY = 0;
                        break;
                    case Keys.Up:
                        offsetX = 0;
                        offsetY = -1;
                        break;
                    case Keys.Down:
                        offsetX = 0;
                        offsetY = 1;
                        break;
                    default:
                        break;
                }

                if (offsetX != 0 || offsetY != 0)
                {
                    _canvas.MoveSelectedLayers(offsetX, offsetY);
                }
            }

            // The key is always passed on to the base class, including the arrow keys handled
            // above.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion 鼠标事件处理

        #region 外部事件抛出

        internal event System.EventHandler<SelectedLayersChangedEventArgs> SelectedLayersChanged;

        /// <summary>
        /// Raised from _canvas_CanvasChanged with the model's current selection, so listeners hear
        /// about every model change, not only changes to the selection.
        /// </summary>
        void OnSelectedLayersChanged(SelectedLayersChangedEventArgs e)
        {
            SelectedLayersChanged?.Invoke(this, e);
        }

        #endregion 外部事件抛出

        #region private

        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // _positionLayer comes from the last right-click; it is cleared after removal so a
            // second click on a stale menu does nothing.
            if (_positionLayer != null)
            {
                _canvas.RemoveLayer(_positionLayer);
                _positionLayer = null;
            }
        }

        /// <summary>
        /// 画布
        /// </summary>
        private readonly Canvas _canvas;


        private bool _showGrid;

        /// <summary>
        /// Drag mode chosen at mouse down and read on every left-button move.
        /// </summary>
        private MouseLeftButtonSelectType _selectType;
        private Point _mouseStartPoint;
        private Point _mouseEndPoint;
        /// <summary>
        /// Handle code from the latest hit test; OnMouseUp overwrites it too, so a stretch depends
        /// on it coming from the preceding mouse down.
        /// </summary>
        private int _hitTestResult;

        #endregion private

        /// <summary>
        /// 绘制画布
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ShowGrid)
            {
                // The grid gets one line per whole millimetre and a pixels-per-millimetre scale:
                // if a width of 340 px converts to 90 mm, PaintGrid is asked for 90 lines spaced
                // 340 / 90 ≈ 3.78 px apart.
                double widthMillimeters = UIHelper.PixelToMillimeters(Width);
                double heightMillimeters = UIHelper.PixelToMillimeters(Height);
                PaintGrid(e.Graphics, (int)widthMillimeters, Orientation.Vertical, Width / (float)widthMillimeters);
                PaintGrid(e.Graphics, (int)heightMillimeters, Orientation.Horizontal, Height / (float)heightMillimeters);
            }

            // List order is stacking order: later layers paint over earlier ones, and the guides
            // drawn afterwards sit on top of everything.
            foreach (LayerBase layer in _canvas.Layers)
            {
                layer.Paint(e.Graphics);
            }

            PaintAlignedLine(e.Graphics);
        }

        /// <summary>
        /// 绘制网格线
        /// </summary>
        /// <param name="g">GDI+ 绘图平面</param>
        /// <param name="whidth">多少毫米绘制一条线</param>
        /// <param name="gridOrientation">网格方向</param>
        /// <param name="percent">百分比</param>
        protected virtual void PaintGrid(Graphics g, int whidth, Orientation gridOrientation, float percent)
        {

        }

        protected virtual void PaintAlignedLine(Graphics g)
        {
            // Guides follow only the most recently selected layer, by SelectedTime, and only when
            // it is a RectangleLayer; otherwise nothing is drawn.
            var layer = _canvas.SelectedLayers.OrderByDescending(t => t.SelectedTime).FirstOrDefault() as RectangleLayer;
            if (layer != null)
            {
                // The selected layer is excluded by Id, so it is never aligned with itself.
                var rectangleLayers = _canvas.Layers.Where(t => t.Id != layer.Id && t is RectangleLayer).Select(t => (RectangleLayer)t).ToList();

                // Each edge needs an exact pixel match with a neighbour's same edge or its
                // opposite edge, and only the first such neighbour is used; one pixel off draws no
                // guide.
                var rectangleLayerFinded = rectangleLayers.FirstOrDefault(t => (t.Rectangle.Left == layer.Rectangle.Left) || (t.Rectangle.Right == layer.Rectangle.Left));
                if (rectangleLayerFinded != null)
                {
                    // The guide spans both rectangles: a selected Left 50, Top 20, Bottom 40 and a
                    // neighbour with Right 50, Top 60, Bottom 80 give a red line at x = 50 from y
                    // = 20 to y = 80.
                    var x = layer.Rectangle.Left;
                    var t1 = rectangleLayerFinded.Rectangle.Top;
                    var t2 = layer.Rectangle.Top;
                    var y = Math.Min(t1, t2);

                    var b1 = rectangleLayerFinded.Rectangle.Bottom;
                    var b2 = layer.Rectangle.Bottom;

                    var b = Math.Max(b1, b2);

                    g.DrawLine(Pens.Red, new Point(x, y), new Point(x, b));
                }

                var rectangleLayerFindedR = rectangleLayers.FirstOrDefault(t => (t.Rectangle.Right == layer.Rectangle.Right) || (t.Rectangle.Left == layer.Rectangle.Right));
                if (rectangleLayerFindedR != null)
                {
                    var x = layer.Rectangle.Right;
                    var t1 = rectangleLayerFindedR.Rectangle.Top;
                    var t2 = layer.Rectangle.Top;
                    var y = Math.Min(t1, t2);

                    var b1 = rectangleLayerFindedR.Rectangle.Bottom;
                    var b2 = layer.Rectangle.Bottom;
                    var b = Math.Max(b1, b2);

                    g.DrawLine(Pens.Red, new Point(x, y), new Point(x, b));
                }

                // Top and bottom edges work the same way horizontally, running from the smaller
                // Left to the larger Right of the two rectangles.
                var rectangleLayerFindedT = rectangleLayers.FirstOrDefault(t => (t.Rectangle.Top == layer.Rectangle.Top) || (t.Rectangle.Bottom == layer.Rectangle.Top));
                if (rectangleLayerFindedT != null)
                {
                    var y = layer.Rectangle.Top;

                    var left1 = rectangleLayerFindedT.Rectangle.Left;
                    var left2 = layer.Rectangle.Left;
                    var x = Math.Min(left1, left2);

                    var right1 = rectangleLayerFindedT.Rectangle.Right;
                    var right2 = layer.Rectangle.Right;
                    var right = Math.Max(right1, right2);

                    g.DrawLine(Pens.Red, new Point(x, y), new Point(right, y));
                }

                var rectangleLayerFindedB = rectangleLayers.FirstOrDefault(t => (t.Rectangle.Bottom == layer.Rectangle.Bottom) || (t.Rectangle.Top == layer.Rectangle.Bottom));
                if (rectangleLayerFindedB != null)
                {
                    var y = layer.Rectangle.Bottom;

                    var left1 = rectangleLayerFindedB.Rectangle.Left;
                    var left2 = layer.Rectangle.Left;
                    var x = Math.Min(left1, left2);

                    var right1 = rectangleLayerFindedB.Rectangle.Right;
                    var right2 = layer.Rectangle.Right;
                    var right = Math.Max(right1, right2);

                    g.DrawLine(Pens.Red, new Point(x, y), new Point(right, y));
                }
            }
        }

        /// <summary>
        /// 添加图层
        /// </summary>
        /// <param name="layer"></param>
        internal void AddLayer(LayerBase layer)
        {
            _canvas.AddLayer(layer);
        }

        /// <summary>
        /// 获取画布
        /// </summary>
        /// <returns></returns>
        internal Canvas GetCanvas()
        {
            // Callers get the result of Clone rather than the live model, so later changes to the
            // returned object do not reach this control through this reference.
            return _canvas.Clone() as Canvas;
        }

        /// <summary>
        /// 改变图层位置
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="location"></param>
        internal void ChangeLayerLocation(LayerBase layer, Point location)
        {
            _canvas.ChangeLayerLocation(layer, location);
        }

        /// <summary>
        /// 改变图层大小
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="newSize"></param>
        internal void ChangeLayerSize(LayerBase layer, SizeF newSize)
        {
            _canvas.ChangeLayerSize(layer, newSize);
        }

        /// <summary>
        /// 改变文字图层的是否自动适应大小
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isFontAutoSize"></param>
        internal void ChangeTextLayerFontAutoSize(TextLayer layer, bool isFontAutoSize)
        {
            _canvas.ChangeTextLayerFontAutoSize(layer, isFontAutoSize);
        }

        /// <summary>
        /// 改变文字图层的文本
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="text"></param>
        internal void ChangeTextLayerText(TextLayer layer, string text)
        {
            _canvas.ChangeTextLayerText(layer, text);
        }

        /// <summary>
        /// 改变文字图层的字体
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="font"></param>
        internal void ChangeTextLayerFont(TextLayer layer, Font font)
        {
            _canvas.ChangeTextLayerFont(layer, font);
        }

        internal void ChangeTextLayerMinFontSize(TextLayer layer, decimal minFontSize)
        {
            // A null layer or a size of zero or less leaves the layer unchanged; the decimal is
            // truncated, so 7.9 becomes 7. The value is written to the layer directly instead of
            // through _canvas.
            if (layer != null && minFontSize > 0 && layer.MinFontSize != (int)minFontSize)
            {
                layer.MinFontSize = (int)minFontSize;
                HasChange = true;
                Invalidate();
            }
        }

        /// <summary>
        /// 改变文字图层的文字颜色
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="foreColor"></param>
        internal void ChangeTextLayerForeColor(TextLayer layer, Color foreColor)
        {
            _canvas.ChangeTextLayerForeColor(layer, foreColor);
        }

        internal void ChangeTextLayerAlignment(TextLayer layer, ContentAlignment alignment)
        {
            _canvas.ChangeTextLayerAlignment(layer, alignment);
        }

        /// <summary>
        /// 改变图片图层的旋转角度
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="angle"></param>
        internal void ChangeRotateLayerAngle(RotationRectangleLayer layer, RotationAngleType angle)
        {
            _canvas.ChangeRotateLayerAngle(layer, angle);
        }

        /// <summary>
        /// 移动已选中的图层
        /// </summary>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        internal void MoveSelectedLayers(int offsetX, int offsetY)
        {
            _canvas.MoveSelectedLayers(offsetX, offsetY);
        }

        /// <summary>
        /// 改变二维码图层的扩展分享URL
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="url"></param>
        internal void ChangeQrcodeLayerExtendUrl(QrCodeLayer layer, bool enable, string url)
        {
            _canvas.ChangeQrcodeLayerExtend(layer, enable, url);
        }

        /// <summary>
        /// 改变二维码图层的业务关联字段名
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="fieldName"></param>
        internal void ChangeQrcodeLayerFieldName(QrCodeLayer layer, string fieldName)
        {
            _canvas.ChangeQrcodeLayerFieldName(layer, fieldName);
        }

        internal void OverlayStyle(Canvas canvas, OverlayStyleLevel level)
        {
            // None keeps the current layout; every other level replaces all layers with those of
            // the source canvas.
            if (level == OverlayStyleLevel.None)
            {
                return;
            }

            // A list is taken before removing, so the sequence being walked does not change as
            // layers leave the model.
            var layers = _canvas.Layers.ToList();
            foreach (var layer in layers)
            {
                _canvas.RemoveLayer(layer);
            }

            // Only Full touches the background: it is cleared first and then taken from the
            // source; other levels keep this canvas's own background path.
            if (level == OverlayStyleLevel.Full)
            {
                _canvas.BackgroundImagePath = "";
            }

            // A null source still removes every layer, and with Full also the background, leaving
            // an empty canvas.
            if (canvas != null)
            {
                foreach (var layer in canvas.Layers)
                {
                    _canvas.AddLayer(layer);
                }

                if (level == OverlayStyleLevel.Full)
                {
                    _canvas.BackgroundImagePath = canvas.BackgroundImagePath;
                }
            }
        }

        internal void ValidateLayerFieldIsExist(IList<BventField> fields)
        {
            // Nothing is flagged when the field list is null or empty, so an empty list never
            // marks every layer.
            if (fields != null && fields.Any() && _canvas.Layers.Any())
            {
                foreach (var layer in _canvas.Layers)
                {
                    // A layer counts as tied to a field when its Name equals some FieldName;
                    // layers matching no field are passed to InvalidateLayer.
                    if (fields.All(t => t.FieldName != layer.Name))
                    {
                        _canvas.InvalidateLayer(layer);
                    }
                }
            }
        }

        private LayerBase _positionLayer = null;

        /// <summary>
        /// 二维码图层扩展URL的处理程序
        /// </summary>
        public QrCodeExtendUrlProcesser ExtendUrlProcesser { set; get; }

        private void toolStripMenuItemQrcodeExtend_Click(object sender, System.EventArgs e)
        {
            // Does nothing unless a QR layer was right-clicked and a processer has been assigned.
            if (_positionLayer != null && _positionLayer is QrCodeLayer && ExtendUrlProcesser != null)
            {
                var qrCodeLayer = ((QrCodeLayer)_positionLayer);
                bool enable = qrCodeLayer.EnableExtendUrl;
                string url = qrCodeLayer.ExtendUrl;
                if (ExtendUrlProcesser(ref enable, ref url))
                {
                    _canvas.ChangeQrcodeLayerExtend(qrCodeLayer, enable, url);
                }
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs invalidateEventArgs)
        {
            base.OnInvalidated(invalidateEventArgs);
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu and its items, before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemQrcodeExtend = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemQrcodeExtend,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(181, 70);
            // 
            // toolStripMenuItemQrcodeExtend
            // 
            this.toolStripMenuItemQrcodeExtend.AccessibleName = "二维码扩展用途";
            this.toolStripMenuItemQrcodeExtend.Name = "toolStripMenuItemQrcodeExtend";
            this.toolStripMenuItemQrcodeExtend.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemQrcodeExtend.Text = "二维码扩展用途";
            this.toolStripMenuItemQrcodeExtend.Visible = false;
            this.toolStripMenuItemQrcodeExtend.Click += new System.EventHandler(this.toolStripMenuItemQrcodeExtend_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.AccessibleName = "删除";
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem.Text = "删除";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // UcCanvas
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UcCanvas";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the components created in InitializeComponent, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary>
        /// Menu item for the QR-code extend option, made visible only when the right-clicked layer
        /// is a QrCodeLayer.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemQrcodeExtend;
    }
}

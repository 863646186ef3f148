/*
 * Abstract base for every badge designer layer, holding the shared identity, geometry, colors,
 * selection state and owning canvas. The geometry and interaction methods here are neutral
 * defaults (no hit, no intersection, no movement, no painting) that concrete layers override. The
 * handle rectangle helper builds on GetMouseOpeablePointLocation, so overriding that one method
 * places every handle. Selection is tracked together with a timestamp, and cloning makes a shallow
 * copy.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    internal abstract class LayerBase : System.ICloneable
    {
        
        private System.Drawing.Color _backColor = System.Drawing.Color.Transparent;
        
        private System.Drawing.Color _borderColor = System.Drawing.Color.SkyBlue;
        
        /// <summary>
        /// Default border width of one pixel; LayerFactory sets it to 0 for the layers it builds.
        /// </summary>
        private int _borderSize = 1;
        
        private System.Drawing.Color _opeablePointBackColor = System.Drawing.Color.White;
        
        private System.Drawing.Color _opeablePointBorderColor = System.Drawing.Color.SkyBlue;
        
        protected LayerBase()
        {
            // Each instance gets a fresh GUID string as its Id; the setter is private, so only
            // this constructor assigns it.
            this.Id = System.Guid.NewGuid().ToString();
        }
        
        public string Id
        {
            get;
            private set;
        }
        
        /// <summary>
        /// DisplayName attributes give the labels shown in a property grid; Browsable(false) hides
        /// a property there.
        /// </summary>
        [System.ComponentModel.DisplayName("名称")]
        public virtual string Name
        {
            get;
            set;
        }
        
        [System.ComponentModel.DisplayName("图标")]
        public virtual System.Drawing.Image Icon
        {
            get;
            set;
        }
        
        [System.ComponentModel.DisplayName("尺寸(毫米)")]
        public virtual System.Drawing.SizeF Size
        {
            get;
            set;
        }
        
        [System.ComponentModel.DisplayName("起始坐标")]
        public virtual System.Drawing.Point Location
        {
            get;
            set;
        }
        
        [System.ComponentModel.Browsable(false)]
        public virtual object Tag
        {
            get;
            set;
        }
        
        [System.ComponentModel.DisplayName("背景色")]
        public virtual System.Drawing.Color BackColor
        {
            get
            {
                return this._backColor;
            }
            set
            {
                this._backColor = value;
            }
        }
        
        [System.ComponentModel.DisplayName("边框颜色")]
        public virtual System.Drawing.Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                // An empty color or Transparent is rejected with ArgumentException, so those two
                // no-color values can never be stored; the SkyBlue default meets this rule.
                if (((value.IsEmpty == true) 
                            || (value == System.Drawing.Color.Transparent)))
                {
                    throw new System.ArgumentException("无效的边框颜色");
                }
                this._borderColor = value;
            }
        }
        
        [System.ComponentModel.DisplayName("边框线粗")]
        public virtual int BorderSize
        {
            get
            {
                return this._borderSize;
            }
            set
            {
                this._borderSize = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public virtual bool Selected
        {
            get;
            private set;
        }
        
        [System.ComponentModel.Browsable(false)]
        public System.Nullable<System.DateTime> SelectedTime
        {
            get;
            private set;
        }
        
        [System.ComponentModel.DisplayName("可操作点背景色")]
        public virtual System.Drawing.Color MouseOpeablePointBackColor
        {
            get
            {
                return this._opeablePointBackColor;
            }
            set
            {
                this._opeablePointBackColor = value;
            }
        }
        
        [System.ComponentModel.DisplayName("可操作点边框色")]
        public virtual System.Drawing.Color MouseOpeablePointBorderColor
        {
            get
            {
                return this._opeablePointBorderColor;
            }
            set
            {
                this._opeablePointBorderColor = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public virtual Velraren.OnsiteClient.BadgeDesigner.Layers.Canvas OwnerCanvas
        {
            get;
            set;
        }
        
        [System.ComponentModel.Browsable(false)]
        public virtual bool Invalidated
        {
            get;
            set;
        }
        
        [System.ComponentModel.Browsable(false)]
        public abstract int MouseOperablePointNumber
        {
            get;
        }
        
        /// <summary>
        /// Set only within this assembly; LayerFactory fills it with the detail id passed to
        /// CreateLayer.
        /// </summary>
        public string DetailId
        {
            get;
            internal set;
        }
        
        public virtual void Select()
        {
            this.Selected = true;
            // Each selection records when it happened. UnSelect puts Selected and SelectedTime
            // back to false and null.
            this.SelectedTime = new System.Nullable<System.DateTime>(System.DateTime.Now);
        }
        
        public virtual void UnSelect()
        {
            this.Selected = false;
            this.SelectedTime = default(System.Nullable<System.DateTime>);
        }
        
        public virtual System.Drawing.Point GetMouseOpeablePointLocation(int pointIndex)
        {
            return new System.Drawing.Point(0, 0);
        }
        
        public virtual System.Drawing.Rectangle GetMouseOpeablePointRectangle(int pointIndex)
        {
            System.Drawing.Point location = this.GetMouseOpeablePointLocation(pointIndex);
            // Builds a 9x9 handle square centered on the point: location (50,30) gives
            // (46,26,9,9), covering x 46 to 54 with 50 in the middle.
            return new System.Drawing.Rectangle((location.X - 4), (location.Y - 4), 9, 9);
        }
        
        public virtual System.Windows.Forms.Cursor GetMouseOpeablePointCursor(int pointIndex)
        {
            return System.Windows.Forms.Cursors.Default;
        }
        
        public virtual int HitTest(System.Drawing.Point point)
        {
            // These defaults report no hit and no intersection, so a layer that can be picked must
            // override them.
            return HitTestResult.PointNotInWorkArea;
        }
        
        public virtual bool PointInWorkArea(System.Drawing.Point point)
        {
            return false;
        }
        
        public virtual bool IntersectsWith(System.Drawing.Rectangle rectangle)
        {
            return false;
        }
        
        public virtual void Move(int deltaX, int deltaY)
        {
        }
        
        public virtual void MoveMouseOpeablePoint(System.Drawing.Point point, int pointIndex)
        {
        }
        
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy: the clone keeps the same Id and shares the
            // Icon, Tag and OwnerCanvas references with the original.
            return this.MemberwiseClone();
        }
        
        public virtual void Paint(System.Drawing.Graphics g)
        {
        }
        
        protected virtual void PaintBackground(System.Drawing.Graphics g)
        {
        }
        
        protected virtual void PaintMouseOpeablePoint(System.Drawing.Graphics g)
        {
        }
    }
}

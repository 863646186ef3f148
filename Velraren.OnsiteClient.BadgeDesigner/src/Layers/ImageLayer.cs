/*
 * Layer that draws a picture inside its rectangle, on top of the base rotated-rectangle painting.
 * The picture comes from Image when that is set; otherwise it comes from the file at
 * ImageLocation, which is loaded once and kept in _fileImage for later paints. Rotation is applied
 * only for positive angle values, and the graphics transform is restored after each draw.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Velraren.OnsiteClient.AppInfrastructure.Utilities;
    
    
    internal class ImageLayer : Velraren.OnsiteClient.BadgeDesigner.Layers.RotationRectangleLayer
    {
        
        /// <summary>
        /// Cache for the image loaded from ImageLocation; once it is set, later paints reuse it
        /// without reading the file again.
        /// </summary>
        private System.Drawing.Image _fileImage;
        
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Image Image
        {
            get;
            set;
        }
        
        [System.ComponentModel.Browsable(false)]
        public string ImageLocation
        {
            get;
            set;
        }
        
        public override void Paint(System.Drawing.Graphics g)
        {
            base.Paint(g);
            this.PaintImage(g);
        }
        
        protected virtual void PaintImage(System.Drawing.Graphics g)
        {
            System.Drawing.Image image = this.Image;
            if (((image == null) 
                        && !(string.IsNullOrEmpty(this.ImageLocation))))
            {
                System.Drawing.Image fileImage;
                // Loading is tried only while the cache is empty. If SafeLoadImage reports
                // failure, the cache stays null and nothing is drawn.
                if (((_fileImage == null) 
                            && Velraren.OnsiteClient.AppInfrastructure.Utilities.ImageHelper.SafeLoadImage(this.ImageLocation, out fileImage)))
                {
                    _fileImage = fileImage;
                }
                image = _fileImage;
            }
            if ((image != null))
            {
                // Graphics.Transform returns a copy, so the saved matrix can be restored in
                // finally and then disposed.
                System.Drawing.Drawing2D.Matrix matrix = g.Transform;
                try
                {
                    if (((int)(this.RotationAngle) > 0))
                    {
                        using (System.Drawing.Drawing2D.Matrix rotateMatrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            rotateMatrix.RotateAt(((int)(this.RotationAngle)), this.GetRotateCenterPoint(this.BaseRectangle), System.Drawing.Drawing2D.MatrixOrder.Append);
                            g.Transform = rotateMatrix;
                        }
                    }
                    System.Drawing.Rectangle baseRect = this.GetOwnerCanvasRectangle(this.BaseRectangle);
                    // Insets the top-left corner by one pixel while keeping the bottom-right edge:
                    // a base rectangle (10,20,100,50) draws at (11,21,99,49), and both end at x
                    // 110 and y 70.
                    System.Drawing.Rectangle drawRect = new System.Drawing.Rectangle((baseRect.X + 1), (baseRect.Y + 1), (baseRect.Width - 1), (baseRect.Height - 1));
                    g.DrawImage(image, drawRect);
                }
                finally
                {
                    g.Transform = matrix;
                    matrix.Dispose();
                }
            }
        }
    }
}

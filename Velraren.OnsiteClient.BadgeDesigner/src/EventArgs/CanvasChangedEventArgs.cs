/*
 * Carries one flag with a canvas change event telling handlers whether the change counts as a
 * modification; it defaults to false and is fixed once built.
 */
using System;


namespace Velraren.OnsiteClient.BadgeDesigner.EventArgs
{
    /// <summary>
    /// 编辑器画布变化事件参数
    /// </summary>
    public class CanvasChangedEventArgs : System.EventArgs
    {
        public CanvasChangedEventArgs(bool modified = false)
        {
            Modified = modified;
        }

        public bool Modified { get; private set; }
    }
}

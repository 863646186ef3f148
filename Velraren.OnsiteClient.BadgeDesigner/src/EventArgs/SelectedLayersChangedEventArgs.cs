/*
 * Wraps the layers selected on the canvas for a selection change event.
 */
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using System;

namespace Velraren.OnsiteClient.BadgeDesigner.EventArgs
{
    /// <summary>
    /// 画布选中图层改变事件参数
    /// </summary>
    internal class SelectedLayersChangedEventArgs : System.EventArgs
    {
        internal SelectedLayersChangedEventArgs(LayerBase[] layers)
        {
            // Null becomes an empty array so handlers can iterate without a null check; a non-null
            // array is kept as the same instance, not copied.
            SelectedLayers = layers ?? new LayerBase[0];
        }

        internal LayerBase[] SelectedLayers { get; private set; }
    }
}

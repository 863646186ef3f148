/*
 * Selectable control contract holding selected-state images, font and colors, a group name and a
 * flag for auto-cancelling selection. It declares SelectStateChanged for listeners, and
 * CanSelected lets a caller check before setting IsSelected.
 */
using System;
using System.Drawing;
using Velraren.OnsiteClient.Views.EventArgs;
namespace Velraren.OnsiteClient.Views
{
    public interface ISupportSelectControl
    {
        event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;
        bool IsSelected { set; get; }
        Image SelectedStateBackgroundImage { set; get; }
        Image SelectedStateImage { set; get; }
        Font SelectedStateFont { set; get; }
        Color SelectedStateForeColor { set; get; }
        Color SelectedStateBackColor { set; get; }
        string SelectGroupName { set; get; }
        bool CanSelected();
        bool SupportAutoCancelSelectState { set; get; }
    }
}

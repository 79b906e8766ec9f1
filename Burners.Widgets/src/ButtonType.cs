/*
 * Enumerates button kinds, from plain and toggle buttons to action-specific ones like save, zoom
 * and undo.
 */
namespace Burners.Widgets {
    public enum ButtonType { Normal, Toggle, OpenPopup, Save, Export, Import, Scaling, Zoom, Undo,
        ZoomOutAll, Scale, ZoomOut, Text, VerticalLeft, Silver, SharpFlat, PanZoomOut, OpenChart,
        Navigation, Indicator, Details, Detach }
}

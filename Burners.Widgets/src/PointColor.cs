/*
 * Seven named colours for points, running from blue to purple.
 */
namespace Burners.Widgets {
    public enum PointColor { Blue, Red, Green, Teal, Brown, Gray, Purple }
}

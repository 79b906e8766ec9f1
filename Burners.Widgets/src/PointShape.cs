/*
 * Marker shapes available for points: square, circle or triangle.
 */
namespace Burners.Widgets {
    public enum PointShape { Square, Circle, Triangle }
}

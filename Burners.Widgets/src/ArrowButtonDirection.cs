/*
 * Four directions an arrow button can point: up, down, left, right.
 */
namespace Burners.Widgets {
    public enum ArrowButtonDirection { Up, Down, Left, Right }
}

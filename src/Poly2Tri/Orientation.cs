/*
 * Three orientation values, clockwise, counter-clockwise and collinear, numbered 0 to 2.
 */
namespace Poly2Tri
{
    public enum Orientation
    {
        CW, CCW, Collinear
    };
}

using System.Runtime.CompilerServices;

namespace LibTessDotNet
{
    public enum ElementType
    {
        /// <summary>
        /// Output only the polygons by themselves.
        /// </summary>
        Polygons = 0,

        /// <summary>
        /// Output the polygons and the neighbor map.
        /// </summary>
        ConnectedPolygons = 1,

        /// <summary>
        /// Output the boundary contours.
        /// </summary>
        BoundaryContours = 2,
    }

    public enum WindingRule
    {
        /// <summary>
        /// Odd numbered sections inside the shape are inside
        /// </summary>
        EvenOdd,

        /// <summary>
        /// Non-zero numbered sections inside the shape are inside
        /// </summary>
        NonZero,

        /// <summary>
        /// Sections with winding numbers greater then zero are inside
        /// </summary>
        Positive,

        /// <summary>
        /// Sections with winding numbers less then zero are inside
        /// </summary>
        Negative,

        /// <summary>
        /// Sections with an absolute value greater than or equal to 2 are inside
        /// </summary>
        AbsGeqTwo,
    }

    /// <summary>
    /// Optional orientation of contours
    /// </summary>
    public enum ContourOrientation
    {
        /// <summary>
        /// Being zero, it is what an unset orientation means.
        /// </summary>
        Original = 0,
        Clockwise,
        CounterClockwise,
    }

    /// <summary>
    /// A value type: copying one, as foreach does, copies Position and Data, so edit array elements
    /// by index.
    /// </summary>
    public struct ContourVertex
    {
        public Vec3 Position;
        /// <summary>
        /// Storing a value type here boxes it.
        /// </summary>
        public object Data;
    }
}

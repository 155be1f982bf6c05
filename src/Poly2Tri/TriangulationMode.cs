namespace Poly2Tri
{
    public enum TriangulationMode
    {
        /// <summary>
        /// Added points will only serve as additional connection points and as part of the resulting triangles.
        /// </summary>
        Unconstrained,
        /// <summary>
        /// Every edge in the point cloud(including border) will be treated as a Constrained edge. 
        /// </summary>
        Constrained,
        /// <summary>
        /// Polygon is 2, and Unconstrained, being 0, is what a default-initialized field holds.
        /// </summary>
        Polygon,
    }
}

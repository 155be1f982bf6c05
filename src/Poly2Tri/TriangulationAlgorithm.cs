/*
 * Lists triangulation algorithms; DTSweep is the only member and has value 0.
 */
namespace Poly2Tri
{
    public enum TriangulationAlgorithm
    {
        DTSweep
    }
}

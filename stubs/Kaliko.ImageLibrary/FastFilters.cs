// Replacement of the outside library Kaliko.ImageLibrary (no registry serves it):
// the fast unsharp mask the main form uses; here it does the same work as Filters.UnsharpMaskFilter.
namespace Kaliko.ImageLibrary.FastFilters
{
    public class FastUnsharpMaskFilter : Filters.UnsharpMaskFilter
    {
        public FastUnsharpMaskFilter(float radius, float amount, int threshold) : base(radius, amount, threshold) { }
    }
}

// Replacement of the outside library: the namespace the sources name in their using lines;
// a namespace only exists for them while it holds a type.
namespace Kaliko.ImageLibrary.Scaling
{
    public static class ScalingNamespace { }
}

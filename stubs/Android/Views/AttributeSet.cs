// Stand-in for Android.Util.IAttributeSet (Mono.Android): the layout attributes a view's constructor receives; the host's inflater passes null.
namespace Android.Util
{
    /// <summary>Attributes of a layout element.</summary>
    public interface IAttributeSet
    {
    }
}

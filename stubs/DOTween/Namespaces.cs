// Stands in for DOTween's DG.Tweening.Core and DG.Tweening.Plugins.Options namespaces, which Model_Ball names and does not use.
namespace DG.Tweening.Core
{
    internal static class Placeholder
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    internal static class Placeholder
    {
    }
}

// Stands in for the LITJson namespace, which Model_Language names and does not use.
namespace LITJson
{
    internal static class Placeholder
    {
    }
}

// Stands in for Easy Mobile's InAppPurchasing: ready once the runtime is initialised; nothing is ever bought.
namespace EasyMobile
{
    public static class InAppPurchasing
    {
        public static bool IsInitialized()
        {
            return RuntimeManager.IsInitialized();
        }
    }
}

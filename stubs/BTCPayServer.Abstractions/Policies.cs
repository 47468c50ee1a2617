// Stand-in for the host's authorization policy names.
namespace BTCPayServer.Client
{
    public static class Policies
    {
        public const string CanModifyStoreSettings = "CanModifyStoreSettings";
    }
}

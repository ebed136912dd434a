// Stand-in for the Spire.License library: it keeps the key that the caller sets. The key
// unlocks nothing here and none is made.
namespace Spire.License
{
    public static class LicenseProvider
    {
        internal static string Key { get; private set; }

        public static void SetLicenseKey(string key)
        {
            Key = key;
        }
    }
}

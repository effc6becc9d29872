namespace CommandQueueManager
{
    /// <summary>
    /// .NET 6 and later generate this class; for net48 it is written here with the same defaults.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }

    /// <summary>
    /// net48's KeyValuePair has no Deconstruct, which "foreach (var (id, order_id) in ...)" needs.
    /// </summary>
    internal static class KeyValuePairExtensions
    {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}

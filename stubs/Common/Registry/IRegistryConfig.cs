/*
 * Stand-in for the common utilities' settings store: reads and writes one string setting.
 */
namespace SnagitCommonDotNet.Registry
{
    public interface IRegistryConfig
    {
        string GetValue(StringItem item);
        void SetValue(StringItem item, string value);
    }
}

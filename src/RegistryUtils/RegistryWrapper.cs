/*
 * Registry.GetValue returns null for a missing key and the default for a missing value; the cast
 * throws on non-string data.
 */
using Microsoft.Win32;

namespace ZalsaRen.Integration.Sanction.RegistryUtils
{
    public class RegistryWrapper : IRegistry
    {
        public string ReadString(string keyName, string valueName, string defaultValue)
        {
            return (string) Registry.GetValue(keyName, valueName, defaultValue);
        }
    }
}

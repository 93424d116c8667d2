/*
 * Reads a string registry value by key name and value name, given a default value.
 */
namespace ZalsaRen.Integration.Sanction.RegistryUtils
{
    public interface IRegistry
    {
        string ReadString(string keyName, string valueName, string defaultValue);
    }
}

/*
 * Contract that turns any given name into a valid Sanction entity name.
 */
namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ISanctionNameValidator
    {
        string MakeValidEntityName(string name);
    }
}

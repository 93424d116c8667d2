/*
 * Typed list of log items, pairing EntityList behavior with the ILogItems contract.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class LogItems : EntityList<ILogItem>, ILogItems
    {
    }
}

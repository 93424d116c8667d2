/*
 * Contract to prompt for a file name and to save log items under a given name.
 */
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ILogWriter
    {
        string PromptForFileName();
        void Save(string fileName, ILogItems logItems);
    }
}

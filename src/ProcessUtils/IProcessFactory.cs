/*
 * Starts a process from a file name and an argument string, returning it as IProcess.
 */
namespace ZalsaRen.Integration.Sanction.ProcessUtils
{
    public interface IProcessFactory
    {
        IProcess StartProcess(string filename, string arguments);    
    }
}

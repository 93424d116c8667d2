using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ILog
    {
        ILogItems Items { get; }

        /// <summary>
        /// Asks for a file name and saves the items there; nothing is saved when no name is given.
        /// </summary>
        void Save();
    }
}

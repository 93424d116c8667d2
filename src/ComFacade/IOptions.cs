/*
 * Options passed with every exhibit and clip send, holding the error mode.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IOptions
    {
        SendToSanctionErrorMode ErrorMode { get; set; }
    }
}

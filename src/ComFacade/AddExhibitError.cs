/*
 * Reasons an exhibit can fail to be added; Unknown is first, so it is the default value.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public enum AddExhibitError
    {
        Unknown,
        FileDoesNotExist,
        FileNotAccessible,
        FileUnsupportedFormat
    }
}

/*
 * Identifies the caller; a send passes its Id with every item and its Name with exhibits and
 * clips.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ILinkedApplication
    {
        string Id { get; set; }

        string Name { get; set; }

        string NameFull { get; set; }

        uint WindowHandle { get; set; }
    }
}

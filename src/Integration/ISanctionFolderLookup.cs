/*
 * Contract that finds a folder by its name under a given parent folder type.
 */
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ISanctionFolderLookup
    {
        FindFolderResult FindFolder(string name, ParentFolderType parentFolderType);
    }
}

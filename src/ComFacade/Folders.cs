/*
 * Typed list of folders, pairing EntityList behavior with the IFolders contract.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class Folders : EntityList<IFolder>, IFolders
    {
    }
}

/*
 * Typed list of media paths, pairing EntityList behavior with the IMediaPaths contract.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class MediaPaths : EntityList<IMediaPath>, IMediaPaths
    {
    }
}

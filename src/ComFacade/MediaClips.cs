/*
 * Typed list of media clips, pairing EntityList behavior with the IMediaClips contract.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class MediaClips : EntityList<IMediaClip>, IMediaClips
    {
    }
}

using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// The system folders of a case; Media and Videos hold media folders, the others exhibit
    /// folders.
    /// </summary>
    [ComVisible(true)]
    public enum ParentFolderType
    {
        Captures,
        Documents,
        Exhibits,
        Images,
        Media,
        TextClips,
        Timelines,
        VideoStills,
        Videos
    }
}

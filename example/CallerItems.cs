/*
 * Plain property bags that implement the facade's item interfaces, so the example can build
 * folders, exhibits, pages, media paths, clips and transcripts and hand them to the send. The
 * objects refer to one another by reference: an exhibit holds a Folder instance and an
 * IExhibitPages list, and a transcript holds an IMediaClips list. None of them checks its values;
 * the library reads them only when Send runs.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace Example
{
    // The calling application's items, handed to the library through its item interfaces.

    public class Folder : IFolder
    {
        public string Name { get; set; }
        public ParentFolderType ParentFolderType { get; set; }
    }

    public class ExhibitPage : IExhibitPage
    {
        public string Filename { get; set; }
    }

    public class Exhibit : IExhibit
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IFolder Folder { get; set; }
        public string ExhibitNumber { get; set; }
        public string ExhibitNumberTrial { get; set; }
        public string Filename { get; set; }
        public string BatesBegin { get; set; }
        public string BatesEnd { get; set; }
        public bool PromptOnDuplicate { get; set; }
        public IExhibitPages Pages { get; set; }
        /// <summary>
        /// Drops only the page list; every other property keeps its value.
        /// </summary>
        public void Clear() { Pages = null; }
    }

    public class MediaPath : IMediaPath
    {
        public string Path { get; set; }
        public bool IncludeSubFolders { get; set; }
    }

    public class MediaClip : IMediaClip
    {
        /// <summary>
        /// Settable here although the interface exposes only a getter, so the caller can assign the
        /// id.
        /// </summary>
        public string Id { get; set; }
        public int StartPage { get; set; }
        public int StartLine { get; set; }
        public int EndPage { get; set; }
        public int EndLine { get; set; }
        public int StartTimeCode { get; set; }
        public int EndTimeCode { get; set; }
        public string Description { get; set; }
        public string ExhibitNumber { get; set; }
        public string ExhibitNumberTrial { get; set; }
        public bool PromptOnDuplicate { get; set; }
    }

    public class Transcript : ITranscript
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public DateTime AdmitDate { get; set; }
        public string ExhibitNumber { get; set; }
        public string ExhibitNumberTrial { get; set; }
        public string Filename { get; set; }
        public string Signature { get; set; }
        public bool PromptOnDuplicate { get; set; }
        /// <summary>
        /// A null or empty list makes the send skip clips for this transcript.
        /// </summary>
        public IMediaClips MediaClips { get; set; }
    }
}

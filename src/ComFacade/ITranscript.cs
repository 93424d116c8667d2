using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ITranscript
    {
        string Name { get; set; }

        string Description { get; set; }

        DateTime Date { get; set; }

        DateTime AdmitDate { get; set; }

        string ExhibitNumber { get; set; }

        string ExhibitNumberTrial { get; set; }

        string Filename { get; set; }

        /// <summary>
        /// A GUID as text; the transcript already in the case is found by it.
        /// </summary>
        string Signature { get; set; }

        bool PromptOnDuplicate { get; set; }

        IMediaClips MediaClips { get; set; }
    }
}

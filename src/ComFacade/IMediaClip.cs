/*
 * A span of a transcript from StartPage and StartLine to EndPage and EndLine, with its video time
 * codes. Clips are sent only after their transcript was sent and got a case id. Id is read-only
 * here, so the implementing class decides how it is set.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IMediaClip
    {
        string Id { get; }

        int StartPage { get; set; }

        int StartLine { get; set; }

        int EndPage { get; set; }

        int EndLine { get; set; }

        /// <summary>
        /// -1 in both time codes marks a clip without synchronized video.
        /// </summary>
        int StartTimeCode { get; set; }

        int EndTimeCode { get; set; }

        string Description { get; set; }

        string ExhibitNumber { get; set; }

        string ExhibitNumberTrial { get; set; }

        bool PromptOnDuplicate { get; set; }
    }
}

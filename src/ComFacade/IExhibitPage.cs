/*
 * Names the file that supplies one page of an exhibit.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IExhibitPage
    {
        string Filename { get; set; }
    }
}

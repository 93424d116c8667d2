/*
 * Index-addressed list of an exhibit's page files, filled by the caller through Add.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IExhibitPages
    {
        int Count { get; }

        IExhibitPage this[int index] { get; }

        void Add(IExhibitPage item);
    }
}

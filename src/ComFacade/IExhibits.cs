/*
 * Index-addressed list of exhibits that a send processes after all folders and transcripts.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IExhibits
    {
        int Count { get; }

        IExhibit this[int index] { get; }

        void Add(IExhibit item);
    }
}

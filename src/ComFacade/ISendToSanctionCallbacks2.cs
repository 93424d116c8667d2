using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// Callbacks that may also take over the error of an exhibit that could not be added.
    /// </summary>
    [ComVisible(true)]
    public interface ISendToSanctionCallbacks2 : ISendToSanctionCallbacks
    {
        /// <summary>
        /// Sets handleErrorInternally to true when the caller handles the error itself; the error is
        /// then neither counted nor logged.
        /// </summary>
        void AddExhbitErrorNotify(IExhibit exhibit, AddExhibitError error, string message, out bool handleErrorInternally);
    }
}

using System;
using System.Windows.Forms;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// The calling application's main window, as the owner of the dialogs this library shows.
    /// </summary>
    public class WindowHandleWrapper : IWin32Window
    {
        private readonly ILinkedApplication linkedApplication;

        public WindowHandleWrapper(ILinkedApplication linkedApplication)
        {
            this.linkedApplication = linkedApplication;
        }

        public IntPtr Handle
        {
            get { return new IntPtr(linkedApplication.WindowHandle); }
        }
    }
}

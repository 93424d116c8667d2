/*
 * Contract for sending one exhibit for a linked application with options and a shared send result,
 * returning a Guid; callbacks are supplied through a property.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IExhibitSender
    {
        ISendToSanctionCallbacks Callbacks { get; set; }

        System.Guid SendExhibit(String appId, string appName, IExhibit exhibit,
                                IOptions options, ISendResult sendResult);
    }
}

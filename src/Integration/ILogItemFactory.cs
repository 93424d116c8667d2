/*
 * Contract that builds an ILogItem from a message and its details.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ILogItemFactory
    {
        ILogItem Create(String message, String details);
    }
}

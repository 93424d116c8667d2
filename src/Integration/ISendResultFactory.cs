/*
 * Abstracts how an ISendResult is obtained, so callers never construct one.
 */
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ISendResultFactory
    {
        ISendResult Create();
    }
}

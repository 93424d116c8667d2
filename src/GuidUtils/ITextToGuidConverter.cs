/*
 * Contract for turning either a textual GUID or arbitrary text into a Guid.
 */
using System;

namespace ZalsaRen.Integration.Sanction.GuidUtils
{
    public interface ITextToGuidConverter
    {
        Guid ConvertTextGuidToGuid(string textGuid);
        Guid ConvertToGuid(string text);
    }
}

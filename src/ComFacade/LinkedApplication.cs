/*
 * Holds the linked application's id, short and full names, and window handle, all freely settable.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class LinkedApplication : ILinkedApplication
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string NameFull { get; set; }

        public uint WindowHandle { get; set; }
    }
}

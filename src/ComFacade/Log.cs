using ZalsaRen.Integration.Sanction.Integration;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// The error log of one send; the writer chooses where and how it is saved.
    /// </summary>
    public class Log : ILog
    {
        private readonly ILogWriter logWriter;

        public Log(ILogItems items, ILogWriter logWriter)
        {
            Items = items;
            this.logWriter = logWriter;
        }

        public ILogItems Items { get; private set; }

        public void Save()
        {
            string fileName = logWriter.PromptForFileName();

            if (!string.IsNullOrEmpty(fileName))
            {
                logWriter.Save(fileName, Items);
            }
        }
    }
}

/*
 * Writes send-error log items to a CSV file the user chooses, doing all file work through the
 * file-operations abstraction. PromptForFileName offers the desktop as the default folder, with
 * CSV and all-files filters. Save formats each item as a two-column quoted row and writes the
 * whole text in one call.
 */
namespace ZalsaRen.Integration.Sanction.Integration
{
    using System.Text;

    using ZalsaRen.Integration.Sanction.FileUtils;
    using ZalsaRen.Integration.Sanction.ComFacade;

    public class LogWriterCsv : ILogWriter
    {
        public LogWriterCsv(IFileOperations fileOperations)
        {
            this.fileOperations = fileOperations;
        }

        public string PromptForFileName()
        {
            var defaultFolder = this.GetDesktopFolder();

            return this.PromptForFilename(
                PromptForFileNameCaption,
                defaultFolder,
                PromptForFileNameDefaultFileName,
                PromptForFileNameDefaultFileFilter);
        }

        public void Save(string fileName, ILogItems logItems)
        {
            var logText = this.GetLogText(logItems);
            this.WriteLogText(fileName, logText);
        }

        private const string PromptForFileNameCaption = "Save Send to Sanction Errors";
        private const string PromptForFileNameDefaultFileFilter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
        private const string PromptForFileNameDefaultFileName = "Send to Sanction Errors";

        private readonly IFileOperations fileOperations;

        private string GetDesktopFolder()
        {
            return this.fileOperations.GetDesktopFolder();
        }

        /// <summary>
        /// Doubles embedded quotes, as CSV requires, so a"b becomes a""b. A null Message or Details
        /// throws here, because Replace is called on it.
        /// </summary>
        private string DoubleQuoteText(string text)
        {
            return text.Replace("\"", "\"\"");
        }

        private string GetLogItemText(ILogItem logItem)
        {
            var message = this.DoubleQuoteText(logItem.Message);
            var details = this.DoubleQuoteText(logItem.Details);

            // Wrapping each field in quotes keeps commas and line breaks inside one cell. Example:
            // message x and details y"z give the row "x","y""z".
            return string.Format("\"{0}\",\"{1}\"", message, details);
        }

        /// <summary>
        /// Each row ends with AppendLine's newline, no header row is written, and zero items
        /// produce an empty string.
        /// </summary>
        private string GetLogText(ILogItems logItems)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < logItems.Count; i++)
            {
                var text = this.GetLogItemText(logItems[i]);
                sb.AppendLine(text);
            }

            return sb.ToString();
        }

        private string PromptForFilename(string caption, string defaultFolder, string defaultFileName,
            string fileFilter)
        {
            return this.fileOperations.PromptForFileName(
                caption, defaultFolder, defaultFileName, fileFilter);
        }

        private void WriteLogText(string filename, string logText)
        {
            this.fileOperations.WriteAllText(filename, logText);
        }
    }
}

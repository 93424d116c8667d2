namespace ZalsaRen.Integration.Sanction.FileUtils
{
    /// <summary>
    /// File system calls and the save-file prompt, behind an interface so they can be substituted.
    /// </summary>
    public interface IFileOperations
    {
        bool FileExists(string fileName);

        string GetDesktopFolder();

        /// <summary>
        /// Returns the chosen file name, or null when the user cancels.
        /// </summary>
        string PromptForFileName(string caption, string defaultFolder, string defaultFileName, string fileFilter);

        void WriteAllText(string fileName, string text);
    }
}

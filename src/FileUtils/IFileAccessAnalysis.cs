namespace ZalsaRen.Integration.Sanction.FileUtils
{
    public interface IFileAccessAnalysis
    {
        /// <summary>
        /// True when opening the file for reading is refused.
        /// </summary>
        bool AccessDeniedToFile(string fileName);
    }
}

using System;
using System.IO;

namespace ZalsaRen.Integration.Sanction.FileUtils
{
    public class FileAccessAnalysis : IFileAccessAnalysis
    {
        /// <summary>
        /// Only a refusal counts; a file that is missing or can't be opened for another reason
        /// is not reported as denied.
        /// </summary>
        public bool AccessDeniedToFile(string fileName)
        {
            try
            {
                using (File.OpenRead(fileName))
                {
                    return false;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

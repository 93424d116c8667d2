/*
 * Wraps the file system and a save dialog behind IFileOperations: it checks whether a file exists,
 * gives the desktop folder, writes text and asks the user for a save path. The dialog is owned by
 * the given window unless that window's handle is zero.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalsaRen.Integration.Sanction.FileUtils
{
    public class FileOperations : IFileOperations
    {
        private readonly IWin32Window owner;

        public FileOperations(IWin32Window owner)
        {
            this.owner = owner;
        }

        public bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }

        public string GetDesktopFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        public string PromptForFileName(string caption, string defaultFolder, string defaultFileName, string fileFilter)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = caption;
                dialog.InitialDirectory = defaultFolder;
                dialog.FileName = defaultFileName;
                dialog.Filter = fileFilter;

                // Returns the chosen path only when the user confirms with OK; cancelling or
                // closing the dialog gives null.
                return dialog.ShowDialog(owner.Handle == IntPtr.Zero ? null : owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public void WriteAllText(string fileName, string text)
        {
            File.WriteAllText(fileName, text);
        }
    }
}

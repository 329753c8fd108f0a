using System.Drawing;
using System.IO;
using IMAPI2.Interop;

namespace Interop
{
    /// <summary>
    /// A file or folder in the burner panel's list, with the path it takes in the disc image.
    /// FileLoc is the source path, by which the list keeps each item once.
    /// </summary>
    internal class FileItem : IFileItem
    {
        public readonly string FileLoc;
        public readonly string TargetPath;
        private Image icon;

        public FileItem(string source, string target)
        {
            this.FileLoc = source;
            this.TargetPath = target;
        }

        public string GetName()
        {
            return Path.GetFileName(this.FileLoc);
        }

        public string GetPath()
        {
            return this.FileLoc;
        }

        /// <summary>A folder counts nothing itself; its files are items of their own.</summary>
        public long GetSize()
        {
            return File.Exists(this.FileLoc) ? new FileInfo(this.FileLoc).Length : 0;
        }

        public Image GetIcon()
        {
            if (this.icon == null && File.Exists(this.FileLoc))
            {
                this.icon = Icon.ExtractAssociatedIcon(this.FileLoc).ToBitmap();
            }
            return this.icon;
        }

        /// <summary>Puts the item into the image under its target path.</summary>
        public bool IsIncluded(IFsiDirectoryItem directory, Status status)
        {
            if (Directory.Exists(this.FileLoc))
            {
                directory.AddDirectory(this.TargetPath);
            }
            else
            {
                directory.AddFile(this.TargetPath, File.OpenRead(this.FileLoc));
            }
            return true;
        }

        public override string ToString()
        {
            return this.GetName();
        }
    }

    /// <summary>A single file added to a folder of the image; it keeps its own name there.</summary>
    internal sealed class ListItem : FileItem
    {
        public ListItem(string source, string targetFolder)
            : base(source, Path.Combine(targetFolder, Path.GetFileName(source)))
        {
        }
    }
}

/*
 * Fills the panel's FileList box with entries for one file, or for a folder and every file beneath
 * it, and skips any entry whose FileLoc matches one already listed. The nested state classes carry
 * a path and the owning panel, and their methods read and append to the owner's FileList directly.
 * Three private methods empty the list.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Interop
{
	public sealed partial class DashboardPanel : System.Windows.Forms.UserControl
	{
        #region Private fields...
        private System.Windows.Forms.ListBox FileList;

        #endregion

        private void ClearListItems()
        {
            this.FileList.Items.Clear();
        }

        /// <summary>
        /// Empties the list exactly as ClearListItems does; nothing is added back here.
        /// </summary>
        private void ReloadListItems()
        {
            this.FileList.Items.Clear();
        }

        private void ResetListItems()
        {
            this.FileList.Items.Clear();
        }

        /// <summary>
        /// FilePath and Owner must both be set before AddItemIfAbsent runs, since it builds the
        /// item from FilePath and dereferences Owner.
        /// </summary>
        private sealed class SingleItemState
        {
            public string FilePath;
            public DashboardPanel Owner;

            internal void AddItemIfAbsent()
            {
                ListItem newItem = new ListItem(FilePath, StringResources.GetString(8844));
                bool found = false;
                // Duplicates are judged by FileLoc alone and only against ListItem entries; the
                // scan keeps going after a match.
                foreach (object o in this.Owner.FileList.Items)
                {
                    if (o is ListItem && (o as ListItem).FileLoc == newItem.FileLoc)
                        found = true;
                }
                if (!found)
                {
                    this.Owner.FileList.Items.Add(newItem);
                }
            }
        }

        private sealed class FolderScanState
        {
            public string FolderPath;
            public DashboardPanel Owner;

            internal void AddFolderFiles()
            {
                // The folder's own entry is added before its files, under its name combined with
                // resource 8844.
                FileItem folderItem = new FileItem(FolderPath, Path.Combine(StringResources.GetString(8844), Path.GetFileName(FolderPath)));
                bool found = false;
                foreach (object o in this.Owner.FileList.Items)
                {
                    if (o is FileItem && (o as FileItem).FileLoc == folderItem.FileLoc)
                        found = true;
                }
                if (!found)
                {
                    this.Owner.FileList.Items.Add(folderItem);
                }

                // Subfolders are searched too; if this throws, the folder entry has already been
                // added.
                string[] files = Directory.GetFiles(FolderPath, StringResources.GetString(3957), SearchOption.AllDirectories);
                Uri folderUri = new Uri(FolderPath);
                foreach (string file in files)
                {
                    Uri fileUri = new Uri(file);
                    // A base Uri without a trailing separator counts as a file, so for folder C:\a
                    // and file C:\a\b\c.txt the relative path is a/b/c.txt and keeps the folder
                    // name; unescaping turns %20 back into a space.
                    string relativePath = Uri.UnescapeDataString(folderUri.MakeRelativeUri(fileUri).ToString());
                    string targetPath = relativePath.Replace(StringResources.GetString(36501), Path.DirectorySeparatorChar.ToString());
                    // Files keep their relative paths under the same root, so files with the same
                    // name in different subfolders stay distinct.
                    FileItem fileItem = new FileItem(file, Path.Combine(StringResources.GetString(8844), targetPath));
                    found = false;
                    foreach (object o in this.Owner.FileList.Items)
                    {
                        if (o is FileItem && (o as FileItem).FileLoc == fileItem.FileLoc)
                            found = true;
                    }
                    if (!found)
                    {
                        this.Owner.FileList.Items.Add(fileItem);
                    }
                }
            }
        }
    }
}

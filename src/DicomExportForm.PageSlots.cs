/*
 * Loads the settings of three page slots from an INI file, then lays them out. InitializeItems
 * reads every field of each slot from one section of the file at folderPath, with keys that join
 * the slot number to a per-field suffix and a resource string or GetDataFolder() passed as the
 * default. It fills pageSlots and only then calls LayoutBrowsers, so layout sees all three slots
 * populated.
 */
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        /// <summary>
        /// Each call replaces pageSlots with a new array. If a stored value fails to parse, the
        /// parse call throws, later entries keep their default values, and LayoutBrowsers is not
        /// reached.
        /// </summary>
        private void InitializeItems()
        {
            pageSlots = new DicomExportForm.DisplayOptions[3];
            // Slot numbers run from 1 to 3 because they are part of the key names. Slot 1 is
            // stored at pageSlots[0] and slot 3 at pageSlots[2].
            for (int index = 1; index <= 3; index++)
            {
                DicomExportForm.DisplayOptions slot, options;
                // DisplayOptions is a value type, so default gives zeroed fields that the
                // following lines overwrite one by one.
                options = default(DicomExportForm.DisplayOptions);
                // Every key is the slot number followed by a field suffix, so slot 2 reads keys
                // that begin with "2". All fields come from the section named by resource 7172.
                options.Visible = bool.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7282)), StringResources.GetString(624)));
                options.Spacing = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7307)), StringResources.GetString(4685)));
                options.PrinterName = IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7330)), StringResources.GetString(7353));
                options.Width = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7398)), StringResources.GetString(7419)));
                // float.Parse and int.Parse use the current culture, so stored numbers must match
                // its number format.
                options.PaperWidth = float.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7422)), StringResources.GetString(7443)));
                options.PaperHeight = float.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7450)), StringResources.GetString(7473)));
                options.Locked = bool.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7482)), StringResources.GetString(624)));
                options.Opacity = float.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7491)), StringResources.GetString(7510)));
                options.Height = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7523)), StringResources.GetString(7419)));
                options.X = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7530)), StringResources.GetString(7419)));
                options.Y = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7553)), StringResources.GetString(4685)));
                options.Expanded = bool.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7564)), StringResources.GetString(497)));
                options.Selected = bool.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7601)), StringResources.GetString(624)));
                // ButtonText's default is computed by GetDataFolder() on each call rather than
                // taken from a resource string.
                options.ButtonText = IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7626)), GetDataFolder());
                options.TitleText = IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7663)), StringResources.GetString(7353));
                options.HintText = IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7684)), StringResources.GetString(7707));
                options.TemplatePath = IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(index, StringResources.GetString(7714)), "");
                // This key has a different shape from the others: a prefix, then the slot number,
                // then a suffix.
                options.Padding = int.Parse(IniFile.ReadIniValue(folderPath, StringResources.GetString(7172), string.Concat(StringResources.GetString(7739), index, StringResources.GetString(7746)), StringResources.GetString(7757)));
                // The assignment copies the whole struct into the array element.
                slot = options;
                pageSlots[index - 1] = slot;
            }
            // Called after the loop so that layout reads the three freshly loaded slots.
            LayoutBrowsers();
        }
    }
}

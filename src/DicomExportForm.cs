namespace Interop;

public sealed partial class DicomExportForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private void LoadConfiguration()
    {
        // When no file exists at folderPath, a stream is opened and closed at once so an empty
        // settings file exists before any value is written to it.
        if (!HolderSeventeen.Invoke(folderPath))
        {
            using (var stream = FileOpener.Invoke(folderPath))
            {
            }
        }

        SharedInstance59.Invoke(InstanceHolder032.Invoke(AppLocation.Invoke(), StringResources.GetString(6684), ""));
        InitializeItems();
        Dispatch(41, global::System.Array.Empty<string>());
        // Set only after the lists are filled. ValidateAndSave writes nothing until this is true,
        // so a save during loading cannot overwrite stored values.
        isLoaded = true;
        ComboSelector.Call(defaultComboBox, 0);
    }

    private bool ValidateAndSave()
    {
        // The host text is rewritten into the box before the empty check, so the check and the
        // saved value see the same text.
        Psi.Call(hostTextBox, InstanceHolder032.Invoke(ManifestHolder.Call(TabPageTextProvider.Call(hostTextBox)), StringResources.GetString(6709), ""));
        if (Badge.Call(TabPageTextProvider.Call(hostTextBox), ""))
        {
            global::System.Windows.Forms.DialogResult dr = SharedInstance60.Invoke(StringResources.GetString(6712));
            bool ok = SharedInstance16.Call(hostTextBox);
            return false;
        }

        // The name box must parse into parsedValue. On failure its text is cleared, it gets focus
        // again, and nothing is written.
        if (!Border.Invoke(ManifestHolder.Call(TabPageTextProvider.Call(nameTextBox)), ref parsedValue))
        {
            global::System.Windows.Forms.DialogResult dr = SharedInstance60.Invoke(StringResources.GetString(6741));
            Psi.Call(nameTextBox, "");
            bool ok = SharedInstance16.Call(nameTextBox);
            return false;
        }

        // Before loading completes, validation still runs but no key is written, and the method
        // still returns true.
        if (isLoaded)
        {
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6789), ManifestHolder.Call(TabPageTextProvider.Call(hostTextBox)));
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6804), ManifestHolder.Call(TabPageTextProvider.Call(nameTextBox)));
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6823), DefaultStringProvider.Invoke());

            bool flag = CheckStateReader.Call(minimizeCheckBox);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6861), BindingHost.Invoke(ref flag));
            flag = FileHost.Call(firstRadioButton);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6880), BindingHost.Invoke(ref flag));
            flag = FileHost.Call(networkRadio);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6909), BindingHost.Invoke(ref flag));

            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6953), SharedStateHolder11.Call(Zephyr.Call(defaultComboBox)));
            flag = CheckStateReader.Call(toggleCheckBox);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6974), BindingHost.Invoke(ref flag));
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6991), Grid.Invoke(ref idleThreshold));
            flag = CheckStateReader.Call(autoStartCheckBox);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7016), BindingHost.Invoke(ref flag));

            int number = Sentinel01.Call(deviceComboBox);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7037), Grid.Invoke(ref number));
            number = SelectedIndexProvider.Call(numericUpDown);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7066), Grid.Invoke(ref number));
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7099), SharedInstance55.Invoke(SharedInstance48.Call(folderCombo)));

            global::System.Drawing.Rectangle bounds = Sentinel08.Call(ScreenAccessor.Invoke());
            object height = RectHeightProvider.Invoke(ref bounds);
            string separator = StringResources.GetString(7130);
            bounds = Sentinel08.Call(ScreenAccessor.Invoke());
            // The window position is kept in one key as two values joined by a separator, so a
            // reader must split it in the same order.
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7117), InstanceHolder16.Invoke(height, separator, RectTopProvider.Invoke(ref bounds)));

            number = InstanceHolder125.Call(mainSplitter);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7133), Grid.Invoke(ref number));
            number = InstanceHolder125.Call(innerSplitter);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7146), Grid.Invoke(ref number));
            number = InstanceHolder125.Call(lowerSplitter);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7159), Grid.Invoke(ref number));

            number = Sentinel01.Call(selectorCombo);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7172), StringResources.GetString(7189), Grid.Invoke(ref number));
            // Only the first element of the split selection text is stored.
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7172), StringResources.GetString(7208), AccessHost.Call(SharedStateHolder11.Call(Zephyr.Call(colorModeCombo)), Pivot.Invoke(StringResources.GetString(7225)))[0]);

            // Each column adds the separator and then its width, so the string starts with a
            // leading separator.
            string widths = "";
            global::System.Collections.IEnumerator previewColumns = SingletonHolder51.Call(ClockSlot.Call(previewGrid));
            try
            {
                while (SharedInstance75.Call(previewColumns))
                {
                    global::System.Windows.Forms.DataGridViewColumn column = (global::System.Windows.Forms.DataGridViewColumn)MetadataSlot.Call(previewColumns);
                    widths = InstanceHolder16.Invoke(widths, StringResources.GetString(785), HolderEight.Call(column));
                }
            }
            finally
            {
                // Disposes the enumerator the same way foreach would, even if a width lookup
                // throws.
                if (previewColumns is global::System.IDisposable disposable)
                    SharedInstance80.Call(disposable);
            }

            // Drops one leading character, which removes the separator only when it is a single
            // character. For widths 80 and 120 with a one-character separator, the stored value is
            // "80", separator, "120".
            widths = InstanceHolder08.Call(widths, 1);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7228), widths);

            widths = "";
            global::System.Collections.IEnumerator destinationColumns = SingletonHolder51.Call(ClockSlot.Call(destinationGrid));
            try
            {
                while (SharedInstance75.Call(destinationColumns))
                {
                    global::System.Windows.Forms.DataGridViewColumn column = (global::System.Windows.Forms.DataGridViewColumn)MetadataSlot.Call(destinationColumns);
                    widths = InstanceHolder16.Invoke(widths, StringResources.GetString(785), HolderEight.Call(column));
                }
            }
            finally
            {
                if (destinationColumns is global::System.IDisposable disposable)
                    SharedInstance80.Call(disposable);
            }

            widths = InstanceHolder08.Call(widths, 1);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7255), widths);
            // The logger takes the saved host text as its file name only after every key has been
            // written.
            InstanceHolder71.Call(Logger, LogFileName = ManifestHolder.Call(TabPageTextProvider.Call(hostTextBox)));
        }

        return true;
    }
}

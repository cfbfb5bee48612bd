using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// Easy in use class for translating .NET Windows programms.
/// </summary>
class Lang
{
    /// <summary>
    /// The name of the internal language.
    /// </summary>
    public const string DefaultLanguageName = "Deutsch (intern)";

    /// <summary>
    /// Fills the menu mnuItem with a list of all languages in the language folder.
    /// Each item for itself will then trigger the procedure that is passed to onClick.
    /// With this procedure, the selected language name can be retrieved like this:
    /// string sLanguageName = ((ToolStripMenuItem)sender).Tag.ToString();
    /// </summary>
    public static void UpdateLanguageListMenu(ToolStripMenuItem mnuItem, EventHandler onClick)
    {
        string sName;
        ToolStripItem tsiItem;
        string[] sFiles = null;

        // Cleared first so that calling this again after a language change rebuilds the list
        // instead of appending duplicates.
        mnuItem.DropDownItems.Clear();

        // Add menu item for the default language
        tsiItem = mnuItem.DropDownItems.Add(DefaultLanguageName, null, onClick);
        ((ToolStripMenuItem)tsiItem).Checked = (CurrentLanguage == DefaultLanguageName);

        // If the folder cannot be listed, the exception is swallowed and the menu keeps only the
        // default entry.
        try
        {
            // Get alle language file names
            sFiles = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);

            foreach (string sLanguageFile in sFiles)
            {
                // Get language name from the language file name
                sName = sLanguageFile.Substring(0, sLanguageFile.Length - 4);
                // After the 4-character ".lng" extension is cut off, this keeps the text after the
                // last separator. With no separator, LastIndexOf gives -1 and the whole name
                // stays. "C:\Lang\English.lng" becomes "English".
                sName = sName.Substring(sName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                // Add item
                tsiItem = mnuItem.DropDownItems.Add(sName, null, onClick);
                ((ToolStripMenuItem)tsiItem).Checked = (sName == CurrentLanguage);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Shows a list of all languages in the language folder in a given combo box.
    /// </summary>
    public static void UpdateLanguageListComboBox(ComboBox cmbComboBox)
    {
        string sName;
        string[] sFiles = null;

        cmbComboBox.Items.Clear();

        // Add item for the default language
        cmbComboBox.Items.Add(DefaultLanguageName);

        // As in the menu, a listing failure leaves only the default entry.
        try
        {
            // Get alle language file names
            sFiles = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);

            foreach (string sLanguageFile in sFiles)
            {
                // Get language name from the language file name
                sName = sLanguageFile.Substring(0, sLanguageFile.Length - 4);
                sName = sName.Substring(sName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                // Add item
                cmbComboBox.Items.Add(sName);
            }
        }
        catch
        {
        }

        // Select the item representing the current language
        int iCurrentIndex = cmbComboBox.Items.IndexOf(CurrentLanguage);

        // IndexOf returns -1 when the current language has no file or is still empty, so the
        // default entry at index 0 is selected instead.
        if (iCurrentIndex < 0 || iCurrentIndex >= cmbComboBox.Items.Count)
        {
            iCurrentIndex = 0;
        }

        // Setting SelectedIndex raises SelectedIndexChanged for any handler already attached.
        cmbComboBox.SelectedIndex = iCurrentIndex;
    }

    /// <summary>
    /// Loads a language file with the given name from the language folder.
    /// </summary>
    public static bool LoadLanguage(string sLanguageName)
    {
        string sLine;
        string sId;
        string sString;

        // Reset before any early return, so that a failed load leaves the default language marked
        // as current.
        CurrentLanguage = DefaultLanguageName;

        // Build the path to the language file
        string sLanguageFile = LanguagePath + sLanguageName + ".lng";

        // Clear the hash table with the current language strings
        htLanguage.Clear();

        // Check if language file exists
        if (!File.Exists(sLanguageFile)) return false;

        // Read the language file to the hash table with the language strings
        try
        {
            StreamReader srIni = new StreamReader(sLanguageFile);

            while (!srIni.EndOfStream)
            {
                // Only leading whitespace is trimmed. Indented comment lines are still recognised,
                // and trailing spaces of a value are kept.
                sLine = srIni.ReadLine().TrimStart();

                // Check if line is empty or a comment
                if (sLine != "" && !sLine.StartsWith("#") && !sLine.StartsWith("//") && !sLine.StartsWith("'"))
                {
                    // Extract id and value
                    int iPos = sLine.IndexOf('=');

                    // Lines without '=' are ignored. Only the first '=' splits, so a value may
                    // itself contain '='.
                    if (iPos >= 0)
                    {
                        // The id is not trimmed: "Title = Text" stores the id "Title " with a
                        // trailing space.
                        sId = sLine.Substring(0, iPos);
                        // Leading spaces of the value are dropped here. Write "\s" to begin a
                        // value with a space, since escapes are expanded after trimming.
                        sString = sLine.Substring(iPos + 1).TrimStart();
                        sString = FormatLangStr(sString);

                        try
                        {
                            // Hashtable.Add throws on a duplicate id. The exception is swallowed,
                            // so the first occurrence of an id wins.
                            htLanguage.Add(sId, sString);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            srIni.Close();
        }
        catch
        {
            return false;
        }

        // Set only after the whole file has been read.
        CurrentLanguage = sLanguageName;
        return true;
    }

    /// <summary>
    /// Gets the language string with the given id.
    /// The default value is returned when there is no such id in the language file.
    /// </summary>
    public static string GetStr(string sId, string sDefault)
    {
        // Also taken when a loaded file had no valid entries, since the table is then empty.
        if (htLanguage.Count < 1)
        {
            // Ohne eine geladene Sprache wird der Standard zurückgeben
            return FormatLangStr(sDefault);
        }
        else
        {
            // The Hashtable indexer returns null for a missing id rather than throwing. Loaded
            // strings were already expanded at load time; only defaults are expanded on each call.
            string sText = (string)htLanguage[sId];

            if (sText == null)
                return FormatLangStr(sDefault);
            else
                return sText;
        }
    }

    /// <summary>
    /// Similar to Lang.GetStr() but supports parameters that will be inserted like in string.Format().
    /// Use the null character '\0' inside the parameter list to separate each parameter.
    /// Use "{{}" to represent '{' and "{}}" to represent '}' in the language string and as parameter list.
    /// </summary>
    public static string GetStr(string sId, string sDefault, string sParams)
    {
        string sText = GetStr(sId, sDefault);

        // Protect special sequences "{{}" und "{}}" from later string replacements
        sText = sText.Replace("{{}", "\x01");
        // The placeholders keep escaped braces from forming "{n}" during substitution. "{{}0{}}"
        // becomes "\x01", "0", "\x02", survives the loop, and is restored to "{0}".
        sText = sText.Replace("{}}", "\x02");

        // Split parameter list by '\0'
        string[] saParams = sParams.Split('\0');

        // For each parameter exchange a "{x}" with the parameter number x by the value of the parameter
        if (saParams.Length > 0)
        {
            // A parameter's position in the list is its number: "a\0b" fills {0} with "a" and {1}
            // with "b". Placeholders without a parameter stay unchanged, and an empty list still
            // yields one empty parameter for {0}.
            for (int iCounter = 0; iCounter < saParams.Length; iCounter++)
            {
                sText = sText.Replace("{" + iCounter.ToString() + "}", saParams[iCounter]);
            }
        }

        // Restore special sequences "{{}" und "{}}"
        sText = sText.Replace("\x01", "{");
        sText = sText.Replace("\x02", "}");

        return sText;
    }

    /// <summary>
    /// Exchangte escape sequences with `their character representation.
    /// </summary>
    private static string FormatLangStr(string sString)
    {
        // "\s" lets a value start with a space despite the TrimStart in LoadLanguage. No
        // replacement produces a backslash, so their order does not matter.
        sString = sString.Replace("\\s", " ");
        sString = sString.Replace("\\r", "\r");
        sString = sString.Replace("\\n", "\n");
        sString = sString.Replace("\\t", "\t");
        // "A\wB" becomes "A", CR, LF, "B".
        sString = sString.Replace("\\w", "\r\n");

        return sString;
    }

    /// <summary>
    /// Gets all file names from the given folder (and, depending on soSearchOption, its subfolders) that match sFileMask.
    /// Unlike the original Directory.GetFiles() method only file names that match sFileMask exactly are returned.
    /// </summary>
    public static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
    {
        string[] saReturn = new string[0];

        // Get all files
        saReturn = Directory.GetFiles(sPath, sFileMask, soSearchOption);

        // Return if zero files
        if (saReturn.Length == 0) return saReturn;

        // Create Regex mask
        sFileMask = sFileMask.Replace("*", ".*");
        sFileMask = sFileMask.Replace("?", ".?");
        // Directory.GetFiles with a three-letter extension such as "*.lng" also returns longer
        // ones such as ".lngx". The anchored pattern drops those. "*.lng" becomes "^.*.lng$",
        // matched against the full path, so the leading ".*" also covers the folder part. "?"
        // becomes ".?", which also accepts no character.
        sFileMask = "^" + sFileMask + "$";

        // Create Regex object
        Regex rMask = new Regex(sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        // Store all Regex matches in an ArrayList
        ArrayList aList = new ArrayList();

        foreach (string sItem in saReturn)
        {
            if (rMask.IsMatch(sItem)) aList.Add(sItem);
        }

        // Convert ArrayList to string array
        return (string[])aList.ToArray(typeof(string));
    }

    private static Hashtable htLanguage = new Hashtable();
    /// <summary>
    /// Must end with a path separator, because LoadLanguage appends the name directly: "C:\Lang\" +
    /// "English" + ".lng".
    /// </summary>
    public static string LanguagePath = "";
    /// <summary>
    /// Starts empty, so no menu item is checked until LoadLanguage has run.
    /// </summary>
    public static string CurrentLanguage = "";
}

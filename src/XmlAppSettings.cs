using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

class XmlAppSettings
{
    /// <summary>
    /// The element that all paths are resolved from; it stays null until a load succeeds in finding
    /// a document element or CreateRootNode runs.
    /// </summary>
    private XmlNode privRootNode;
    private XmlDocument privXML = new XmlDocument();
	/// <summary>
	/// Written by SetValue(bool), and accepted by GetValueBool alongside its fixed true words.
	/// </summary>
	public string privTrueValue = "1";
	public string privFalseValue = "0";


	public XmlAppSettings()
	{
		CreateXmlDelaration("utf-8");
	}

/// <summary>
/// When the file can't be read or its root has no children, a declaration and a "gAppSettings" root
/// are added instead, and any error in that fallback is swallowed.
/// </summary>
public XmlAppSettings(string sFileName)
{
        if (LoadFromFile(sFileName) == false)
        {
            try
            {
			CreateXmlDelaration("utf-8");
			CreateRootNode("gAppSettings");
            }
            catch
            {
            }
        }
}


    public bool LoadFromFile(string sFileName)
    {
        // Load XML File
        try
        {
            // With no resolver, the load fetches no external resources, such as DTDs, that the
            // file refers to.
            privXML.XmlResolver = null;
            privXML.Load(sFileName);
            // The root is the document element, whatever declaration or comments come before it.
            // A root without children makes loading report false.
            privRootNode = privXML.DocumentElement;

            // privRootNode stays set to the loaded root even when false is returned here.
            if (!privRootNode.HasChildNodes)
                return false;
            else
                return true;
        }
        catch
        {
            // Could not read
            return false;
        }
    }

    public bool SaveToFile(string sFileName)
    {
        try
        {
            // Any failure, such as a bad path or denied access, is turned into false by the catch.
            privXML.Save(sFileName);
            return true;
        }
        catch
        {
            return false;
        }
    }

	public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
	{
		privTrueValue = sTrueValue;
		privFalseValue = sFalseValue;
	}

	/// <summary>
	/// Appends the declaration, so it has to run before the root element is added, as both
	/// constructors do.
	/// </summary>
	public void CreateXmlDelaration(string sEncoding)
	{
		XmlDeclaration XmlDelare;

		XmlDelare = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
		privXML.AppendChild(XmlDelare);
	}

    public void CreateRootNode(string sRootNodeName)
    {
        XmlElement RootElement;

        // The new element becomes privRootNode, the base for all later gets and sets.
        RootElement = privXML.CreateElement(sRootNodeName);
        privRootNode = privXML.AppendChild(RootElement);
    }

    public void Clear()
    {
        // Empties the root and keeps it, so paths set after this are saved; without a root the
        // whole document is emptied.
        (privRootNode ?? privXML).RemoveAll();
    }

/// <summary>
/// Matches child names exactly and case-sensitively, and takes the first match, so duplicate
/// siblings resolve to the earliest one; when nothing matches, a new element with that name is
/// appended.
/// </summary>
private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName)
{
    if (Node == null)
        return null;

if (Node.HasChildNodes)
{
    for (int i=0; i<=Node.ChildNodes.Count - 1; i++)
    {
        if (sNodeName == Node.ChildNodes[i].Name)
            return Node.ChildNodes[i];
    }
}

    XmlElement xmlElement;

    xmlElement = privXML.CreateElement(sNodeName);

    return Node.AppendChild(xmlElement);
}

/// <summary>
/// For "Window.Size.Width", the elements Window, Size and Width are created under the root where
/// missing, and Width is returned. A blank path returns null.
/// </summary>
public XmlNode CreatePath(string sPath)
{
    XmlNode wrkNode;
    XmlNode wrkcNode = null;

    wrkNode = privRootNode;
    if (privRootNode == null) { return null; };
    if (sPath.Trim() == "") { return null; };

    string[] sPaths;

    sPaths = sPath.Split('.');

    for (int i = 0; i <= (sPaths.Length - 1); i++) {
		wrkcNode = CreateChildNodeByName(wrkNode, sPaths[i]);
		if (wrkcNode == null)
			return null;
		wrkNode = wrkcNode;
    }

	return wrkcNode;
}

/// <summary>
/// The read-only lookup used by GetNodeByPath; it never adds elements.
/// </summary>
private XmlNode GetChildNodeByName(XmlNode Node, string sNodeName)
{
    if (Node == null)
        return null;

    if (!Node.HasChildNodes) 
        return null;

    for (int i = 0; i <= Node.ChildNodes.Count-1; i++) {
        if (sNodeName == Node.ChildNodes[i].Name) {
            return Node.ChildNodes[i];
	}
    }
    return null;
}

/// <summary>
/// Walks the same path as CreatePath without creating anything, so one missing segment makes the
/// whole lookup return null.
/// </summary>
public XmlNode GetNodeByPath(string sPath)
{
    XmlNode wrkNode;
    XmlNode wrkcNode = null;

    wrkNode = privRootNode;
    if (privRootNode == null){ return null; };
    if (sPath.Trim() == "") { return null; };

    string[] sPaths;

    sPaths = sPath.Split('.');

    for (int i = 0; i <= (sPaths.Length - 1); i++){
		wrkcNode = GetChildNodeByName(wrkNode, sPaths[i]);
		if (wrkcNode == null)
			return null;
		wrkNode = wrkcNode;
    }

	return wrkcNode;
}

	public string GetValueString(string sPath, string sDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);

		if (XmlNode != null)
			return XmlNode.InnerText;
		else
			return sDefaultValue;
	}

	public string GetValueString(string sPath)
	{
		return GetValueString(sPath, null);
	}

	public int GetValueInt(string sPath, int iDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		int iResult;

		if (XmlNode != null)
		{
			try
			{
				// Empty text, non-numeric text, or an overflow such as "3000000000" all fall back
				// to iDefaultValue.
				iResult = Convert.ToInt32(XmlNode.InnerText);
			}
			catch
			{
				iResult = iDefaultValue;
			}
		}
		else
			return iDefaultValue;

		return iResult;
	}

	public long GetValueLong(string sPath, long iDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		long iResult;

		if (XmlNode != null)
		{
			try
			{
				iResult = Convert.ToInt64(XmlNode.InnerText);
			}
			catch
			{
				iResult = iDefaultValue;
			}
		}
		else
			return iDefaultValue;

		return iResult;
	}

	public uint GetValueUInt(string sPath, uint iDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		uint iResult;

		if (XmlNode != null)
		{
			try
			{
				// A negative value such as "-1" overflows the unsigned type and falls back to the
				// default.
				iResult = Convert.ToUInt32(XmlNode.InnerText);
			}
			catch
			{
				iResult = iDefaultValue;
			}
		}
		else
			return iDefaultValue;

		return iResult;
	}

	public ulong GetValueULong(string sPath, ulong iDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		ulong iResult;

		if (XmlNode != null)
		{
			try
			{
				iResult = Convert.ToUInt64(XmlNode.InnerText);
			}
			catch
			{
				iResult = iDefaultValue;
			}
		}
		else
			return iDefaultValue;

		return iResult;
	}

	public bool GetValueBool(string sPath, bool bDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		bool bResult;
		string sVal;

		if (XmlNode != null)
		{
			try
			{
				// After trimming and lowercasing, "Yes" matches "yes" and gives true. Any
				// unmatched text, including "0" or "no", gives false rather than the default,
				// which is used only when the node is missing.
				sVal = XmlNode.InnerText.Trim().ToLower();
				bResult = (sVal ==  "1" || sVal == "true" || sVal == "yes" || sVal == "y" || sVal == privTrueValue.ToLower());
			}
			catch
			{
				bResult = bDefaultValue;
			}
		}
		else
			return bDefaultValue;

		return bResult;
	}

	public Color GetValueColor(string sPath, Color clDefaultValue)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		Color clResult;

		if (XmlNode != null)
		{
			try
			{
				// Reads the integer that SetValue(Color) writes with ToArgb; for example,
				// -16777216 is opaque black.
				clResult = Color.FromArgb(Convert.ToInt32(XmlNode.InnerText));
			}
			catch
			{
				clResult = clDefaultValue;
			}
		}
		else
			return clDefaultValue;

		return clResult;
	}

	public List<string> GetValueListOfStrings(string sPath)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		List<string> lsValues = new List<string>();

		if (XmlNode != null)
		{
			string[] sSep = { "\u0010" };
			string[] sValues = new string[0];

			sValues = XmlNode.InnerText.Split(sSep, StringSplitOptions.RemoveEmptyEntries);

			foreach (string sVal in sValues)
				lsValues.Add(sVal);

			return lsValues;
			
		}
		else
			return lsValues;
	}

	public Font GetValueFont(string sPath, Font fontDefaultFont)
	{
		XmlNode XmlNode = GetNodeByPath(sPath);
		Font fontValue;
		TypeConverter tcConverter;

		if (XmlNode != null)
		{
			tcConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

			try
			{
				// Uses the same converter as SetValue(Font), so a stored font round-trips;
				// unparsable text gives fontDefaultFont.
				fontValue = (System.Drawing.Font)tcConverter.ConvertFromString(XmlNode.InnerText);
			}
			catch
			{
				fontValue = fontDefaultFont;
			}
		}
		else
			return fontDefaultFont;

		return fontValue;
	}

	// Set Values
	public bool SetValue(string sPath, string sValue)
	{
		XmlNode wrkNode;

		// CreatePath adds the elements a new path needs, so false comes only when there is no root
		// or the path is blank.
		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = sValue;
			return true;
		}
		else
			return false;
	}

	public bool SetValue(string sPath, int iValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = iValue.ToString();
			return true;
		}
		else
			return false;

	}

	public bool SetValue(string sPath, long iValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = iValue.ToString();
			return true;
		}
		else
			return false;

	}

	public bool SetValue(string sPath, uint iValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = iValue.ToString();
			return true;
		}
		else
			return false;

	}

	public bool SetValue(string sPath, ulong iValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = iValue.ToString();
			return true;
		}
		else
			return false;

	}

	public bool SetValue(string sPath, bool bValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			// Changing these strings with SetTrueFalseValues affects only writes that come after
			// the change.
			if (bValue == true)
				wrkNode.InnerText = privTrueValue;
			else
				wrkNode.InnerText = privFalseValue;

			return true;
		}
		else
			return false;
	}

	public bool SetValue(string sPath, Color clValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			wrkNode.InnerText = clValue.ToArgb().ToString();
			return true;
		}
		else
			return false;

	}

	public bool SetValue(string sPath, List<string> lsValue)
	{
		XmlNode wrkNode;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			string sVals = "";
			foreach (string sVal in lsValue)
			{
				sVals = sVals + sVal + "\u0010";
			}

			wrkNode.InnerText = sVals;
			return true;
		}
		else
			return false;
	}

	public bool SetValue(string sPath, Font fontValue)
	{
		XmlNode wrkNode;
		TypeConverter tcConverter;

		wrkNode = CreatePath(sPath);

		if (wrkNode != null)
		{
			tcConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

			wrkNode.InnerText = tcConverter.ConvertToString(fontValue);
			return true;
		}
		else
			return false;
	}
} // class

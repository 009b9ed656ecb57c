/*
 * Keeps string values in an XML document laid out as a configuration root, then section elements
 * named by a name attribute, then setting elements named by a key attribute that hold a value
 * attribute. The constructor loads the file if it exists, or else starts with an empty root. Each
 * typed reader goes through the string reader, which returns the caller's default when FindSetting
 * finds no element. SetValue creates any missing section and setting on the way, and nothing
 * reaches disk until Save rewrites the whole file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// Keeps a program's settings, by section and key, in the XML file "name.config" beside the
	/// program (or in the folder given). Values are read with a default for when none is stored,
	/// changed in memory by SetValue and written to the file by Save.
	/// </summary>
	public class ConfigStore
	{
		public ConfigStore(string applicationName, string folder, string key)
		{
			// An empty folder means the program's startup folder; for example, name "Demo" with
			// folder "" gives StartupPath\Demo.config.
			_strFileName = Path.Combine(folder == "" ? Application.StartupPath : folder, applicationName + ".config");
			_document = new XmlDocument();
			if (File.Exists(_strFileName))
			{
				// A file that is not well-formed XML makes Load throw here, so construction fails.
				_document.Load(_strFileName);
			}
			else
			{
				_document.AppendChild(_document.CreateElement("configuration"));
			}
		}

		public string GetValue(string strSection, string strKey, string strDefaultValue)
		{
			XmlElement setting = FindSetting(strSection, strKey, false);
			return setting == null ? strDefaultValue : setting.GetAttribute("value");
		}

		public int GetValue(string strSection, string strKey, int intDefaultValue)
		{
			string strValue = GetValue(strSection, strKey, null);
			// A stored value that is not an invariant-culture integer, such as "abc" or "1.5",
			// makes int.Parse throw rather than return the default.
			return strValue == null ? intDefaultValue : int.Parse(strValue, CultureInfo.InvariantCulture);
		}

		public bool GetValue(string strSection, string strKey, bool blnDefaultValue)
		{
			string strValue = GetValue(strSection, strKey, null);
			// bool.Parse accepts "True" or "False" in any case, which is what SetValue writes for
			// a bool.
			return strValue == null ? blnDefaultValue : bool.Parse(strValue);
		}

		public float GetValue(string strSection, string strKey, float fltDefaultValue)
		{
			string strValue = GetValue(strSection, strKey, null);
			return strValue == null ? fltDefaultValue : float.Parse(strValue, CultureInfo.InvariantCulture);
		}

		public void SetValue(string strSection, string strKey, object objValue)
		{
			// The invariant culture writes 1.5f as "1.5", so the float reader parses it back the
			// same way; a null value is stored as an empty string.
			FindSetting(strSection, strKey, true).SetAttribute("value", Convert.ToString(objValue, CultureInfo.InvariantCulture));
		}

		public void Save()
		{
			_document.Save(_strFileName);
		}

		private XmlElement FindSetting(string strSection, string strKey, bool blnCreate)
		{
			XmlElement section = Find(_document.DocumentElement, "section", "name", strSection, blnCreate);
			return section == null ? null : Find(section, "setting", "key", strKey, blnCreate);
		}

		private XmlElement Find(XmlElement parent, string strElement, string strAttribute, string strName, bool blnCreate)
		{
			// GetElementsByTagName searches all descendants in document order, not only direct
			// children, and the first match wins, so later duplicates are ignored.
			foreach (XmlElement child in parent.GetElementsByTagName(strElement))
			{
				if (child.GetAttribute(strAttribute) == strName)
				{
					return child;
				}
			}
			if (!blnCreate)
			{
				return null;
			}
			// This is reached only when creating; the new element is appended after any existing
			// siblings.
			XmlElement element = _document.CreateElement(strElement);
			element.SetAttribute(strAttribute, strName);
			parent.AppendChild(element);
			return element;
		}

		private string _strFileName;
		private XmlDocument _document;
	}
}

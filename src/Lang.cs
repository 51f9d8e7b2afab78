using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The strings of one language from an XML strings file laid out as
/// &lt;languages&gt;&lt;English&gt;&lt;string name="singleplayer"&gt;Single Player&lt;/string&gt;….
/// With web true, path holds the XML text itself; an empty path reads the game's Resources/lang.xml.
/// </summary>
public class Lang {
    Dictionary<string, string> strings = new Dictionary<string, string>();

    public Lang(string path, string language, bool web)
    {
        string xml = path;
        if (!web)
        {
            xml = path == string.Empty ? Resources.Load<TextAsset>("lang").text : System.IO.File.ReadAllText(path);
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlElement lang = doc.DocumentElement[language];
        if (lang == null)
        {
            return;
        }
        foreach (XmlElement s in lang.GetElementsByTagName("string"))
        {
            strings[s.GetAttribute("name")] = s.InnerText;
        }
    }

    /// <summary>An empty string when the language has no such string.</summary>
    public string getString(string name)
    {
        string value;
        return strings.TryGetValue(name, out value) ? value : string.Empty;
    }
}

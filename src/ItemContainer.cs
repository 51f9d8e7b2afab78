/*
 * Reads an item list from an XML TextAsset in a Resources folder, mapping the ItemCollection root
 * and its Items/Item elements onto the items list.
 */
using UnityEngine;

[System.Xml.Serialization.XmlRootAttribute("ItemCollection")]
public class ItemContainer
{

    [System.Xml.Serialization.XmlArrayAttribute("Items")]
    [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
    public System.Collections.Generic.List<Item> items = new System.Collections.Generic.List<Item>();	

    public static ItemContainer Load(string path)
    {
        // The path is relative to a Resources folder and has no file extension; if no asset is
        // found this is null, and reading its text below throws.
        TextAsset _xml = Resources.Load<TextAsset>(path);
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ItemContainer));
        System.IO.StringReader reader = new System.IO.StringReader(_xml.text);
        ItemContainer items = serializer.Deserialize(reader) as ItemContainer;
        reader.Close();

        return items;
    }
}

/*
 * The levels read from the TextAsset at path (Resources/Items.xml): a <LevelCollection> root
 * holding <Levels>, one <Level name="N"> element each. Callers walk Levels and pick the entry
 * whose name equals the level number, so the order of the list does not matter.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

[XmlRoot("LevelCollection")]
public class levelcontainer {

	[XmlArray("Levels")]
	[XmlArrayItem("Level")]
	public List<Level> Levels = new List<Level>();

	public static levelcontainer Load (string path) {
		TextAsset _xml = Resources.Load<TextAsset> (path);
		XmlSerializer serializer = new XmlSerializer (typeof(levelcontainer));
		StringReader reader = new StringReader (_xml.text);
		levelcontainer levels = serializer.Deserialize (reader) as levelcontainer;
		reader.Close ();
		return levels;
	}
}

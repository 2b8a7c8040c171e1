/*
 * One level of Items.xml: <Level name="N"> with one child element per field below, named as the
 * field. The weapon stats are what the level panels compare with the equipped gun's StoreRecord
 * values; enemyPos is used only on the levels whose enemy stands still; the mL limits are the
 * aiming limits GunController applies.
 */
using System.Xml.Serialization;

public class Level {

	[XmlAttribute("name")]
	public int name;				// the level number, 1 to 30

	public string objective;		// heading of the level panel and the brief
	public string description;		// text of the brief
	public float Time;				// seconds on the clock
	public int reward;				// coins for completing it

	// weapon stats needed
	public float Damage;
	public float range;
	public float stability;
	public float zoom;
	public float clipSize;
	public float reLoad;

	// where the standing enemy is placed
	public float enemyPosX;
	public float enemyPosY;
	public float enemyPosZ;

	// aiming limits, in degrees
	public float mLMinX;
	public float mLMaxX;
	public float mLMinY;
	public float mLMaxY;
}

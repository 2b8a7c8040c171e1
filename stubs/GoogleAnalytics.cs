// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV4, EventHitBuilder): not the real library; only the members the game's scripts call.
// Analytics is a service that is not rebuilt: a logged event is only printed and kept in a list.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	// The last hits logged (oldest first), so tests can see them.
	public static readonly List<EventHitBuilder> hits = new List<EventHitBuilder>();
	const int maxHits = 100;

	public void LogEvent(EventHitBuilder builder)
	{
		System.Console.WriteLine("analytics: " + builder);
		hits.Add(builder);
		if (hits.Count > maxHits) hits.RemoveAt(0);
	}
}

public class EventHitBuilder
{
	string category = "";
	string action = "";
	string label = "";
	long value;

	public EventHitBuilder SetEventCategory(string eventCategory) { category = eventCategory; return this; }
	public EventHitBuilder SetEventAction(string eventAction) { action = eventAction; return this; }
	public EventHitBuilder SetEventLabel(string eventLabel) { label = eventLabel; return this; }
	public EventHitBuilder SetEventValue(long eventValue) { value = eventValue; return this; }

	public string GetEventCategory() { return category; }

	public override string ToString()
	{
		return "category=" + category + " action=" + action + " label=" + label + " value=" + value;
	}
}

// Stand-in for Flurry's analytics plug-in (not its code): it counts each event name; the start's
// show command prints the counts.
using System.Collections.Generic;

public static class FlurryAndroid {
	public static Dictionary<string, int> events = new Dictionary<string, int>();

	public static void logEvent(string eventName) {
		int count;
		events.TryGetValue(eventName, out count);
		events[eventName] = count + 1;
	}
}

// Stand-in for the AdMob ad plug-in for Android: a plain substitute that shows no ads and only prints
// what the game asks of it.
using System;

public static class AdMobAndroid
{
	static bool loaded;

	public static void requestInterstital(string adUnitId)
	{
		loaded = true;
		Console.WriteLine("ad requested");
	}

	public static bool isInterstitalReady()
	{
		return loaded;
	}

	public static void displayInterstital()
	{
		loaded = false;
		Console.WriteLine("ad shown");
	}
}

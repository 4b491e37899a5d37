// A plain stand-in for the AdMob plug-in: no network; it prints the ads it shows.
using System;

public enum AdMobBanner
{
    SMART_BANNER
}

public enum AdMobLocation
{
    BOTTOM_CENTER
}

public static class AdMob
{
    static bool hazir;

    public static void createBanner(string androidId, string iosId, AdMobBanner size, AdMobLocation location) => Console.WriteLine("banner shown: " + size + " " + location);
    public static void destroyBanner() => Console.WriteLine("banner removed");
    public static void requestInterstital(string androidId, string iosId) => hazir = true;
    public static bool isInterstitalReady() => hazir;

    public static void displayInterstital() => Console.WriteLine("interstitial shown");
}

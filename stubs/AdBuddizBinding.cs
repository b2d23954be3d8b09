// Stand-in for the AdBuddiz ad service: it shows no ad, and only says on the console what was asked.
using System;

public static class AdBuddizBinding
{
    public static void SetAndroidPublisherKey (string key) {
        Console.WriteLine("AdBuddiz: publisher key set to " + key);
    }
    public static void CacheAds () {
        Console.WriteLine("AdBuddiz: ads cached");
    }
    public static void ShowAd () {
        Console.WriteLine("AdBuddiz: ad shown");
    }
}

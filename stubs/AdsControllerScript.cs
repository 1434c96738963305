// Stand-in for the ad network's interstitial controller, an ad service that is not rebuilt here: one
// instance that is always there, each call printing one line.
using System;

public class AdsControllerScript
{
    public static AdsControllerScript instance = new AdsControllerScript();

    public void levelSelectinAds()
    {
        Console.WriteLine("ad: levelSelectinAds");
    }

    public void SwitcMainmenuAds()
    {
        Console.WriteLine("ad: SwitcMainmenuAds");
    }
}

// Stand-in for the ad network's banner wrapper, an ad service that is not rebuilt here: each call
// prints one line.
using System;

public class AdmobScript
{
    public static void BannerTL()
    {
        Console.WriteLine("ad: BannerTL");
    }

    public static void Hidee()
    {
        Console.WriteLine("ad: Hidee");
    }
}

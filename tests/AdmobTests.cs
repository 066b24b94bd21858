/*
 * Drives Admob as the engine would, invoking Awake and Start by reflection, and checks its ads
 * through the stub SDK's console lines, captured as output. Admob.instance and
 * InterstitialAd.HoldLoads are static and shared across tests, so HoldLoads is reset in a finally
 * block.
 */
using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using Xunit;

public class AdmobTests
{
    /// <summary>
    /// Sets isUseAds before Awake and Start run, so both see it, and calls them in the engine's
    /// order.
    /// </summary>
    static Admob Start(bool isUseAds = true)
    {
        var admob = new Admob { isUseAds = isUseAds };
        foreach (var message in new[] { "Awake", "Start" })
            typeof(Admob).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(admob, null);
        return admob;
    }

    /// <summary>
    /// Restores the previous writer even if the action throws, so later tests still write to the
    /// real console.
    /// </summary>
    static string Output(Action action)
    {
        var console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(console); }
        return writer.ToString();
    }

    [Fact]
    public void StartingSetsInstanceAndLoadsAnInterstitial()
    {
        var admob = Start();
        Assert.Same(admob, Admob.instance);
        Assert.True(admob.interstitialAds.IsLoaded());
    }

    [Fact]
    public void ShowingTheInterstitialLoadsTheNext()
    {
        var admob = Start();
        var shown = admob.interstitialAds;
        Assert.StartsWith("Interstitial shown: ca-app-pub-", Output(Admob.instance.ShowInterstitialAds));
        Assert.NotSame(shown, admob.interstitialAds);
        Assert.True(admob.interstitialAds.IsLoaded());
    }

    [Fact]
    public void AdsOffRequestNothingAndNoAdYetOnlyRequests()
    {
        var admob = Start(false);
        Assert.Equal("", Output(admob.ShowAdmob));
        Assert.Null(admob.interstitialAds);
        admob.isUseAds = true;
        Assert.Equal("", Output(admob.ShowAdmob));
        Assert.True(admob.interstitialAds.IsLoaded());
        InterstitialAd.HoldLoads = true;
        try
        {
            // With HoldLoads set the new interstitial never loads, so ShowAdmob prints nothing and
            // keeps the same pending ad instead of replacing it.
            var pending = Start().interstitialAds;
            Assert.Equal("", Output(Admob.instance.ShowAdmob));
            Assert.Same(pending, Admob.instance.interstitialAds);
        }
        finally { InterstitialAd.HoldLoads = false; }
    }

    [Fact]
    public void BannerShowsHidesAndShowsAgain()
    {
        var admob = Start();
        Assert.Equal("", Output(admob.HideBanner));
        var shown = "Banner shown: no banner right now\n";
        Assert.Equal(shown + "Banner hidden: no banner right now\n" + shown,
            Output(() => { admob.RequestBanner(); admob.HideBanner(); admob.ShowBanner(); }));
    }
}

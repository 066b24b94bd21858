/*
 * Loads and shows Google Mobile Ads interstitials and a banner for a Unity scene, reached through
 * one static instance. Start requests the first interstitial, and its load events clear the
 * isLoading flag. ShowAdmob shows a loaded ad or starts a new request. Closing a shown ad requests
 * the next one, so an interstitial is normally kept loading or ready. The request and show methods
 * return early when isUseAds is false and swallow any exception.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using GoogleMobileAds.Api;
public class Admob : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so if several components exist the last one to wake wins.
    /// </summary>
    public static Admob instance;
    [HideInInspector]
    public InterstitialAd interstitialAds;
    private BannerView bannerView;
    /// <summary>
    /// True from LoadAd until the loaded or failed event fires; ShowAdmob reads it to avoid
    /// restarting a pending load.
    /// </summary>
    private bool isLoading;
    public bool isUseAds = true;
    private string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    private string adUnitIdBanner = "no banner right now";

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        RequestInterstitial();

    }

    public void RequestInterstitial()
    {
        {
            try
            {
             

                if (!isUseAds) return;
                // The previous ad is destroyed before it is replaced, ignoring errors, so its
                // handlers and native resources don't linger beside the new one.
                if (interstitialAds != null)
                {
                    try
                    {
                        interstitialAds.Destroy();
                    }
                    catch
                    {

                    }
                    interstitialAds = null;
                }
                interstitialAds = new InterstitialAd(adUnitId);

                interstitialAds.OnAdLoaded += HandleAdLoaded;
                interstitialAds.OnAdFailedToLoad += HandleAdFailedToLoad;
                interstitialAds.OnAdOpening += HandleAdOpening;
                interstitialAds.OnAdClosed += HandleAdClosed;
                interstitialAds.OnAdLeavingApplication += HandleAdLeftApplication;
                AdRequest request = new AdRequest.Builder().Build();
                // Set before LoadAd so that a load event raised during that call still leaves the
                // flag cleared.
                isLoading = true;
                interstitialAds.LoadAd(request);

            }
            catch (System.Exception)
            {
            }
        }
    }

    private void HandleAdOpening(object sender, EventArgs e)
    {

    }

    public void ShowInterstitialAds()
    {
        ShowAdmob();
    }
    public void ShowAdmob()
    {
        try
        {
            if (!isUseAds) return;

            if (interstitialAds == null)
            {
                // With no ad object yet, this call only starts a load and nothing is shown now.
                this.RequestInterstitial();
                return;
            }
            if (interstitialAds.IsLoaded())
            {
                interstitialAds.Show();
            }
            else if (!isLoading)
            {
                // An ad that is not ready and no longer loading (its load failed) triggers a
                // fresh request; a pending load is left to finish.
                this.RequestInterstitial();
            }

        }
        catch (System.Exception)
        {
        }


    }


    private void HandleAdLeftApplication(object sender, EventArgs e)
    {

    }
    private void HandleAdClosed(object sender, EventArgs e)
    {
        // A shown interstitial is replaced on close, so the next ShowAdmob call finds a fresh ad.
        this.RequestInterstitial();


    }

    private void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        isLoading = false;
    }

    private void HandleAdLoaded(object sender, EventArgs e)
    {
        isLoading = false;
    }


    public void RequestBanner()
    {
        try
        {
            if (!isUseAds) return;
            // Any earlier banner is destroyed before a new bottom-anchored one is built and
            // loaded.
            try { bannerView?.Destroy(); } catch { }
            bannerView = new BannerView(adUnitIdBanner, AdSize.Banner, AdPosition.Bottom);
            bannerView.LoadAd(new AdRequest.Builder().Build());
        }
        catch (System.Exception)
        {
        }
    }
    public void ShowBanner()
    {
        // Does nothing until RequestBanner has created a banner.
        bannerView?.Show();
    }
    public void HideBanner()
    {
        bannerView?.Hide();
    }

}

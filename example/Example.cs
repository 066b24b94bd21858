#:project ../src/Admob.csproj
// Plays the Unity engine's part: makes the component, sends it Awake and Start, then calls it as a game script would.
using System.Reflection;

var admob = new Admob();
foreach (var message in new[] { "Awake", "Start" })
    typeof(Admob).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(admob, null);
Admob.instance.ShowInterstitialAds();
Admob.instance.ShowInterstitialAds();
Admob.instance.RequestBanner();
Admob.instance.HideBanner();
Admob.instance.ShowBanner();

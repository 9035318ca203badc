/*
 * Checks the ad manager through its log and its private ad fields: each test opens a fresh board,
 * presses a button by name with Board.Run, then matches the standard error text that Play.Open
 * captures anew into Play.log.
 */
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using Xunit;

public class AdTests
{
    /// <summary>
    /// Reads a non-public field of the board's Admanager by name; a wrong name makes GetField
    /// return null and this call throw.
    /// </summary>
    static T Field<T>(Board b, string name)
    {
        return (T)typeof(Admanager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b.ads);
    }

    [Fact]
    public void The_interstitial_shows_and_a_new_one_is_loaded_after_it_closes()
    {
        Board b = Play.Open("multi");
        InterstitialAd first = Field<InterstitialAd>(b, "interstitial");
        Assert.True(first.IsLoaded());
        Board.Run("showvideo");
        // Carriage returns are stripped so the newline-joined sequence also matches Windows line
        // endings; the four events must come in this order.
        Assert.Contains("interstitial opening\nAds: interstitial closed\nAds: interstitial destroyed\nAds: interstitial loaded", Play.log.ToString().Replace("\r", ""));
        Assert.False(first.IsLoaded());
        Assert.True(Field<InterstitialAd>(b, "interstitial").IsLoaded());
    }

    [Fact]
    public void The_rewarded_video_is_loaded_at_start_its_reward_is_kept_and_another_is_loaded()
    {
        foreach (string press in new[] { "ShowAd", "ShowRewardVideos" })
        {
            Board b = Play.Open("single");
            RewardBasedVideoAd video = Field<RewardBasedVideoAd>(b, "rewardBasedVideo");
            Assert.True(video.IsLoaded());
            Board.Run(press);
            // Play.Open resets rewardcheck to false for each board, so true here comes from this
            // press alone.
            Assert.True(Admanager.rewardcheck);
            Assert.Contains("rewarded video rewarded", Play.log.ToString());
            Assert.True(video.IsLoaded());
        }
    }

    [Fact]
    public void The_banner_shows_at_the_bottom_once_loaded_and_hides()
    {
        foreach (string press in new[] { "RequestBanner", "showbanner" })
        {
            Play.Open("try");
            Board.Run(press);
            Assert.Contains("banner created, 320x50 at Bottom\nAds: banner loaded\nAds: banner shown", Play.log.ToString().Replace("\r", ""));
            Board.Run("HideBanner");
            // [\s\S]* spans line breaks, so the hidden line only has to follow the shown line.
            Assert.Matches(@"Ads: banner shown[\s\S]*Ads: banner hidden", Play.log.ToString());
        }
    }

    [Fact]
    public void A_toast_is_made_and_shown_on_the_ui_thread_of_an_android_phone_only()
    {
        Play.Open("multi");
        Board.Run("showToastOnUiThread Hello");
        Assert.DoesNotContain("Android", Play.log.ToString());
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
        try
        {
            // This second Open replaces Play.log, so the pattern below sees only the Android run.
            Play.Open("multi");
            Board.Run("showToastOnUiThread Hello");
        }
        finally
        {
            // Cleared even if a press throws, so later tests do not run as Android.
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        }
        string log = Play.log.ToString();
        Assert.Matches(@"currentActivity\.runOnUiThread\(runnable\)\s+Admanager.*Running on UI thread[\s\S]*android\.widget\.Toast\.makeText\([^)]*getApplicationContext, ""Hello"", 0\)\s+Android: android\.widget\.Toast\.makeText\.show\(\)", log);
    }
}

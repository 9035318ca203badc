// Stand-in for the ad plug-in's Api classes, which are not here: there is no ad network, so each ad
// behaves as a test-mode ad does, loading a blank ad at once and announcing each step in the log. A
// request with no ad unit id fails, answered after the call returns. Only the members that
// admanager.cs and src/GoogleMobileAds/Common use.
using System;
using System.Collections;
using UnityEngine;

#pragma warning disable 67 // events of a real network that a blank test ad never raises

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        readonly int width, height;

        AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width + "x" + height;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    /// <summary>
    /// What the stand-in's ads share: their events, loading and the steps they announce.
    /// </summary>
    public abstract class TestAd
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        protected bool loaded;
        protected string adUnitId;
        readonly string kind;

        protected TestAd(string kind)
        {
            this.kind = kind;
        }

        protected void Announce(string step)
        {
            Debug.Log("Ads: " + kind + " " + step);
        }

        protected void Load()
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                Network.Later(() =>
                {
                    Announce("failed to load: no ad unit id");
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                });
                return;
            }
            loaded = true;
            Announce("loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the loaded ad, which is then spent; between opening and closing comes what the user
        /// watches.
        /// </summary>
        protected void Open(Action watched)
        {
            loaded = false;
            Announce("opening");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            watched();
            Announce("closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : TestAd
    {
        public InterstitialAd(string adUnitId) : base("interstitial")
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded) Open(() => { });
        }

        public void Destroy()
        {
            loaded = false;
            Announce("destroyed");
        }
    }

    public class BannerView : TestAd
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner")
        {
            this.adUnitId = adUnitId;
            Announce("created, " + adSize + " at " + position);
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            Announce("shown");
        }

        public void Hide()
        {
            Announce("hidden");
        }
    }

    public class RewardBasedVideoAd : TestAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() : base("rewarded video")
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Load();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded) Open(() =>
            {
                Announce("started");
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                Announce("rewarded");
                OnAdRewarded?.Invoke(this, new Reward());
            });
        }
    }

    /// <summary>
    /// Answers on the player loop, as a network's answer comes after the request.
    /// </summary>
    class Network : MonoBehaviour
    {
        static Network instance;

        public static void Later(Action answer)
        {
            if (instance == null)
            {
                instance = new GameObject("ad network").AddComponent<Network>();
                DontDestroyOnLoad(instance);
            }
            instance.StartCoroutine(Answer(answer));
        }

        static IEnumerator Answer(Action answer)
        {
            yield return null;
            answer();
        }
    }
}

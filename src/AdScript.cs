/*
 * Sets the ad publisher key and caches ads at start, then shows an ad on the first Update while
 * first is false and sets it.
 */
using System;

[System.Serializable]
public class AdScript : UnityEngine.MonoBehaviour
{
    public bool first;
    public AdScript () {
    }
    public virtual void Start () {
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
        AdBuddizBinding.CacheAds();
    }
    public virtual void Update () {
	    if(!first)
	    {
	        AdBuddizBinding.ShowAd();
	        first = true;
	    }
    }
    public virtual void Main () {
    }
}

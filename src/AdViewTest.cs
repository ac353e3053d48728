/*
 * Creates a banner ad view of size BANNER_HEIGHT_50 when the object wakes, binds it to this game
 * object, shows it once it has loaded, and disposes it when the object is destroyed.
 */
using UnityEngine;
using AudienceNetwork;

public class AdViewTest : MonoBehaviour
{
    private AudienceNetwork.AdView adView;

    void Awake()
    {
        adView = new AdView("IMG_16_9_APP_INSTALL#YOUR_PLACEMENT_ID", AdSize.BANNER_HEIGHT_50);

        adView.Register(gameObject);

        AdSettings.AddTestDevice("YOUR_TEST_DEVICE_HASH");
        adView.AdViewDidLoad = delegate
        {
          
            // Show(100) runs only inside the load callback, so nothing appears before an ad
            // arrives.
            adView.Show(100);
      
        };
        adView.AdViewDidFailWithError = delegate
        {
        };
        adView.AdViewWillLogImpression = delegate
        {
        };
        adView.AdViewDidClick = delegate
        {
        };
        adView.LoadAd();

    }

   

    void OnDestroy()
    {
        // dispose managed resources
        if (adView)
        {
            adView.Dispose();
        }
    }
}

 /*
  * Fills a native ad layout through Audience Network. Awake hides every UI element, and Start
  * requests an ad unless the PlayerPrefs key "Removeads" is non-zero. The load callback shows the
  * elements, fills in the texts and starts the icon and cover image downloads. Each OnGUI pass
  * then copies the downloaded sprites into the Image components. The placement id is read from the
  * static FacebookNativeIdRight, which has to be set before Start runs.
  */
 using UnityEngine;
using UnityEngine.UI;
using System;
using AudienceNetwork;

[RequireComponent(typeof(CanvasRenderer))]
[RequireComponent(typeof(RectTransform))]
public class NativeAdTest_Right : MonoBehaviour
{

    private AudienceNetwork.NativeAd nativeAdRight;

    #region UI Elements

    [Header("Text:")]
    public Text title;
    public Text socialContext;
    public Text status;

    [Header("Images:")]
    public Image coverImage;
    public Image iconImage;

    [Header("Buttons:")]
    public Text callToAction;
    public Button callToActionButton;
   
    #endregion
    /// <summary>
    /// This value is static, so every instance shares it; LoadAd reads it when it builds the ad.
    /// </summary>
    public static string FacebookNativeIdRight;
    #region MonoBehaviour Methods

    void Awake()
    {
        
        InvisibleContent();
    }

    void Start()
    {
        // GetInt returns 0 for a missing key, so ads load unless "Removeads" has been saved as
        // non-zero.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
             LoadAd();
        }
       
    }

    /// <summary>
    /// Keeps the layout empty until an ad arrives; VisibleContent undoes this for the same seven
    /// elements.
    /// </summary>
    void InvisibleContent()
    {
     
        this.title.gameObject.SetActive(false);
        this.socialContext.gameObject.SetActive(false);
        this.status.gameObject.SetActive(false);
        this.coverImage.gameObject.SetActive(false);
        this.iconImage.gameObject.SetActive(false);

        this.callToAction.gameObject.SetActive(false);
        this.callToActionButton.gameObject.SetActive(false);
    }

    void VisibleContent()
    {

        this.title.gameObject.SetActive(true);
        this.socialContext.gameObject.SetActive(true);
        this.status.gameObject.SetActive(true);
        this.coverImage.gameObject.SetActive(true);
        this.iconImage.gameObject.SetActive(true);

        this.callToAction.gameObject.SetActive(true);
        this.callToActionButton.gameObject.SetActive(true);

    }
    /// <summary>
    /// The image downloads are coroutines that finish after the load callback returns, so the
    /// sprites are copied on each GUI pass once they exist.
    /// </summary>
    void OnGUI()
    {
   
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
        if (nativeAdRight != null && nativeAdRight.CoverImage != null) // we must check for null explicitly as we're using UnityEngine.Object
        {
            coverImage.sprite = nativeAdRight.CoverImage;
        }
        if (nativeAdRight != null && nativeAdRight.IconImage != null) // we must check for null explicitly as we're using UnityEngine.Object
        {
            iconImage.sprite = nativeAdRight.IconImage;
        }
        }
    }
    void OnDestroy()
    {
        // dispose managed resources
        if (nativeAdRight)
        {
            nativeAdRight.Dispose();
        }
        Debug.Log("NativeAdTest was destroyed!");
    }

    #endregion
    public void LoadAd()
    {
        // The new ad is stored in the field so that OnGUI and OnDestroy can reach it.
        AudienceNetwork.NativeAd nativeAdRight = new AudienceNetwork.NativeAd (FacebookNativeIdRight);
            this.nativeAdRight = nativeAdRight;
        	AdSettings.AddTestDevice("YOUR_TEST_DEVICE_HASH");
        // Only callToActionButton is registered as the clickable area for the ad.
        nativeAdRight.RegisterGameObjectForImpression(gameObject, new Button[] { callToActionButton });

        nativeAdRight.NativeAdDidLoad = delegate () {

            Log("Native ad loaded.");
            Debug.Log("Loading images...");
            // These calls start the downloads and return; the sprites are filled in later and
            // shown through OnGUI.
            StartCoroutine(nativeAdRight.LoadIconImage(nativeAdRight.IconImageURL));
            StartCoroutine(nativeAdRight.LoadCoverImage(nativeAdRight.CoverImageURL));
            VisibleContent();

            Debug.Log("Images loaded.");
            this.title.text = nativeAdRight.Title;
            this.socialContext.text = nativeAdRight.SocialContext;
            this.callToAction.text = nativeAdRight.CallToAction;


        };
        nativeAdRight.NativeAdDidFailWithError = delegate (string error) {

            Log("Native ad failed to load with error: " + error);
        };
        nativeAdRight.NativeAdWillLogImpression = delegate () {

            Log("Native ad logged impression.");
        };
        nativeAdRight.NativeAdDidClick = delegate () {

            Log("Native ad clicked.");
        };

        // The request is sent only after every callback is assigned, so none of them is missing
        // when the ad loads or fails.
        nativeAdRight.LoadAd();
        Log("Native ad loading...");
    }
    #region Private Methods

    /// <summary>
    /// Log writes the message to the Unity console only; the status text is cleared, not set to it.
    /// </summary>
    private void Log(string s)
    {

        this.status.text = String.Empty;


        Debug.Log( s);
    }

    #endregion
}

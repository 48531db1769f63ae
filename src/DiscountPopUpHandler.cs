/*
 * When the popup object is enabled, it pops each entry in anims in from zero scale and fills
 * RateTxt with the discounted price text for product 14 through PluginManager. The price button
 * starts the discounted purchase of that same product and hides the popup; the close button only
 * hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountPopUpHandler : MonoBehaviour {
public GameObject[] anims;
public Text RateTxt;

	//=======================================================================================================================
	// Main Functions
	//=======================================================================================================================

	void OnEnable()
	{
		// Each element's delay is 0.1 s later than the one before (0, 0.1, 0.2 s for three), so
		// the 0.5 s pops overlap in a cascade.
		float f = 0.0f;
		for (int i = 0; i < anims.Length; i++) {
			iTween.ScaleFrom (anims [i], iTween.Hash ("scale", new Vector3 (0.0F, 0.0F, 0.0F), "time", 0.5, "delay", f, "easeType", iTween.EaseType.easeOutBack));
            f = f + 0.1f;
		}

        PluginManager.Instance.SetProductText(14, RateTxt, PluginManager.InAppPriceType.DisCount);
    }
    //================= On Price Click ==================================== 
    public void OnPriceClick()
    {
        PluginManager.Instance.PurchaseProduct(14, PluginManager.InAppPriceType.DisCount);
        // The popup hides right after the purchase request, without waiting for its outcome.
        OnCloseClick();
    }

    //================= On Close Click ==================================== 
    public void OnCloseClick(){
		gameObject.SetActive (false);
	}
    //=======================================================================================================================
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TelmeVexHandler : MonoBehaviour
{
    public string CouponLinkURL;
    public static TelmeVexHandler Instance;
    public TelmeVexCoupon TelmeVexCoupon;
    public DateTime expiryDate;

    private void Awake()
    {
        Instance = this;
    }
    public IEnumerator GetTelmeVexCouponData()
    {
        WWW www = new WWW(CouponLinkURL);
        yield return www;
        // Replaces the coupon only after the request completes without an error; until then, and
        // after a failed request, readers see the previous value.
        if (string.IsNullOrEmpty(www.error))
            TelmeVexCoupon = JsonUtility.FromJson<TelmeVexCoupon>(www.text);
    }

}

using UnityEngine;

/// <summary>
/// Coupon data as the coupon link serves it; JsonUtility fills the public fields by name.
/// </summary>
[System.Serializable]
public class TelmeVexCoupon {

	public string couponCode;
	public string expiryDate;
}

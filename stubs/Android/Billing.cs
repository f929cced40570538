// Stand-in for the Android plug-in's in-app billing service. The store can't be reached, so every
// purchase answers unpaid; only a test's own call (AnswerPaidForTest) makes the next purchase of
// one item answer paid.
using System.Collections.Generic;
using UnityEngine;

public class AndroidBilling : SA_Singleton<AndroidBilling>
{
	public delegate void PurchaseFinished(string sku, bool purchased);

	readonly HashSet<string> paidForTest = new HashSet<string>();

	/// <summary>For tests only: the next purchase of sku answers paid.</summary>
	public void AnswerPaidForTest(string sku)
	{
		paidForTest.Add(sku);
	}

	public void Purchase(string sku, PurchaseFinished onFinished)
	{
		bool purchased = paidForTest.Remove(sku);
		Debug.Log("Billing: purchase " + sku + (purchased ? " paid" : " not purchased"));
		onFinished(sku, purchased);
	}
}

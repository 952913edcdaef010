// Stand-in for the in-app billing plug-in: no store runs here, so every purchase answers unpaid
// and nothing is bought. Only a test's own call may make it answer paid.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Tests")]

public class EagleOpenIABController : MonoBehaviour {
	public EagleBattle_BuyGemButtonController buyGemButtonController;

	internal static bool answerPaid;

	public void BuyGemPack(string pack){
		if(!answerPaid){
			Debug.Log("Billing: " + pack + " not paid, nothing bought");
			return;
		}
		Debug.Log("Billing: " + pack + " paid");
		buyGemButtonController.BuySuccessPack(pack);
	}
}

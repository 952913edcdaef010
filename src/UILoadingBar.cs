namespace UnityEngine.UI {

	/// <summary>
	/// The loading scene's progress bar.
	/// </summary>
	public class UILoadingBar : MonoBehaviour {
		public Image bar;
		public Text percent_text;

		public void SetFillAmount(float amount){
			bar.fillAmount = amount;
			if (percent_text != null) {
				percent_text.text = (int)(amount * 100f) + "%";
			}
		}
	}
}

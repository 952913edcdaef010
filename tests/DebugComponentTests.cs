/*
 * Loads the loading scene and checks the host log for the debug components' output: a frame rate
 * starting with 50.000, the loading bar's position, and fixed numbers written in the formats those
 * components use.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

// The debug components (on the loading scene) log what they say they log.
public class DebugComponentTests {
	[Fact]
	public void FrameRateUiPositionAndValuesAreLogged(){
		TestSetup.Fresh(Scenes.First);
		Vector3 barPosition = GameObject.Find("LoadingBar").transform.position;

		Assert.Contains(Host.LogLines, l => l.StartsWith("50.000"));
		Assert.Contains(barPosition.ToString(), Host.LogLines);
		Assert.Contains(double.MaxValue.ToString(CultureInfo.InvariantCulture), Host.LogLines);
		Assert.Contains(long.MaxValue.ToString(CultureInfo.InvariantCulture), Host.LogLines);
		Assert.Contains((12f + Mathf.Pow(3, 26)).ToString("00.00"), Host.LogLines);
	}
}

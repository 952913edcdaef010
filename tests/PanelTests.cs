/*
 * Checks that each panel button opens its window alone, and that pressing it again or a close
 * button hides it. Also checks that the mini gem offer opens by itself on a later visit. Shown
 * joins the active windows in the order of the Windows array and adds which shop the buy window
 * shows, so one string compares the whole panel state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The panel buttons (EagleBattle_ButtonController).
public class PanelTests {
	/// <summary>
	/// This order fixes the order of the names in Shown's result.
	/// </summary>
	static readonly string[] Windows = { "Window_Team", "Window_Skill", "Window_Achievement", "Window_Setting", "Window_Buy" };

	// The windows shown, in the order above; the shop window tells which shop it shows.
	static string Shown(){
		string shown = string.Join(" ", Windows.Where(w => Object(w).activeSelf));
		return Object("Window_Buy").activeSelf ? shown + (Object("GoldShop").activeSelf ? " gold" : "") + (Object("GemShop").activeSelf ? " gem" : "") : shown;
	}

	static GameObject Object(string name){
		return Host.AllObjects.First(go => go.name == name);
	}

	[Fact]
	public void EachPanelButtonOpensItsWindowAloneAndClosesIt(){
		TestSetup.Battle();
		Assert.Equal("", Shown());

		Commands.Execute("click Team");
		Assert.Equal("Window_Team", Shown());
		// Pressing another panel while one is open swaps the windows; pressing the same one again
		// closes it.
		Commands.Execute("click Skill");
		Assert.Equal("Window_Skill", Shown());
		Commands.Execute("click Skill");
		Assert.Equal("", Shown());
		Commands.Execute("click Achievement");
		Assert.Equal("Window_Achievement", Shown());
		Commands.Execute("click Close");
		Assert.Equal("", Shown());

		Commands.Execute("click Setting");
		Assert.Equal("Window_Setting", Shown());
		Commands.Execute("click setting close");
		Commands.Execute("click Itemshop_Gold");
		Assert.Equal("Window_Buy gold", Shown());
		Commands.Execute("click Itemshop_Gem");
		Assert.Equal("Window_Buy gem", Shown());
		Commands.Execute("click shop close");
		Assert.Equal("", Shown());
		// Once every window is closed, attacks must not be stopped.
		Assert.False(StaticStatus_Game.isStopAttack);
	}

	[Fact]
	public void MiniGemOfferOpensByItselfOnEveryFifthVisit(){
		TestSetup.Battle();
		StaticStatus_Game.toggleScene = 3; // three visits played
		Host.LoadScene("EagleBattle");
		Commands.Execute("wait 1");
		// With toggleScene at 3, the first reload shows no offer.
		Assert.False(SceneButtons.IsShown("BuyGem_Mini_Close"));

		Host.LoadScene("EagleBattle");
		Commands.Execute("wait 0.3");
		// The second reload shows the offer only after 0.3 s and before 0.8 s have passed.
		Assert.False(SceneButtons.IsShown("BuyGem_Mini_Close"));
		Commands.Execute("wait 0.5");
		Assert.Equal("SPECIAL OFFER: MORE GEMS", Commands.TextOf("Window_BuyGem_Mini/Title"));
		Commands.Execute("click BuyGem_Mini_Close");
		Assert.False(SceneButtons.IsShown("BuyGem_Mini_Close"));
		Commands.Execute("click tap");
		// After the offer is closed, a tap counts again.
		Assert.Equal(1, StaticStatus_Button.AchievementButton_1.nowProgress);
	}
}

/*
 * Drives the splash, options and ads scenes through the GameTest helpers, then checks saved
 * PlayerPrefs values, icon textures, canvases, audio sources and the text the host records. Load
 * starts a scene, Click calls a named handler on a named object, Frames advances play, Hit reports
 * a contact and Said returns what was recorded. Tests call Said once, without using the result, so
 * that later checks start from an empty log. PlayerPrefs values carry a player's choices from one
 * load to the next within a test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void FirstStartSetsDefaultsTriesSignInAndAsksForAdsAfterHalfASecond()
	{
		// On a first load no keys are saved yet, so the defaults are written: tilt steering
		// (control123 = 1), sound on (soundImage = 0) and FCheck at 50.
		Load("splash");

		Assert.Equal(1, PlayerPrefs.GetInt("FTilt"));
		Assert.Equal(1, PlayerPrefs.GetInt("control123"));
		Assert.Equal(50, PlayerPrefs.GetInt("FCheck"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundImage"));
		Assert.Equal("volOnIcon", Get<RawImage>("r1").texture.name);
		Assert.Equal("volOnIcon", Get<RawImage>("r3").texture.name);
		Assert.True(Get<AudioSource>("sound1").isPlaying);
		Assert.False(Get<Canvas>("optionmenu").enabled);
		string said = Said();
		Assert.Contains("sign-in is not available here", said);
		// The banner request lands between frame 23 and frame 27. The interstitial shows only
		// after 101 more frames.
		Frames(23);
		Assert.DoesNotContain("show a blank banner", Said());
		Frames(4);
		Assert.Contains("show a blank banner", Said());
		Frames(101);
		Assert.Contains("ZZZZZZZZZZ: show a blank interstitial", Said());
	}

	[Fact]
	public void LaterStartKeepsAndRedrawsThePlayersChoices()
	{
		Load("splash");
		Click("Menu", "soundOnOff");
		Click("Menu", "tiltOnOff");

		// The second load keeps the saved keys instead of writing defaults, so both toggles
		// survive and the icons are redrawn from them.
		Load("splash");

		Assert.Equal(1, PlayerPrefs.GetInt("soundImage"));
		Assert.Equal(0, PlayerPrefs.GetInt("control123"));
		Assert.Equal("volOffIcon", Get<RawImage>("r1").texture.name);
		Assert.Equal("volOffText", Get<RawImage>("r2").texture.name);
		Assert.Equal("volOffIcon", Get<RawImage>("r3").texture.name);
		// With buttons chosen, r3 shows the off icon and r4 the on icon, which is the reverse of
		// tilt mode.
		Assert.Equal("volOnIcon", Get<RawImage>("r4").texture.name);
		Assert.False(Get<AudioSource>("sound1").isPlaying);
	}

	[Fact]
	public void SoundButtonStopsAndPlaysTheMusicAndSavesTheChoice()
	{
		Load("splash");
		AudioSource music = Get<AudioSource>("sound1");

		// Each press flips soundImage between 0 and 1 and stops or starts sound1 to match.
		Click("Menu", "soundOnOff");
		Assert.False(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("soundImage"));
		Assert.Equal("volOffIcon", Get<RawImage>("r1").texture.name);
		Assert.Equal("volOffText", Get<RawImage>("r2").texture.name);

		Click("Menu", "soundOnOff");
		Assert.True(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("soundImage"));
		Assert.Equal("volOnIcon", Get<RawImage>("r1").texture.name);
	}

	[Fact]
	public void SoundOffKeepsEveryScriptThatChecksItSilent()
	{
		Load("splash");
		Click("Menu", "soundOnOff");
		// This drains the log so the final check sees only sounds from the steps below.
		Said();

		Click("Menu", "tiltOnOff");
		Click("Menu", "OptionHit");
		Click("Menu", "playHit");
		Frames();
		Click("ChooseLevel", "openDaimondAlert");
		// The tilt click above left control123 at 0. Setting it back to 1 and Level to 1 makes
		// carRun start with tilt steering on level 1.
		PlayerPrefs.SetInt("control123", 1);
		PlayerPrefs.SetInt("Level", 1);
		Load("carRun");
		Get<Rigidbody>("final Suv 1").velocity = new Vector3(10, 0, 0);
		// A moving car plus a left tilt runs the steering and acceleration code, which may try to
		// play sounds.
		Host.Tilt = new Vector3(-1, 0, 0);
		Frames();
		Hit("checkPoint", "final Suv 1");
		Hit("Diamond1", "final Suv 1");
		Click("Main Camera", "goHome");

		// While soundImage is 1, no script may report a sound playing, and HighAcc must stay
		// stopped as well.
		Assert.DoesNotContain(" plays", Said());
		Assert.False(Get<AudioSource>("HighAcc").isPlaying);
	}

	[Fact]
	public void SteeringButtonSwapsTiltAndButtonsAndItsIcons()
	{
		Load("splash");

		Click("Menu", "tiltOnOff");
		Assert.Equal(0, PlayerPrefs.GetInt("control123"));
		Assert.Equal("volOffIcon", Get<RawImage>("r3").texture.name);
		Assert.Equal("volOnIcon", Get<RawImage>("r4").texture.name);

		Click("Menu", "tiltOnOff");
		Assert.Equal(1, PlayerPrefs.GetInt("control123"));
		Assert.Equal("volOnIcon", Get<RawImage>("r3").texture.name);
		Assert.Equal("volOffIcon", Get<RawImage>("r4").texture.name);
	}

	[Fact]
	public void OptionsMenuOpensAndClosesAndTheLinksOpenTheirAddresses()
	{
		Load("splash");
		Said();

		Click("Menu", "OptionHit");
		Assert.False(Get<Canvas>("mainmenu").enabled);
		Assert.True(Get<Canvas>("optionmenu").enabled);
		Click("Menu", "optionBackClick");
		Assert.True(Get<Canvas>("mainmenu").enabled);
		Assert.False(Get<Canvas>("optionmenu").enabled);
		// Both links go through OpenURL, and both are checked from a single read of the log.
		Click("Menu", "RateClick");
		Click("Menu", "PrivacyPolicyClick");
		string said = Said();
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.safaridesert", said);
		Assert.Contains("OpenURL http://games.example/Example_Games_Privacy_policy.php", said);
		// Here each of these buttons only plays the button sound.
		foreach (string button in new[] { "gameCenter", "rateUs", "moreGame" })
		{
			Click("Menu", button);
			Assert.Contains("sound BTSound plays", Said());
		}
	}

	[Fact]
	public void PlayLoadsChooseLevel()
	{
		Load("splash");
		Click("Menu", "playHit");
		// One frame lets the requested load finish before the scene name is read.
		Frames();
		Assert.Equal("ChooseLevel", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("ChooseLevel"));
	}

	[Fact]
	public void BackgroundFitsItsParentAndTheButtonKeepsTheScreenRatio()
	{
		Load("splash");
		RectTransform background = Get<RectTransform>("Background"), button = Get<RectTransform>("PlayButton");
		Assert.Equal((1280f, 720f), (background.sizeDelta.x, background.sizeDelta.y));
		// The sizes are compared to three decimal places. At 1280 by 720 the button is 240 by 96.
		Assert.Equal(240f, button.sizeDelta.x, 3);
		Assert.Equal(96f, button.sizeDelta.y, 3);

		// After the canvas is resized, one frame lets the layout refit. The background copies the
		// new size, and the button keeps a 2.5:1 ratio, since 240/96 = 200/80.
		Get<RectTransform>("Canvas").sizeDelta = new Vector2(1032, 1200);
		Frames();
		Assert.Equal((1032f, 1200f), (background.sizeDelta.x, background.sizeDelta.y));
		Assert.Equal((200f, 80f), (button.sizeDelta.x, button.sizeDelta.y));
	}

	[Fact]
	public void AdsShowAndHideTheBannerAndShowBothInterstitialsAfterTwoSeconds()
	{
		Load("splash");
		Said();

		Click("addMaster", "showB");
		Assert.Contains("YYYYYYYYYY: show a blank banner", Said());
		Click("addMaster", "HideBannerAds");
		Assert.Contains("YYYYYYYYYY: hide the banner", Said());
		Click("addMaster", "showIV");
		// Each interstitial request first destroys the previous interstitial. The show follows
		// after somewhere between 98 and 102 frames.
		Assert.Contains("XXXXXXXXXX: destroy the interstitial", Said());
		Frames(98);
		Assert.DoesNotContain("show a blank interstitial", Said());
		Frames(4);
		Assert.Contains("XXXXXXXXXX: show a blank interstitial", Said());
		Click("addMaster", "showI");
		Assert.Contains("ZZZZZZZZZZ: destroy the interstitial", Said());
		Frames(102);
		Assert.Contains("ZZZZZZZZZZ: show a blank interstitial", Said());
	}

	[Fact]
	public void SoundMasterAndAdsStaySingleAcrossSceneLoads()
	{
		Load("splash");
		BGSound sound = BGSound.Instance;
		GoogleMobileAdsDemoScript ads = GoogleMobileAdsDemoScript.Instance;

		// Loading another scene and coming back must not create second copies. The same instances
		// stay reachable through Instance and under their scene names.
		Load("ChooseLevel");
		Load("splash");

		Assert.Same(sound, BGSound.Instance);
		Assert.Same(ads, GoogleMobileAdsDemoScript.Instance);
		Assert.Same(sound, Get<BGSound>("SoundMaster"));
		Assert.Same(ads, Get<GoogleMobileAdsDemoScript>("addMaster"));
	}
}

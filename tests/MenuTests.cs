/*
 * Tests the main menu on a scene built in code: Menu makes a MainMenu and joins it to its loading
 * panel, the two sound buttons and the sound object. Each test then calls the menu's handlers or
 * runs frames through EngineHost. It reads back the objects' active states, Time.timeScale,
 * AudioListener.pause and the loaded level name.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	static MainMenu Menu ()
	{
		MainMenu menu = Make ("MainMenu").AddComponent<MainMenu> ();
		menu.loadingScreenPanel = Make ("LoadingScreenPanel", active: false);
		menu.SoundOnButton = Make ("SoundOnButton", active: false);
		menu.SoundOffButton = Make ("SoundOffButton");
		menu.sound = Make ("Sound", active: false);
		return menu;
	}

	[Fact]
	public void OpeningShowsTheLoadingPanelForEightSeconds ()
	{
		MainMenu menu = Menu ();
		// The time scale and audio pause are set before the first frame, so the asserts below show
		// that the menu's start puts them back to 1 and unpaused.
		Time.timeScale = 0.1f;
		AudioListener.pause = true;
		EngineHost.Frame (0.02f);
		Assert.True (menu.loadingScreenPanel.activeSelf);
		Assert.True (menu.SoundOnButton.activeSelf);
		Assert.False (menu.SoundOffButton.activeSelf);
		Assert.True (menu.sound.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);

		// At 7.9 s the panel is still shown, and 0.2 s more crosses 8 s, so the hide time is
		// pinned between the two.
		EngineHost.Run (7.9f);
		Assert.True (menu.loadingScreenPanel.activeSelf);
		EngineHost.Run (0.2f);
		Assert.False (menu.loadingScreenPanel.activeSelf);
	}

	[Fact]
	public void PlayLoadsLevel01 ()
	{
		// The builder for Level01 adds a marker object, so finding it, and no longer finding
		// MainMenu, shows the scene was replaced.
		EngineHost.Register ("Level01", () => Make ("Level01 player"));
		Menu ().Play ();
		Assert.Equal ("Level01", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Level01 player"));
		Assert.Null (GameObject.Find ("MainMenu"));
	}

	[Fact]
	public void SoundMutesAndSwapsTheButtonsAndASecondPressUndoesIt ()
	{
		MainMenu menu = Menu ();
		EngineHost.Frame (0.02f);
		menu.Sound ();
		Assert.True (AudioListener.pause);
		Assert.False (menu.SoundOnButton.activeSelf);
		Assert.True (menu.SoundOffButton.activeSelf);
		menu.Sound ();
		Assert.False (AudioListener.pause);
		Assert.True (menu.SoundOnButton.activeSelf);
		Assert.False (menu.SoundOffButton.activeSelf);
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheirAddressesAndBackReloadsTheLoadedLevel ()
	{
		// The direct load below builds MainMenu once, so a count of 2 after BackButton shows that
		// BackButton loaded the current level again.
		int builds = 0;
		EngineHost.Register ("Splash", () => Make ("Splash"));
		EngineHost.Register ("MainMenu", () => {
			builds++;
			Menu ();
		});
		Application.LoadLevel ("MainMenu");
		MainMenu menu = GameObject.Find ("MainMenu").GetComponent<MainMenu> ();
		menu.RateUs ();
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.game", Application.openedURL);
		menu.MoreGames ();
		Assert.Equal ("", Application.openedURL);

		menu.BackButton ();
		Assert.Equal (2, builds);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}

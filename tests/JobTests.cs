/*
 * Tests each game script on its own rather than through scenes. Add builds the script on a fresh
 * object, gives every public GameObject field an object of its own (hidden if named) and calls
 * Start through SendMessage, so any state set before Add is what Start sees. Update then plays
 * frames, and assertions read PlayerPrefs, AdsManager, Application, Time and the captured console
 * text. Reset runs from the constructor and again inside tests that loop, so that each round
 * starts from the same static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The stand-ins keep static state, as Unity does, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job the scripts offer, then the branches the jobs rest on. Each script is added to
/// an object as the example does, its fields filled, Start and Update called and its buttons pressed.
/// </summary>
public class JobTests {

	/// <summary>
	/// Debug.Log writes to Console, which Reset points here, so tests can search what the scripts
	/// logged.
	/// </summary>
	private StringWriter log;

	public JobTests () {
		Reset();
	}

	void Reset () {
		PlayerPrefs.DeleteAll();
		AdsManager.Instance = new AdsManager();
		Application.loadedLevel = 0;
		Application.quitRequested = false;
		Application.openedURL = null;
		Time.timeScale = 1;
		// With timeScale 1 this makes deltaTime exactly one second, so one Update is one second of
		// countdown.
		Time.unscaledDeltaTime = 1;
		Input.keyReleased = null;
		Advertisement.videoReady = false;
		StartAppWrapper.adReady = false;
		// A new writer for each Reset keeps each looping round's log apart from the last.
		log = new StringWriter();
		Console.SetOut(log);
	}

	// Adds the script, fills each GameObject field with an object named after it (shown, but for
	// the names given), and calls Start.
	static MonoBehaviour Add (Type type, params string[] hidden) {
		// Unlike the example's Add, objects are never shared, so two scripts added in one test
		// each get their own fps and other panels; only static state such as Time.timeScale links
		// them.
		MonoBehaviour script = new GameObject(type.Name).AddComponent(type);
		foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			GameObject obj = new GameObject(field.Name);
			obj.SetActive(!hidden.Contains(field.Name));
			field.SetValue(script, obj);
		}
		// Text is not a GameObject field, so the loop above skips it; it must be set before Start
		// runs.
		if (script is Timer)
			((Timer)script).text = new GameObject("text").AddComponent<Text>();
		script.gameObject.SendMessage("Start");
		return script;
	}

	static T Add<T> (params string[] hidden) where T : MonoBehaviour {
		return (T)Add(typeof(T), hidden);
	}

	static GameObject Get (MonoBehaviour script, string field) {
		return (GameObject)script.GetType().GetField(field).GetValue(script);
	}

	static void Update (MonoBehaviour script, int frames = 1) {
		for (int i = 0; i < frames; i++)
			script.gameObject.SendMessage("Update");
	}

	/// <summary>
	/// Type.GetType gives null for a name not in the assembly that holds GM1.
	/// </summary>
	static Type Level (int n) {
		return typeof(GM1).Assembly.GetType("GM" + n);
	}

	static FieldInfo[] Enemies (Type level) {
		return level.GetFields().Where(f => f.Name.StartsWith("Enemy")).ToArray();
	}

	[Fact]
	public void LevelCompletes_SavesItsCode_AndAsksForAdsOnce () {
		for (int n = 1; n <= 7; n++) {
			Reset();
			// The second level names its panel LevelComple, so that is the field hidden and
			// checked.
			string complete = n == 2 ? "LevelComple" : "LevelComplete";
			MonoBehaviour level = Add(Level(n), complete);
			foreach (FieldInfo enemy in Enemies(Level(n)))
				UnityEngine.Object.Destroy(Get(level, enemy.Name));
			Update(level, 3);
			Assert.True(Get(level, complete).activeSelf, "GM" + n);
			Assert.False(Get(level, "fps").activeSelf, "GM" + n);
			Assert.Equal(n, PlayerPrefs.GetInt("code"));
			Assert.Equal(1, AdsManager.Instance.interstitials);
			Assert.Equal("top", AdsManager.Instance.banner);
			// GetMethod gives null when a level has no such method, so the extra interstitial is
			// checked only where one exists.
			MethodInfo showInterstitialAd = Level(n).GetMethod("showInterstitialAd");
			if (showInterstitialAd != null) {
				showInterstitialAd.Invoke(level, null);
				Assert.Equal(2, AdsManager.Instance.interstitials);
			}
		}
	}

	[Fact]
	public void Level8Completes_ShowsA8_AndSavesNoCode () {
		GM8 level = Add<GM8>("LevelComplete", "a8");
		foreach (FieldInfo enemy in Enemies(typeof(GM8)))
			UnityEngine.Object.Destroy(Get(level, enemy.Name));
		Update(level, 3);
		Assert.True(level.LevelComplete.activeSelf);
		Assert.True(level.a8.activeSelf);
		Assert.False(level.fps.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("code"));
		Assert.Equal(1, AdsManager.Instance.interstitials);
		Assert.Equal("top", AdsManager.Instance.banner);
	}

	[Fact]
	public void LevelIsNotComplete_WhileAnyOneEnemyStands () {
		for (int n = 1; n <= 8; n++) {
			foreach (FieldInfo standing in Enemies(Level(n))) {
				// No Reset between rounds, so the closing asserts prove that no level with an
				// enemy left saved a code or asked for an ad, across all eight levels.
				MonoBehaviour level = Add(Level(n), "LevelComplete", "LevelComple");
				foreach (FieldInfo enemy in Enemies(Level(n)).Where(e => e != standing))
					UnityEngine.Object.Destroy(Get(level, enemy.Name));
				Update(level);
				Assert.True(Get(level, "fps").activeSelf, "GM" + n + " with " + standing.Name);
			}
		}
		Assert.Equal(0, PlayerPrefs.GetInt("code"));
		Assert.Equal(0, AdsManager.Instance.interstitials);
	}

	[Fact]
	public void EachCodeUnlocksItsLevels_AndAnyOtherCodeLeavesTheScene () {
		// By code 0 (no key) to 8: how many g pairs it unlocks; it also shows a of that number.
		int[] pairsFor = { 0, 3, 4, 1, 2, 5, 6, 7, 0 };
		// Gives g1 a1 g3 a2 ... g13 a7: every odd g and every a starts hidden, as the example's
		// Add sets them.
		string[] lockedAtStart = Enumerable.Range(1, 7).SelectMany(k => new[] { "g" + (2 * k - 1), "a" + k }).ToArray();
		for (int code = 0; code <= 8; code++) {
			Reset();
			if (code > 0)
				PlayerPrefs.SetInt("code", code);
			unlock levels = Add<unlock>(lockedAtStart);
			int pairs = pairsFor[code];
			for (int i = 1; i <= 14; i++)
				Assert.True((i % 2 == 1) == (i <= 2 * pairs) == Get(levels, "g" + i).activeSelf, "code " + code + ", g" + i);
			for (int k = 1; k <= 7; k++)
				Assert.True((k == pairs) == Get(levels, "a" + k).activeSelf, "code " + code + ", a" + k);
		}
	}

	[Fact]
	public void LevelSelect_ShowsTheBottomBanner_AndLoadsLevelNAsSceneNPlusOne () {
		LevelManager select = Add<LevelManager>("l1");
		Assert.Equal("bottom", AdsManager.Instance.banner);
		for (int n = 1; n <= 8; n++) {
			// Hiding l1 before each press makes each level's check stand on its own press.
			select.l1.SetActive(false);
			typeof(LevelManager).GetMethod("Level" + n).Invoke(select, null);
			Assert.True(select.l1.activeSelf);
			// Level n is loaded as scene n + 1, the same mapping Program.Load uses with GM +
			// (scene - 1).
			Assert.Equal(n + 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void MainMenu_PlaysAndQuitsThroughTheQuitPanel () {
		MainM menu = Add<MainM>("quitpanel");
		Assert.Equal("top", AdsManager.Instance.banner);
		GameObject[] panels = { menu.a1, menu.a2, menu.a3, menu.a4, menu.a5, menu.logoo };
		// Hiding the banner first means the top banner seen after Quit must come from Quit itself.
		AdsManager.Instance.HideBanner();
		menu.Quit();
		Assert.All(panels, p => Assert.False(p.activeSelf));
		Assert.True(menu.quitpanel.activeSelf);
		Assert.Equal(1, AdsManager.Instance.interstitials);
		Assert.Equal("top", AdsManager.Instance.banner);
		menu.No();
		Assert.All(panels, p => Assert.True(p.activeSelf));
		Assert.False(menu.quitpanel.activeSelf);
		menu.PlayGame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Application.quitRequested);
		menu.Yes();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void LinksOpenTheirStorePages_AndShareHandsOnTheGamesLink () {
		MainM menu = Add<MainM>();
		string[] links = { "RateUS", "More", "IMTrack", "gaalaxyattack", "IMcarstunt", "woodocargo" };
		string[] opened = links.Select(link => {
			// Each name is invoked by reflection, so renaming a button method breaks the test
			// rather than a compile.
			typeof(MainM).GetMethod(link).Invoke(menu, null);
			return Application.openedURL;
		}).ToArray();
		Assert.All(opened, url => Assert.StartsWith("https://play.google.com/store/apps/details?id=", url));
		Assert.Equal(links.Length, opened.Distinct().Count());
		menu.Share();
		// Escape is needed because the link holds dots and a question mark; Share must log some
		// title then the first link's address.
		Assert.Matches("Share: .+ " + System.Text.RegularExpressions.Regex.Escape(opened[0]), log.ToString());
	}

	[Fact]
	public void AfterLevel_NextAndRetryLoadScene1_HomeAndBackLoadScene0 () {
		ManageSecenShifting buttons = Add<ManageSecenShifting>();
		foreach (var press in new (Action, int)[] { (buttons.NextLevel, 1), (buttons.Retry, 1), (buttons.Home, 0), (buttons.back, 0) }) {
			// Setting another scene before each press stops one press from passing on what the
			// last one loaded.
			Application.loadedLevel = 5;
			press.Item1();
			Assert.Equal(press.Item2, Application.loadedLevel);
		}
		Assert.Contains("Back", log.ToString());
	}

	[Fact]
	public void BackKey_QuitsTheGameOnRelease () {
		StartAppBackPlugin plugin = Add<StartAppBackPlugin>();
		// A frame with no key released must not quit.
		Update(plugin);
		Assert.False(Application.quitRequested);
		Input.keyReleased = KeyCode.Escape;
		Update(plugin);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void BackKey_TakenByStartApp_DoesNotQuit () {
		StartAppBackPlugin plugin = Add<StartAppBackPlugin>();
		// Set after Add, so Start ran with no ad ready and only the release sees one.
		StartAppWrapper.adReady = true;
		Input.keyReleased = KeyCode.Escape;
		Update(plugin);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void Countdown_FallsEachFrame_AndFailsTheLevelOnceBelowZero () {
		Timer timer = Add<Timer>("levelfail");
		Update(timer);
		// One one-second frame from the start value must show 9 in red.
		Assert.Equal("9", timer.text.text);
		Assert.Equal(Color.red, timer.text.color);
		timer.timeLeft = 1;
		// From 1, one frame reaches zero, which must not yet fail the level; the fail is asserted
		// only after further frames take it below zero.
		Update(timer);
		Assert.False(timer.levelfail.activeSelf);
		Update(timer, 3);
		Assert.True(timer.levelfail.activeSelf);
		Assert.False(timer.fps.activeSelf);
		Assert.Equal(1, AdsManager.Instance.interstitials);
		Assert.Equal("top", AdsManager.Instance.banner);
	}

	[Fact]
	public void Countdown_ColourThresholds_AndHalvesRoundedToEven () {
		// White marks frames where the colour must be left as it was.
		Color unchanged = new Color(1, 1, 1, 1);
		// Each start loses one second, and the text is the value rounded half to even: 100.5
		// becomes 99.5 and shows 100 but turns green, 30.5 becomes 29.5 and shows 30 but turns
		// yellow. So the colour follows the value before rounding.
		var frames = new (float start, string text, Color color)[] {
			(101, "100", unchanged), (100.5f, "100", Color.green), (31, "30", Color.green),
			(30.5f, "30", Color.yellow), (11, "10", Color.yellow), (10.5f, "10", Color.red),
		};
		foreach (var frame in frames) {
			Timer timer = Add<Timer>();
			timer.text.color = unchanged;
			timer.timeLeft = frame.start;
			Update(timer);
			Assert.Equal(frame.text, timer.text.text);
			Assert.Equal(frame.color, timer.text.color);
		}
	}

	[Fact]
	public void Pause_ShowsThePausePanel_AndResumeUndoesIt () {
		// The banner is put at the top first, so hidden after Add shows that Start hid it.
		AdsManager.Instance.ShowBannerAtTop();
		pausemanager menu = Add<pausemanager>("paus1");
		Assert.Equal("hidden", AdsManager.Instance.banner);
		menu.pause();
		Assert.True(menu.paus1.activeSelf);
		Assert.False(menu.paus2.activeSelf || menu.gio.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("top", AdsManager.Instance.banner);
		Assert.Equal(1, AdsManager.Instance.interstitials);
		menu.Resume();
		Assert.False(menu.paus1.activeSelf);
		Assert.True(menu.paus2.activeSelf && menu.gio.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("hidden", AdsManager.Instance.banner);
	}

	[Fact]
	public void Pause_ShowsAReadyVideoInsteadOfTheInterstitial_AndHoldsTheCountdownUntilResume () {
		Timer timer = Add<Timer>();
		pausemanager menu = Add<pausemanager>();
		// Set after both Adds so that only pause can use up the video.
		Advertisement.videoReady = true;
		menu.pause();
		Assert.False(Advertisement.IsReady());
		Assert.Equal(0, AdsManager.Instance.interstitials);
		// Pause leaves timeScale at 0, so deltaTime is 0 and these frames must not lower the
		// timer.
		Update(timer, 3);
		Assert.Equal(10, timer.timeLeft);
		menu.Resume();
		Update(timer);
		// Resume puts timeScale back to 1, so one frame takes exactly one second off.
		Assert.Equal(9, timer.timeLeft);
	}
}

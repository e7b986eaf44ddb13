/*
 * Xunit tests that lay out scenes as command text, feed it to Lines.Run, then read the engine's
 * objects, components and loaded scene directly. Run starts a test from an empty scene and More
 * continues in the same one, and both fail the test on any "error:" line, so a test is one Run
 * followed by Mores and assertions. String helpers build the recurring layouts: named objects set
 * into a script's members, a SideButton with six faders, method panels, amenity lists, a house
 * viewer and a room tour. Timing assertions rest on the 1/60 s frame, so every wait is a whole
 * number of frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs
{
	// Runs the lines from an empty scene through the example's line reader.
	static string Run(string lines)
	{
		// The throwaway writer takes LoadScene's "scene start" line, so the returned text holds
		// only these lines' output.
		Console.SetOut(new StringWriter());
		// Loading disables and drops every object, leaving an empty scene named "start"; Loaded
		// later shows whether a script loaded another one.
		SceneManager.LoadScene("start");
		// The touch count is static, and one test's "touches 2" would otherwise reach the next.
		Input.touchCount = 0;
		return More(lines);
	}

	// Runs more lines in the same scene; none may fail.
	static string More(string lines)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Lines.Run(new StringReader(lines));
		// Lines.Run prints a failed line instead of throwing, so this check is what turns a bad
		// command or a script exception into a test failure.
		Assert.DoesNotContain("error:", output.ToString());
		return output.ToString();
	}

	// Lines that make an object for each member and set it into the script's member of that name.
	static string Fields(string owner, string type, params string[] members) => string.Concat(members.Select(m => $"object {m}\nset {owner} {type} {m} {m}\n"));

	// A SideButton on owner, with six faders, that loads Menu half a second after NextLevel.
	static string Side(string owner) => $"add {owner} SideButton\nset {owner} SideButton levelWillLoad Menu\nset {owner} SideButton timer 0.5\n"
		+ string.Concat(Enumerable.Range(1, 6).Select(i => $"object f{i}\nadd f{i} TweenAlpha\nset f{i} TweenAlpha to 0\nset {owner} SideButton object{i} f{i}\n"));

	/// <summary>
	/// Returns null for an unknown name, where the example's Find throws.
	/// </summary>
	static GameObject Find(string name) => GameObject.Find(name);

	static T Get<T>(string name) => Find(name).GetComponent<T>();

	static string Loaded => SceneManager.GetActiveScene().name;

	/// <summary>
	/// value starts at 1, so "below 1" in these tests means the fade has begun.
	/// </summary>
	static float Alpha(string name) => Get<TweenAlpha>(name).value;

	static Vector3 Position(string name) => Find(name).transform.localPosition;

	static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

	/// <summary>
	/// Compared as two-decimal strings, so differences under half a hundredth pass.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.Equal(expected.ToString(), actual.ToString());

	// Of the objects named, only the one shown is active.
	static void Only(string shown, params string[] all) => Assert.All(all, name => Assert.Equal(name == shown, Find(name).activeSelf));

	[Fact]
	public void IntroTweensFiveObjectsInTurnThenLoadsTheNextScene()
	{
		// Five objects, each with a collider and a tween up to y 1, set into object1 to object5,
		// with a 0.5 s interval, a 1 s wait before loading and Menu to load.
		Run("object home\nadd home HomePageSC\n" + string.Concat(Enumerable.Range(1, 5).Select(i => $"object o{i}\nadd o{i} SphereCollider\nadd o{i} TweenPosition\nset o{i} TweenPosition to 0,1,0\nset home HomePageSC object{i} o{i}\n")) + """
			set home HomePageSC myTimerInterval 0.5
			set home HomePageSC myTimerbeforeload 1
			set home HomePageSC nextLevel Menu
			press home HomePageSC NextScene
			""");
		// The press ran one frame, and by its end all five colliders are expected off.
		Assert.All(Enumerable.Range(1, 5), i => Assert.False(Get<Collider>($"o{i}").enabled));
		More("wait 0.25");
		// After 15 frames one object is moving, and after each further 30 frames one more, until
		// all five move at 2.25 s.
		for (int moving = 1; moving <= 5; moving++)
		{
			Assert.Equal(moving, Enumerable.Range(1, 5).Count(i => Position($"o{i}").y > 0));
			More("wait 0.5");
		}
		// The loop ended 2.75 s after the press frame, so these waits place the load after 3.45 s
		// (207 frames) and by 3.5 s (210 frames).
		More("wait 0.7");
		Assert.Equal("start", Loaded);
		More("wait 0.05");
		Assert.Equal("Menu", Loaded);
	}

	[Fact]
	public void SplashLoadsItsSceneAfterItsTimer()
	{
		// 1.95 s is 117 frames and 2.05 s is 123, so the 2 s timer must fire between them.
		Run("object splash\nadd splash SceneLoaderTimer\nset splash SceneLoaderTimer timer 2\nset splash SceneLoaderTimer levelToLoad Menu\nwait 1.95");
		Assert.Equal("start", Loaded);
		More("wait 0.1");
		Assert.Equal("Menu", Loaded);
	}

	[Fact]
	public void SceneButtonLoadsItsScene()
	{
		// The press frame alone should load the scene, with no wait.
		Run("object button\nadd button NextLevel\nset button NextLevel nextLevel Menu\npress button NextLevel NextLevelPressed");
		Assert.Equal("Menu", Loaded);
	}

	[Fact]
	public void MovieButtonHandsTheMovieToThePlayer()
	{
		string output = Run("object button\nadd button NextLevel\nset button NextLevel nameOfMovie intro.mp4\npress button NextLevel AndroidPlayMovie");
		// The engine's Handheld prints what it was handed: the movie's path, a black background,
		// and Full and Fill modes.
		Assert.Contains("movie intro.mp4 (RGBA(0.000, 0.000, 0.000, 1.000), Full, Fill)", output);
	}

	[Fact]
	public void SideButtonFadesTheScreenAndLoadsAfterItsTimer()
	{
		// Side gives the button six faders and a 0.5 s timer; 0.4 s after the press frame every
		// fader has begun and no scene has loaded yet.
		Run("object side\n" + Side("side") + "press side SideButton NextLevel\nwait 0.4");
		Assert.All(Enumerable.Range(1, 6), i => Assert.True(Alpha($"f{i}") < 1));
		Assert.Equal("start", Loaded);
		More("wait 0.1");
		Assert.Equal("Menu", Loaded);
	}

	[Fact]
	public void SideButtonWithObject7FadesWhicheverOfObject6And7IsActive()
	{
		// One layout, run twice from a fresh scene, differing only in whether f6 is switched off.
		string scene = "object side\n" + Side("side") + "object f7\nadd f7 TweenAlpha\nset f7 TweenAlpha to 0\nset side SideButton object7 f7\n";
		Run(scene + "press side SideButton NextLevel\nwait 0.2");
		Assert.True(Alpha("f6") < 1);
		// With f6 active, f7 is expected to stay at 1; once f6 is off, f7 fades instead.
		Assert.Equal(1, Alpha("f7"));
		Run(scene + "active f6 false\npress side SideButton NextLevel\nwait 0.2");
		Assert.True(Alpha("f7") < 1);
	}

	[Fact]
	public void LocationMapStepsDownAndBackThenLeaves()
	{
		string[] panels = { "locationMapPanel", "siteDevPanel", "phase1", "phase2", "phase3" };
		// backBTN gets its own SideButton through Side, so the last back press leaves the scene
		// through it; wait 0.1 lets Start run.
		Run("object map\nadd map LocationMapSC\n" + Fields("map", "LocationMapSC", panels) + Fields("map", "LocationMapSC", "backBTN") + Side("backBTN") + "wait 0.1");
		Only("locationMapPanel", panels);
		More("press map LocationMapSC MasterPlanBTNPress");
		Only("siteDevPanel", panels);
		for (int phase = 1; phase <= 3; phase++)
		{
			More($"press map LocationMapSC Phase{phase}BTNPress");
			Only($"phase{phase}", panels);
		}
		// Back undoes one step at a time: from a phase to siteDevPanel, then to locationMapPanel,
		// and the third press leaves.
		More("press map LocationMapSC BackBTNPress");
		Only("siteDevPanel", panels);
		More("press map LocationMapSC BackBTNPress");
		Only("locationMapPanel", panels);
		More("press map LocationMapSC BackBTNPress\nwait 0.2");
		Assert.True(Alpha("f1") < 1);
		// The fade began within 0.2 s, and Menu loads by 0.5 s, the SideButton's timer.
		More("wait 0.3");
		Assert.Equal("Menu", Loaded);
	}

	/// <summary>
	/// The blank line before the closing quotes leaves a trailing newline, so the next concatenated
	/// command starts on its own line; the panel slides to x 100 and the button turns 180 degrees
	/// about z, each over the default one second.
	/// </summary>
	const string SidePanel = """
		add rightSidePanel TweenPosition
		set rightSidePanel TweenPosition to 100,0,0
		add hideButton TweenRotation
		set hideButton TweenRotation to 0,0,180
		add hideButton HideSidePanel
		set hideButton HideSidePanel sidePanel rightSidePanel
		set hideButton HideSidePanel hideButton hideButton

		""";

	[Fact]
	public void ConceptivePanelsShowOneMethodAtATimeAndSlideTheSidePanelInWhenHidden()
	{
		string[] panels = { "mainPanel", "hubPanel", "linearPanel", "nodesPanel" };
		Run("object manager\nadd manager ConceptiveManagerSC\n" + Fields("manager", "ConceptiveManagerSC", panels) + Fields("manager", "ConceptiveManagerSC", "homeBTN", "backBTN", "rightSidePanel", "hideButton") + SidePanel + "wait 0.1");
		Only("mainPanel", panels);
		// The side panel is expected switched off from the start, before any method is chosen.
		Assert.False(Find("rightSidePanel").activeSelf);
		foreach (var (press, panel) in new[] { ("TheHubPressed", "hubPanel"), ("LiniearPressed", "linearPanel"), ("NodesPressed", "nodesPanel") })
		{
			More($"press manager ConceptiveManagerSC {press}\nwait 1");
			Only(panel, panels);
			Assert.True(Find("rightSidePanel").activeSelf && Find("backBTN").activeSelf && !Find("homeBTN").activeSelf);
			// The side panel was not hidden, so it stays where it is.
			Assert.False(Get<HideSidePanel>("hideButton").isHiding);
			Assert.Equal(0, Position("rightSidePanel").x);
		}
		// ShowHide hides the panel over one second, then back returns to mainPanel; the panel
		// stays at x 100 until a method is chosen, which is expected to clear isHiding and bring
		// it back to x 0.
		More("press hideButton HideSidePanel ShowHide\nwait 1\npress manager ConceptiveManagerSC BackBTNPressed");
		Only("mainPanel", panels);
		Assert.True(!Find("rightSidePanel").activeSelf && !Find("backBTN").activeSelf && Find("homeBTN").activeSelf);
		Assert.Equal(100, Position("rightSidePanel").x);
		More("press manager ConceptiveManagerSC TheHubPressed\nwait 1");
		Assert.False(Get<HideSidePanel>("hideButton").isHiding);
		Assert.Equal(0, Position("rightSidePanel").x);
	}

	[Fact]
	public void SidePanelSlidesOutAndBackOnAlternatePresses()
	{
		// Both objects are plain, laid out only for the tweens; the first press plays forward and
		// the second back, each over one second.
		Run("object rightSidePanel\nobject hideButton\n" + SidePanel + "press hideButton HideSidePanel ShowHide\nwait 1");
		Near(new Vector3(100, 0, 0), Position("rightSidePanel"));
		Near(new Vector3(0, 0, 180), Find("hideButton").transform.eulerAngles);
		More("press hideButton HideSidePanel ShowHide\nwait 1");
		Near(new Vector3(0, 0, 0), Position("rightSidePanel"));
		Near(new Vector3(0, 0, 0), Find("hideButton").transform.eulerAngles);
	}

	// A method panel's script, switched off so that only its right panel matters, with its right,
	// name and thumb panels, each with its tween.
	static string Method(string panel, string type) => $"object {panel}\nadd {panel} {type}\nset {panel} {type} enabled false\nset manager ConceptiveManagerSC {panel} {panel}\n"
		+ string.Concat(new (string member, string tween, string to)[] { ("rightSidePanel", "TweenPosition", "1,0,0"), ("namePanel", "TweenAlpha", "0"), ("thumbPanel", "TweenAlpha", "0") }
			.Select(p => $"object {panel}{p.member}\nadd {panel}{p.member} {p.tween}\nset {panel}{p.member} {p.tween} to {p.to}\nset {panel} {type} {p.member} {panel}{p.member}\n"));

	[Fact]
	public void ViewImageTogglesTheRightPanelOfTheFirstActiveMethodOnly()
	{
		// Method gives each method panel switched-off scripts and three tweened objects of its
		// own, named by prefix, such as linearPanelrightSidePanel; those objects are roots, so
		// switching a method panel off leaves its tweens running.
		Run("object manager\nadd manager ConceptiveManagerSC\n" + Fields("manager", "ConceptiveManagerSC", "mainPanel", "homeBTN", "backBTN", "rightSidePanel", "hideButton") + SidePanel
			+ Method("hubPanel", "TheHubSC") + Method("linearPanel", "TheLinearSC") + Method("nodesPanel", "TheNodesSC")
			+ "wait 0.1\nactive linearPanel true\nactive nodesPanel true\npress manager ConceptiveManagerSC ViewIMGPressed\nwait 1");
		// linearPanel's right panel slid to x 1 and its name and thumb panels faded to 0, while
		// nodesPanel's, also active, stayed put.
		Assert.Equal(1, Position("linearPanelrightSidePanel").x);
		Assert.Equal(0, Alpha("linearPanelnamePanel") + Alpha("linearPanelthumbPanel"));
		Assert.Equal(0, Position("nodesPanelrightSidePanel").x);
		More("press manager ConceptiveManagerSC ViewIMGPressed\nwait 1");
		Assert.Equal(0, Position("linearPanelrightSidePanel").x);
		// Alphas summing to 2 means both faded back to 1.
		Assert.Equal(2, Alpha("linearPanelnamePanel") + Alpha("linearPanelthumbPanel"));
		// With no method panel active, nothing moves.
		More("active linearPanel false\nactive nodesPanel false\npress manager ConceptiveManagerSC ViewIMGPressed\nactive linearPanel true\nactive nodesPanel true\nwait 1");
		Assert.Equal(0, Position("linearPanelrightSidePanel").x + Position("nodesPanelrightSidePanel").x);
		// The press made with no method panel active left no toggle behind, so this press still
		// slides linearPanel's panel out.
		More("press manager ConceptiveManagerSC ViewIMGPressed\nwait 1");
		Assert.Equal(1, Position("linearPanelrightSidePanel").x);
	}

	// The script on panel, with a background and the amenities' textures and name labels.
	static string Amenities(string panel, string type, string[] amenities) => $"object {panel}\nadd {panel} {type}\nobject bg\nadd bg UITexture\nset {panel} {type} theBg bg\n"
		+ string.Concat(amenities.Select(a => $"set {panel} {type} {a}Img {a}\n")) + Fields(panel, type, amenities.Select(a => a + "Name").ToArray()) + "wait 0.1";

	static void AssertAmenities(string panel, string type, string[] amenities, string[] presses)
	{
		// No object is made for the Img members, so they take blank textures named after the text
		// and the background's mainTexture.name reads as the amenity; only the name labels are
		// objects.
		Run(Amenities(panel, type, amenities));
		string[] names = amenities.Select(a => a + "Name").ToArray();
		Assert.Equal(amenities[0], Get<UITexture>("bg").mainTexture.name);
		Only(names[0], names);
		// Pressing in reverse order makes every press change what is shown, since the first
		// amenity is already up at start.
		for (int i = amenities.Length - 1; i >= 0; i--)
		{
			More($"press {panel} {type} {presses[i]}");
			Assert.Equal(amenities[i], Get<UITexture>("bg").mainTexture.name);
			Only(names[i], names);
		}
	}

	[Fact]
	public void HubShowsTheAmenityPressed() => AssertAmenities("hub", "TheHubSC", new[] { "clubhouse", "basketball", "skatepark", "outdoorCinema", "poolArea" },
		new[] { "ClubhousePressed", "BasketBallPressed", "skateparkPressed", "OutdoorCinemaPressed", "PoolAreaPressed" });

	[Fact]
	public void NodesShowTheAmenityPressed() => AssertAmenities("nodes", "TheNodesSC", new[] { "playground", "bikeLane", "wifinode", "outdoorReflex", "footRelax", "BarkPark" },
		new[] { "PlayGroundPressed", "BikeLanePressed", "WifiNodePressed", "OutdoorReflexPressed", "FootRelaxPressed", "BarkParkPressed" });

	[Fact]
	public void ConvenientProcessShowsOneImage()
	{
		Run("object manager\nadd manager ConvenientManagerSC\n" + Fields("manager", "ConvenientManagerSC", "milestoneImg", "requirementsImg") + "wait 0.1");
		Only("milestoneImg", "milestoneImg", "requirementsImg");
		More("press manager ConvenientManagerSC RequirementsPressed");
		Only("requirementsImg", "milestoneImg", "requirementsImg");
		More("press manager ConvenientManagerSC MilestonePressed");
		Only("milestoneImg", "milestoneImg", "requirementsImg");
	}

	[Fact]
	public void HouseMenuShowsOneVariantAndBackLeavesFromTheMenu()
	{
		string[] panels = { "quasanixMainPanel", "quasanixEndPanel", "quasanixMidPanel", "quasanixPairPanel" };
		// No wait here: the first press's frame runs the pending Start before the press itself.
		Run("object manager\nadd manager QuasanixManagerSC\n" + Fields("manager", "QuasanixManagerSC", panels) + Fields("manager", "QuasanixManagerSC", "sidePanelBtn") + Side("sidePanelBtn"));
		foreach (string variant in new[] { "End", "Mid", "Pair" })
		{
			More($"press manager QuasanixManagerSC Quasanix{variant}MainBTNPressed");
			Only($"quasanix{variant}Panel", panels);
		}
		More("press manager QuasanixManagerSC BackBtnPressed");
		Only("quasanixMainPanel", panels);
		// The second back at the main panel leaves through sidePanelBtn's SideButton, whose 0.5 s
		// timer is 30 frames.
		More("press manager QuasanixManagerSC BackBtnPressed\nwait 0.5");
		Assert.Equal("Menu", Loaded);
	}

	// A house viewer on thumb with its screen, and a room tour on tour with its camera and markers.
	const string Viewer = """
		object thumb
		add thumb QuasanixThumbnailSC
		object screen
		add screen UITexture
		set thumb QuasanixThumbnailSC screenToUse screen
		set thumb QuasanixThumbnailSC profile profile
		set thumb QuasanixThumbnailSC floorplan floorplan
		set thumb QuasanixThumbnailSC specs specs
		object uimain
		object ui360
		active ui360 false
		set thumb QuasanixThumbnailSC uimain uimain
		set thumb QuasanixThumbnailSC ui360 ui360
		object tour
		add tour QuasanixTouchSwipe
		set thumb QuasanixThumbnailSC quasanixManager tour
		object rig
		object camera rig
		add camera Camera
		set tour QuasanixTouchSwipe myCamera camera
		object close
		object menu
		set tour QuasanixTouchSwipe closeBTN close
		set tour QuasanixTouchSwipe menuBTN menu
		object end1
		set end1 Transform localPosition 1,0,0
		object mid1
		set mid1 Transform localPosition 2,0,0
		object pair1
		set pair1 Transform localPosition 3,0,0
		set tour QuasanixTouchSwipe end1Object end1
		set tour QuasanixTouchSwipe mid1Object mid1
		set tour QuasanixTouchSwipe pair1Object pair1
		set camera Transform eulerAngles 10,20,0
		wait 0.1

		""";

	[Fact]
	public void HouseViewerShowsTheImagePressed()
	{
		// profile, floorplan and specs name no objects, so each is a blank texture named after its
		// image; profile is expected on screen after Start.
		Run(Viewer);
		Assert.Equal("profile", Get<UITexture>("screen").mainTexture.name);
		foreach (string image in new[] { "floorplan", "specs", "profile" })
		{
			// Builds names such as FloorplanBtnPressed; ending on profile means each of the three
			// presses changes the screen.
			More($"press thumb QuasanixThumbnailSC {char.ToUpper(image[0]) + image.Substring(1)}BtnPressed");
			Assert.Equal(image, Get<UITexture>("screen").mainTexture.name);
		}
	}

	[Fact]
	public void TourStartsAtTheVariantsFirstRoom()
	{
		foreach (var (variant, room) in new[] { ("end", "end1"), ("mid", "mid1"), ("pair", "pair1") })
		{
			// A fresh scene per variant; quasanix takes the variant's lower-case name.
			Run(Viewer + $"set thumb QuasanixThumbnailSC quasanix {variant}\npress thumb QuasanixThumbnailSC Btn360Pressed");
			Assert.True(!Find("uimain").activeSelf && Find("ui360").activeSelf && Find("close").activeSelf && !Find("menu").activeSelf);
			// The markers sit at x 1, 2 and 3, and the camera's world position must match the
			// variant's first one.
			Near(Find(room).transform.position, Find("camera").transform.position);
			// The rig moves, so a room change later keeps the camera on its marker.
			Near(new Vector3(0, 0, 0), Position("camera"));
			// Viewer turned the camera to 10,20,0; entering the tour is expected to clear that.
			Near(new Vector3(0, 0, 0), Find("camera").transform.eulerAngles);
		}
		// Any other string changes nothing.
		Run(Viewer + "set thumb QuasanixThumbnailSC quasanix End\npress thumb QuasanixThumbnailSC Btn360Pressed");
		// With "End", the main UI stays, the 360 UI stays off and the camera keeps its 10,20,0
		// turn.
		Assert.True(Find("uimain").activeSelf && !Find("ui360").activeSelf && Find("menu").activeSelf);
		Near(new Vector3(10, 20, 0), Find("camera").transform.eulerAngles);
	}

	// A tour whose markers are spheres on the camera's line of sight (the screen's centre) unless
	// moved; mid2 is tagged Mid2, end1 End1 and lies right of it.
	const string Tour = """
		object tour
		add tour QuasanixTouchSwipe
		object rig
		object camera rig
		add camera Camera
		set tour QuasanixTouchSwipe myCamera camera
		set tour QuasanixTouchSwipe secondsOfChange 1
		object blacken
		add blacken Renderer
		set tour QuasanixTouchSwipe blacken blacken
		set tour QuasanixTouchSwipe mid2 Mid2
		set tour QuasanixTouchSwipe end1 End1
		object mid2
		tag mid2 Mid2
		add mid2 SphereCollider
		set mid2 Transform localPosition 0,0,10
		set tour QuasanixTouchSwipe mid2Object mid2
		set tour QuasanixTouchSwipe mid2StartPos 0,90,0
		object end1
		tag end1 End1
		add end1 SphereCollider
		set end1 Transform localPosition 5,0,10
		set tour QuasanixTouchSwipe end1Object end1

		""";

	[Fact]
	public void TappingAMarkerFadesToItsRoomAndIgnoresTapsWhileDark()
	{
		// The screen is 1280 by 720, so 640,360 is its centre and the ray runs along the camera's
		// forward axis, meeting mid2's sphere near z 10.
		Run(Tour + "tap 640 360");
		Material blacken = Get<Renderer>("blacken").material;
		// Alpha starts at 0 here so any darkening shows in the samples.
		blacken.color = new Color(0, 0, 0, 0);
		float alphaWhenMoved = -1;
		List<float> alphas = new List<float>();
		// Each pass runs one frame, a tap or a 0.0167 s wait, so alphas holds 119 samples.
		for (int frame = 1; frame < 120; frame++)
		{
			// A tap on end1 before the screen darkens and another while it is dark.
			More(frame == 30 || frame == 70 ? "tap 952 360" : "wait 0.0167");
			alphas.Add(blacken.color.a);
			if (alphaWhenMoved < 0 && Position("rig").z != 0)
			{
				alphaWhenMoved = blacken.color.a;
			}
		}
		// The screen stays clear for 58 frames after the first tap, darkens almost fully before
		// the rig moves, and clears again by the end.
		Assert.All(alphas.Take(58), alpha => Assert.Equal(0, alpha));
		Assert.True(alphas.Max() > 0.94f && alphaWhenMoved > 0.94f && alphas.Last() < 0.06f);
		// The rig ends on mid2 with mid2StartPos's turn, so neither tap on end1 took effect.
		Near(new Vector3(0, 0, 10), Position("rig"));
		Near(new Vector3(0, 90, 0), Find("rig").transform.eulerAngles);
	}

	[Fact]
	public void TapsOnNothingOnAFarMarkerOrOnAnotherTagDoNothing()
	{
		// 640,100 aims about 4.2 units below the markers at z 10; mid2 at z 60 is expected out of
		// the tap's reach; tag Other matches neither tag the tour was given.
		Run(Tour + "tap 640 100\nwait 2\nset mid2 Transform localPosition 0,0,60\ntap 640 360\nwait 2\nset mid2 Transform localPosition 0,0,10\ntag mid2 Other\ntap 640 360\nwait 2");
		Near(new Vector3(0, 0, 0), Position("rig"));
		// Alpha 1 is the material's default white, so the screen was never darkened.
		Assert.Equal(1, Get<Renderer>("blacken").material.color.a);
	}

	[Fact]
	public void CloseLeavesTheTourForTheMenu()
	{
		Run("object rig\nobject camera rig\nadd camera Camera\nobject ui\nadd ui Close360BTNSc\n" + Fields("ui", "Close360BTNSc", "closeBTNRoot", "menuBTNRoot") + """
			active menuBTNRoot false
			set ui Close360BTNSc myCamera camera
			set ui Close360BTNSc CameraPos 1,2,3
			set ui Close360BTNSc CameraRot 0,45,0
			press ui Close360BTNSc CloseBTNPressed
			""");
		Assert.True(Find("menuBTNRoot").activeSelf && !Find("closeBTNRoot").activeSelf);
		// CameraPos and CameraRot are expected to land on the camera's parent, rig.
		Near(new Vector3(1, 2, 3), Find("rig").transform.position);
		Near(new Vector3(0, 45, 0), Find("rig").transform.eulerAngles);
	}

	[Fact]
	public void DraggingTurnsTheViewAndCoastsWithPitchClamped()
	{
		Run("object rig\nobject camera rig\nadd camera Camera\nadd camera CameraRotate\nset camera CameraRotate targetT rig\nwait 0.1");
		// The rig was a root when laid out; the test takes its parent, expected to exist after
		// Start, as the yaw and the rig itself as the pitch.
		Transform pitch = Find("rig").transform, yaw = pitch.parent;
		// A pitch of 350 is -10, inside the clamp.
		pitch.localRotation = Quaternion.Euler(-10, 0, 0);
		More("wait 0.1");
		// The wait left the pitch of -10 unchanged, read back as 350.
		Near(350, pitch.localRotation.eulerAngles.x);
		More("drag 4 0");
		float[] turned = new float[4];
		for (int frame = 0; frame < 4; frame++)
		{
			turned[frame] = yaw.eulerAngles.y;
			More("wait 0.0167");
		}
		// Four samples a frame apart after a 4-pixel drag: yaw still rising, but by less each
		// frame.
		Assert.True(turned[3] - turned[2] < turned[2] - turned[1] && turned[2] - turned[1] < turned[1] - turned[0] && turned[3] > turned[2]);
		Near(350, pitch.localRotation.eulerAngles.x);
		More("drag 0 -100\nwait 1");
		// A 100-pixel drag clamps the pitch at 60, and the other way at 300, which is -60.
		Near(60, pitch.localRotation.eulerAngles.x);
		More("drag 0 100\nwait 1");
		Near(300, pitch.localRotation.eulerAngles.x);
	}

	[Fact]
	public void PinchZoomsTheViewWithinItsLimits()
	{
		Run("object camera\nadd camera Camera\nadd camera ZoomViaFOV\npinch -100");
		// The engine's dpi is 160, so IT_Gesture.GetDPIFactor is 1; a -100 pinch takes the default
		// 60 to 56, and the view then caps at 60 and floors at 10.
		Near(56, Get<Camera>("camera").fieldOfView);
		More("pinch 1000");
		Near(60, Get<Camera>("camera").fieldOfView);
		More("pinch -10000");
		Near(10, Get<Camera>("camera").fieldOfView);
	}

	[Fact]
	public void FloorPlanPinchScalesWithinItsLimitsAndResets()
	{
		Run("object plan\nadd plan UIDragScrollView\nobject scroll\nadd scroll UIPanel\nadd plan PinchZoomFlorPlan\nset plan PinchZoomFlorPlan zoomableScrollview scroll\ntouches 2\npinch -5");
		// With two touches a -5 pinch grows the plan to 1.2 and switches its drag scroll off.
		Near(new Vector3(1.2f, 1.2f, 1.2f), Find("plan").transform.localScale);
		Assert.False(Get<UIDragScrollView>("plan").enabled);
		More("touches 0\npinch -100");
		Assert.True(Get<UIDragScrollView>("plan").enabled);
		// The scale is bounded by 1.5 above and 1 below.
		Near(1.5f, Find("plan").transform.localScale.x);
		More("pinch 100");
		Near(1, Find("plan").transform.localScale.x);
		foreach (string reset in new[] { "ResetSize", "ResetFloorPlan" })
		{
			// Each reset restores scale 1, the scroll position and the clip offset; only
			// ResetFloorPlan also switches the scroll panel off.
			More($"pinch -10\nset scroll Transform localPosition 3,4,0\nset scroll UIPanel clipOffset 3,4\npress plan PinchZoomFlorPlan {reset}");
			Near(1, Find("plan").transform.localScale.x);
			Near(new Vector3(0, 0, 0), Position("scroll"));
			Assert.Equal("(0.00, 0.00)", Get<UIPanel>("scroll").clipOffset.ToString());
			Assert.Equal(reset == "ResetSize", Find("scroll").activeSelf);
			// The next pinch starts from the plain size.
			More("pinch -5");
			Near(1.2f, Find("plan").transform.localScale.x);
			More("pinch 100");
		}
	}

	[Fact]
	public void BuyerSwapsForTheNextCharacter()
	{
		Run("object buyer\nadd buyer SingleMarriedBuyerSC\n" + Fields("buyer", "SingleMarriedBuyerSC", "mySelf", "nextActiveObject") + "active nextActiveObject false\npress buyer SingleMarriedBuyerSC NextActivePressed");
		Only("nextActiveObject", "mySelf", "nextActiveObject");
	}
}

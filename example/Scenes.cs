// The host's part: the five scenes in build order, built as their scene files would be.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI.CoverFlow;

// A UGUI button: pressing it calls the method its object is named after on the target.
public class UIButton : MonoBehaviour
{
	/// <summary>
	/// The "button" command sends this script a message named after the button's object, so that
	/// name must match a method on the target.
	/// </summary>
	public MonoBehaviour target;
}

/// <summary>
/// A scene's position in Host.scenes is the index Application.LoadLevel(int) uses: 0 splash, 1
/// menu, 2 daymode, 3 nightmode, 4 AdScene.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.scenes.Add(("splash", Splash));
		Host.scenes.Add(("menu", Menu));
		// Both ride scenes share one builder, so they hold the same objects.
		Host.scenes.Add(("daymode", Ride));
		Host.scenes.Add(("nightmode", Ride));
		Host.scenes.Add(("AdScene", AdScene));
	}

	/// <summary>
	/// Objects made here during Host.Build are woken only after the builder returns, because
	/// Refresh does nothing while Host.building is set; this lets the builders wire fields first.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		// Panels, ticks and effects are made inactive, for their scripts to show later.
		g.SetActive(active);
		return g;
	}

	// Missing art and sound: blank placeholders named after the field.
	static T Add<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		// Without flags only public fields are seen. Only engine assets such as clips, skins or
		// textures that are still null get filled, while Components and GameObjects are wired by
		// the builders. This is why Ride can rename speed.anim at once.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject) && f.GetValue(c) == null)
			{
				// The blank takes the field's name, so the Cart's AudioSource keeps a clip named
				// clip, while Menu replaces its blank with menuMusic.
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				blank.name = f.Name;
				f.SetValue(c, blank);
			}
		return c;
	}

	static GameObject Panel(string name, MonoBehaviour target, GameObject parent, params string[] buttons)
	{
		// An inactive panel hides its buttons from the "button" command until a script activates
		// the panel.
		GameObject panel = Make(name, parent, false);
		foreach (string button in buttons)
			Add<UIButton>(Make(button, panel)).target = target;
		return panel;
	}

	static GameObject[] Ticks(GameObject panel, int count)
	{
		GameObject[] ticks = new GameObject[count];
		for (int i = 0; i < count; i++)
			ticks[i] = Make(panel.name + "Tick" + i, panel, false);
		return ticks;
	}

	static GUISkin Skin(int count, params (int index, string name)[] names)
	{
		// Every slot gets a placeholder named style0, style1 and so on, so any index below count
		// can be read; the given names then overwrite chosen slots, and an index at or past count
		// throws.
		GUISkin skin = new GUISkin { name = "skin", customStyles = new GUIStyle[count] };
		for (int i = 0; i < count; i++)
			skin.customStyles[i] = new GUIStyle { name = "style" + i };
		foreach ((int index, string name) in names)
			skin.customStyles[index].name = name;
		return skin;
	}

	static void Splash()
	{
		Add<splash>(Make("Splash"));
	}

	static void Menu()
	{
		GameObject menu = Make("MainMenu");
		Add<AudioSource>(menu).clip = new AudioClip { name = "menuMusic" };
		mainmenu m = Add<mainmenu>(menu);
		// Slot 15 is named play, so a GUI.Button given empty text and that style is recorded as
		// "button play".
		m.skin = Skin(32, (13, "soundOn"), (14, "soundOff"), (15, "play"), (16, "more"), (17, "share"), (31, "exit"));
		m.ADbutton = Make("ADbutton", menu);
		m.adsRemove = Make("adsRemove", menu);
		// All panels hang under MainMenu and target the mainmenu script.
		m.screen1 = Panel("screen1", m, menu, "dayFtn", "dayCityFtn", "nightFtn", "backScreen1", "nextScreen1");
		m.screen2 = Panel("screen2", m, menu, "GameMode", "DemoMode", "backScreen2", "nextScreen2");
		m.screen3 = Panel("screen3", m, menu, "dualMode", "singleMode", "backScreen3", "nextScreen3");
		m.screen4 = Panel("screen4", m, menu, "dualScreen4", "touchScreen4", "backScreen4", "nextScreen4");
		m.quitPanel = Panel("quitPanel", m, menu, "yesQuitFtn", "noQuitFtn");
		m.screen1Tick = Ticks(m.screen1, 3);
		m.screen2Tick = Ticks(m.screen2, 2);
		m.screen3Tick = Ticks(m.screen3, 2);
		m.screen4Tick = Ticks(m.screen4, 2);
	}

	// A control rig turned about Y in its parent, its camera as child 0 and its cart model.
	static GameObject Rig(string name, GameObject parent, out cameraShake shake)
	{
		GameObject rig = Make(name, parent);
		rig.transform.localRotation = Quaternion.Euler(0, 180, 0);
		GameObject cam = Make(name + "Camera", rig);
		// The camera sits 0.5 above the rig, and its cameraShake is handed back so itemscollision
		// can be given it.
		cam.transform.localPosition = new Vector3(0, 0.5f, 0);
		shake = Add<cameraShake>(cam);
		Add<turn>(rig).child = Make(name + "Cart", rig).transform;
		Add<MouseLock>(rig);
		return rig;
	}

	static void Ride()
	{
		GameObject game = Make("Game");
		// prefernces gets the item trigger, the environment and both control rigs.
		prefernces prefs = Add<prefernces>(Make("Preferences", game));
		prefs.itemtrigger = Make("ItemTrigger", game);
		prefs.envSet = Make("Environment", game);
		GameObject env = prefs.envSet;
		prefs.singleControl = Rig("SingleControl", game, out cameraShake single);
		prefs.dualControl = Rig("DualControl", game, out cameraShake dual);
		// Only the dual rig's camera gets VRCamera and the CallAdManager that prefs.myObj refers
		// to.
		Add<VRCamera>(dual.gameObject);
		prefs.myObj = Add<CallAdManager>(dual.gameObject);

		GameObject cart = Make("Cart", game);
		Add<AudioSource>(cart);
		itemscollision items = Add<itemscollision>(cart);
		items.skin = Skin(1, (0, "count"));
		items.item1 = Make("Scenery1", env);
		items.item2 = Make("Scenery2", env);
		items.item3 = Make("Scenery3", env);
		// The pickup and explosion effects start hidden under the cart.
		items.yellowCollect = Make("YellowCollect", cart, false);
		items.redCollect = Make("RedCollect", cart, false);
		items.greenCollect = Make("GreenCollect", cart, false);
		items.bombEffect = Make("BombEffect", cart, false);
		items.deathExplosion = Make("DeathExplosion", cart, false);
		// Two crate pieces sit under the hidden DeathExplosion at local x 0.3 and 0.6, each with a
		// Rigidbody and a brokenCrate.
		for (int i = 1; i <= 2; i++)
		{
			GameObject piece = Make("CratePiece" + i, items.deathExplosion);
			piece.transform.localPosition = new Vector3(i * 0.3f, 0, 0);
			Add<Rigidbody>(piece);
			Add<brokenCrate>(piece);
		}
		// camShakeScript is the single rig's shake, and camShakeScript1 is the dual rig's.
		items.camShakeScript = single;
		items.camShakeScript1 = dual;
		Add<soundshandling>(cart);

		GameObject music = Make("Music", env);
		Add<AudioSource>(music).clip = new AudioClip { name = "music" };
		Add<sounds>(music);
		skyBoxSettings sky = Add<skyBoxSettings>(Make("Sky", env));
		sky.skysphere = Make("SkySphere", env);
		sky.skyboxCube = Make("SkyboxCube", env);

		GameObject ride = Make("Ride", env);
		animSpeed speed = Add<animSpeed>(ride);
		// Add has already given animSpeed a blank anim clip, which is renamed ride and added to
		// the Animation under that name, so a ride state exists for the speed.
		speed.itself = Add<Animation>(ride);
		speed.anim.name = "ride";
		speed.itself.AddClip(speed.anim, speed.anim.name);
		speed.speed = 1.5f;
		GameObject spinner = Make("Spinner", env);
		Add<rotateScript>(spinner).itself = spinner.transform;
		GameObject target = Make("Target", env);
		// The Target lies 10 units along X, and the Watcher's mjeDaikho is pointed at it.
		target.transform.localPosition = new Vector3(10, 0, 0);
		Add<mjeDaikho>(Make("Watcher", env)).target = target;
		GameObject body = Make("Body", env);
		Add<Rigidbody>(body);
		Add<AerodynamicResistance>(body);
		GameObject car = Make("Car", env);
		AntiRollBar bar = Add<AntiRollBar>(car);
		bar.wheel1 = Add<Wheel>(Make("WheelLeft", car));
		bar.wheel2 = Add<Wheel>(Make("WheelRight", car));

		// The in-game Menu is its own root outside Game, so hiding Game for the reward ad leaves
		// restart and SimpleGUI running.
		GameObject inGameMenu = Make("Menu");
		Add<restart>(inGameMenu);
		SimpleGUI gui = Add<SimpleGUI>(inGameMenu);

		// Prefab takes RewardAd out of the roots, so it is neither searched nor woken. Its
		// CubeSettings lists Game, which CubeManager.StartCubeMode deactivates.
		GameObject rewardAd = Host.Prefab(Make("RewardAd"));
		Add<CubeSettings>(rewardAd).objectsToHide.Add(game);
		GameObject cube = Make("AdCube", rewardAd);
		Add<AdvrEventSystem>(cube);
		Add<CubeManager>(cube);

		// The revive panel is an inactive root, so its showAd and backBtn buttons can be pressed
		// only after SimpleGUI activates it.
		GameObject revive = Make("RevivePanel", null, false);
		RewardDemoScript reward = Add<RewardDemoScript>(revive);
		reward.gameParent = game;
		reward.menu = inGameMenu;
		reward.rewardedAdObj = revive;
		reward.rewardAdPrefab = rewardAd;
		Add<revivePanelScript>(revive).rewardedScript = reward;
		// Both buttons send their names to RewardDemoScript.
		Add<UIButton>(Make("showAd", revive)).target = reward;
		Add<UIButton>(Make("backBtn", revive)).target = reward;
		gui.revivePanel = revive;
	}

	static void AdScene()
	{
		Add<showImmersvAD>(Make("ImmersvAd"));
		GameObject cam = Make("AdCamera");
		Add<CallAdManager>(cam);
		GameObject loader = Make("SkyAdLoader");
		VirtualSkyAdLoader ads = Add<VirtualSkyAdLoader>(loader);
		// The loader's cam is the ad camera object carrying CallAdManager.
		ads.cam = cam;
		Add<UIButton>(Make("ShowAd", loader)).target = ads;
	}
}

// Builds each level's objects with the values its scene would hold; the art is left out.
// Level 0 start, 1 menu, 2 to 9 the scenes of keys 1 to 8.
using UnityEngine;
using DordeTia;

public static class C_Levels
{
	/// <summary>
	/// Engine.Load calls this with the level number, as the buildLevel that Program.Run gives
	/// Engine.Start. Levels 0 and 1 build only their own objects. Any other number first gets a
	/// camera at y 0, the dark cover and a sound list, then its scene, so a number outside 2 to 9
	/// gets the shared objects and nothing more.
	/// </summary>
	public static void f_Build (int level)
	{
		if (level == 0) {
			f_Start ();
			return;
		}
		if (level == 1) {
			f_Menu ();
			return;
		}
		// The camera's Animator is taken here because only the living room and f_RebekaRoom
		// receive it; the other scenes leave it unused.
		Animator cam = f_Camera (0).GetComponent<Animator> ();
		f_Dark ();
		C_AudioInv inv = f_Object ("audioInv").AddComponent<C_AudioInv> ();
		// Twelve clips, sound0 to sound11, in that order, so a clip's index in ml_Sounds is the
		// number in its name.
		for (int i = 0; i < 12; i++) {
			inv.ml_Sounds.Add (f_Clip ("sound" + i));
		}
		// Subtracting 1 makes the case the scene key: level 2 gives case 1, the living room, and
		// level 9 gives case 8.
		switch (level - 1) {
		case 1:
			f_LivingRoom (cam);
			break;
		case 2:
			f_Fish ();
			break;
		case 3:
			f_BedRoom ();
			break;
		case 4:
			f_Parents ();
			break;
		case 5:
			f_RebekaRoom (cam);
			break;
		case 6:
			f_Giraffe ();
			break;
		case 7:
			f_GiraffeParents ();
			break;
		case 8:
			f_Grand ();
			break;
		}
	}

	/// <summary>
	/// Every builder below starts from this: a named object placed at world position (x, y, z), by
	/// default the origin.
	/// </summary>
	static GameObject f_Object (string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	/// <summary>
	/// The box keeps a depth of 1 and its centre at the object's position; Program's tap aims at
	/// that centre, and the raycast takes the box's width and height as the hit area.
	/// </summary>
	static BoxCollider f_Box (GameObject o, float width, float height)
	{
		BoxCollider box = o.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, height, 1);
		return box;
	}

	/// <summary>
	/// Returns the renderer, not the object; callers that need the object take .gameObject.
	/// </summary>
	static SpriteRenderer f_Sprite (string name, float x = 0, float y = 0, float z = 0)
	{
		return f_Object (name, x, y, z).AddComponent<SpriteRenderer> ();
	}

	/// <summary>
	/// A sprite that the scene holds switched off.
	/// </summary>
	static GameObject f_Off (string name, float x = 0, float y = 0)
	{
		// z -1 puts the sprite in front of characters at z 0 and furniture at z 0.5, and no
		// collider is added, so it never catches a tap.
		GameObject o = f_Sprite (name, x, y, -1).gameObject;
		// Inactive, so Engine runs none of its behaviours until it is switched on; Engine.Find
		// still returns it when no active object has that name.
		o.m_Active = false;
		return o;
	}

	static AudioClip f_Clip (string name)
	{
		// Only the name is set; length keeps its default 0, so a caller that waits on the value
		// CK_Audio.f_PlaySound returns waits no time.
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The tag lets Camera.main find it; at z -10 it lies in front of every object built here, so
	/// rays cast from its z along +z can reach them all.
	/// </summary>
	static Camera f_Camera (float y)
	{
		GameObject o = f_Object ("camera", 0, y, -10);
		o.tag = "MainCamera";
		o.AddComponent<Animator> ();
		return o.AddComponent<Camera> ();
	}

	/// <summary>
	/// At z -9 the cover lies between the camera and everything else; it has no collider, so taps
	/// pass through it to the objects behind.
	/// </summary>
	static void f_Dark ()
	{
		GameObject o = f_Object ("dark", 0, 0, -9);
		// C_Dark fades the renderer on its own object.
		o.AddComponent<C_Dark> ().msr_Dark = o.AddComponent<SpriteRenderer> ();
	}

	/// <summary>
	/// Furniture stands at z 0.5, behind the characters and toys at z 0.
	/// </summary>
	static GameObject f_Item (string name, C_Enums.GameItem type, float x, float y, float z = 0, float width = 2, float height = 2)
	{
		// Width and height default to 2, so at scale 1 an item at (8, 2) takes taps from x 7 to 9
		// and y 1 to 3.
		GameObject o = f_Object (name, x, y, z);
		f_Box (o, width, height);
		o.tag = "GameItem";
		o.AddComponent<C_GameItem> ().me_ItemType = type;
		return o;
	}

	static T f_Character<T> (string name, C_Enums.GameItem type, float x, float y) where T : MonoBehaviour, new()
	{
		// Characters are taller items: a 2 by 4 box at z 0, plus an Animator next to the behaviour
		// T that is returned.
		GameObject o = f_Item (name, type, x, y, 0, 2, 4);
		o.AddComponent<Animator> ();
		return o.AddComponent<T> ();
	}

	static C_Char f_Char (string name, C_Enums.GameItem type, float x, float y)
	{
		// f_Character leaves C_Char's animator and collider fields empty; the next two lines fill
		// them from the object's own components.
		C_Char character = f_Character<C_Char> (name, type, x, y);
		character.ma_Animator = character.GetComponent<Animator> ();
		character.m_BoxCol = character.GetComponent<BoxCollider> ();
		return character;
	}

	static void f_Start ()
	{
		// Level 0 gets its own camera and dark cover, an audio object, the Google manager object
		// and the rate-us window.
		f_Camera (0);
		f_Object ("start").AddComponent<C_Start> ();
		f_Dark ();
		GameObject audio = f_Object ("audio");
		// C_Audio plays through the AudioSource on its own object.
		audio.AddComponent<C_Audio> ().AudioSource = audio.AddComponent<AudioSource> ();
		f_Object ("googleManager").AddComponent<C_StartManagerGoogle> ().isManager = true;

		// The rate-us window waits above the title, in front of the menu, until it slides in.
		GameObject window = f_Object ("rateUs", 0, 25, -1);
		// Sorting order 10 draws the window above sprites left at order 0.
		window.AddComponent<SpriteRenderer> ().sortingOrder = 10;
		// The 10 by 6 box at z -1 covers the window, but the buttons at z -1.5 lie nearer the
		// camera, so a tap on a star hits the star: distance 8.5 from z -10 against 9 for the
		// window.
		f_Box (window, 10, 6);
		CK_RateUs rate = window.AddComponent<CK_RateUs> ();
		rate.ShowCount = 3;
		rate.AppPackageName = "com.example.goodnight";
		// Label y is counted from the window: label0 at y 26, label1 at y 25.
		rate.mt_Label0 = f_Label (window, "label0", 1);
		rate.mt_Label1 = f_Label (window, "label1", 0);
		rate.ml_Ratelang.Add (new CK_RateUsLang { me_Local = Enums.Local.ENG, RateUsText0 = "Do you like the game?", RateUsText1 = "Rate it!", RateVoise = f_Clip ("rateENG") });
		rate.ml_Ratelang.Add (new CK_RateUsLang { me_Local = Enums.Local.RUS, RateUsText0 = "Вам нравится игра?", RateUsText1 = "Оцените её!", RateVoise = f_Clip ("rateRUS") });
		// Five stars named 0 to 4 at x -4, -2, 0, 2, 4 and y 24.5, drawn half transparent; their
		// index in ml_ListStars is their number.
		for (int i = 0; i < 5; i++) {
			GameObject star = f_Button (window, i.ToString (), -4 + 2 * i, -0.5f, "Rate_Star");
			star.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
			rate.ml_ListStars.Add (star);
		}
		// The OK button at (-2, 23) starts half transparent with its collider off, so the raycast
		// passes it by until the collider is enabled.
		rate.buttonRate = f_Button (window, "ok", -2, -2, "Rate_Ok");
		rate.buttonRate.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
		rate.buttonRate.GetComponent<BoxCollider> ().enabled = false;
		// ml_buttonList holds the OK collider at index 0 and the exit collider, at (4, 27), at
		// index 1.
		rate.ml_buttonList.Add (rate.buttonRate.GetComponent<BoxCollider> ());
		rate.ml_buttonList.Add (f_Button (window, "exit", 4, 2, "Rate_Exit").GetComponent<BoxCollider> ());
	}

	static TextMesh f_Label (GameObject window, string name, float y)
	{
		// y is counted from the window's world position, since f_Object places the object in world
		// space before it is parented.
		GameObject o = f_Object (name, 0, window.transform.position.y + y, -1.5f);
		o.AddComponent<Renderer> ();
		o.transform.SetParent (window.transform);
		return o.AddComponent<TextMesh> ();
	}

	static GameObject f_Button (GameObject window, string name, float x, float y, string tag)
	{
		// Only y is counted from the window; x is taken as given, which matches because the window
		// stands at x 0.
		GameObject o = f_Sprite (name, x, window.transform.position.y + y, -1.5f).gameObject;
		f_Box (o, 1.5f, 1.5f);
		o.tag = tag;
		o.transform.SetParent (window.transform);
		return o;
	}

	static BoxCollider f_MenuButton (string name, C_Enums.ButtonType type, float x, float y)
	{
		// Menu buttons are 3 by 3 and tagged menuItems; the returned collider is what f_Menu keeps
		// for the scene windows.
		GameObject o = f_Sprite (name, x, y).gameObject;
		o.tag = "menuItems";
		o.AddComponent<C_ButtonType> ().me_ButtonType = type;
		return f_Box (o, 3, 3);
	}

	/// <summary>
	/// The title with its buttons at y 12, the scene windows around y 0.
	/// </summary>
	static void f_Menu ()
	{
		GameObject o = f_Object ("menu");
		C_MainMenu menu = o.AddComponent<C_MainMenu> ();
		menu.mm = o.AddComponent<AudioSource> ();
		// The camera starts at y 12, on the title, and the menu gets its transform.
		menu.ms_Camera = f_Camera (12).transform;
		menu.m_Menu = f_Clip ("menuMusic");
		menu.m_Night = f_Clip ("nightMusic");
		menu.but0 = f_Clip ("button0");
		menu.but1 = f_Clip ("button1");
		f_Object ("data").AddComponent<C_Data> ();
		C_Lang lang = f_Object ("lang").AddComponent<C_Lang> ();
		lang.panel = f_Object ("panel", 0, 8).AddComponent<RectTransform> ();
		f_Dark ();
		// The blocker's 40 by 30 box around (0, 6) spans x -20 to 20 and y -9 to 21, every menu
		// button; at z -5 it is nearer the camera than the buttons at z 0, so while enabled the
		// raycast hits it instead of them.
		menu.ms_BoxCollider = f_Box (f_Object ("blocker", 0, 6, -5), 40, 30);
		menu.ms_BoxCollider.enabled = false;
		f_MenuButton ("play", C_Enums.ButtonType.ePlay, 0, 12);
		f_MenuButton ("rate", C_Enums.ButtonType.eRate, -4, 8);
		f_MenuButton ("pro", C_Enums.ButtonType.ePro, 0, 8);
		f_MenuButton ("site", C_Enums.ButtonType.eSite, 4, 8);
		// Two rows of four windows: key 6 gives x = -6 + 4 * (5 % 4) = -2 and y -2; keys 1 to 4
		// sit at y 2, keys 5 to 8 at y -2.
		for (int key = 1; key <= 8; key++) {
			float x = -6 + 4 * ((key - 1) % 4), y = key <= 4 ? 2 : -2;
			// Casting the key gives eScene1 to eScene8, whose values are 1 to 8; ml_boxcol and
			// ml_Window both hold key 1 at index 0.
			menu.ml_boxcol.Add (f_MenuButton ("window" + key, (C_Enums.ButtonType)key, x, y));
			// The grey cover lies at the window's place, switched off and in front of it.
			menu.ml_Window.Add (f_Off ("grey" + key, x, y));
		}
	}

	static void f_LivingRoom (Animator cam)
	{
		C_GameLivingRoom game = f_Object ("game").AddComponent<C_GameLivingRoom> ();
		game.cam = cam;
		game.ms_Dark = f_Off ("night");
		game.ms_Lamp = f_Sprite ("lampLight", 8, 3).gameObject;
		game.ms_TvOff = f_Sprite ("tvOff", 0, 4).gameObject;
		GameObject tv = f_Object ("tv", 0, 4);
		tv.AddComponent<C_TV> ().susource = tv.AddComponent<AudioSource> ();
		// Four channel Animators share the TV's position; only channel0 starts active, and a
		// channel's list index is its number.
		for (int i = 0; i < 4; i++) {
			GameObject channel = f_Object ("channel" + i, 0, 4);
			channel.m_Active = i == 0;
			game.ml_ChanelAnimation.Add (channel.AddComponent<Animator> ());
		}
		// Both parents share the gParents type, unlike f_Parents, which gives mama and papa their
		// own; each gets the game as mc_LivRoom once both are in the list.
		game.ml_Parents.Add (f_Char ("mama", C_Enums.GameItem.gParents, -6, -2));
		game.ml_Parents.Add (f_Char ("papa", C_Enums.GameItem.gParents, 6, -2));
		game.ml_Parents.ForEach (p => p.mc_LivRoom = game);
		// The couch stands at z 0.5 with a 6 by 2 box, x -3 to 3 and y -5 to -3.
		f_Item ("Coach", C_Enums.GameItem.Coach, 0, -4, 0.5f, 6, 2);
		// The lamp item takes the taps; the light sprite at (8, 3) has no collider.
		f_Item ("lamp", C_Enums.GameItem.lamp, 8, 2);
	}

	static void f_Fish ()
	{
		C_GameFish game = f_Object ("game").AddComponent<C_GameFish> ();
		game.mc_Fish = f_Character<C_Fish> ("fish", C_Enums.GameItem.fish, 0, 0);
		// The fish gets the game as mc_Game after the game holds the fish, so each refers to the
		// other.
		game.mc_Fish.mc_Game = game;
		f_Item ("food", C_Enums.GameItem.food, 4, 3);
		// The lamp item also gets the Animator that the game keeps as ma_Lamp.
		game.ma_Lamp = f_Item ("lamp", C_Enums.GameItem.lamp, -6, 2).AddComponent<Animator> ();
		game.ms_LampLight = f_Sprite ("lampLight", -6, 3).gameObject;
		game.ms_DarkLight = f_Off ("darkLight");
	}

	static void f_BedRoom ()
	{
		C_Game3_BadRoom game = f_Object ("game").AddComponent<C_Game3_BadRoom> ();
		game.ms_Dark = f_Off ("night");
		// The same three points as in f_RebekaRoom.
		game.m_StairsUpPeppa = new Vector3 (-5, -1, 0);
		game.m_PeppaGoBad = new Vector3 (-5, 4, 0);
		game.m_GoergeGoBad = new Vector3 (5, 2, 0);
		game.mc_Peppa = f_Character<C_CharG3> ("peppa", C_Enums.GameItem.peppa, -1, -3);
		game.mc_George = f_Character<C_CharG3> ("georg", C_Enums.GameItem.georg, 1, -3);
		// Only peppa's flag is set; georg's keeps the default false.
		game.mc_Peppa.m_IsPepa = true;
		// Each child gets the game, a toy sprite named after its object, peppaToy or georgToy, at
		// the origin, and a place in ml_Kids.
		foreach (C_CharG3 kid in new[] { game.mc_Peppa, game.mc_George }) {
			kid.mc_Game = game;
			kid.msr_Item = f_Sprite (kid.name + "Toy");
			game.ml_Kids.Add (kid);
		}
		// f_RebekaRoom calls this too, so both rooms hold the same toys, beds and lamp at the same
		// places.
		f_KidsRoomItems ();
	}

	/// <summary>
	/// The toys, beds and lamp of the two children's rooms, keys 3 and 5.
	/// </summary>
	static void f_KidsRoomItems ()
	{
		f_Item ("bear", C_Enums.GameItem.bear, -3, -1);
		f_Item ("dino", C_Enums.GameItem.dino, 3, -1);
		f_Item ("bedpepa", C_Enums.GameItem.bedpepa, -6, 4, 0.5f);
		f_Item ("bedgeorge", C_Enums.GameItem.bedgeorge, 6, 2, 0.5f);
		f_Item ("lamp", C_Enums.GameItem.lamp, 0, 6);
	}

	static void f_Parents ()
	{
		C_MainGame4 game = f_Object ("game").AddComponent<C_MainGame4> ();
		// The game keeps the 8 by 3 bed collider, x -4 to 4 and y -1.5 to 1.5; the parents'
		// destinations (-3, 0) and (3, 0) lie inside it.
		game.m_Bedl = f_Item ("bed", C_Enums.GameItem.bed, 0, 0, 0.5f, 8, 3).GetComponent<BoxCollider> ();
		game.ms_Dark = f_Off ("night");
		game.mc_Mama = f_Char ("mama", C_Enums.GameItem.mama, -7, -3);
		game.mc_Papa = f_Char ("papa", C_Enums.GameItem.papa, 7, -3);
		game.m_MamaDest = new Vector3 (-3, 0, 0);
		game.m_PapaDest = new Vector3 (3, 0, 0);
		// 10 here, 20 in f_RebekaRoom and the giraffe scenes, 15 in f_Grand.
		game.m_TimeToSleap = 10;
		f_Item ("mamarebbit", C_Enums.GameItem.mamarebbit, -6, 3);
		f_Item ("paparebbit", C_Enums.GameItem.paparebbit, -4, 3);
		f_Item ("lamp", C_Enums.GameItem.lamp, 8, 5);
	}

	static void f_RebekaRoom (Animator cam)
	{
		C_GameRebeka_BadRoom game = f_Object ("game").AddComponent<C_GameRebeka_BadRoom> ();
		game.ma_AnimatorCam = cam;
		game.ms_Dark = f_Off ("night");
		game.m_StairsUpPeppa = new Vector3 (-5, -1, 0);
		game.m_PeppaGoBad = new Vector3 (-5, 4, 0);
		game.m_GoergeGoBad = new Vector3 (5, 2, 0);
		game.m_TimeToSleep = 20;
		game.mc_Peppa = f_Character<C_CharG4Rebeka> ("peppa", C_Enums.GameItem.peppa, -1, -3);
		game.mc_George = f_Character<C_CharG4Rebeka> ("georg", C_Enums.GameItem.georg, 1, -3);
		game.mc_Peppa.m_IsPepa = true;
		// Unlike f_BedRoom, each child also gets a book sprite and no kids list is filled.
		foreach (C_CharG4Rebeka kid in new[] { game.mc_Peppa, game.mc_George }) {
			kid.mc_Game = game;
			kid.msr_Item = f_Sprite (kid.name + "Toy");
			kid.msr_Item1 = f_Sprite (kid.name + "Book");
		}
		f_KidsRoomItems ();
	}

	static C_Giraf f_Giraf (string name, C_Enums.GameItem type, float x, bool load)
	{
		// Every giraffe stands at y -2; only x, the type and the load flag vary.
		C_Giraf giraf = f_Character<C_Giraf> (name, type, x, -2);
		giraf.m_load = load;
		// Three sprites named after the giraffe, such as georgBlanket, georgPlane and georgHorse,
		// all at the origin.
		giraf.sprenOdejalo = f_Sprite (name + "Blanket");
		giraf.sprenPlane = f_Sprite (name + "Plane");
		giraf.sprenHorse = f_Sprite (name + "Horse");
		return giraf;
	}

	static void f_Giraffe ()
	{
		C_GirafMain game = f_Object ("game").AddComponent<C_GirafMain> ();
		game.ma_Light = f_Object ("light").AddComponent<Animator> ();
		game.ms_Dark = f_Off ("night");
		game.mc_Giraf = f_Giraf ("georg", C_Enums.GameItem.georg, -4, true);
		// C_Dark1 on the giraffe and the game hold the same switched-off night cover.
		game.mc_Giraf.gameObject.AddComponent<C_Dark1> ().ms_Dark = game.ms_Dark;
		// The destination (4, 0) is the centre of the bed built two lines below.
		game.ms_Dest = new Vector3 (4, 0, 0);
		game.m_TimeToSleep = 20;
		game.ms_BoxBed = f_Item ("bedgeorge", C_Enums.GameItem.bedgeorge, 4, 0, 0.5f, 4, 2).GetComponent<BoxCollider> ();
		f_Item ("bear", C_Enums.GameItem.bear, -7, 2);
		f_Item ("dino", C_Enums.GameItem.dino, -1, 2);
		f_Item ("lamp", C_Enums.GameItem.lamp, 8, 5);
	}

	static void f_GiraffeParents ()
	{
		C_GirafPArents game = f_Object ("game").AddComponent<C_GirafPArents> ();
		game.ma_Light = f_Object ("light").AddComponent<Animator> ();
		// Only papa is built with the load flag set; this scene builds no night cover.
		game.mc_Mama = f_Giraf ("mama", C_Enums.GameItem.mama, -4, false);
		game.mc_Papa = f_Giraf ("papa", C_Enums.GameItem.papa, 4, true);
		game.ms_bed = f_Item ("bed", C_Enums.GameItem.bed, 0, 4, 0.5f, 8, 2).GetComponent<BoxCollider> ();
		game.m_TimeToSleep = 20;
		f_Item ("lamp", C_Enums.GameItem.lamp, 8, 5);
	}

	static void f_Grand ()
	{
		C_RGrand game = f_Object ("game").AddComponent<C_RGrand> ();
		game.stars = f_Off ("stars");
		// The sky at z 1 lies behind the furniture at z 0.5.
		game.ms_sky = f_Sprite ("sky", 0, 6, 1).gameObject;
		game.ms_Dark = f_Off ("night");
		game.ma_LightSwitch = f_Item ("lamp", C_Enums.GameItem.lamp, 7, 3).AddComponent<Animator> ();
		// The grand object is built by hand instead of with f_Char: the same 2 by 4 box and C_Char
		// wiring, but no GameItem tag or C_GameItem, so it is not an item.
		GameObject grand = f_Object ("grand", -3, -2);
		f_Box (grand, 2, 4);
		game.mc_RGrand = grand.AddComponent<C_Char> ();
		game.mc_RGrand.ma_Animator = grand.AddComponent<Animator> ();
		game.mc_RGrand.m_BoxCol = grand.GetComponent<BoxCollider> ();
		game.m_TimeToSleap = 15;
		f_Item ("gradyrabit", C_Enums.GameItem.gradyrabit, 0, 2);
		f_Item ("bandgo", C_Enums.GameItem.bandgo, 3, -2);
		f_Item ("phone", C_Enums.GameItem.phone, 5, 1);
	}
}

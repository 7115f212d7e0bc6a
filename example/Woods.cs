// The host's part of the engine: the forest scenes (Scane1 to Scane11), built in code.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>
		/// Six hidden arrow pictures, arr1 to arr6, sit at x −4 to 6 in steps of 2 (i = 1 gives −6
		/// + 2 = −4). ButPaused.Bag hides arr1 when the bag opens during the intro.
		/// </summary>
		static void Scane1()
		{
			Common(typeof(HeartSound));
			for (int i = 1; i <= 6; i++) Pic("arr" + i, -6 + 2 * i, -2, false);
			Pic("dark", 0, 0).GetComponent<SpriteRenderer>().color = Color.clear;
		}

		static void Scane2() { Common(typeof(BabyForest)); }

		static void Scane3()
		{
			Common(typeof(ButBaby));
			Sprite("girl", 2, 0, 2, 3).With<GirlInv>();
			// The woman's Animator starts disabled, so her animation waits until it is enabled.
			var woman = Pic("womanAnim", 2, 0);
			woman.Add<Animator>().enabled = false;
			woman.Add<AudioSource>();
			Pic("woman_screamer", 0, -10.14f, false).With<AudioSource>();
			Pic("crest", -5, 2, true, "Crest").With<Hit>();
			// crestColider is an empty tagged object with no collider.
			Obj("crestColider", null, "crestColider");
			Obj("deadScane2").With<deadScane2>();
		}

		static void Scane4()
		{
			Common(typeof(ButCrest));
			Sprite("pram", -3, 0.91f, 2, 2).With<AudioSource>().With<crestHit>();
			Pic("crest", -1.19f, 0.44f, true, "Crest").With<AudioSource>().With<CrestRotate>();
			// The doll spot's renderer is off but its collider is on, so it can be tapped while
			// unseen.
			var spot = Sprite("dollPlace", 4, -2, 2, 2).With<PuttingDoll>();
			spot.GetComponent<Renderer>().enabled = false;
		}

		static void Scane5()
		{
			Common(typeof(ButWell));
			Pic("doll", 4.25f, -1.59f, true, "Doll");
			// The doll's 1 by 2 collider sits at the doll picture's position.
			Sprite("dollColider", 4.25f, -1.59f, 1, 2, "DollColider").With<AudioSource>().With<DollHit>();
		}

		static void Scane6()
		{
			Common(typeof(HandShow));
			// Object 6 is only a SphereCollider of radius 1, which can be tapped though it has no
			// picture.
			Obj("6").At(0, -3).Add<SphereCollider>().radius = 1;
			var crest = Sprite("curf", 3, 1, 1, 1, "Crest").Off().With<AudioSource>().With<CrestDrop>().With<TakeCrest>();
			crest.GetComponent<SpriteRenderer>().color = Color.clear;
			Sprite("hand", -0.49f, -2.57f, 1, 2, "HandKey").Off().With<TakeKey>().With<HandRotate>();
			Sound("KeySound");
			var drown = Pic("drown", 0, 0, false);
			drown.Add<Animator>();
			drown.Add<AudioSource>();
			drown.Add<WellScreamer>();
			Pic("wellScreamer", 0, -3, true, "ManScreamer");
			Obj("deadScane2").With<deadScane2>();
		}

		static void Scane7()
		{
			Common(typeof(ButMan));
			var anchor = Sound("anchorMan").At(3.4f, -2.5f);
			// man is a child of anchorMan at local 0,0, so it stands at the anchor's 3.4, −2.5,
			// where manGone and manGoneAnim also sit.
			Sprite("man", 0, 0, 1, 3, "ManDark", anchor.transform).With<crestcoliderman>();
			Pic("manGone", 3.4f, -2.5f, false, "ManGone");
			Pic("crucifix", 2.73f, -9.39f, false, "Crest");
			var gone = Pic("manGoneAnim", 3.4f, -2.5f, true, "ManGonaAnim");
			gone.Add<AudioSource>();
			gone.Add<Animator>().enabled = false;
			Pic("screamer", 0, -10.14f, true, "ManScreamer").With<AudioSource>().With<ManScreamer>();
			Sound("piano_drop");
			White();
			Obj("deadScane2").With<deadScane2>();
		}

		/// <summary>The white full-screen sprite of the man's flashes.</summary>
		static void White()
		{
			// Alpha 0, so the flash starts invisible.
			Pic("white", 0, 0).With<WhiteIn>().GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		}

		static void Scane8()
		{
			Common(typeof(ButOutHouse));
			Sprite("door", 0, 0, 2, 3).With<AudioSource>().With<DoorSound>();
		}

		static void Scane9()
		{
			Common(typeof(ButRightHouse));
			var hanged = Sprite("hanged", -3.81f, 1.27f, 1, 3, "ManDark").With<AudioSource>().With<HangHit>();
			// The rope is a child of the hanged man at local 0,0, so it follows his position.
			Pic("rope", 0, 0, true, "Hang", hanged.transform);
			Sprite("cellar", 4, -2, 2, 2).With<AudioSource>().With<OpenDoor>();
			Sound("OpenDoorSound");
		}

		static void Scane10()
		{
			Common(typeof(ButLeftHouse));
			Sound("FirstLook");
			Pic("hook", -2.07f, -1.16f, true, "Hang");
			Sprite("hookSpot", -2.07f, -1.16f).With<AudioSource>().With<HookHit>();
			Sprite("note", 3, -2, 1, 1, "smallList").With<ListHit>();
			// The page lies at y −8.52, out of view, with its collider off and its renderer
			// hidden.
			var page = Sprite("page", 0, -8.52f, 3, 4, "List").Off();
			page.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}

// The host's part of the engine: the house scenes (Scane12 to Scane21), the basement
// (ScaneTrue), the end and the diary, built in code.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>
		/// The hall is wider than the screen. The camera starts left of centre, and ContrlPanel's
		/// left and right buttons start ButHall's Left and Right coroutines. Objects built with Off
		/// and a disabled renderer can be neither seen nor tapped until something turns them on.
		/// </summary>
		static void Scane12()
		{
			// At moves the camera to x −6.6 and keeps z at −10. Host.Tap maps positions relative
			// to the camera, so list at x −8 lies left of screen centre.
			var cam = Common(typeof(ButHall)).At(-6.6f, 0, -10);
			// The dark overlay is fully transparent at start, so it hides nothing until its colour
			// changes.
			Pic("dark", 0, 0).GetComponent<SpriteRenderer>().color = Color.clear;
			Sprite("hall", -10, 2, 2, 2);
			Sprite("leftMap", -4, 3, 2, 2).Off().With<LeftMapColid>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("list", -8, -2).With<AudioSource>().With<ListColid>();
			Sprite("bible_1", -6, -2).Off().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("bib_1", -6, 0).Off().GetComponent<SpriteRenderer>().enabled = false;
			Pic("bib_2", -6, 0, false);
			Sprite("bullet_saint", -4, 0).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("hallBlur", 10, 2, 2, 2);
			Sprite("rightMap", 4, 3, 2, 2).Off().With<RightMapColid>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("Phone", 8, -3);
			Sprite("OpenHealth", 4, -2).With<AudioSource>().With<OpenHealth>();
			Sprite("medkit1", 7, 0, 2, 2).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("medkit2", 7, 3).Off().With<KeyHealth>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("bobina2", 8.12f, -2.58f).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Pic("figure", 11.73f, -2.25f).With<AudioSource>().With<ManHall>();
			Sound("piano").With<PianoTriger>();
		}

		static void Scane13()
		{
			// Only the camera script and two pictures, and the corridor and ladder renderers start
			// disabled.
			Common(typeof(ButHallway));
			Pic("corridor3", -4, 0, false);
			Pic("ladder", 4, 0, false);
			Sound("DingSound");
		}

		static void Scane14()
		{
			Common(null);
			Pic("dark", 0, 0).GetComponent<SpriteRenderer>().color = Color.clear;
			var open = Sprite("open", -6, 0, 2, 3).With<AudioSource>().With<Animation>().With<aOpen>();
			var close = Sprite("close", -6, -4, 2, 1).With<AudioSource>().With<Animator>().With<aClose>();
			// The close sprite keeps its collider enabled, so it can be tapped while unseen.
			close.GetComponent<SpriteRenderer>().enabled = false;
			Sound("bathroom2");
			// The head has no renderer. Add returns the SphereCollider so its radius can be set,
			// and Host.Tap aims at its centre scaled by the object's scale.
			Obj("head").At(-3, 1).With<AudioSource>().With<scaleHead>().Add<SphereCollider>().radius = 0.5f;
			var water = Sprite("water", 0, -2).With<AudioSource>().With<Animator>().With<Water>();
			water.GetComponent<SpriteRenderer>().color = Color.clear;
			Sound("closeBlur");
			Sprite("tolkan", 3, 2).With<AudioSource>().With<tolkanSliv>();
			Sprite("keyDinner", 3, -1).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Sound("TakeKey");
		}

		static void Scane15()
		{
			Common(typeof(ButBobina));
			Sound("doll");
			Sprite("bobinaplayer", -5, -2, 2, 2);
			var anim = Obj("bobinaAnim").With<Animator>().With<PlayBobina>();
			// The eight reel sounds are children of bobinaAnim, one for each reel and language.
			foreach (string name in new[] { "bobina1Rus", "bobina2Rus", "bobina3Rus", "bobina4Rus", "bobina1Eng", "bobina2Eng", "bobina3Eng", "bobina4Eng" })
				Sound(name, anim.transform);
			Pic("2", -5, -2, false);
			// Find looks up the canvas by name, so the panel goes under the scene's canvas.
			var panel = Obj("Panel", GameObject.Find("Canvas").transform);
			panel.Add<RectTransform>();
			panel.Add<ScrollRect>();
			Pic("201", 0, 3, false);
			Sprite("triangle", -1, 0).With<AudioSource>();
			Sprite("Right", 1, 0);
			Obj("dial").At(0, 0).With<AudioSource>().With<OpenLock>();
			var lockRight = Obj("lockRight").At(4, 0);
			// Two lock wheels, num7 and num8, sit at local x 0 and 1 under lockRight, so at world
			// x 4 and 5. Each gets ten digit pictures, num0 to num9, at its centre, and only num0
			// starts shown.
			for (int wheel = 7; wheel <= 8; wheel++)
			{
				var num = Sprite("num" + wheel, wheel - 7, 0, 1, 1, null, lockRight.transform).With<Animator>();
				for (int d = 0; d <= 9; d++) Pic("num" + d, 0, 0, d == 0, null, num.transform);
				if (wheel == 7) num.Add<Number7>(); else num.Add<Number8>();
			}
			var key = Sprite("I", 4, -3).Off().With<AudioSource>().With<I>();
			key.GetComponent<SpriteRenderer>().enabled = false;
		}

		static void Scane16()
		{
			Common(null);
			Sprite("dinnerDoor", -4, 0, 2, 3).With<OpenDinner>();
			Sound("OpenDoor");
			Sprite("mop", 0.779f, 0.31f).With<AudioSource>().With<TakeSvabr>();
			Sprite("vedro", 3, -2).Off();
		}

		static void Scane18()
		{
			Common(null);
			Sprite("OpenDoor", 0, 0, 2, 3).With<AudioSource>().With<OpenJanitor>();
		}

		static void Scane19()
		{
			Common(null);
			Sprite("girl", -4, 0, 2, 3).With<AudioSource>();
			Sprite("close_up_sit", 0, 0, 3, 3).Off().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("close_up_sit2", 0, -4, 3, 1).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("box", 4, -2);
			Sprite("love1", 4, 2).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Sprite("love2", 6, 2).Off().With<AudioSource>().GetComponent<SpriteRenderer>().enabled = false;
			Pic("love3", 6, 2, false);
			Pic("dark", 0, 0).GetComponent<SpriteRenderer>().color = Color.clear;
			Sound("203_blur");
			// 1736 holds only the LookHore script, with no renderer and no collider.
			Obj("1736").With<LookHore>();
			Sprite("Open203", -7, 3, 1, 2).With<AudioSource>().With<Open203>();
		}

		static void Scane20() { Common(typeof(ButAttic)); }

		static void Scane21()
		{
			Common(typeof(ButWoods));
			// AnimationEvent here resolves to Example.AnimationEvent below, not Unity's type of
			// that name, because the enclosing namespace is searched before the using directives.
			Pic("wood2", 0, 0).With<Animator>().Add<AnimationEvent>();
			Pic("woods_shot", 0, 0, false).With<AudioSource>();
			// Text3 starts disabled, so Host.Report leaves it out until it is enabled.
			Label("Text3", GameObject.Find("Canvas").transform).enabled = false;
			Obj("deadScane2").With<deadScane2>();
		}

		static void ScaneTrue()
		{
			Common(typeof(ButBasement));
			Pic("dark", 0, 0).GetComponent<SpriteRenderer>().color = Color.clear;
			Sound("BasementBlur");
			Pic("deathman", 2.84f, -1.58f, false).With<AudioSource>();
			Sprite("man", 5, 2, 1, 3, "ManDark").With<AudioSource>();
			Pic("manScreamer", 0, -10.14f, true, "ManScreamer");
			Obj("screamer").With<AudioSource>().With<ManBasmentSreamer>();
			Sprite("posterOn", -5, 2).With<AudioSource>().With<PosterColid>();
			// The poster's 8 by 6 collider is off and its renderer hidden at start.
			Sprite("poster", -2, 0, 8, 6).Off().GetComponent<SpriteRenderer>().enabled = false;
			White();
			Obj("deadScane2").With<deadScane2>();
		}

		static void TheEnd()
		{
			Common(null);
			var canvas = GameObject.Find("Canvas").transform;
			Label("Text1", canvas);
			var podpis = Obj("podpis", canvas);
			podpis.Add<RectTransform>();
			podpis.Add<Image>().enabled = false;
			var end1 = Pic("endAnim1", -3, 0, false).With<AudioSource>();
			// Both end animations are built with their Animators disabled, so neither runs from
			// the scene's start.
			end1.Add<Animator>().enabled = false;
			Pic("endAnim2", 3, 0, false).Add<Animator>().enabled = false;
			Sound("11last");
			Sound("22last");
			Sound("DiarySound");
			// global:: names the top-level TheEnd component, since plain TheEnd here would mean
			// this method.
			Obj("car").With<AudioSource>().With<global::TheEnd>();
		}

		static void Diary()
		{
			// Common returns the camera, which carries ButDiary. The names list, vedro and Janitor
			// must match the ones ButDiary.Start looks up, or Find returns null there.
			var diary = Common(typeof(ButDiary)).GetComponent<ButDiary>();
			var canvas = GameObject.Find("Canvas").transform;
			UiButton("list", canvas, diary.Page1);
			UiButton("vedro", canvas, diary.Page2);
			UiButton("Janitor", canvas, diary.Page3);
			UiButton("Back", canvas, diary.Back);
		}
	}

	/// <summary>The event at the end of Mr Woods' animation: a few seconds in, it sends startDeath to the camera.</summary>
	public class AnimationEvent : MonoBehaviour
	{
		void Start() { StartCoroutine(Event()); }

		IEnumerator Event()
		{
			// Four seconds after Start, the camera found through its MainCamera tag, which Common
			// sets, is sent startDeath.
			yield return new WaitForSeconds(4f);
			UnityEngine.Camera.main.gameObject.SendMessage("startDeath");
		}
	}
}

// The host's part of the engine: the prefabs Inventory instantiates, kept outside every scene.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void Prefabs(Inventory inv)
		{
			inv.HelpObjPref = Page("HelpPanel", "HelpText");
			inv.HelpObjPref.Add<CloseOnPress>();
			inv.DiaryObjPref = Page("DiaryPage", "diaryText");
			inv.smallDiaryObjPref = Page("SmallDiaryPage", "diaryText");
			inv.endDiaryObjPref = Page("EndDiaryPage", "diaryText");
			var doll = Pic("placedDoll", 4, -2, false, "Doll").With<AudioSource>().With<putDoll>();
			inv.DollColider1 = Engine.Template(Sprite("DollColider1", -3, 0.91f, 2, 2, "DollColider"));
			inv.DollColider1.Add<DollHitColider>().Doll = Engine.Template(doll);
			inv.CrestColider1 = Engine.Template(Sprite("CrestColider1", -3, 0.91f, 2, 2, "CrestColider1").With<AudioSource>().With<CrestHitColider>());
			// Each lies over the other item's bag slot at 1280x720 (camera size 5): slot 3, 2, 1.
			inv.CombColider = Engine.Template(Sprite("CombColider", -0.74f, 4.26f, 1.48f, 1.48f, "CombColider").With<CombHitColider>());
			inv.CombColider2 = Engine.Template(Sprite("CombColider2", -2.22f, 4.26f, 1.48f, 1.48f, "CombColider2").With<CombHitColider>());
			inv.CombColider3 = Engine.Template(Sprite("CombColider3", -3.7f, 4.26f, 1.48f, 1.48f, "CombColider3").With<CombHitColider>());
		}

		/// <summary>A page of text pressed to close it.</summary>
		static GameObject Page(string name, string textName)
		{
			var page = UiButton(name, null, null);
			Label(textName, page.transform);
			return Engine.Template(page);
		}
	}

	/// <summary>Closes the panel it is on when the panel is pressed, as the panel's own button would.</summary>
	public class CloseOnPress : MonoBehaviour
	{
		void Start() { GetComponent<Button>().onClick.AddListener(() => Destroy(gameObject)); }
	}
}

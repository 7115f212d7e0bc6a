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

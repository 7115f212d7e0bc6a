/*
 * One static flag and no methods; it starts false and outlives scene loads.
 */
using UnityEngine;

public class Diary : MonoBehaviour {
	public static bool diaryOpen;
}

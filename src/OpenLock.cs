using UnityEngine;
using System.Collections;

/// <summary>
/// Safe dial. Each click turns it ±36° (ten positions per turn), and lockTrue tracks the net click
/// count.
/// </summary>
public class OpenLock : MonoBehaviour {
	public static bool lockOpen;
	public static int lockTrue;
	public static int openLock;

	GameObject safe;
	GameObject Left;
	GameObject Right;
	BoxCollider LeftCol;
	BoxCollider RightCol;
	SpriteRenderer safeRen;
	AudioSource leftAud;
	Transform RightTran;
	
	void Start () {
		safe = GameObject.Find("201");
		Left =GameObject.Find("triangle");
		Right = GameObject.Find("Right");
		LeftCol = Left.GetComponent<BoxCollider>();
		RightCol = Right.GetComponent<BoxCollider>();
		safeRen = safe.GetComponent<SpriteRenderer>();
		leftAud = Left.GetComponent<AudioSource>();
		RightTran = GetComponent<Transform>();
		// A reloaded dial starts at 0°; it is turned to the kept net click count so the two agree.
		RightTran.eulerAngles = new Vector3(0, 0, 36f * lockTrue);
	}
	
	void Update () {
		// While the "201" sprite is visible, the dial is reset to 0° and combination progress and
		// the net click count are cleared every frame.
		if(safeRen.enabled){
			RightTran.eulerAngles = new Vector3(0, 0, 0);
			openLock = 0;
			lockTrue = 0;
		}
		// The safe opens at stage 4 only if one of the LookMashinka keys is set. Stage 5 stops it
		// from triggering again.
		if(openLock == 4 && !lockOpen){
			if(LookMashinka.keyHandsome || LookMashinka.keyKonami){
				openLock = 5;
				StartCoroutine("OpenSafeCol");
			}
		}
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
		if (Input.GetMouseButtonDown(0) && RightCol.Raycast(ray, out hit, 100.0f) ) {		//если луч пересекся с коллайдером
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate(0, 0, 36f);
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue++;
			// Stage 0 advances when a right click brings the dial to 1; later stages wait for
			// their own positions below.
			if(lockTrue == 1 && openLock == 0){
				openLock++;
			}
			if(lockTrue == -2 && openLock == 2){
				openLock++;
			}

		}
		if (Input.GetMouseButtonDown(0) && LeftCol.Raycast(ray, out hit, 100.0f) ) {		//если луч пересекся с коллайдером
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate(0, 0, -36f);
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue--;
			// Stages are taken in order: 0→1 at 1 on a right click, 1→2 at -3 on a left click, 2→3 at
			// -2 on a right click, and 3→4 at -10 on a left click.
			if(openLock == 1 && lockTrue == -3){
				openLock++;
			}
			if(lockTrue == -10 && openLock == 3){
				openLock++;
			}
		}
	}

	IEnumerator Time () {
		yield return new WaitForSeconds (0.5f);
		LeftCol.enabled = true;
		RightCol.enabled = true;
	}
	IEnumerator OpenSafeCol () {
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();
		LeftCol.enabled = false;
		RightCol.enabled = false;
		yield return new WaitForSeconds (0.5f);
		lockOpen = true;
	}
}

/*
 * Acts as a clickable key: while TypeWriter.bottoncolOn is true, a left click on its collider
 * plays its sound, shows its sprite for 0.2 seconds and appends "I" to LookMashinka.handsome.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class I : MonoBehaviour {

	private BoxCollider pushCol;
	private SpriteRenderer pushRen;
	private AudioSource pushAud;

	void Start () {
		pushCol = GetComponent<BoxCollider>();
		pushAud = GetComponent<AudioSource>();
		pushRen = GetComponent<SpriteRenderer>();
	}

	void Update () {

		if (TypeWriter.bottoncolOn)
		{
			pushCol.enabled = true;
		}

		if (!TypeWriter.bottoncolOn)
		{
			pushCol.enabled = false;
		}

		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Tests only this object's collider, within 100 units of the camera ray's origin.
			if (pushCol.Raycast(ray, out hit, 100.0f))
			{
				pushAud.Play();
				pushRen.enabled = true;

				LookMashinka.handsome = LookMashinka.handsome + "I";

				// Each click starts its own timer, so the sprite is hidden 0.2 seconds after the
				// earliest pending click.
				StartCoroutine("Time");
			}
		}
	}

	IEnumerator Time () {
		yield return new WaitForSeconds(0.2f);

		pushRen.enabled = false;
	}
}

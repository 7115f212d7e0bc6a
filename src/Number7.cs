/*
 * Drives one digit wheel of a combination lock. Each left click whose ray hits this object's box
 * collider adds one to the static counter num7, wrapping from 9 back to 0, and switches which
 * digit sprite under lockRight/num7 is visible. The static flag num7Gues is true only after a
 * click that leaves the wheel on 1, and both values are readable from other classes without a
 * reference to this component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Number7 : MonoBehaviour {

    /// <summary>
    /// Static, so every Number7 instance shares one counter; as an int it starts at 0.
    /// </summary>
    public static int num7;
    private BoxCollider numCol;
    private Animator numAnim;
    /// <summary>
    /// Recomputed on every accepted click, not only when the value changes.
    /// </summary>
    public static Boolean num7Gues = false;


    //Sprites
    private SpriteRenderer num1Ren;
    private SpriteRenderer num2Ren;
    private SpriteRenderer num3Ren;
    private SpriteRenderer num4Ren;
    private SpriteRenderer num5Ren;
    private SpriteRenderer num6Ren;
    private SpriteRenderer num7Ren;
    private SpriteRenderer num8Ren;
    private SpriteRenderer num9Ren;
    private SpriteRenderer num0Ren;

    /// <summary>
    /// Caches the collider used for hit tests and the ten digit renderers. GameObject.Find walks
    /// the slash path, so renaming or moving lockRight or its children makes these lookups fail.
    /// </summary>
    void Start() {
        numCol = GetComponent<BoxCollider>();
        numAnim = GetComponent<Animator>();
        // The animator is switched off here, and nothing in this class turns it back on.
        numAnim.enabled = false;

        num1Ren = GameObject.Find("lockRight/num7/num1").GetComponent<SpriteRenderer>();
        num2Ren = GameObject.Find("lockRight/num7/num2").GetComponent<SpriteRenderer>();
        num3Ren = GameObject.Find("lockRight/num7/num3").GetComponent<SpriteRenderer>();
        num4Ren = GameObject.Find("lockRight/num7/num4").GetComponent<SpriteRenderer>();
        num5Ren = GameObject.Find("lockRight/num7/num5").GetComponent<SpriteRenderer>();
        num6Ren = GameObject.Find("lockRight/num7/num6").GetComponent<SpriteRenderer>();
        num7Ren = GameObject.Find("lockRight/num7/num7").GetComponent<SpriteRenderer>();
        num8Ren = GameObject.Find("lockRight/num7/num8").GetComponent<SpriteRenderer>();
        num9Ren = GameObject.Find("lockRight/num7/num9").GetComponent<SpriteRenderer>();
        num0Ren = GameObject.Find("lockRight/num7/num0").GetComponent<SpriteRenderer>();

    }

    void Update() {

        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Collider.Raycast tests only this collider, so clicks on other objects are ignored;
            // the hit data is not read.
            if (numCol.Raycast(ray, out hit, 100f)) {

                num7++;

                // This check runs before the wrap below, so the transient value 10 reports false
                // and then becomes 0.
                if (num7 == 1) {

                    num7Gues = true;

                } else {
                    num7Gues = false;
                }

                // Keeps the value in 0..9 before the sprite switch: from 9 a click gives 10, which
                // is reset to 0.
                if (num7 == 10) {

                    num7 = 0;
                }

                // Each branch hides only the previous digit's sprite and shows the current one, so
                // the display is correct only if just the current value's sprite is visible when
                // the scene starts. Example: at 9 a click yields 0, hiding num9 and showing num0.
                if (num7 == 0) {

                    num9Ren.enabled = false;
                    num0Ren.enabled = true;
                }

                if (num7 == 1) {

                    num0Ren.enabled = false;
                    num1Ren.enabled = true;
                }

                if (num7 == 2) {

                    num1Ren.enabled = false;
                    num2Ren.enabled = true;
                }

                if (num7 == 3) {

                    num2Ren.enabled = false;
                    num3Ren.enabled = true;
                }

                if (num7 == 4) {

                    num3Ren.enabled = false;
                    num4Ren.enabled = true;
                }

                if (num7 == 5) {

                    num4Ren.enabled = false;
                    num5Ren.enabled = true;
                }

                if (num7 == 6) {

                    num5Ren.enabled = false;
                    num6Ren.enabled = true;
                }

                if (num7 == 7) {

                    num6Ren.enabled = false;
                    num7Ren.enabled = true;
                }

                if (num7 == 8) {

                    num7Ren.enabled = false;
                    num8Ren.enabled = true;
                }

                if (num7 == 9) {

                    num8Ren.enabled = false;
                    num9Ren.enabled = true;
                }

                StartCoroutine("Time");

            }
        }
    }

    /// <summary>
    /// Started by its string name, so that string must match the method name. It enables the
    /// collider again 0.1 s after each handled click.
    /// </summary>
    IEnumerator Time() {


        yield return new WaitForSeconds(0.1f);
        numCol.enabled = true;
    }
}

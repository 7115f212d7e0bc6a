/*
 * Same click-driven digit wheel as Number7, bound to the sprites under lockRight/num8. Each left
 * click that hits this object's box collider increments the static counter num8, wraps 10 back to
 * 0, and swaps the visible digit sprite. The static flag num8Gues is true only after a click that
 * leaves this wheel on 5 and false after any other click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Number8 : MonoBehaviour
{

    /// <summary>
    /// Static and shared by all instances; it starts at 0 because it is an int.
    /// </summary>
    public static int num8;
    private BoxCollider numCol;
    private Animator numAnim;
    /// <summary>
    /// Written on every accepted click: true only when the new value is 5.
    /// </summary>
    public static Boolean num8Gues = false;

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
    /// The animator is turned off at start and is not re-enabled by this class. Each renderer
    /// lookup follows a fixed hierarchy path, so any change to those object names or parents makes
    /// GetComponent run on a missing object.
    /// </summary>
    void Start()
    {
        numCol = GetComponent<BoxCollider>();
        numAnim = GetComponent<Animator>();
        numAnim.enabled = false;

        num1Ren = GameObject.Find("lockRight/num8/num1").GetComponent<SpriteRenderer>();
        num2Ren = GameObject.Find("lockRight/num8/num2").GetComponent<SpriteRenderer>();
        num3Ren = GameObject.Find("lockRight/num8/num3").GetComponent<SpriteRenderer>();
        num4Ren = GameObject.Find("lockRight/num8/num4").GetComponent<SpriteRenderer>();
        num5Ren = GameObject.Find("lockRight/num8/num5").GetComponent<SpriteRenderer>();
        num6Ren = GameObject.Find("lockRight/num8/num6").GetComponent<SpriteRenderer>();
        num7Ren = GameObject.Find("lockRight/num8/num7").GetComponent<SpriteRenderer>();
        num8Ren = GameObject.Find("lockRight/num8/num8").GetComponent<SpriteRenderer>();
        num9Ren = GameObject.Find("lockRight/num8/num9").GetComponent<SpriteRenderer>();
        num0Ren = GameObject.Find("lockRight/num8/num0").GetComponent<SpriteRenderer>();

    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Tests the click ray against this collider alone, up to 100 units away; the
            // RaycastHit result is not used further.
            if (numCol.Raycast(ray, out hit, 100f))
            {

                num8++;

                // Evaluated before the wrap-around, so a click taking 9 to 10 reports false, and
                // the value then becomes 0.
                if (num8 == 5)
                {

                    num8Gues = true;

                }
                else {
                    num8Gues = false;
                }

                // Example: at 9 a click gives 10, which is reset to 0 here, so the sprite branches
                // below only ever see 0..9.
                if (num8 == 10)
                {

                    num8 = 0;
                }

                // Only one renderer is hidden per step, the one for the previous value, which
                // assumes exactly the current digit's sprite is visible beforehand. Example:
                // moving from 4 to 5 hides num4 and shows num5.
                if (num8 == 0)
                {

                    num9Ren.enabled = false;
                    num0Ren.enabled = true;
                }

                if (num8 == 1)
                {

                    num0Ren.enabled = false;
                    num1Ren.enabled = true;
                }

                if (num8 == 2)
                {

                    num1Ren.enabled = false;
                    num2Ren.enabled = true;
                }

                if (num8 == 3)
                {

                    num2Ren.enabled = false;
                    num3Ren.enabled = true;
                }

                if (num8 == 4)
                {

                    num3Ren.enabled = false;
                    num4Ren.enabled = true;
                }

                if (num8 == 5)
                {

                    num4Ren.enabled = false;
                    num5Ren.enabled = true;
                }

                if (num8 == 6)
                {

                    num5Ren.enabled = false;
                    num6Ren.enabled = true;
                }

                if (num8 == 7)
                {

                    num6Ren.enabled = false;
                    num7Ren.enabled = true;
                }

                if (num8 == 8)
                {

                    num7Ren.enabled = false;
                    num8Ren.enabled = true;
                }

                if (num8 == 9)
                {

                    num8Ren.enabled = false;
                    num9Ren.enabled = true;
                }

                StartCoroutine("Time");

            }
        }
    }

    /// <summary>
    /// Re-enables the box collider 0.1 s after each handled click; StartCoroutine finds it by the
    /// name string "Time".
    /// </summary>
    IEnumerator Time()
    {


        yield return new WaitForSeconds(0.1f);
        numCol.enabled = true;
    }
}

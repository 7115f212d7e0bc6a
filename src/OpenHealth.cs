/*
 * Runs the medkit close-up in the hall, and keeps its state in one static flag plus the enabled
 * state of several sprites and colliders. A click on this object opens the close-up with the kit
 * shown closed. Clicking the kit then opens it if KeyHealth.HealthOpened is set; otherwise a
 * locked sound plays. Clicking the kit's outer area returns to the hall view. While the kit is
 * open, a coil (bobina2) can be taken, and bobinaHealthDel then keeps it from showing again and
 * destroys it on later loads. Half-second coroutines re-enable colliders after each switch.
 */
using System.Collections;
using UnityEngine;

public class OpenHealth : MonoBehaviour
{
    /// <summary>
    /// Static; set once the coil is taken, then read by Start and by every coil check in Update.
    /// </summary>
    public static bool bobinaHealthDel;
    private GameObject HealthClose, HealthOpen, bobina2, map, phone;
    private SpriteRenderer hallren, HealthOpenren, HealthCloseren, bobina2Ren;
    private BoxCollider HealthColid, HealthCloseCol, HealthOpenCol, bobina2Col, mapCol, phoneCol;
    private Transform bobinaTran;
    private AudioSource bobinaAud,ClosedHealth;

    void Start ()
    {
        HealthClose = GameObject.Find("medkit1");
        HealthOpen = GameObject.Find("medkit2");
        bobina2 = GameObject.Find("bobina2");
        map = GameObject.Find("hallBlur");
        phone = GameObject.Find("Phone");
        HealthColid = GetComponent<BoxCollider>();
        HealthCloseCol = HealthClose.GetComponent<BoxCollider>();
        HealthOpenCol = HealthOpen.GetComponent<BoxCollider>();
        bobina2Col = bobina2.GetComponent<BoxCollider>();
        mapCol = map.GetComponent<BoxCollider>();
        phoneCol = phone.GetComponent<BoxCollider>();
        hallren = GetComponent<SpriteRenderer>();
        HealthOpenren = HealthOpen.GetComponent<SpriteRenderer>();
        HealthCloseren = HealthClose.GetComponent<SpriteRenderer>();
        bobina2Ren = bobina2.GetComponent<SpriteRenderer>();
        bobinaTran = bobina2.GetComponent<Transform>();
        bobinaAud = bobina2.GetComponent<AudioSource>();
        ClosedHealth = HealthClose.GetComponent<AudioSource>();
        // Runs after every lookup above, so bobina2 is destroyed only after its components are
        // cached; Update leaves the cached coil references alone once bobinaHealthDel is set.
        if (bobinaHealthDel == true)
        {
            Destroy(bobina2);
        }
    }
	void Update ()
    {
        RaycastHit Hit;
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The hall click is ignored while inventory button 1 is selected.
            if (!Inventory.buttonInv1)
            {
                if (HealthColid.Raycast(mousepos, out Hit, 100.0f))
                {
                    hallren.enabled = false;
                    HealthCloseren.enabled = true;
                    // This object's collider and the map and phone colliders stay off until Time
                    // runs, so the close-up cannot be reopened underneath itself.
                    HealthColid.enabled = false;
                    Inventory.showInventory = false;
                    GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                    mapCol.enabled = false;
                    phoneCol.enabled = false;
                    // Time2 enables the kit colliders 0.5 s later, so the click that opened the
                    // view is not also taken as a click on the kit.
                    StartCoroutine("Time2");
                }
            }
            // When unlocked, a click on the closed kit swaps in the open sprite and plays this
            // object's sound. The check that the open sprite is off makes this happen only once
            // per view.
            if (KeyHealth.HealthOpened)
            {
                if (HealthOpenCol.Raycast(mousepos, out Hit, 100.0f))
                {
                    if (HealthOpenren.enabled != true)
                    {
                        AudioSource HealthOped = GetComponent<AudioSource>();
                        HealthOped.Play();
                        HealthCloseren.enabled = false;
                        HealthOpenren.enabled = true;
                        // The coil is shown only while fewer than three coils are held and it is
                        // still in the kit; otherwise the kit opens empty.
                        if (Inventory.bobinaKol < 3 && !bobinaHealthDel)
                        {
                            bobina2Ren.enabled = true;
                            bobina2Col.enabled = true;
                        }
                    }
                }
            }
            // When still locked, clicking the closed kit plays the locked sound instead.
            if (!KeyHealth.HealthOpened)
            {
                if (HealthOpenCol.Raycast(mousepos, out Hit, 100.0f))
                {
                    if (HealthOpenren.enabled != true)
                    {
                        ClosedHealth.Play();
                    }
                }
            }
        }
        // Clicks on the open-kit collider are excluded, so only clicks in the outer close collider
        // return to the hall view.
        if (Input.GetMouseButtonDown(0) && !HealthOpenCol.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out Hit, 100.0f))
        {
            if(HealthCloseCol.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out Hit, 100.0f))
            {
                hallren.enabled = true;
                HealthCloseren.enabled = false;
                HealthOpenren.enabled = false;
                HealthCloseCol.enabled = false;
                HealthOpenCol.enabled = false;
                // The coil is hidden only while it is still offered; once taken, its renderer is
                // left alone.
                if (Inventory.bobinaKol < 3 && !bobinaHealthDel)
                {
                    bobina2Ren.enabled = false;
                    bobina2Col.enabled = false;
                }
                // Time re-enables the hall, phone and map colliders after 0.5 s, while both kit
                // colliders stay off until the next opening.
                StartCoroutine("Time");
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);
            }

        }
        if (Input.GetMouseButtonDown(0) && Inventory.bobinaKol <3 && !bobinaHealthDel)
        {
            if (bobina2Col.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out Hit, 100.0f))
            {
                bobinaAud.Play();
                bobina2Col.enabled = false;
                StartCoroutine("Take");             
                // The coil takes the next slot, numbered from the new item count; for example, 2
                // items held makes it slot 3.
                Inventory.InvetoryObjNum++;
                Inventory.bobinaNum = Inventory.InvetoryObjNum;
                Inventory.bobinaInv = true;
                bobinaHealthDel = true;
            }
        }
    }
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        HealthColid.enabled = true;
        phoneCol.enabled = true;
        mapCol.enabled = true;
    }
    IEnumerator Time2()
    {
        yield return new WaitForSeconds(0.5f);
        HealthOpenCol.enabled = true;
        HealthCloseCol.enabled = true;
    }
    /// <summary>
    /// Fades the coil from alpha 1 down in 0.05 steps, 0.04 s apart, for about 21 steps or 0.84 s.
    /// Each step moves it to a fixed x and z and raises y by 0.023, from -2.58 to roughly -2.1.
    /// trigerCrest1 is held false for the whole animation.
    /// </summary>
    IEnumerator Take()
    {
        crestHit.trigerCrest1 = false;
        float fadeTime = 1f;
        float pozy = -2.58f;
        bobina2Ren.color = new Color(1, 1, 1, 1);
        for (float k = fadeTime; k > -0.05f; k -= 0.05f)
        {
            bobina2Ren.color = new Color(1, 1, 1, k);
            yield return new WaitForSeconds(0.04f);
            bobinaTran.position = new Vector3(8.12f, pozy, -9.1f);
            pozy += 0.023f;
        }
        crestHit.trigerCrest1 = true;
    }
}

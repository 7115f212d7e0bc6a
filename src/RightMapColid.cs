/*
 * Switches the hall between its normal view and a close-up sprite on this object, using the
 * hallBlur collider to open it and this object's own collider to close it. Opening hides the list
 * item and the controls, shows the close-up and fades the dark overlay in. Closing reverses this
 * and brings the list back unless the diary is already held. This object's collider turns on only
 * once the fade-in finishes.
 */
using System.Collections;
using UnityEngine;

public class RightMapColid : MonoBehaviour
{
    BoxCollider RightMapColider, ListColid;
    private SpriteRenderer renderBlur, renderBlur2, ListRender;
    private GameObject BackBlur, BackBlur2, listObj;

    void Start()
    {
        listObj = GameObject.Find("list");
        BackBlur = GameObject.Find("dark");
        BackBlur2 = GameObject.Find("hallBlur");
        ListColid = listObj.GetComponent<BoxCollider>();
        RightMapColider = BackBlur2.GetComponent<BoxCollider>();
        ListRender = listObj.GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
    }
    void Update()
    {
        // Fetched again every frame; these are this object's close-up collider and sprite.
        BoxCollider colidCase = GetComponent<BoxCollider>();
        SpriteRenderer Render = GetComponent<SpriteRenderer>();
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;
            // A click on the hallBlur area disables that collider and hides the list, so neither
            // can be clicked while the close-up is shown.
            if (RightMapColider.Raycast(mousepos, out Hit, 100.0f))
            {
                RightMapColider.enabled = false;
                ListColid.enabled = false;
                ListRender.enabled = false;
                Render.enabled = true;
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                // Poster enables this object's collider only after the fade, so this second check
                // cannot close the view in the same click.
                StartCoroutine("Poster");
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;
            if (colidCase.Raycast(mousepos, out Hit, 100.0f))
            {
                colidCase.enabled = false;
                RightMapColider.enabled = true;
                // The list is restored only while diaryinv is false, so once the diary is held it
                // stays hidden.
                if (Inventory.diaryinv != true)
                {
                    ListRender.enabled = true;
                    ListColid.enabled = true;
                }
                Render.enabled = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut34", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("PosterOff");
            }
        }
    }
    /// <summary>
    /// Raises the dark overlay's alpha from 0 in 0.05 steps while it stays below 0.8, which is 16
    /// steps ending at 0.75. Each step waits at least one frame, and only then is this collider
    /// enabled.
    /// </summary>
    IEnumerator Poster()
    {
        for (float k = 0; k < 0.8f; k += 0.05f)
        {
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, k);
        }
        BoxCollider map = GetComponent<BoxCollider>();
        map.enabled = true;
    }
    /// <summary>
    /// Lowers the overlay alpha from 0.8 in 0.05 steps while it stays above zero, so the last value
    /// set is about 0.05.
    /// </summary>
    IEnumerator PosterOff()
    {
        for (float k = 0.8f; k > 0; k -= 0.05f)
        {
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, k);
        }
    }
}

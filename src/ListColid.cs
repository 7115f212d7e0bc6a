/*
 * Handles the diary page lying in the hall. A click on its icon puts the diary into inventory,
 * tells Inventory to show it with showDiary1 and hides the controls. It also fades the dark
 * overlay in and blocks the hall and bible colliders. hideDiary runs when the diary closes; it
 * restores the controls, advances listText and fades out, switching the hall collider back on
 * last.
 */
using UnityEngine;
using System.Collections;

public class ListColid : MonoBehaviour {

    BoxCollider listOn;
    BoxCollider BackColid;
    BoxCollider bibleCol;
    GameObject BackBlur;
    GameObject Back;
    SpriteRenderer renderBlur;
    SpriteRenderer renderListIcon;
    public static int listText = 0;

    void Start () {
        listOn = GetComponent<BoxCollider>();
        BackBlur = GameObject.Find ("dark");
        Back = GameObject.Find ("hall");
        BackColid = Back.GetComponent<BoxCollider>();
        bibleCol = GameObject.Find ("bible_1").GetComponent<BoxCollider> ();
        renderListIcon = GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
    }

    void Update () {
        if (ButDiary.diary1) {renderListIcon.enabled = false; listOn.enabled = false;} //скрыть иконку дневника не попадая в инвентарь
        if (Input.GetMouseButtonDown(0)) { //при нажатии левой кнопки мыши проверить: попал ли луч касания в коллайдер иконки
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (listOn.Raycast(ray, out hit, 100.0F)){
                // The small bible and the hall collider are blocked so neither this click nor
                // clicks on the open diary reach them.
                bibleCol.enabled = false;
                Inventory.diaryinv = true;
                listOn.enabled = false;
                renderListIcon.enabled = false;
                BackColid.enabled = false;
                GameObject.Find ("Inventory").BroadcastMessage ("showDiary1", SendMessageOptions.DontRequireReceiver);
                listText = 1; //счетчик для дневника(вернет на первый лист а в интр-ы положит дневник)
                Inventory.showInventory = false;
                GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
                ButDiary.diary1 = true;
                StartCoroutine("Poster"); //запуск кор-ны скрытия 
                AudioSource boox = GetComponent<AudioSource>();
                boox.Play();
            }
        }
    }

    void hideDiary(){ //при закрытии дневника запуск посппец. методов(через мессэдж с дневника)
        GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
        GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
        // listText is 1 after pickup, so the first close makes it 2, and each later close adds one
        // more.
        listText ++;
        StartCoroutine("PosterOff");
        AudioSource boox = GetComponent<AudioSource>();
        boox.Play();
    }

    IEnumerator Poster(){
        for (float a = 0.0F; a < 0.8F; a += 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
    }

    /// <summary>
    /// Fades the overlay out and offers the small bible again under the same worm and gun
    /// conditions as LeftMapColid. It then waits another 0.5 s before the hall collider takes
    /// clicks again.
    /// </summary>
    IEnumerator PosterOff(){
        for (float a = 0.8F; a > 0.0F; a -= 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
        if (!Inventory.gunActive && AtticStolbs.WormDead) {bibleCol.enabled = true;} // если пистолет уже есть то не активировать коллайдер
        yield return new WaitForSeconds (0.5F);
        BackColid.enabled = true;
    }
}

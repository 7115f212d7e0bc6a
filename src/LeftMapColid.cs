/*
 * Handles clicks on the hall's left side: the hall map, its back overlay and the bible that gives
 * the revolver bullet. Every left click raycasts against each collider in turn, and each handler
 * turns colliders and sprites on and off so only the next layer in the sequence can answer. Fade
 * coroutines raise or lower the alpha of the dark sprite and switch the follow-up collider on only
 * when the fade ends. The bible path runs small bible, closed large bible, open bible with bullet,
 * then bullet pickup, which sets Inventory.gunActive and ButHall.hallText. HideControls and
 * ShowControls broadcasts to ContrlPanel bracket every close-up.
 */
using UnityEngine;
using System.Collections;

public class LeftMapColid : MonoBehaviour {

    BoxCollider LeftMapColider;
    BoxCollider bibleCol;
    BoxCollider bibleCloseCol;
    BoxCollider BulletCol;
    BoxCollider ListColid;
    SpriteRenderer renderBlur;
    SpriteRenderer bibleRen;
    SpriteRenderer bibleCloseRen;
    SpriteRenderer bibleOpenRen;
    SpriteRenderer BulletRen;
    SpriteRenderer ListRender;
    GameObject BackBlur;
    GameObject Back;
    GameObject listObj;

    void Start(){
        listObj = GameObject.Find ("list");
        ListColid = listObj.GetComponent<BoxCollider> ();
        ListRender = listObj.GetComponent<SpriteRenderer> ();
        BackBlur = GameObject.Find ("dark");
        Back = GameObject.Find ("hall");
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        LeftMapColider = Back.GetComponent<BoxCollider>();
        bibleCol = GameObject.Find ("bible_1").GetComponent<BoxCollider> ();
        bibleCloseCol = GameObject.Find ("bib_1").GetComponent<BoxCollider> ();
        BulletCol = GameObject.Find ("bullet_saint").GetComponent<BoxCollider> ();
        bibleRen = GameObject.Find ("bible_1").GetComponent<SpriteRenderer> ();
        bibleCloseRen = GameObject.Find ("bib_1").GetComponent<SpriteRenderer> ();
        bibleOpenRen = GameObject.Find ("bib_2").GetComponent<SpriteRenderer> ();
        BulletRen = GameObject.Find ("bullet_saint").GetComponent<SpriteRenderer> ();
        if (AtticStolbs.WormDead) { // при убийстве черва появилась библия
            bibleRen.enabled = true;
            if (!Inventory.gunActive) {bibleCol.enabled = true;} // если пистолет уже есть то не активировать коллайдер
        }
    }

    void Update () {
        // The back collider and sprite belong to this object, the enlarged map view, and are
        // looked up every frame.
        BoxCollider backcol = GetComponent<BoxCollider>(); //задний коллайдер
        SpriteRenderer backrender = GetComponent<SpriteRenderer>(); //отображение заднего бэкграунда
        if(Input.GetMouseButtonDown(0)){ // при нажатии на левую кнопку мыши проверить: попал ли луч в коллайдер левой карты
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The checks run in this order on the same ray; the large bible's collider is switched
            // on only after the fade in Poster2, so this click cannot also reach it.
            if (bibleCol.Raycast(ray, out hit, 100.0F)) { //при попадании в мини-библию
                LeftMapColider.enabled = false; //отключить коллайдер кликабильности задней карты
                ListColid.enabled = false;
                ListColid.enabled = false;
                bibleCol.enabled = false;
                bibleCloseRen.enabled = true;
                StartCoroutine("Poster2"); //запуск мигания карты и отображение большой библии
                GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
                // showInventory is cleared for every close-up and is not set back to true anywhere
                // in this class.
                Inventory.showInventory = false;
            }
            // Opening the bible shows the bullet now, but its collider waits 0.5 s in Time, so the
            // same click cannot pick it up.
            if (bibleCloseCol.Raycast(ray, out hit, 100.0F)) { // при попадании в библию(дропнут патрон из библии)
                bibleCloseCol.enabled = false;
                bibleCloseRen.enabled = false;
                bibleOpenRen.enabled = true;
                BulletRen.enabled = true;
                StartCoroutine("Time");
            }

            if (BulletCol.Raycast(ray, out hit, 100.0F)) { //при попадании в патрон(дополнительные выводы текстом)
                AudioSource samaritan = GameObject.Find ("bullet_saint").GetComponent<AudioSource>();
                samaritan.Play();
                // Setting 90 makes ButHall's next increment 91, never the 1 that shows its
                // first-visit text.
                ButHall.hallText = 90;
                BulletCol.enabled = false;
                BulletRen.enabled = false;
                Inventory.gunActive = true;
                StartCoroutine("PosterOff2");
            }

            // The back collider is enabled only at the end of Poster, so the separate back check
            // below cannot close the map on this same click.
            if (LeftMapColider.Raycast(ray, out hit, 100.0F)){ //при попадании в карту(запустить кор-ин откл-щей карту)
                bibleCol.enabled = false;
                LeftMapColider.enabled = false;
                ListColid.enabled = false;
                // The list icon is hidden while the map is enlarged; the back handler restores it
                // only if the diary has not been taken.
                ListRender.enabled = false;
                backrender.enabled = true;
                StartCoroutine("Poster");
                Inventory.showInventory = false;
                GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
            }

        } if(Input.GetMouseButtonDown(0)){ //при нажатии попал ли в коллайдер заднего изображения
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (backcol.Raycast(ray, out hit, 100.0F)){
                backcol.enabled = false;
                LeftMapColider.enabled = true;
                backrender.enabled = false;
                if(!Inventory.diaryinv){ //проверить достали ли из инвентаря дневник и активировать его
                    ListRender.enabled = true;
                    ListColid.enabled = true;
                }
                GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("PosterOff");
            }
        }
    }

    /// <summary>
    /// Raises the dark sprite's alpha from 0 in 0.05 steps while it is under 0.8, about sixteen
    /// frames, then enables the back collider so the enlarged map can be closed.
    /// </summary>
    IEnumerator Poster(){ //расположение коррутин является необходимостью, иначе будут неправильные тайминги
        for (float a = 0.0F; a < 0.8F; a += 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
        BoxCollider map = GetComponent<BoxCollider>();
        map.enabled = true;
    }

    /// <summary>
    /// Runs the same fade as Poster, but ends by enabling the closed large bible.
    /// </summary>
    IEnumerator Poster2(){
        for (float a = 0.0F; a < 0.8F; a += 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
        bibleCloseCol.enabled = true;
    }

    /// <summary>
    /// Lowers the alpha from 0.8 back toward 0, then offers the small bible again only while the
    /// worm is dead and the gun is not yet taken, matching Start.
    /// </summary>
    IEnumerator PosterOff(){
        for (float a = 0.8F; a > 0.0F; a -= 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
        if (!Inventory.gunActive && AtticStolbs.WormDead) {bibleCol.enabled = true;} // если пистолет уже есть то не активировать коллайдер
    }

    /// <summary>
    /// Keeps the open bible on screen for one second and fades the overlay out. It then restores
    /// the map, and the list when the diary is not in inventory, before showing the bullet text and
    /// the controls.
    /// </summary>
    IEnumerator PosterOff2(){
        yield return new WaitForSeconds (1.0F);
        bibleOpenRen.enabled = false;
        for (float a = 0.8F; a > 0.0F; a -= 0.05F){
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1, 1, 1, a);
        }
        LeftMapColider.enabled = true; //возврат кликов для мапы и задней кнопки
        if (!Inventory.diaryinv) {ListColid.enabled = true;}
        if (Inventory.lang == 1) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы уже по привычке заряжаете револьвер, в этом проклятом доме нельзя ходить с пустым барабаном.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You load a bullet into the gun. You just can’t walk around with an empty barrel in this place.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu recharges ton arme d'une balle. Tu ne peux juste pas te permettre de marcher avec une arme vide dans cet endroit.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie bereits gewohnheitsmäßig laden die Waffe — in diesem verdammten Haus kann nicht mit einer leeren Trommel gehen.", SendMessageOptions.DontRequireReceiver);
        }
        GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver); //показать кнопки после дропа(если они скрылись тоже)
        GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
    }
    IEnumerator Time (){ //выжидание времени для полного проявления элемента перед нажатием
        yield return new WaitForSeconds (0.5F);
        BulletCol.enabled = true;
    }
}

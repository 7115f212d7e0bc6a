/*
 * Handles clicks in a room holding a girl and a box, each of which opens a close-up under a
 * darkening overlay. On each left click, Update casts a ray from the main camera and tests it
 * against every collider separately. Colliders are switched off while a close-up is open and
 * switched back on by short coroutines, which keeps one click from also triggering the next stage.
 * Clicking listCol in the girl's close-up sets takeListHore, broadcasts showDiary4, and later runs
 * a fade-out and fade-in after which the girl is hidden. Opening the box can set
 * Inventory.gunActive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LookHore : MonoBehaviour
{
    /// <summary>
    /// This flag is static, so it keeps its value across scene loads. Once it is set, Start
    /// destroys the girl object and Update skips the girl checks.
    /// </summary>
    public static bool takeListHore = false;
    /// <summary>
    /// All colliders and renderers are looked up by object name in Start. love1, love2 and love3
    /// hold the three box sprites, and DarkRen is the overlay whose alpha the blur coroutines
    /// change.
    /// </summary>
    BoxCollider girlCol;
    BoxCollider listCol;
    BoxCollider CloseGirlCol;//закрывающая
    BoxCollider boxCol;
    BoxCollider closeBoxCol;
    BoxCollider openBoxCol;
    SpriteRenderer lookGirlRen;
    SpriteRenderer lookHoreRen;
    SpriteRenderer openBoxRen;
    SpriteRenderer closeBoxRen;
    SpriteRenderer EmptyBoxRen;
    SpriteRenderer girlRen;
    SpriteRenderer DarkRen;
    /// <summary>
    /// StopBlur raises and lowers the alpha of this UI Image.
    /// </summary>
    UnityEngine.UI.Image FonRen;

    void Start ()
    {
        girlCol = GameObject.Find("girl").GetComponent<BoxCollider>();
        girlRen = GameObject.Find("girl").GetComponent<SpriteRenderer>();
        listCol = GameObject.Find("close_up_sit").GetComponent<BoxCollider>();
        CloseGirlCol = GameObject.Find("close_up_sit2").GetComponent<BoxCollider>();
        boxCol = GameObject.Find("box").GetComponent<BoxCollider>();
        closeBoxCol = GameObject.Find("love1").GetComponent<BoxCollider>();
        openBoxCol = GameObject.Find("love2").GetComponent<BoxCollider>();
        FonRen = GameObject.Find("Fon").GetComponent<UnityEngine.UI.Image>();
        lookGirlRen = GameObject.Find("close_up_sit").GetComponent<SpriteRenderer>();
        lookHoreRen = GameObject.Find("close_up_sit2").GetComponent<SpriteRenderer>();
        closeBoxRen = GameObject.Find("love1").GetComponent<SpriteRenderer>();
        openBoxRen = GameObject.Find("love2").GetComponent<SpriteRenderer>();
        EmptyBoxRen = GameObject.Find("love3").GetComponent<SpriteRenderer>();
        DarkRen = GameObject.Find("dark").GetComponent<SpriteRenderer>();
        if(takeListHore == true)
        {
            GameObject nonHore = GameObject.Find("girl");
            Destroy(nonHore);
        }
    }

    void Update ()
    {
        // Every check below runs on the same click, in order. A collider that became enabled
        // earlier in this frame could therefore be hit too.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Collider.Raycast tests only this one collider, up to 100 units away. The click is
            // ignored while any of the four buttonInv flags is set.
            if (boxCol.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
            {
                boxCol.enabled = false;
                if(takeListHore == false)
                {
                    girlCol.enabled = false;
                }
                Inventory.showInventory = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("StartBlur2");
                // The closed box shows only while the gun is unloaded and the worm is alive;
                // otherwise the empty sprite shows at once. StartBlur2 later enables whichever
                // collider matches the sprite shown here.
                if(Inventory.gunActive == false && AtticStolbs.WormDead == false)
                {
                    closeBoxRen.enabled = true;
                }
                else
                {
                    EmptyBoxRen.enabled = true;
                }
            }

            if (closeBoxCol.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
            {
                // openBoxCol is not enabled here; the Time coroutine switches it on later.
                closeBoxCol.enabled = false;
                closeBoxRen.enabled = false;
                openBoxRen.enabled = true;
                AudioSource audio = GameObject.Find("love1").GetComponent<AudioSource>();
                audio.Play();
                StartCoroutine("Time");
            }
            if (openBoxCol.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
            {
                openBoxCol.enabled = false;
                openBoxRen.enabled = false;
                // Both sprites are hidden because this collider is reached from the open box and
                // from the empty box alike.
                EmptyBoxRen.enabled = false;
                // The sound, the narration and the loading itself (in StopBlur2) need the gun in
                // inventory, not yet loaded, and the worm alive.
                if(Inventory.gunActive == false && Inventory.gunInv == true && AtticStolbs.WormDead == false)
                {
                    AudioSource audio3 = GameObject.Find("love2").GetComponent<AudioSource>();
                    audio3.Play();
                }
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
                StartCoroutine("StopBlur2");
                // This uses the same test as the sound. It runs before StopBlur2 sets gunActive,
                // so the narration appears once per loading.
                if(Inventory.gunActive == false && Inventory.gunInv == true && AtticStolbs.WormDead == false)
                {
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы вставляете пулю в револьвер и прокручиваете барабан — хоть какое-то чувство безопасности.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You load the gun and spin the barrel, you feel more safe now.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu recharges le revolver et fait tourner le barillet, tu te sens un peu plus en sécurité maintenant.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie legen eine Kugel in die Revolvertrommel und blättern. Es gibt ein Gefühl der Sicherheit.", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }

            if (takeListHore == false)
            {
                // A plain click with no item selected opens the girl's close-up. StartCol makes
                // the close-up's colliders clickable after 0.5 s.
                if (girlCol.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
                {
                    Inventory.showInventory = false;
                    GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                    boxCol.enabled = false;
                    if(takeListHore == false)
                    {
                        girlCol.enabled = false;
                        StartCoroutine("StartCol");
                        lookGirlRen.enabled = true;
                    }
                    if(takeListHore == true)
                    {
                        girlCol.enabled = false;
                        StartCoroutine("StartCol");
                        lookHoreRen.enabled = true;
                    }
                }
                // A click on the girl with the gun's slot selected (gunNum 1 to 3 matching
                // buttonInv1 to 3) only plays narration: an unloaded gun plays a sound and says
                // so, and a loaded one is refused. No flags change. It cannot overlap the plain
                // click above, which requires every buttonInv flag to be false.
                if (girlCol.Raycast(ray, out hit, 100.0f))
                {
                    if ((Inventory.gunNum == 1 && Inventory.buttonInv1) || (Inventory.gunNum == 2 && Inventory.buttonInv2) || (Inventory.gunNum == 3 && Inventory.buttonInv3))
                    {
                        if (Inventory.gunActive == false)
                        {
                            AudioSource audio = GameObject.Find("203_blur").GetComponent<AudioSource>();
                            audio.Play();
                            if (Inventory.lang == 1)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Преодолевая страх, вы давите на курок револьвера. Он не заряжен. Кажется, девушка на это никак не отреагировала.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 2)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Overcoming fear, you point the gun at the woman. You realise that your gun is empty. Woman ignores it.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 3)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Surmontant ta peur, tu pointes ton arme sur la femme. Tu réalises que ton arme n'est pas chargé. La femme l'ignore.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 4)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Die Überwindung der Angst, drücken Sie den Auslöser des Revolvers. Er war nicht in Rechnung gestellt. Es scheint, das Mädchen es nicht reagieren.", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                        if (Inventory.gunActive == true)
                        {
                            if (Inventory.lang == 1)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы наводите револьвер на беззащитную девушку, но совесть не позволяет совершить столь низкий поступок. Странно, от ее вида вам не по себе.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 2)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You aim the gun at the unarmed woman. Your conscience doesn't allow you to do so cheap deed. Weird, her look gives you chills.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 3)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu mets en joue la femme désarmé avec le revolver. Ta conscience ne t'autorise pas un geste aussi lâche. Bizarrement, elle te donne des frisson.", SendMessageOptions.DontRequireReceiver);
                            }
                            if (Inventory.lang == 4)
                            {
                                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie zielen darauf ab, die Waffe auf das wehrlose Mädchen, aber Gewissen erlaubt es nicht, eine so niedrige Handlung zu machen. Von dem Mädchen ist beunruhigend.", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    }
                }
            }

            // Clicking listCol turns off both close-up colliders and sets the static flag.
            // StartBlur then darkens the view before broadcasting showDiary4.
            if (listCol.Raycast(ray, out hit, 100.0f))
            {
                listCol.enabled = false;
                CloseGirlCol.enabled = false;
                takeListHore = true;
                StartCoroutine("StartBlur");
            }

            // Closing the close-up restores the box collider at once, but the girl's collider only
            // after Girl's 0.3 s delay.
            if (CloseGirlCol.Raycast(ray, out hit, 100.0f))
            {
                listCol.enabled = false;
                CloseGirlCol.enabled = false;
                lookHoreRen.enabled = false;
                lookGirlRen.enabled = false;
                StartCoroutine("Girl");
                boxCol.enabled = true;
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Shows the close_up_sit2 sprite and starts StopBlur. Nothing in this class calls this method.
    /// </summary>
    void hideDiary()
    {
        lookHoreRen.enabled = true;
        StartCoroutine("StopBlur");
    }


    /// <summary>
    /// listCol is enabled only while the flag is unset, so once it is set only the closing collider
    /// comes back.
    /// </summary>
    IEnumerator StartCol()
    {
        yield return new WaitForSeconds(0.5f);
        if(takeListHore == false)
        {
            listCol.enabled = true;
        }
        CloseGirlCol.enabled = true;
    }

    IEnumerator Girl()
    {
        yield return new WaitForSeconds(0.3f);
        girlCol.enabled = true;
    }

    /// <summary>
    /// Raises the overlay alpha from 0 in 0.05 steps while it is below 0.6, about twelve steps. A
    /// 0.0005 s wait is shorter than a frame, so in practice one step runs per frame.
    /// </summary>
    IEnumerator StartBlur()
    {
        float nachDark = 0f;

        while (nachDark < 0.6f)
        {
            yield return new WaitForSeconds(0.0005f);
            DarkRen.color = new Color(1f, 1f, 1f, nachDark);
            nachDark += 0.05f;
        }

        GameObject.Find("Inventory").BroadcastMessage("showDiary4", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Darkens exactly as StartBlur does, then enables the box collider matching the sprite Update
    /// chose, using the same gunActive and WormDead test.
    /// </summary>
    IEnumerator StartBlur2()
    {
        float nachDark = 0f;

        while (nachDark < 0.6f)
        {
            yield return new WaitForSeconds(0.0005f);
            DarkRen.color = new Color(1f, 1f, 1f, nachDark);
            nachDark += 0.05f;
        }
        if(Inventory.gunActive == false && AtticStolbs.WormDead == false)
        {
            closeBoxCol.enabled = true;
        }
        else
        {
            openBoxCol.enabled = true;
        }
    }


    /// <summary>
    /// Lightens the overlay and stops the girl's audio. It then fades FonRen in, hides the girl and
    /// both close-ups, waits 5 s and fades FonRen back out. Finally it restores the box and the
    /// controls, and 5 s later sends the waking narration.
    /// </summary>
    IEnumerator StopBlur()
    {
        AudioSource audio = GameObject.Find("close_up_sit2").GetComponent<AudioSource>();
        audio.Play();
        float nachDark = 0.6f;
        
        while (nachDark > 0)
        {
            yield return new WaitForSeconds(0.0005f);
            DarkRen.color = new Color(1f, 1f, 1f, nachDark);
            nachDark -= 0.05f;
        }

        AudioSource audio2 = GameObject.Find("girl").GetComponent<AudioSource>();
        audio2.Stop();

        float alpha = 0f;
        
        // Across the 21 steps of 0.05 s, alpha goes 0, 0.1, … up to 2.0. From the eleventh step on
        // the value is at or above 1, so the image is fully opaque after about half a second.
        for (int i = 0; i < 21; i++)
        {
            FonRen.color = new Color(1f, 1f, 1f, alpha);
            alpha = alpha + 0.1f;
            yield return new WaitForSeconds(0.05f);
        }

        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы теряете равновесие и падаете на пол, ожидая худшего.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're losing your consciousness. You fell down on a floor waiting for the worst to happen.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu perds connaissance. Tu tombes sur le plancher et tu t'attends au pire.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie verlieren das Gleichgewicht und fallen auf den Boden, das Schlimmste zu erwarten.", SendMessageOptions.DontRequireReceiver);
        }
        
        // These renderers and colliders are switched off while FonRen is at full alpha.
        listCol.enabled = false;
        CloseGirlCol.enabled = false;
        lookHoreRen.enabled = false;
        lookGirlRen.enabled = false;
        girlRen.enabled = false;
        yield return new WaitForSeconds(5f);
        alpha = 1f;
        // Alpha runs from 1 down to -1 over 21 steps, and reaches 0 at the eleventh step.
        for (int i = 0; i < 21; i++)
        {
            FonRen.color = new Color(1f, 1f, 1f, alpha);
            alpha = alpha - 0.1f;
            yield return new WaitForSeconds(0.05f);
        }

        boxCol.enabled = true;
        GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("Showbut4", SendMessageOptions.DontRequireReceiver);

        yield return new WaitForSeconds(5f);
        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы открываете глаза и понимаете, что ничего страшного не случилось. Девушка исчезла!", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You open your eyes and realise that nothing happened. Woman's gone!", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu ouvres les yeux et réalise que rien n'est arrivé. La femme a disparu!", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie öffnen die Augen und erkennen, dass nichts Schlimmes passiert ist. Sie verschwand!", SendMessageOptions.DontRequireReceiver);
        }
    }

    IEnumerator StopBlur2()
    {
        float nachDark = 0.6f;

        while (nachDark > 0)
        {
            yield return new WaitForSeconds(0.0005f);
            DarkRen.color = new Color(1f, 1f, 1f, nachDark);
            nachDark -= 0.05f;
        }

        // The gun loads only after the overlay has cleared. The condition matches the one Update
        // used for the sound and narration, so all three agree.
        if(Inventory.gunActive == false && Inventory.gunInv == true && AtticStolbs.WormDead == false)
        {
            Inventory.gunActive = true;
        }
        // After another 0.5 s the box collider comes back, and so does the girl's while
        // takeListHore is unset.
        yield return new WaitForSeconds(0.5f);
        boxCol.enabled = true;
        if(takeListHore == false)
        {
            girlCol.enabled = true;
        }
    }

    /// <summary>
    /// The 0.2 s wait comes after the click that opened the box, so that click cannot also reach
    /// the open-box check later in the same Update.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.2f);
        openBoxCol.enabled = true;
    }
}

/*
 * Sets up the second-floor hallway scene once, when it starts, from static flags that other
 * scripts set. It starts the ambient sound and adjusts the camera and two UI anchors for narrow
 * screens. It shows or hides the open-door and ladder sprites and, if the doorbell flag is set,
 * starts a delayed doorbell coroutine. It then broadcasts a description text and a set of
 * navigation buttons to the ContrlPanel object, with labels picked by Inventory.lang. Every result
 * reaches the UI through BroadcastMessage, so the receiving handlers decide how text and buttons
 * are drawn.
 */
using System.Collections;
using UnityEngine;

public class ButHallway : MonoBehaviour
{
    /// <summary>
    /// Static, so its value outlives this component and carries over between visits; Start reads it
    /// to decide whether the open-door sprite is drawn.
    /// </summary>
    public static bool opendoorHallway;
    private GameObject OpenDoor, OpenAttic;
    private SpriteRenderer OpenDoorRen, OpenAtticRen;

    void Start ()
    {
        // GameObject.Find returns null when no active object has that name, and the GetComponent
        // calls below would then throw, so these names must match the scene.
        OpenDoor = GameObject.Find("corridor3");
        OpenAttic = GameObject.Find("ladder");
        OpenDoorRen = OpenDoor.GetComponent<SpriteRenderer>();
        OpenAtticRen = OpenAttic.GetComponent<SpriteRenderer>();
        // Played on every Start, so the ambient sound restarts each time the hallway scene loads.
        AudioSource HouseSound = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
        HouseSound.Play();
        //Настройка камера для размеров экрана
        if ((float)Screen.width / (float)Screen.height < 1.4f)
        {
            // Screens narrower than 1.4:1 get a larger orthographic size and lowered menu and bag
            // anchors. For example, 1024x768 gives 1.333 and takes this branch, while 1920x1080
            // gives 1.78 and keeps the scene's own values; GetComponent here needs a Camera on
            // this same object.
            Camera main = GetComponent<Camera>();
            main.orthographicSize = 6.5f;
            RectTransform uimenu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            uimenu.anchorMin = new Vector2(0f, 0.885f);
            RectTransform uibag = GameObject.Find("BagBut").GetComponent<RectTransform>();
            uibag.anchorMin = new Vector2(0.9f, 0.885f);
        }
        // The coroutine is started by its name as a string, so renaming DingTime without changing
        // this literal would silently start nothing.
        if (AtticStolbs.DingDong == true)
        {
            StartCoroutine("DingTime");
        }
        // Together these two checks simply copy opendoorHallway into the renderer's enabled state.
        if (opendoorHallway == true)
        {
            OpenDoorRen.enabled = true;
        }
        if (opendoorHallway == false)
        {
            OpenDoorRen.enabled = false;
        }
        // The ladder sprite is only ever switched on here; when levertriger is false, it keeps
        // whatever state the scene gave it.
        if (ShowJanitor.levertriger == true)
        {
            OpenAtticRen.enabled = true;
        }
        //Мультиязычность
        object[] buttonattic = new object[2], buttonbath = new object[2], buttondoor201 = new object[2], buttondinerr = new object[2], buttondoor202 = new object[2], buttondoorjanit = new object[2], buttendef = new object[2], buttonwoods = new object[2], buttonoffice = new object[2];
        // Values 1 to 4 select Russian, English, French and German text; any other value leaves
        // every slot 0 null, although the identifiers are still filled and the buttons still
        // broadcast.
        if (Inventory.lang == 1) {
            buttendef[0] = "Спуститься";
            buttondoor201[0] = "Зайти в 201";
            buttonbath[0] = "Ванная комната";
            buttondoor202[0] = "Зайти в 202";
            buttondinerr[0] = "Столовая";
            buttonwoods[0] = "Зайти в 203";
            buttondoorjanit[0] = "Кладовка";
            buttonattic[0] = "Чердак";
            buttonoffice[0] = "Кабинет Вудса";
            // A hallwayText of 0 gives the first-arrival text. A value of 3 gives the later texts:
            // the first is sent unless both AtticHole.gone and AtticStolbs.WormDead are true, and
            // the second is sent if either one is.
            if (TextHallway.hallwayText == 0)
            {
                // DontRequireReceiver means no error is raised when nothing under ContrlPanel
                // handles changeText.
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы входите в темный, узкий коридор. Стены давят на вас и источают холод. Куда делся мужчина — загадка. Следует быть осторожней.", SendMessageOptions.DontRequireReceiver);
            }
            if(TextHallway.hallwayText == 3)
            {
                if (!AtticHole.gone || !AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы стоите в коридоре второго этажа. Стены будто бы смотрят на вас с укором и принуждают к действию.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if (AtticHole.gone || AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы трясущимися руками хватаетесь за перекладины лестницы. В конце коридора вы видите очертание тела без головы, оно бьется в дверь остатками шеи.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 2)
        {
            buttendef[0] = "Go downstairs";
            buttondoor201[0] = "Enter the 201";
            buttonbath[0] = "Bathroom";
            buttondoor202[0] = "Enter the 202";
            buttondinerr[0] = "Dining room";
            buttonwoods[0] = "Enter the 203";
            buttondoorjanit[0] = "Janitor’s room";
            buttonattic[0] = "Attic";
            buttonoffice[0] = "Mr Wood's Office";
            if (TextHallway.hallwayText == 0)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You enter a thin cold corridor. The <thing> is gone. The perspective looks kinda odd.", SendMessageOptions.DontRequireReceiver);
            }
            if(TextHallway.hallwayText == 3)
            {
                if(!AtticHole.gone || !AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A quiet corridor. You hear mouse squeak. You have to move on.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if(AtticHole.gone || AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You go down the ladder with shaking hands. You see a headless body in the end of a corridor. Looks like it hadn't noticed you yet.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 3)
        {
            buttendef[0] = "Redescendre";
            buttondoor201[0] = "Chambre 201";
            buttonbath[0] = "Salle de bain";
            buttondoor202[0] = "Chambre 202";
            buttondinerr[0] = "Salle à manger";
            buttonwoods[0] = "Chambre 203";
            buttondoorjanit[0] = "Chambre du concierge";
            buttonattic[0] = "Grenier";
            buttonoffice[0] = "Bureau de M.Woods";
            if (TextHallway.hallwayText == 0)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entres dans un étroit couloir. La \"chose\" est partie. La perspective a l'air assez bizarre.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if (!AtticHole.gone || !AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Un couloir silencieux. Tu entends une souris couiner. Tu dois avancer.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if (AtticHole.gone || AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu descends l'échelle avec les mains tremblantes. Tu vois un corps sans tête au bout du couloir. On dirait que lui ne t'a pas encore remarqué.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 4)
        {
            buttendef[0] = "Absteigen";
            buttondoor201[0] = "Kommen in 201";
            buttonbath[0] = "Badezimmer";
            buttondoor202[0] = "Kommen in 202";
            buttondinerr[0] = "Esszimmer";
            buttonwoods[0] = "Kommen in 203";
            buttondoorjanit[0] = "Abstellraum";
            buttonattic[0] = "Dachboden";
            buttonoffice[0] = "Woods Cabinet";
            if (TextHallway.hallwayText == 0)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie betreten einen dunklen, schmalen Flur. Walls pressen zusammen und strahlt Kälte. Was ist mit dem Mann passiert ist — ein Geheimnis. Sie sollten vorsichtig sein.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if (!AtticHole.gone || !AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie sind auf dem Flur des zweiten Stockwerks stehen. Wände schauen dich vorwurfs und sind gezwungen, Maßnahmen zu ergreifen.", SendMessageOptions.DontRequireReceiver);
            }
            if (TextHallway.hallwayText == 3)
            {
                if (AtticHole.gone || AtticStolbs.WormDead)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Mit zitternden Händen greifen Sie auf die Leiter. Am Ende des Korridors können Sie die Umrisse eines Körpers ohne Kopf zu sehen, es schlägt an die Tür Hals-Reste.", SendMessageOptions.DontRequireReceiver);
            }
        }
        // The attic button (showBut7) is offered only once levertriger is set, the same flag that
        // shows the ladder sprite above.
        if (ShowJanitor.levertriger)
        {
            buttonattic[1] = "Scane20";
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut7", buttonattic, SendMessageOptions.DontRequireReceiver);
        }
        // The office button (showBut9) appears only after AtticHole.gone becomes true.
        if (AtticHole.gone)
        {
            buttonoffice[1] = "Scane21";
            GameObject.Find("ContrlPanel").BroadcastMessage("showBut9", buttonoffice, SendMessageOptions.DontRequireReceiver);
        }
        // These seven buttons are sent on every visit, whatever the flags are, and each is tied to
        // its own identifier string.
        buttondoor201[1] = "Scane15";
        buttonbath[1]    = "Scane14";
        buttondoor202[1] = "Scane17";
        buttondinerr[1]  = "Scane16";
        buttondoorjanit[1] = "Scane18";
        buttonwoods[1]   = "Scane19";
        buttendef[1]     = "Scane12";
        // Each showBut message carries its whole two-element array as the single argument, and
        // ContrlPanel is looked up again for every broadcast.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut1", buttondoor201, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut2", buttonbath, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", buttondoor202, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", buttondinerr, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut5", buttonwoods, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut6", buttondoorjanit, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut8", buttendef, SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Runs 3.5 seconds after Start and plays the DingSound source. It clears DingDong so later
    /// loads of the hallway skip the doorbell, then sends a text that replaces the one Start sent.
    /// </summary>
    IEnumerator DingTime()
    {
        yield return new WaitForSeconds(3.5f);
        AudioSource audio = GameObject.Find("DingSound").GetComponent<AudioSource>();
        audio.Play();
        AtticStolbs.DingDong = false;
        if (Inventory.lang == 1)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Что это? Дверной звонок! Ваше сердце ликует в ожидании спасения, но разум ожидает от этого места только худшего.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "What? A doorbell? Maybe it's a help! Maybe you should go check it?", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Quoi? Une sonnette ? Peut-être que c'est de l'aide ! Peut-être que tu devrais aller vérifier?", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4)
        {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Was ist das? Türklingel! Ihr Herz jubelt in Erwartung des Heils, aber der Vernunft, von diesem Ort nur noch schlimmer zu erwarten.", SendMessageOptions.DontRequireReceiver);
        }
    }
}

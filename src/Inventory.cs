/*
 * Keeps the player's item bar alive across scenes as a persistent MonoBehaviour whose static flags
 * and position numbers are shared with the rest of the game. Start copies the item database into
 * the slot list and picks the UI language. OnGUI then draws a row of six slot frames at the top of
 * the screen and, for each carried item, a button in the position its number field selects. A
 * click toggles one of the buttonInv selection flags through a pick method that recomputes
 * InvetoryObjPick, and Update reacts to those flags by spawning or destroying tagged collider
 * prefabs. The remaining methods build localized diary pages and hint panels under the scene's
 * Canvas object and take them down again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Most state lives in static fields, so other scripts read and write it through the class name and
/// it outlives any one scene. Start also marks this object DontDestroyOnLoad, so the instance
/// lists, prefab references and live panel references survive scene loads as well.
/// </summary>
public class Inventory : MonoBehaviour
{

    public int slotsX, slotsY;
    /// <summary>
    /// Master switch for the item bar: OnGUI draws no frames and no item buttons while it is false.
    /// AddDiary flips it when the diary is opened, and the crest-only branch of Update destroys the
    /// crest collider whenever it is false.
    /// </summary>
    public static bool showInventory;
    /// <summary>
    /// inv1, inv2 and inv3 are one-shot spawn latches for positions 1 to 3. Update clears a latch
    /// when it instantiates a collider for that position, so the prefab is created once per
    /// selection and not every frame. At the end of Update a latch reopens on any frame where its
    /// buttonInv flag is off.
    /// </summary>
    public static bool inv1 = true;
    public static bool inv2 = true;
    public static bool inv3 = true;

    /// <summary>
    /// Both lists start empty and receive one entry per database item in Start, after which
    /// slots[i] and inventory[i] refer to the same Item. The drawing code reads textures from slots
    /// by fixed index, from 0 up to 20, so the database must supply at least 21 items.
    /// </summary>
    public List<Item> inventory = new List<Item>();
    public List<Item> slots = new List<Item>();

    /// <summary>
    /// Found in Start by the 'Item Database' tag, which replaces any reference assigned in the
    /// Inspector.
    /// </summary>
    public ItemDatabase database;

    /// <summary>
    /// Set by an accepted click on the doll button. No method in this class sets it back to false,
    /// so it stays true after the doll is deselected.
    /// </summary>
    public static bool dollinv = false;
    /// <summary>
    /// True while the doll is carried. Together with crestHit.crestInventory it decides whether the
    /// crest draws in position 1 or position 2, and which colliders Update spawns in build index 4.
    /// </summary>
    public static bool dollInventory;

    /// <summary>
    /// crestinv records an accepted click on the crest in position 1 and is read by ShowHelp.
    /// combinv marks the combined hook-and-hang item. While it is set, AddHang and AddHook draw
    /// nothing and AddHookAndHang draws the combined item instead.
    /// </summary>
    public static bool crestinv = false;
    public static bool combinv = false;

    /// <summary>
    /// Once set, AddHookAndHang stops drawing, and AddKey draws the slots[5] texture in the same
    /// position the combined item used.
    /// </summary>
    public static bool keyinv = false;


    /// <summary>
    /// The diary button draws at width/1.5, which lies on the sixth slot frame. DrawInventory puts
    /// that frame at width/1.502, about a pixel away on a 1200 px wide screen.
    /// </summary>
    public static bool diaryinv = false;

    /// <summary>
    /// Carry flags for individual items. OnGUI only calls the matching Add method while the flag is
    /// true. That method also needs the item's position number to match one of its branches before
    /// anything is drawn.
    /// </summary>
    public static bool bobinaInv = false;
    public static bool scalpelInv = false;
    public static bool svabrInv = false;
    public static bool flashlightInv = false;
    public static bool keyDinnerInv = false;
    public static bool keyHealthInv = false;
    public static bool keyJanitorInv = false;
    public static bool gunInv = false;
    public static bool sodaInv = false;
    public static bool sodaWetInv = false;
    public static bool keyHoreInv = false;
    public static bool axeInv = false;
    public static bool keyWoods = false;
    /// <summary>
    /// Read only by ShowHelp in this class. There, false together with runMan.runManDead selects
    /// the first and highest-priority hint.
    /// </summary>
    public static bool gunActive;

    /// <summary>
    /// Position of each item in the row: 1 is width/4, 2 is width/3, 3 is width/2.4 and 4 is
    /// width/2. At the starting value 0 no branch matches, so the item stays hidden even when its
    /// carry flag is set. Accepted ranges differ by item: bobinaNum accepts 1 to 4; scalpelNum,
    /// svabrNum, keyDinnerNum, keyJanitorNum and flashLightNum accept 1 to 3; gunNum, sodaNum,
    /// keyHoreNum and axeNum accept 2 to 4; keyWoodsNum accepts 3 or 4. AddKeyHealth reads no
    /// number at all.
    /// </summary>
    public static int bobinaNum = 0;
    public static int scalpelNum = 0;
    public static int svabrNum = 0;
    public static int keyDinnerNum = 0;
    public static int keyHealthNum = 0;
    public static int keyJanitorNum = 0;
    public static int flashLightNum = 0;
    public static int gunNum = 0;
    public static int sodaNum = 0;
    public static int keyHoreNum = 0;
    public static int axeNum = 0;
    public static int keyWoodsNum = 0;
    public static int diaryNum = 0;

    /// <summary>
    /// Counter that ShowHelp compares with 1, 2 and 3 to choose among its hints.
    /// </summary>
    public static int bobinaKol = 0;
    /// <summary>
    /// Collider prefabs that Update instantiates when positions are selected. Their clones are
    /// found again by tag (DollColider, CrestColider1, CombColider, CombColider2, CombColider3) to
    /// be destroyed, so each prefab must carry the tag its block searches for.
    /// </summary>
    public GameObject DollColider1;
    public GameObject CrestColider1, CrestColider2;
    public GameObject CombColider, CombColider2, CombColider3;

    /// <summary>
    /// Once true, Update destroys the doll collider every frame in build index 4. AddCrest then
    /// draws the crest in position 1 whatever the other flags say, and the combined-item spawns in
    /// Update become reachable.
    /// </summary>
    public static bool putingDoll = false;
    /// <summary>
    /// mandead is read by ShowHelp here, where it separates the hints about the crest from those
    /// about the hook and rope.
    /// </summary>
    public static bool mandead = false;
    public static bool pianotriger = false;
    public static bool pianotriger2 = false;
    public static int wellscreamer = 0;

    /// <summary>
    /// Toggled by the flashlight button in place of a selection flag. The button is tinted gray
    /// while this is true.
    /// </summary>
    public static bool flashLightOn;

    /// <summary>
    /// Selection flags for positions 1 to 4, toggled by button1pick to button4pick. Most click
    /// guards in the Add methods refuse a new selection while another position is selected, so
    /// normally at most one is true. buttonInv5 is only ever tested in this class and blocks most
    /// item clicks while it is true.
    /// </summary>
    public static bool buttonInv1;
    public static bool buttonInv2;
    public static bool buttonInv3;
    public static bool buttonInv4;
    public static bool buttonInv5;
    public static bool buttonInv6;
    /// <summary>
    /// Derived by buttonPick as the lowest selected position from 1 to 4, or 0 when none is
    /// selected.
    /// </summary>
    public static int InvetoryObjNum;
    public static int InvetoryObjPick;

    /// <summary>
    /// Flipped on every accepted click of a hang or hook button, so two accepted clicks return each
    /// to its earlier value.
    /// </summary>
    public static bool hangtriger = false;
    public static bool hooktriger = false;

    /// <summary>
    /// Build index of the scene that was active when the diary button was clicked. It is stored
    /// just before the Diary scene loads, while this object persists across that load.
    /// </summary>
    public static int levelnumber;

    public static int LabelSize, ButtonSize;

    /// <summary>
    /// Computed once in Start from the screen size at that moment. A later change of resolution
    /// does not move these rectangles.
    /// </summary>
    public static Rect leftbut, rightbut;

    /// <summary>
    /// UI language code checked by every text method: 1 for Russian, Ukrainian or Belarusian system
    /// languages, 2 as the default, 3 for French and 4 for German. Any other value, such as 0 from
    /// a missing saved key, makes the text methods skip every branch and leave the prefab's own
    /// text in place.
    /// </summary>
    public static int lang;

    /// <summary>
    /// Each private field holds the live instance created from the public prefab beside it, so the
    /// matching hide method can destroy it. Showing the same kind of panel twice overwrites the
    /// field, after which only the newest instance is reachable from here.
    /// </summary>
    private GameObject HelpObj;
    public GameObject HelpObjPref;
    private GameObject DiaryObj;
    public GameObject DiaryObjPref;
    private GameObject smallDiaryObj;
    public GameObject smallDiaryObjPref;
    private GameObject endDiaryObj;
    public GameObject endDiaryObjPref;

    // Use this for initialization
    void Start()
    {
        // Passing the component keeps its whole GameObject through scene changes. That is what
        // lets the instance lists and the panel references live as long as the static fields.
        DontDestroyOnLoad(this);

        // Throws if no object has the 'Item Database' tag, or if that object has no ItemDatabase
        // component. Every later use of slots depends on this lookup succeeding.
        database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
        LabelSize = 50;
        ButtonSize = 54;
        // Aspect test shared with DrawInventory. 4:3 (1.33) and 5:4 (1.25) screens fall below 1.4,
        // while 16:10 (1.6) and 16:9 (1.78) take the else branch. The float casts matter: integer
        // division would make both 1024/768 and 1920/1080 equal 1.
        if ((float) Screen.width/(float) Screen.height < 1.4f)
        {
            // On a 1024x768 screen leftbut starts at x 16.1, y 691.9 and measures 204.8 by 64, so
            // its bottom edge sits about 12 px above the screen edge. rightbut uses the same size
            // and runs from x 809.5 to 1014.3.
            leftbut = new Rect(Screen.width/63.5f, Screen.height/1.11f, Screen.width/5f, Screen.height/12f);
            rightbut = new Rect(Screen.width/1.265f, Screen.height/1.11f, Screen.width/5f, Screen.height/12f);
        }
        else
        {
            // Wide screens divide the height by 1.15 instead. At 1920x1080 the top is at 939.1 and
            // the 90 px tall buttons end at 1029.1, about 51 px above the bottom edge.
            leftbut = new Rect(Screen.width/63.5f, Screen.height/1.15f, Screen.width/5f, Screen.height/12f);
            rightbut = new Rect(Screen.width/1.265f, Screen.height/1.15f, Screen.width/5f, Screen.height/12f);
        }

        #region
        // Each pass adds a placeholder to each list and then overwrites it with the database
        // entry. After the loop, slots[i], inventory[i] and database.items[i] are the same object.
        // A database with fewer than 21 items makes the later fixed-index texture reads throw
        // ArgumentOutOfRangeException.
        for (int i = 0; i < database.items.Count; i++)
        {
            slots.Add(new Item());
            inventory.Add(new Item());
            inventory[i] = database.items[i];
            slots[i] = inventory[i];
        }
        #endregion

        // CreateLoad is true only when the stored string is exactly "true". A missing key returns
        // the default, which is not "true", so a first launch takes the system-language branch.
        ButPaused.CreateLoad = PlayerPrefs.GetString("CreateLoad") == "true";
        if (ButPaused.CreateLoad)
        {
            // A loaded game restores the saved language code. If the key is missing, GetInt
            // returns 0, which matches no text branch.
            lang = PlayerPrefs.GetInt("lang");
        }
        else
        {
            // New games derive the language from the operating system. The numbers assigned here
            // are the lang codes the text methods branch on.
            if (
                Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian ||
                Application.systemLanguage == SystemLanguage.Belarusian)
            {
                lang = 1;
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                lang = 3;
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                lang = 4;
            }
            else
            {
                // Any other system language, English included, falls back to 2.
                lang = 2;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        #region
        // Runs every frame once the doll has been placed. In build index 4 it destroys the object
        // that FindWithTag returns for DollColider, so at most one doll collider is removed per
        // frame.
        if (putingDoll)
        {
            if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                var doll = GameObject.FindWithTag("DollColider");
                Destroy(doll);
            }
        }
        #endregion

        #region
        // Crest carried, no doll, doll not placed, scene 4. Selecting position 1 spawns the crest
        // collider once at (-4.14, 4.49, 0), guarded by the inv1 latch. Closing the bar or
        // deselecting position 1 destroys it again by tag.
        if (!dollInventory && !putingDoll && crestHit.crestInventory)
        {
            if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                if (inv1 && buttonInv1)
                {

                    Instantiate(CrestColider1,
                        new Vector3(-4.14f, 4.49f, 0f),
                        transform.rotation);

                    inv1 = false;

                }

                if (!showInventory || !buttonInv1)
                {
                    var crest1 = GameObject.FindWithTag("CrestColider1");
                    Destroy(crest1);
                }
            }
        }

        // Doll and crest both carried: the doll holds position 1 and the crest position 2, and
        // both spawn at the same point (-3, 0.91, 0). These destroy checks ignore showInventory,
        // so a spawned collider stays in place while the bar is hidden, as long as its position
        // stays selected.
        if (dollInventory && crestHit.crestInventory)
        {
            if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                if (inv1 && buttonInv1)
                {
                    Instantiate(DollColider1,
                        new Vector3(-3f, 0.91f, 0f),
                        transform.rotation);
                    inv1 = false;
                    // Selecting the doll also clears the crest's selection, and the crest block
                    // below does the reverse, which keeps the two colliders exclusive. The next
                    // two checks then remove whichever clone belongs to the deselected position.
                    buttonInv2 = false;

                }
                if (inv2 && buttonInv2)
                {

                    Instantiate(CrestColider1,
                        new Vector3(-3f, 0.91f, 0f),
                        transform.rotation);

                    inv2 = false;
                    buttonInv1 = false;
                }
                if (!buttonInv1)
                {
                    var doll = GameObject.FindWithTag("DollColider");
                    Destroy(doll);
                }
                if (!buttonInv2)
                {
                    var crest = GameObject.FindWithTag("CrestColider1");
                    Destroy(crest);
                }
            }
        }
        #endregion

        #region

        // The four regions from here cover the stage where the doll is placed and both hook and
        // hang are carried. Each spawns one combined-item collider when its position is selected
        // and its latch is open, and removes the clone by tag when that position is deselected.
        // Instantiate without a position uses the prefab's own transform. The prefab and position
        // depend on whether the crest is still carried, because the crest takes position 1 and
        // pushes the other items one place right.
        if (putingDoll && buttonInv2 && inv2 && HookHit.hookInventory && HangHit.hangInventory && crestHit.crestInventory)
        {
            Instantiate(CombColider);
            inv2 = false;
        }

        // Only hook and hang are checked here, so this also runs in stages where no CombColider
        // was spawned. FindWithTag then has nothing to return.
        if (!buttonInv2 && HookHit.hookInventory && HangHit.hangInventory)
        {
            var comb = GameObject.FindWithTag("CombColider");
            Destroy(comb);
        }
        #endregion

        #region

        // Crest no longer carried: what sat in position 3 now sits in position 2, so CombColider3
        // is tied to buttonInv2 and to the inv2 latch.
        if (putingDoll && buttonInv2 && inv2 && HookHit.hookInventory && HangHit.hangInventory && !crestHit.crestInventory)
        {
            Instantiate(CombColider3);
            inv2 = false;
        }

        if (!buttonInv2 && HookHit.hookInventory && HangHit.hangInventory)
        {
            var comb = GameObject.FindWithTag("CombColider3");
            Destroy(comb);
        }
        #endregion

        #region

        // Without the crest, position 1 spawns CombColider2, the prefab that position 3 spawns
        // while the crest is present. This matches the one-place left shift in AddHang and
        // AddHook.
        if (putingDoll && buttonInv1 && inv1 && HookHit.hookInventory && HangHit.hangInventory && !crestHit.crestInventory)
        {
            Instantiate(CombColider2);
            inv1 = false;
        }

        if (!buttonInv1 && HookHit.hookInventory && HangHit.hangInventory && !crestHit.crestInventory)
        {
            var comb = GameObject.FindWithTag("CombColider2");
            Destroy(comb);
        }
        #endregion

        #region

        // Crest carried: position 3 spawns CombColider2. This block's destroy uses the same tag as
        // the position 1 block above. The opposite crest conditions on the two destroys keep each
        // from removing the other's clone.
        if (putingDoll && buttonInv3 && inv3 && HookHit.hookInventory && HangHit.hangInventory && crestHit.crestInventory)
        {
            Instantiate(CombColider2);
            inv3 = false;
        }

        if (!buttonInv3 && HookHit.hookInventory && HangHit.hangInventory && crestHit.crestInventory)
        {
            var comb = GameObject.FindWithTag("CombColider2");
            Destroy(comb);
        }
        #endregion

        // Reopens each latch on any frame where its position is deselected, so the next selection
        // can spawn its collider again. While a position stays selected its latch stays closed,
        // which prevents a duplicate spawn on every frame.
        if (!buttonInv1)
        {
            inv1 = true;
        }

        if (!buttonInv2)
        {
            inv2 = true;
        }

        if (!buttonInv3)
        {
            inv3 = true;
        }
    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event. The drawing repeats on
    /// each call, and GUI.Button returns true only on the event that completes a click inside its
    /// rect.
    /// </summary>
    void OnGUI()  // вывод кнопок с инвентарем
    {
        // Nothing is drawn while the diary is open, or in build indices 0, 23 and 24.
        if (ButDiary.openDiary == false)
        {

            if (SceneManager.GetActiveScene().buildIndex != 0)
            {
                if (SceneManager.GetActiveScene().buildIndex != 23)
                {
                    if (SceneManager.GetActiveScene().buildIndex != 24)
                    {
                        if (showInventory)
                        {
                            // Frames are drawn first so the item textures paint over them. The Add
                            // calls that follow run in a fixed order, and an item drawn later on
                            // the same position covers an earlier one.
                            DrawInventory();
                        }

                        // The single & evaluates both bool operands, which gives the same result
                        // as && for plain fields.
                        if (dollInventory & showInventory)
                        {
                            AddDoll();
                        }

                        if (crestHit.crestInventory & showInventory)
                        {
                            AddCrest();
                        }

                        if (HangHit.hangInventory & showInventory)
                        {
                            AddHang();
                        }

                        if (HookHit.hookInventory & showInventory)
                        {
                            AddHook();
                        }

                        if (combinv && showInventory)
                        {
                            AddHookAndHang();
                        }

                        if (keyinv && showInventory)
                        {
                            AddKey();
                        }

                        if (diaryinv && showInventory)
                        {
                            AddDiary();
                        }

                        if (bobinaInv && showInventory)
                        {
                            AddBobina();
                        }

                        if (scalpelInv && showInventory)
                        {
                            AddScalpel();
                        }

                        if (svabrInv && showInventory)
                        {
                            AddSvaber();
                        }

                        if (keyDinnerInv && showInventory)
                        {
                            AddKeyDinner();
                        }

                        if (keyHealthInv && showInventory)
                        {
                            AddKeyHealth();
                        }

                        if (flashlightInv && showInventory)
                        {
                            AddFlashLight();
                        }

                        if (keyJanitorInv && showInventory)
                        {
                            AddKeyJanitor();
                        }

                        if (gunInv && showInventory)
                        {
                            AddRevolver();
                        }

                        if (sodaInv && showInventory)
                        {
                            AddSoda();
                        }

                        if (sodaWetInv && showInventory)
                        {
                            AddSodaWet();
                        }

                        if (keyHoreInv && showInventory)
                        {
                            AddkeyHore();
                        }

                        if (axeInv && showInventory)
                        {
                            AddAxe();
                        }

                        if (keyWoods && showInventory)
                        {
                            AddkeyWoods();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws the doll from slots[1] in position 1 until it is placed. Unlike the other Add methods
    /// it does not reset GUI.color to white first, so its tint is whatever earlier drawing in the
    /// same pass left behind. It turns gray when position 1 is selected.
    /// </summary>
    public void AddDoll()    // добавление кнопок с новой кнопкой
    {
        #region
        if (dollInventory && !putingDoll)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            // Slots are square with side width/12. On a 1200 px wide screen this is a 100 by 100
            // rect at x 300, y 0, which lines up with the first wide-layout frame from
            // DrawInventory.
            Rect slotl = new Rect(Screen.width / 4f, 00, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[1].itemTexture);

            // GUIStyle.none makes the button itself invisible, so only the texture drawn beneath
            // it shows, while the rect still catches clicks.
            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                // The click counts only while positions 2 and 3 are free, so the doll cannot be
                // added to another selection. A second click toggles it off again through
                // button1pick.
                if (!buttonInv2 && !buttonInv3)
                {
                    button1pick();
                    dollinv = true;
                }
            }
        }
        #endregion
    }

    public void AddCrest()    // добавление кнопок с новой кнопкой
    {
        #region
        GUI.color = Color.white;
        // && binds tighter than ||, so this reads as (crest carried and no doll) or doll placed.
        // In the second case the crest draws in position 1 even if crestHit.crestInventory is
        // false.
        if (crestHit.crestInventory && !dollInventory  || putingDoll)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            // Same rect as the doll's, but the two cannot both draw here: the doll needs
            // dollInventory and !putingDoll, which this branch excludes.
            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[0].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv2 && !buttonInv3)
                {
                    button1pick();
                    // Set only on this position-1 path, so selecting the crest from position 2
                    // leaves crestinv unchanged.
                    crestinv = true;
                }
            }
        }
        #endregion

        #region
        // While the doll is carried the crest moves to position 2 at width/3, x 400 on a 1200 px
        // screen, because the doll holds position 1. This branch can draw together with the one
        // above when the doll is placed, showing the crest texture twice.
        if (dollInventory)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot2 = new Rect(Screen.width/3f, 00f, Screen.width/12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot2, slots[0].itemTexture);

            if (GUI.Button(slot2, string.Empty, GUIStyle.none))
            {
                // Refuses the click while position 1 or 3 is selected, which together with the
                // guard in AddDoll keeps the doll and the crest from being selected together.
                if (!buttonInv3 && !buttonInv1)
                {
                    button2pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Draws the hang item from slots[2] unless the combined item exists. HangHit.hang2 and hang3
    /// give its position counted with the crest in the row, so without the crest it moves one place
    /// left: hang2 goes from position 2 to 1 and hang3 from 3 to 2. Each accepted click flips
    /// hangtriger as well as the selection flag.
    /// </summary>
    public void AddHang()   // добавление кнопок с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        // hang2 with the crest: position 2 at width/3. The guard leaves out buttonInv2 because
        // that is this button's own flag, which the click toggles.
        if (crestHit.crestInventory && HangHit.hang2 && !combinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[2].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv1)
                {
                    button2pick();
                    hangtriger = !hangtriger;
                }
            }
        }
        #endregion

        #region
        // hang2 without the crest: position 1 at width/4, selected through button1pick.
        if (!crestHit.crestInventory && HangHit.hang2 && !combinv)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[2].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv2)
                {
                    button1pick();
                    hangtriger = !hangtriger;
                }
            }
        }
        #endregion

        #region
        // hang3 with the crest: position 3 at width/2.4, x 500 on a 1200 px screen, selected
        // through button3pick.
        if (crestHit.crestInventory && HangHit.hang3 && !combinv)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[2].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv2 && !buttonInv1)
                {
                    button3pick();
                    hangtriger = !hangtriger;
                }
            }
        }
        #endregion

        #region
        // hang3 without the crest: position 2 at width/3.
        if (!crestHit.crestInventory && HangHit.hang3 && !combinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[2].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv1)
                {
                    button2pick();
                    hangtriger = !hangtriger;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same layout rules as AddHang, using slots[3] and HookHit.hook3/hook2, with hooktriger
    /// flipped on each accepted click. The blocks come in the order hook3 then hook2, but they use
    /// separate flags, so the order only matters if both flags are set at once.
    /// </summary>
    public void AddHook() // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        // hook3 with the crest: position 3 at width/2.4.
        if (crestHit.crestInventory && HookHit.hook3 && !combinv)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[3].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv2 && !buttonInv1)
                {
                    button3pick();
                    hooktriger = !hooktriger;
                }
            }
        }
        #endregion

        #region
        // hook3 without the crest: one place left, position 2 at width/3.
        if (!crestHit.crestInventory && HookHit.hook3 && !combinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[3].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv3)
                {
                    button2pick();
                    hooktriger = !hooktriger;
                }
            }
        }
        #endregion

        #region
        // hook2 with the crest: position 2.
        if (crestHit.crestInventory && HookHit.hook2 && !combinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[3].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv1)
                {
                    button2pick();
                    hooktriger = !hooktriger;
                }
            }
        }
        #endregion

        #region
        // hook2 without the crest: position 1 at width/4.
        if (!crestHit.crestInventory && HookHit.hook2 && !combinv)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[3].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv2)
                {
                    button1pick();
                    hooktriger = !hooktriger;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Draws the combined item from slots[4] until the key arrives: in position 2 with the crest
    /// and in position 1 without it. Clicks are ignored while HangHit.hangInventory is still true,
    /// so at that stage the item is shown but cannot be selected.
    /// </summary>
    public void AddHookAndHang()    // добавление кнопок с новой кнопкой
    {
        #region
        GUI.color = Color.white;
        if (crestHit.crestInventory && combinv && !keyinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[4].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                // Besides the usual guard on the other two positions, selection waits for
                // hangInventory to be cleared elsewhere.
                if (!buttonInv3 && !buttonInv1 && !HangHit.hangInventory)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (!crestHit.crestInventory && combinv && !keyinv)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot22 = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot22, slots[4].itemTexture);

            if (GUI.Button(slot22, string.Empty, GUIStyle.none))
            {
                if (!buttonInv3 && !buttonInv2 && !HangHit.hangInventory)
                {
                    button1pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The key from slots[5] takes over the combined item's position: 2 with the crest, 1 without.
    /// Each branch checks only the one other position that could be selected at this stage, not
    /// positions 3 to 5 as the later item methods do.
    /// </summary>
    public void AddKey()             // добавление кнопок с новой кнопкой
    {
        #region
        GUI.color = Color.white;
        if (crestHit.crestInventory && keyinv)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[5].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1)
                {
                    button2pick();
                }
            }
        }
        #endregion
        #region
        if (!crestHit.crestInventory && keyinv)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[5].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv2)
                {
                    button1pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The diary button selects nothing. A click starts the switch to the Diary scene instead.
    /// </summary>
    public void AddDiary()   // добавление кнопки с открытием дневника
    {
        #region
        GUI.color = Color.white;
        if (diaryinv)
        {
            Rect slot = new Rect(Screen.width / 1.5f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[6].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                // Needs an object named Fon in the current scene, otherwise the next line throws
                // NullReferenceException. BroadcastMessage calls Black on Fon and its children,
                // and DontRequireReceiver prevents an error when none of them defines it.
                var blackfon = GameObject.Find("Fon");
                blackfon.BroadcastMessage("Black", SendMessageOptions.DontRequireReceiver);
                // Diary.diaryOpen is set immediately, while ButDiary.openDiary, which hides this
                // bar in OnGUI, is set only after the delay in DiaryOpen.
                Diary.diaryOpen = true;

                // The coroutine delays the scene load by half a second after Black has been sent.
                // Because it is started by name, renaming DiaryOpen without updating this string
                // makes the call fail at run time rather than at compile time.
                StartCoroutine("DiaryOpen");
                // OnGUI only calls AddDiary while showInventory is true, so this toggle hides the
                // bar.
                showInventory = !showInventory;
                // Saved in a static field before the load, so code in the Diary scene can read
                // which level was active.
                levelnumber = SceneManager.GetActiveScene().buildIndex;
            }
        }
        #endregion
    }

    /// <summary>
    /// Draws the bobina item from slots[7] at position bobinaNum, from 1 to 4. Each branch accepts
    /// a click only while the other flags among positions 1 to 5 are clear, then toggles its own
    /// position. For example, with bobinaNum 4 the button sits at width/2, x 600 on a 1200 px
    /// screen, and an accepted click leaves InvetoryObjPick at 4.
    /// </summary>
    public void AddBobina()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (bobinaInv && bobinaNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[7].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                // Four flags are checked: every position from 1 to 5 except this button's own.
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion

        #region
        if (bobinaInv && bobinaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[7].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (bobinaInv && bobinaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[7].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv2 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion

        #region
        if (bobinaInv && bobinaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[7].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv2 && !buttonInv3)
                {
                    button4pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same pattern as AddBobina for slots[8], limited to positions 1 to 3. A scalpelNum of 4 or
    /// more draws nothing.
    /// </summary>
    public void AddScalpel()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (scalpelInv && scalpelNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[8].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion

        #region
        if (scalpelInv && scalpelNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[8].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (scalpelInv && scalpelNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[8].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv2 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same pattern as AddScalpel for the svabr item from slots[9], positions 1 to 3.
    /// </summary>
    public void AddSvaber()   // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (svabrInv && svabrNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[9].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion

        #region
        if (svabrInv && svabrNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[9].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (svabrInv && svabrNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[9].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv2 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same pattern for slots[10], positions 1 to 3, controlled by keyDinnerNum.
    /// </summary>
    public void AddKeyDinner()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (keyDinnerInv && keyDinnerNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[10].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion

        #region
        if (keyDinnerInv && keyDinnerNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[10].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (keyDinnerInv && keyDinnerNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[10].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv1 && !buttonInv5 && !buttonInv2 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Always draws slots[11] in position 1 whenever keyHealthInv is set, without reading
    /// keyHealthNum. If another item also holds position 1, both draw on the same rect, and
    /// whichever Add call OnGUI makes later is drawn on top.
    /// </summary>
    public void AddKeyHealth()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (keyHealthInv)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[11].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The flashlight from slots[12], in positions 1 to 3, works as an on/off switch. A click flips
    /// flashLightOn and plays the FlashSoundOn source rather than toggling a selection flag, so it
    /// never changes InvetoryObjPick. The gray tint follows flashLightOn, not the selection flags.
    /// </summary>
    public void AddFlashLight()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;
        if (flashlightInv && flashLightNum == 1)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[12].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                // Each branch leaves out only the flag of its own position, which the flashlight
                // itself never sets. Any other selection among positions 1 to 5 blocks the switch.
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    flashLightOn = !flashLightOn;
                    // Needs an object named FlashSoundOn with an AudioSource in the current scene,
                    // otherwise this line throws.
                    GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
                }
            }
        }
        #endregion

        #region
        if (flashlightInv && flashLightNum == 2)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[12].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv1 && !buttonInv3 && !buttonInv4)
                {
                    flashLightOn = !flashLightOn;
                    GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
                }
            }
        }
        #endregion

        #region
        if (flashlightInv && flashLightNum == 3)
        {
            if (flashLightOn)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[12].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv1 && !buttonInv4)
                {
                    flashLightOn = !flashLightOn;
                    GameObject.Find("FlashSoundOn").GetComponent<AudioSource>().Play();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The janitor key uses slots[18] in positions 1 to 3, with the same guard pattern as the
    /// scalpel.
    /// </summary>
    public void AddKeyJanitor()  // добавление кнопок с 1 кнопкой их инвентаря
    {
        #region
        GUI.color = Color.white;

        if (keyJanitorInv && keyJanitorNum == 1)
        {
            if (buttonInv1)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[18].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3 && !buttonInv4)
                {
                    button1pick();
                }
            }
        }
        #endregion

        #region
        if (keyJanitorInv && keyJanitorNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[18].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv1 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (keyJanitorInv && keyJanitorNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slot = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slot, slots[18].itemTexture);

            if (GUI.Button(slot, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv1 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The gun from slots[13] draws only in positions 2 to 4. None of its guards checks buttonInv1,
    /// so it can be selected while position 1 is selected too. buttonPick then still reports 1,
    /// because it prefers the lowest selected position.
    /// </summary>
    public void AddRevolver() // добавление кнопок с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        if (gunInv && gunNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[13].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (gunInv && gunNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[13].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv4)
                {
                    button3pick();
                }
            }
        }
        #endregion

        #region
        if (gunInv && gunNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slottl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slottl, slots[13].itemTexture);

            if (GUI.Button(slottl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && !buttonInv2 && !buttonInv3)
                {
                    button4pick();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The soda from slots[14] draws in positions 2 to 4. Its click guards depend on where the
    /// flashlight is: flashLightNum decides which neighbouring flag must be clear.
    /// </summary>
    public void AddSoda() // добавление кнопки с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        if (sodaInv && sodaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[14].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                // Position 2 accepts a click only when flashLightNum is 1. With the flashlight
                // anywhere else the click is ignored.
                if (!buttonInv5 && flashLightNum == 1 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (sodaInv && sodaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[14].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    // Worked case: flashLightNum 2 and sodaNum 3 need position 1 to be clear,
                    // while flashLightNum 1 needs position 2 clear instead. With flashLightNum 0
                    // or 3 neither side holds, and the soda cannot be selected from this position.
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv4)
                        {
                            button3pick();
                        }
                    }
                }
            }
        }
        #endregion

        #region
        if (sodaInv && sodaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[14].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    // The same flashlight test as position 3, followed by a check on position 3 in
                    // place of position 4.
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv3)
                        {
                            button4pick();
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same positions and guards as AddSoda, but drawing slots[15] under the sodaWetInv flag. Both
    /// read sodaNum, so the two versions share one position and only the carry flags decide which
    /// one draws.
    /// </summary>
    public void AddSodaWet()      // добавление кнопки с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        if (sodaWetInv && sodaNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[15].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && flashLightNum == 1 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (sodaWetInv && sodaNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[15].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv4)
                        {
                            button3pick();
                        }
                    }
                }
            }
        }
        #endregion

        #region
        if (sodaWetInv && sodaNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[15].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv3)
                        {
                            button4pick();
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same positions and guard pattern as AddSoda for the keyHore item from slots[16], controlled
    /// by keyHoreNum.
    /// </summary>
    public void AddkeyHore() // добавление кнопки с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        if (keyHoreInv && keyHoreNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[16].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && flashLightNum == 1 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (keyHoreInv && keyHoreNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[16].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv4)
                        {
                            button3pick();
                        }
                    }
                }
            }
        }
        #endregion

        #region
        if (keyHoreInv && keyHoreNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[16].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv3)
                        {
                            button4pick();
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same positions and guard pattern as AddSoda for the axe from slots[17], controlled by
    /// axeNum.
    /// </summary>
    public void AddAxe()     // добавление кнопки с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        if (axeInv && axeNum == 2)
        {
            if (buttonInv2)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 3f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[17].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5 && flashLightNum == 1 && !buttonInv3 && !buttonInv4)
                {
                    button2pick();
                }
            }
        }
        #endregion

        #region
        if (axeInv && axeNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[17].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv4)
                        {
                            button3pick();
                        }
                    }
                }
            }
        }
        #endregion

        #region
        if (axeInv && axeNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[17].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv3)
                        {
                            button4pick();
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// slots[19] draws only in positions 3 and 4. The keyWoods bool itself serves as the carry
    /// flag, and keyWoodsNum picks the position.
    /// </summary>
    public void AddkeyWoods() // добавление кнопки с 1 кнопкой из инвентаря
    {
        #region
        GUI.color = Color.white;
        // Position 3 uses the same flashlight-dependent guard as the soda's position 3 and refuses
        // the click while position 4 is selected.
        if (keyWoods && keyWoodsNum == 3)
        {
            if (buttonInv3)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2.4f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[19].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv4)
                        {
                            button3pick();
                        }
                    }
                }
            }
        }
        #endregion

        #region
        if (keyWoods && keyWoodsNum == 4)
        {
            if (buttonInv4)
            {
                GUI.color = Color.gray;
            }

            Rect slotl = new Rect(Screen.width / 2f, 00f, Screen.width / 12f, Screen.width / 12f); // размеры кнопки и расположение
            // вывод текстуры на кнопку
            GUI.DrawTexture(slotl, slots[19].itemTexture);

            if (GUI.Button(slotl, string.Empty, GUIStyle.none))
            {
                if (!buttonInv5)
                {
                    if ((flashLightNum == 2 && !buttonInv1) || (flashLightNum == 1 && !buttonInv2))
                    {
                        if (!buttonInv3)
                        {
                            button4pick();
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Draws six empty slot frames side by side at width/4, /3, /2.4, /2, /1.715 and /1.502, each
    /// width/12 square. At 1200 px wide they start at 300, 400, 500, 600, 699.7 and 798.9, so
    /// neighbours touch with at most about a pixel of overlap. The first four frames match item
    /// positions 1 to 4.
    /// </summary>
    public void DrawInventory()
    {
        // Narrow screens draw the frame texture from slots[20], while wide screens use GUI.Box
        // with the current skin. Both layouts use the same x positions and sizes.
        if ((float)Screen.width/Screen.height < 1.4f)
        {
            // Height divided by itself is 1, so narrow-layout frames sit 1 px below the top edge
            // while item buttons stay at y 0.
            Rect slotLl = new Rect(Screen.width/4f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slotLl, slots[20].itemTexture);

            Rect slotl = new Rect(Screen.width/3f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slotl, slots[20].itemTexture);

            Rect slot = new Rect(Screen.width/2.4f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slot, slots[20].itemTexture);

            Rect slotr = new Rect(Screen.width/2f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slotr, slots[20].itemTexture);

            Rect slotr2 = new Rect(Screen.width/1.715f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slotr2, slots[20].itemTexture);

            Rect slotr3 = new Rect(Screen.width/1.502f, (float) Screen.height/Screen.height, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.DrawTexture(slotr3, slots[20].itemTexture);
        }
        else
        {
            // The boxes have empty content, so only the skin's box background marks each frame.
            Rect slotl = new Rect(Screen.width/4f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slotl, string.Empty);

            Rect slot = new Rect(Screen.width/3f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slot, string.Empty);

            Rect slot2 = new Rect(Screen.width/2.4f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slot2, string.Empty);

            Rect slotr = new Rect(Screen.width/2f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slotr, string.Empty);

            Rect slotr2 = new Rect(Screen.width/1.715f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slotr2, string.Empty);

            Rect slotr3 = new Rect(Screen.width/1.502f, 00f, Screen.width/12f, Screen.width/12f);
            // создает строку в верхней части экрана оформленную в виде определнного параметра
            GUI.Box(slotr3, string.Empty);
        }
    }

    /// <summary>
    /// Waits 0.5 s of scaled time, so with Time.timeScale at 0 the scene never loads. It then marks
    /// the diary open, which stops OnGUI drawing, and loads the scene named Diary, which has to be
    /// in the build settings.
    /// </summary>
    IEnumerator DiaryOpen()
    {
        yield return new WaitForSeconds(0.5f);

        ButDiary.openDiary = true;
        SceneManager.LoadScene("Diary");
    }

    /// <summary>
    /// Creates a diary page from DiaryObjPref under the object named Canvas and wires its click to
    /// hideDiary1. SetParent with worldPositionStays false keeps the prefab's local layout relative
    /// to the canvas instead of its world position. The text goes to the first object named
    /// diaryText that Find returns, so only one such object should be active.
    /// </summary>
    void showDiary1()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        // The listener is attached to this instance only, and destroying the instance in
        // hideDiary1 discards it as well.
        DiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary1();
        });
        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "3 Октября 1955" + "\n" +
                    "Прошла первая неделя, как меня приняли на работу. Гостиница находится в лесу, далеко от города, что меня устраивает. Мистер Вудс очень любезен. Он разрешает мне не снимать шляпы в доме и не задает лишних вопросов. Странно, что он не выгнал меня с собеседования после того, как я с порога заявил, что не намерян снимать шляпу в доме." +
                    " Его не интересовало мое прошлое. Он поверил в меня. Побольше бы таких людей." +
                    " " +
                    "В качестве личной комнаты мне предоставили кладовку, вполне себе уютное помещение. Гостиница Вудс расчитана на маленькое количество посетителей, так что жаловаться не приходится. Теперь я в безопасности. Здесь они не смогут меня найти...";
        }
        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "3rd of October 1955"+ "\n" +
                "A week passed since Mr. Woods hired me as a janitor. Woods Inn located in the forest, far away from city, and this is just perfect. Mr. Woods is a great lad, he allows me to keep my hat on at home, and doesn't ask much questions. It's wierd that he hired me, especially after i insisted to keep my hat on, even inside. He wasn't asking much about my past. He believed in me. Wish there were more people like him." +
                " " +
                "I got janitors closet as my private room, it's pretty cozy. Woods Inn can't fit much visitors so there's no reason for me to complain. Finally I'm safe. They won't find me here...";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "3 octobre 1955"+ "\n" +
                "Une semaine est passée depuis que M.Woods m'a engagé comme concierge. L'hotel Woods est situé dans la forêt, loin de la ville, et c'est juste parfait. M. Woods est un bon patron, il m'autorise à garder mon chapeau à l'intérieur, et ne pose pas beaucoup de questions. C'est bizarre qu'il m'ait engagé surtout après que j'ai insisté pour garder mon chapeau sur ma tête, même à l'intérieur. Il n'a pas posé beaucoup de questions sur mon passé. Il croit en moi. J'aurais souhaité qu'il y'ait plus de personnes comme lui." +
                " " +
                "J'ai des placards dans ma propre chambre, c'est plutôt confortable. L'hotêl Woods ne peut pas accueilir beaucoup de visiteurs donc je n'ai pas à me plaindre. Finalement, je suis en sécurité. Ils ne me trouveront pas ici...";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "3. Oktober 1955" + "\n" +
                    "Eine Woche verging, ich angestellt wurde. Das Hotel liegt im Wald, weit weg von der Stadt und es gefällt mir. Mr. Woods ist sehr freundlich. Es erlaubt mir, den Hut nicht in dem Haus zu entfernen, und fragt nicht zu viele Fragen. Es ist seltsam, dass er mich nicht mit Interview gejagt hat, wenn lehnte ich seinen Hut im Haus auszuziehen. Er war in meiner Vergangenheit nicht interessiert. Er glaubte an mich. Mehr zu solchen Menschen." +
                    " " +
                    "Als privates Zimmer war ich Abstellraum gegeben, ein recht gemütliches Zimmer. Woods Hotel ist für eine kleine Anzahl von Besuchern ausgelegt, so beschweren sich nicht. Jetzt bin ich sicher. Hier können sie mich nicht finden ...";
        }
    }

    /// <summary>
    /// Same construction as showDiary1 with its own page text. Closing goes through hideDiary2,
    /// which notifies a different scene object.
    /// </summary>
    void showDiary2()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        DiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary2();
        });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = ""+
                "5 мая 1957" + "\n" +
                    "Сегодня счастливый день. День рождения маленькой Роззи. Мисс Вудс дала жизнь своему первенцу. Роды проходили долго, три дня я носился по лестнице с тазом горячей воды. Мистер Вудс не пожелал ехать в город и приказал развернуть в его офисе родильную палату. Роды он принимал сам, что странно, ведь, насколько я знаю, он не имеет медицинского образования." +
                    " В ночь с 4 на 5 мисс Вудс разродилась. Ночью была гроза, электричество вырубилось. Мы принимали роды при свечах. Наверное от шока мне показалось, что глаза новорожденной были алыми и не имели зрачков, а адские крики малыши были просто грозой за окном. Сразу после появления малышки на свет, Мистер Вудс схватил ее и выгнал меня из комнаты. Я зашел в свою кладовку и упал на кровать без сил. Мне снился жуткий сон.";
        }
        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "" +
                "5th of May 1957" + "\n" +
                "Today is a big day. A birthday of a little Rossie. Miss Woods gave a birth to her first child. Labour lasted for days. I was running up and down the stairs holding a bowl with hot water for two days. Mr. Woods decided to take delivery all by himself. Thats strange, because he doeson't has a medical degree. It's finally happened at his office this night. There was a horrible storm outside, so the lights went out. Probably because of shock I thought that the eyes of a newborn were solid red and had no pupils. I hope a demonic scream that I heard that night, was just my imagination. After baby was born Mr.Woods grabed her and threw me out of his office. I went to my room. That night i had a horrible dream.";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = "" +
                "5 mai 1957" + "\n" +
                "Aujourd'hui est un grand jour. La naissance de la petite Rossie. Madame Woods a donné naissance à son premier enfant. Le travail a duré plusieurs jours. J'ai fait des aller-retour dans les escaliers avec un bol d'eau chaude pendant deux jours. M. Woods a décidé de la faire accoucher par lui-même. C'est étrange, parce qu'il n'a aucun diplôme de médecin. C'est finalement arrivé dans son bureau cette nuit là. Il y'avait une terrible tempête dehors, ce qui a fait sauter la lumière. Probablement à cause du choc j'ai eu l'impression que les yeux du nouveau né étaient d'un rouge profond et sans paupières. J'espère que le cri démoniaque que j'ai entendu cette nuit n'était qu'un effet de mon imagination. Après la naissance du bébé, M.Woods l'a prise dans ses bras et m'a jeté hors de son bureau. Je suis allé dans ma chambre. J'ai fait un horrible cauchemar cette nuit là.";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text = 
                "5. Mai 1957" + "\n" +
                    "Heute ist ein glücklicher Tag. Geburtstag wenig Rozz. Fräulein Woods gebar ihren ersten Sohn. Die Geburt dauerte eine lange Zeit. Ich bin drei Tage bei einem Becken mit heißem Wasser auf der Treppe laufen. Herr Woods beschlossen, nicht in die Stadt zu gehen und erzählt aus seinem Büro Kreißsaal zu tun. Geburt nahm er für sich, was seltsam ist — soweit ich weiß, er keine medizinische Ausbildung hat." +
                    " " +
                    "In der Nacht von 4 bis 5 Fräulein Woods gebar. In der Nacht gab es ein Gewitter, der Elektrizität wurde abgeschaltet. Wir haben Geburt bei Kerzenlicht genommen. Von Schock für mich, dass ein Neugeborenes Augen waren scharlachrot, und hatte keine Schüler, und Höllschrei Baby war nur ein Sturm draußen. Unmittelbar nachdem das Baby geboren ist, Mr. Woods packte sie und warf mich aus dem Zimmer. Ich ging in meinem Abstellraum und fiel erschöpft ins Bett. Ich hatte einen schrecklichen Traum.";
        }
    }

    /// <summary>
    /// Same construction as showDiary1, closed through hideDiary3. It reuses the DiaryObj field, so
    /// a page still open from showDiary1 or showDiary2 would lose its reference here.
    /// </summary>
    void showDiary3()
    {
        DiaryObj = Instantiate(DiaryObjPref);
        DiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        DiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary3();
        });

        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "4 сентября 1958" + "\n" +
                    "Не прошло и года как Миссис Вудс опять забеременела. Мистер Вудс стал нервным. Наверное все дело в новом постояльце — высокий светловолосый мужчина, родом откуда-то с Юга. По имени Норман. Приехал к нам два месяца назад, поселился в 201. Мне он нравился, всегда оставлял мне доллар за уборку в его комнате. Он вроде как исследовал паранормальные явления, вот его и занесло к нам в гостиницу. Про наш лес ходит дурная слава, особенно после того случая с религиозной мамашей. До сих пор в ушах стоит плач ее младенца." +
                    " Дело в том, что Норман крепко сдружился с Мисс Вудс, они часто гуляли вместе в лесу. Запирались в комнате Нормана и слушали музыку. У него был переносной проигрыватель, иногда он давал мне послушать Фрэнка Синатру." +
                    " " +
                    "Вчера вечером я застал его выходящим из кабинета Мистера Вудса, он был бледный как камень, его била дрожь. Я хотел было с ним заговорить, но он только выдавил «Убирайся, спасай свою душу!» и умчался через главный вход, даже дверь не закрыл. Сегодня Мистер Вудс сказал, чтобы я убрал его вещи из 201 комнаты. Я уговорил его оставить вещи до тех пор, пока не появится новый постоялец. Я надеюсь, что Норман вернется. Когда выпадает свободная минута, слушаю его проигрыватель — кажется, он сломался, издает странные звуки.";
        }
        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "September 4th 1958" + "\n" +
                "Mrs. Woods is pregnant again. Mister woods is being anxious. It must be because of the new visitor - tall, bright man from the south. Called - Norman. He arrived two month ago. I liked him. He used to leave a dollar for me every time I cleaned his room. He is searching for paranormal activities here, our hotel is kinda popular of it. Norman became a good friend for Mrs.Mary Woods. They used to walk in the woods together. Locked away in 201 room, listening to Norman tapes. He owns a portable recorder. He allows me to listen Frank Sinatra sometimes. Yesterday evening i met him in the corridor, he was walking out of a Mr. Woods office. I saw fear in his eyes he was shaking like a rabbit. I tried to talk to him, but he whispered \"Get away from here, save your soul!\" and rushed through the main entrance into the night. Today Mister Woods told me to throw away all of his stuff from the 201, but I persuaded to wait until the nest guest comes. I hope Norman will come back.";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "4 septembre 1958" + "\n" +
                "Madame Woods est à nouveau enceinte. Monsieur Woods est inquiet. Ça doit être à cause du nouvel invité - un grand homme venant du sud. Appelé - Norman. Il est arrivé il y a de ça deux mois. Je l'aimais bien. Il a l'habitude de me laisser un euro à chaque fois que je range sa chambre. Il s'intéresse aux phénomènes paranormaux ici, notre hôtel est un peu connu pour cela. Norman est devenu un bon ami de Madame Woods. Ils avaient l'habitude de se balader ensemble dans les bois. Enfermé dans la chambre 201, j'écoute les cassettes de Norman. Il me laisse écouter Frank Sinatra parfois. Hier soir, je l'ai croisé dans le couloir, il sortait du bureau de Monsieur Woods. J'ai lu la peur dans ses yeux, il tremblait comme une feuille. J'ai essayé de lui parler mais il a murmuré \"Enfuis toi d'ici, sauve ton âme !\" et il s'est précipité vers l'entrée principale. Aujourd'hui Monsieur Woods m'a ordonné de me débarrasser de toutes les affaires de Norman se trouvant dans la 201, mais j'ai réussi à le convaincre d'attendre le prochain invité avant de faire ça. J'espère que Norman va revenir.";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "4. September 1958" + "\n" +
                    "Weniger als ein Jahr als Mrs. Woods wieder schwanger wurde. Herr Woods wurde nervös. Vielleicht ist das Ganze in einem neuen Mieter — ein großer, blonder Mann, der ursprünglich aus irgendwo im Süden. Sein Name ist Norman. Er kam zu uns vor zwei Monaten, ließ sich in 201. Ich mochte ihn, mir immer einen Dollar verließ sein Zimmer für die Reinigung. Er erforschte die Sinnliches, so kam er zu unserem Hotel. Unsere Wälder hat einen schlechten Ruf nach der Veranstaltung mit religiösen Mutter. Bis jetzt höre ich den Schrei ihres Babys." +
                    " " +
                    "Die Sache ist die Norman enge Freunde mit Fräulein Woods — sie gingen oft zusammen in den Wald, geschlossen in Norman Zimmer und hörten auf einem tragbaren Player zur Musik. Manchmal gab er mir zu Frank Sinatra zu hören. Ich sah ihn gestern Abend, das Büro von Herrn Woods verlassen. Er zitterte und war bleich wie ein Fels. Ich wollte mit ihm reden, aber er schaffte es nur ein \"Get out, deine Seele zu retten!\" und raste durch den Haupteingang , ohne die Tür zu schließen. Heute sagte Herr Woods, dass ich die Dinge aus Zimmer 201 gelöscht. Ich überredete Dinge so zu lassen, bis ein neuer Gast ist. Ich hoffe, dass Norman zurückkehren würde. Wenn ich einen freien Moment habe, ich höre auf den Spieler — es scheint, dass er gebrochen hat, seltsame Geräusche macht.";
        }
    }

    /// <summary>
    /// Uses the smaller page prefab and the separate smallDiaryObj field, so it can coexist with a
    /// page held in DiaryObj. Closing goes through hideDiary4.
    /// </summary>
    void showDiary4()
    {
        smallDiaryObj = Instantiate(smallDiaryObjPref);
        smallDiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        smallDiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary4();
        });
        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "Блудная эта Августа бежала от спящего мужа;" +
                "\n" +
                "В теплый она лупанар, увешанный ветхим лохмотьем," +
                "\n" +
                "Лезла в каморку пустую свою -и, голая, с грудью" +
                "\n" +
                "В золоте, всем отдавалась под именем ложным Лициски;" +
                "\n" +
                "Лишь когда сводник девчонок своих отпускал, уходила" +
                "\n" +
                "грустно она после всех, запирая пустую каморку;" +
                "\n" +
                "Все еще зуд в ней пылал и упорное бешенство матки;" +
                "\n" +
                "Так, утомленная лаской мужчин, уходила несытой," +
                "\n" +
                "Гнусная, с темным лицом, копченная дымом светильни," +
                "\n" +
                "Вонь лупанара неся на подушки царского ложа.";
        }
        if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "Then the angel carried me away in the Spirit into a wilderness. " +
                "There I saw a woman sitting on a scarlet beast that was covered with blasphemous names and had seven heads and ten horns. 4 The woman was dressed in purple and scarlet, and was glittering with gold, precious stones and pearls. She held a golden cup in her hand, filled with abominable things and the filth of her adulteries. 5 The name written on her forehead was a mystery";

        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "Ensuite l'ange m'a emmené dans l'Esprit se trouvant dans le désert. " +
                "Là, j'ai vu une femme assise sur une bête écarlate qui était recouverte de noms blasphématoires et avait sept têtes et dix cornes. La femme était vêtue de pourpre et d'écarlate, et brillait d'or, de pierres précieuses et de perles. Elle tenait dans sa main une coupe d'or, remplie de choses abominables et de la crasse de ses adultères. Le nom écrit sur son front était un mystère";

        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
                "Ich liebte Sie: Vielleicht ist dieses Feuer" + "\n" +
                    "In meinem Herzen noch nicht ganz verglüht;" + "\n" +
                    "Doch Ihre Ruh ist mir vor allem teuer;" + "\n" +
                    "Durch nichts betrüben will ich Ihr Gemüt." + "\n" +
                    "Ich liebte Sie, stumm, hoffnungslos und schmerzlich," + "\n" +
                    "In aller Qual, die solche Liebe gibt;" + "\n" +
                    "Ich liebte Sie so wahrhaft und so herzlich," + "\n" +
                    "Gott geb, daß Sie ein andrer je so liebt.";
        }
    }

    /// <summary>
    /// Opens the final page from endDiaryObjPref. This page closes in two clicks: the first runs
    /// hideDiary5, which replaces the text and rebinds the button, and the second runs hideDiary6.
    /// </summary>
    void showDiary5()
    {
        endDiaryObj = Instantiate(endDiaryObjPref);
        endDiaryObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        endDiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary5();
        });
        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
     "9 октября 1060" + "\n" +
     "Я сделал это. Этот человек вынудил меня убить всю его семью. Я не мог отказаться, не мог... Он знал мой секрет. С утра я обнаружил у себя на кровати револьвер с одним патроном внутри, я сразу все понял. Взгляд мой упал на дверь с номером 203, я повернул ручку. Мисс Вудс сидела на кровати спиной ко мне, она все знала... Я направил на нее револьвер. \"Не вини себя\", промолвила она и я спустил курок." +
         " Трясущимися руками я открыл дверь и вышел из комнаты. В коридоре стояла напуганая Рози и смотрела на меня глазами полными страха  и непонимания. Я проскочил свою комнату, дернул за рычаг, и вышел к Рози. Она не сопротивлялась, я подсадил ее на чердак и залез сам, там было темно и сыро." +
        " \"А что мы будем делать\" спросила Рози? \"Сыграем в игру\", ответил я вытаскивая из стены топор.";
        }

            if (lang == 2)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
    "October 9th 1960" + "\n" +
    "I did it, I killed them all. This man made me kill his family. I couldn't resist, he knows my secret. In the morning i found a gun on my bed, i understood my goal. I saw a 203 room door, I pushed it. Mrs. Woods was sitting on a bed showing her back at me. She knew... I pointed a gun at her. \"Don't blame yourself\" she said. I pulled the trigger." +
    " My hands was shaking. I exit the room and see a little Rossie. She met me at the corridor. \"What's going on Paxton?\" she said. \"Nothing much sweetie, let's play a game\" I suggested. I went to my room and pulled the attic lever. I hoisted Rossie up the ladder. \"Close your eyes sweetie\" I asked her. Girl laughed and closed her eyes with her hands.";
        }
            if (lang == 3)
            {
                GameObject.Find("diaryText").GetComponent<Text>().text =
        "9 octobre 1960" + "\n" +
        "Je l'ai fait. Je les ai tous tués. Cet homme m'a fait tuer sa famille. Je ne pouvais rien faire, il connaît mon secret. Quand je me suis réveillé j'ai trouvé un pistolet sur mon lit, j'ai compris ce que je devais faire. J'ai poussé la porte de la chambre 203. Madame Woods était assise sur le lit, elle me tournait le dos. Elle savait.... J'ai pointé le pistolet vers elle. \"Ce n'est pas de ta faute\" elle a dit. J'ai appuyé sur la détente." +
        " Mes mains tremblaient. Je suis sorti de la chambre et j'ai croisé la petite Rossie. \"Qu'est-ce qu'il se passe, Paxton ?\", je lui ai répondu : \" Rien de grave, ma puce, allons jouer à un jeu.\" Je suis retourné dans ma chambre et j'ai poussé le levier du grenier. J'ai hissé Rossie sur l'échelle. Je lui ai demandé de fermer les yeux.";
            }
            if (lang == 4)
            {
                GameObject.Find("diaryText").GetComponent<Text>().text =
        "9. Oktober 1060" + "\n" +
        "Ich habe das gemacht. Der Mann hat mich gezwungen, seine ganze Familie zu töten. Ich nicht ablehnen konnte, konnte nicht ... Er wusste, dass mein Geheimnis. Am Morgen fand ich auf meinem Bett Revolver mit einer Kugel. Ich habe sofort verstanden. Mein Blick fiel auf die Tür mit der Nummer 203. Ich drehte den Regler. Fräulein Woods lag auf dem Bett, wusste sie alles ... Ich schickte ihr die Waffe. \"Mach dir keine Vorwürfe\", — sagte sie, und ich zog den Abzug." +
        " Mit zitternden Händen öffnete ich die Tür und verließ das Zimmer. Im Flur stand Rosie. Sie erschrak und sah mich mit Augen voller Angst und Missverständnisse. Ich rutschte mein Zimmer, zog den Hebel um und ging zu Rosie. Sie wehrte sich nicht," +
        " Ich hob sie auf den Dachboden und sich geklettert.";
            }
    }

    /// <summary>
    /// Destroys the page and broadcasts hideDiary to the object named list and its children, so the
    /// object that opened the page can react. If no object named list exists, the broadcast line
    /// throws NullReferenceException after the page is already gone.
    /// </summary>
    void hideDiary1()
    {
        Destroy(DiaryObj);
        var diaryList = GameObject.Find("list");
        diaryList.BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same as hideDiary1, but the broadcast goes to the object named vedro.
    /// </summary>
    void hideDiary2()
    {
        Destroy(DiaryObj);
        var diaryBasin = GameObject.Find("vedro");
        diaryBasin.BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Same as hideDiary1, but the broadcast goes to the object named Janitor.
    /// </summary>
    void hideDiary3()
    {
        Destroy(DiaryObj);
        var diaryJanitor = GameObject.Find("Janitor");
        diaryJanitor.BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Destroys the small page, then notifies the object named 1736.
    /// </summary>
    void hideDiary4()
    {
        Destroy(smallDiaryObj);
        var diaryHore = GameObject.Find("1736");
        diaryHore.BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// First click on the final page: plays the AudioSource on 11last, swaps in the continuation
    /// text, shows the podpis image and rebinds the button so the next click goes to hideDiary6.
    /// The page object itself stays alive.
    /// </summary>
    void hideDiary5()
    {
        var endMusic = GameObject.Find("11last").GetComponent<AudioSource>();
        endMusic.Play();
        if (lang == 1)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
    "Я уже не владел собой, мои руки машинально вонзили лезвие в тело малышки. Тут я заметил два глаза торчащих из входа на чердак, в них застыл ужас. Это был Дэниэл. Я, как мог, сопротивлялся силе, овладевшей мной и выкрикнул \"Беги!\", парень сорвался с лестницы и бросился бежать. Мои ноги понесли меня следом. Я увидел как Дэниэл толкнул входную дверь и пустился прочь по дороге в ночную чащу леса." +
        " Сейчас я пишу это письмо в своей комнате и с ужасом осознаю, что я натворил. Это все он, чертов Вудс, я верил ему. Рози, Мэри, простите мою душу и на этот раз я вас не подведу. Я иду за тобой, Вудс!";
        }
        if (lang == 2)
        {
        GameObject.Find("diaryText").GetComponent<Text>().text =
    "I mechanically impaled her body with an axe that i kept in the attic. And then I noticed two scared eyes staring at me from the ladder. It was Damien! I wasn't cpntrolling my body, Mr. Woods controlled me like a puppet, \"Run\" shouted I to Damien. Boy fell of the stair and rushed to the exit. My legs followed him. I was crying. The last thing I saw was a young Damien Woods running away to the deep forest." +
        " This is all Mr. Woods fault, he made me do it. Mary, Rossie. I beg you to forgive me, this time I won't make a mistake. I'm coming for you. Woods!";
        }
        if (lang == 3)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
    "Elle a ri et a recouvert ses yeux de ses mains. Je l'ai tuée à coup de hache. Et juste après, j'ai remarqué deux yeux plein d'effroi m'observer depuis l'échelle. C'était Damien ! Je ne contrôlais pas mon corps. Monsieur Woods me contrôlait comme une marionnette. \"Cours !\" j'ai crié à l'intention de Damien. Damien est descendu des escaliers et a couru vers la sortie. Mes jambes se sont précipitées à sa poursuite. Je pleurais. La dernière chose que j'ai vue fut le jeune Damien Woods s'enfuir en direction de la forêt." +
        " Tout est la faute de Monsieur Woods, c'est lui qui m'a forcé à faire ça. Mary, Rossie. Je vous supplie de me pardonner, cette fois-ci je ne ferais pas d'erreur. Prépare-toi , Woods !";
        }
        if (lang == 4)
        {
            GameObject.Find("diaryText").GetComponent<Text>().text =
       "Es war dunkel und feucht. \"Was wir tun,\" - sagte Rosie? \"Spielen Sie das Spiel\" - sagte ich, aus der Wand zieht die Axt. "+
          "Ich besitze selbst nicht,"+ "\n" +
 "meine Hände selbst stürzte die Klinge in den Körper des Babys. Dann sah ich zwei Augen, vom Eingang zum Dachboden vorsteht — gefroren Schrecken in ihnen. Es war Daniel. Ich widerstand, wie ich konnte, die mich gefangen zwingen, und rief: \"Lauf weg!\" Der Mann lief weg. Meine Beine trugen mich fur ihn. Daniel stieß die Tür auf und lief die Straße in der Nacht Wald Dickicht aus. Jetzt schreibe ich diesen Brief in meinem Zimmer und war entsetzt zu erkennen, dass ich getan hatte." +
" Das ist alles, es ist ein verdammter Woods, ich glaubte ihm. Rosie, Mary, tut mir leid, meine Seele, und diesmal werde ich dich nicht im Stich lassen. Ich komme für Sie, Woods!";
        }
        // Needs an object named podpis with an Image component. The image is enabled only at this
        // second stage of the final page.
        GameObject.Find("podpis").GetComponent<Image>().enabled = true;
        // RemoveAllListeners drops the runtime listener that called this method. Without it the
        // next click would run hideDiary5 again alongside hideDiary6. Listeners set up in the
        // Inspector are not affected by this call.
        endDiaryObj.GetComponent<Button>().onClick.RemoveAllListeners();
        endDiaryObj.GetComponent<Button>().onClick.AddListener(() =>
        {
            hideDiary6();
        });
    }

    /// <summary>
    /// Destroys the final page and sends hideDiary to the object named car and its children.
    /// </summary>
    void hideDiary6()
    {
        Destroy(endDiaryObj);
        var endCar = GameObject.Find("car");
        endCar.BroadcastMessage("hideDiary", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Builds a hint panel under Canvas and fills HelpText from an if/else chain checked from top
    /// to bottom, so the first matching condition wins. For example, with keyinv and combinv both
    /// true, the keyinv hint is shown because it comes first. The four language blocks repeat the
    /// same chain in the same order, so a new hint needs its condition added to each block.
    /// </summary>
    void ShowHelp()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        var text = GameObject.Find("HelpText").GetComponent<Text>();
        // Integer division scales the font with screen width: 1920 gives 53, 1280 gives 35 and 720
        // gives 20.
        text.fontSize = Screen.width / 36;
        if (lang == 1)
        {
            // Checked first, so once gunActive is false and runMan.runManDead is true, this hint
            // hides every later one.
            if(!gunActive && runMan.runManDead)
            {
                text.text = "Неужели ты не услышал звонок в дверь? Лучше сходить и проверить кто там.";
            }
            else if (AtticStolbs.WormDead && !runMan.runManDead)
            {
                text.text = "Как хорошо, что кто-то забыл топор на чердаке. Кажется, это поможет против того безголового монстра!";
            }
            else if (ShowJanitor.LeverOpen && !AtticStolbs.WormDead)
            {
                text.text = "Я где-то уже видел эти фигуры на столбах. Кажется в одной из комнат, или в двух..";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && !ShowJanitor.LeverOpen && ShowJanitor.numPoster >= 3)
            {
                // Reached with the bathroom open, the worm alive and the lever closed, once
                // ShowJanitor.numPoster is at least 3. With numPoster at 2 the next branch applies
                // instead.
                text.text = "Бабушка говорила, что лучшее средство от ржавчины — сода с водой.";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && ShowJanitor.numPoster < 3)
            {
                text.text = "На записке этой странной женщины были слова о какой-то блуднице, думаю я видел плакат голой женщины в гардеробной.";
            }
            else if (LookHore.takeListHore && !BathroomGhost.OpenBathroom)
            {
                text.text = "Кажется, из ванной доносились какие-то странные звуки. Лучше сходить проверить.";
            }
            else if (!LocketJanitor.janitorLockOpen && OpenJanitor.openDoorJanitor)
            {
                // Chosen when the janitor door is open but its lock is not, unless one of the
                // conditions above already matched.
                text.text = "На шкатулке три замка. Да-да, поверьте, их там три. При прохождении игры вы так-же нашли 3 записки. Осталось сопоставить цифры...";
            }
            else if (bobinaKol == 3 && Phone.openPicMan && LookMashinka.keyHandsome && !OpenLock.lockOpen)
            {
                // The three bobinaKol == 3 branches split on two flags. With Phone.openPicMan and
                // LookMashinka.keyHandsome both true and OpenLock.lockOpen false, this one
                // applies. keyHandsome false selects one of the next two, depending on openPicMan.
                text.text = "Истинные воры поговаривают, что сначала надо повернуть ручку сейфа вправо до нужного значения, затем влево! Повторять, пока не закончатся значения, ну или не надоест.";
            }
            else if (bobinaKol == 3 && Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Что там лепетал этот несчастный урод? Кажется, слово Handsome — что за глупости!";
            }
            else if (bobinaKol == 3 && !Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Может позвонить бедолаге, который закрылся у себя в номере? Я вроде видел телефон в холле на первом этаже.";
            }
            else if (bobinaKol == 2 && keyHealthInv)
            {
                // The bobinaKol == 2 cases give the key hint priority over the scalpel hint when
                // both keyHealthInv and scalpelInv are set.
                text.text = "На ключе явно была этикетка с медицинским крестом.";
            }
            else if (bobinaKol == 2 && ManFall.manfall && scalpelInv)
            {
                text.text = "А что если применить скальпель по назначению! Не подумайте, я не псих.";
            }
            else if (OpenDinner.openDoorDinner && !ManFall.manfall)
            {
                text.text = "С потолка столовой что-то капает. Я бы попробовал достать до него чем-то длинным!";
            }
            else if (bobinaKol == 1 && OpenDinner.openDoorDinner && ManFall.manfall && !bobinaInv)
            {
                // This branch and the next both cover bobinaKol == 1. This one needs the dinner
                // door open, ManFall.manfall true and no bobina carried, so it is tried first.
                text.text = "Стоит искать предметы тщетельнее, например, заглянуть за шторы. Почему бы и нет?";
            }
            else if (bobinaKol == 1 && !keyDinnerInv)
            {
                text.text = "На записи парень говорил про ключ, который он спрятал в бачке унитаза.";
            }
            else if (keyinv)
            {
                // Branches from here test inventory and crest flags without bobinaKol, so they
                // apply only when none of the counter-based states above matched.
                text.text = "Кажется вы видели замок, который висел на двери подвала.";
            }
            else if (combinv)
            {
                text.text = "Длины веревки достаточно, чтобы опустить ее в колодец и подцепить то, до чего не дотянуться.";
            }
            else if (mandead && !combinv && crestHit.crestInventory)
            {
                text.text = "Интересно, что будет, если к веревке привязать крюк?";
            }
            else if (!mandead && putingDoll)
            {
                text.text = "Святой крест — лучшая защита от нечести.";
            }
            else if (!mandead && !crestinv)
            {
                text.text = "Наверное кресту не место в коляске. Возможно в нее стоит положить, что-то более похожее на ребенка.";
            }
            else
            {
                // Default text when no condition in the chain holds.
                text.text = "Кто ищет — тот всегда найдет! Не сдавайтесь, еще не время для подсказок.";
            }
        }
        // Same chain and order as the lang 1 block, with its own text.
        if (lang == 2)
        {
            if(!gunActive && runMan.runManDead)
            {
                text.text = "Haven't you heard the doorbell? Better go check who's there.";
            }
            else if (AtticStolbs.WormDead && !runMan.runManDead)
            {
                text.text = "It's good that someone has left the axe in the attic. I think it could help with that headless creature!";
            }
            else if (ShowJanitor.LeverOpen && !AtticStolbs.WormDead)
            {
                text.text = "This symbols on pillars seems familiar. I think i saw them in one of those rooms... or in a couple rooms...";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && !ShowJanitor.LeverOpen && ShowJanitor.numPoster >= 3)
            {
                text.text = "The grandmother said that the best cure for rust - soda water.";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && ShowJanitor.numPoster < 3)
            {
                text.text = "That strange womans note mentioned a whore of Babylon... I think I saw a naked woman poster in the janitor's room.";
            }
            else if (LookHore.takeListHore && !BathroomGhost.OpenBathroom)
            {
                text.text = "I think I heard weird noises coming from the bathroom... Better go check.";
            }
            else if(!LocketJanitor.janitorLockOpen && OpenJanitor.openDoorJanitor)
            {
                text.text = "There is three locks on a casket. Believe us, there is. You must have found three notes by now. The rest is to compare the digits.";
            }
            else if(bobinaKol == 3 && Phone.openPicMan && LookMashinka.keyHandsome && !OpenLock.lockOpen)
            {
                text.text = "True thieves says: First you turn safes handle right until you reach a desired digit, than turn left, and then repeat the process untill it opens.";
            }
            else if (bobinaKol == 3 && Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "What was that mumble of a corrupted poor boy? I head he whispered \"handsome\"... What a nonsense.";
            }
            else if (bobinaKol == 3 && !Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "How about we call that young man who locked himself in his room? I think I saw a phone in a first floor's hall.";
            }
            else if (bobinaKol == 2 && keyHealthInv)
            {
                text.text = "There is a medkit label on a key.";
            }
            else if (bobinaKol == 2 && ManFall.manfall && scalpelInv)
            {
                text.text = "What if we use a scalpel for it's purpose?! Don't take me for a freak.";
            }
            else if (OpenDinner.openDoorDinner && !ManFall.manfall)
            {
                text.text = "I think something drips from a dinner room's ceiling. I'd poke it with something long...";
            }
            else if (bobinaKol == 1 && OpenDinner.openDoorDinner && ManFall.manfall && !bobinaInv)
            {
                text.text = "Worth a try to search more detailed. Maybe check behind the drapes? Why not?";
            }
            else if (bobinaKol == 1 && !keyDinnerInv)
            {
                text.text = "Guy on the record said that he hid a key in a toilet tank.";
            }
            else if (keyinv)
            {
                text.text = "I think you saw a lock on a basement entrance doors.";
            }
            else if (combinv)
            {
                text.text = "The rope is long enough to reach something in a well.";
            }
            else if (mandead && !combinv && crestHit.crestInventory)
            {
                text.text = "I wonder what will happen if you attach hook to a rope.";
            }
            else if (!mandead && putingDoll)
            {
                text.text = "Holy crucifix - the best against dark creatures.";
            }
            else if (!mandead && !crestinv)
            {
                text.text = "I guess crucifix doesn't belong in a pram. Better put there something more \"baby-like\".";
            }
            else
            {
                text.text = "Who seeks will always find. Don't give up yet, It is too soon for hints.";
            }
        }
        // Same chain and order as the lang 1 block.
        if (lang == 3)
        {
            if(!gunActive && runMan.runManDead)
            {
                text.text = "N'as-tu pas entendu la sonnette ? Tu ferais mieux d'aller voir qui est là.";
            }
            else if (AtticStolbs.WormDead && !runMan.runManDead)
            {
                text.text = "C'est bien que quelqu'un ait laissé une hache dans le grenier. Je pense qu'elle pourra être utile avec cette créature sans tête.";
            }
            else if (ShowJanitor.LeverOpen && !AtticStolbs.WormDead)
            {
                text.text = "Ces symboles sur ces piliers me semblent familiers. Je pense les avoir vus dans une de ces chambres... ou dans deux chambres...";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && !ShowJanitor.LeverOpen && ShowJanitor.numPoster >= 3)
            {
                text.text = "De la soude - Grand-mère disait que c'était le meilleur traitement contre la rouille.";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && ShowJanitor.numPoster < 3)
            {
                text.text = "La note de cette étrange femme mentionnait la putain de Babylone... Je crois avoir vu le poster d'une femme nue dans la chambre du concierge.";
            }
            else if (LookHore.takeListHore && !BathroomGhost.OpenBathroom)
            {
                text.text = "Je crois avoir entendu d'étranges bruits qui viennent de la salle de bain... Il vaut mieux vérifier.";
            }
            else if(!LocketJanitor.janitorLockOpen && OpenJanitor.openDoorJanitor)
            {
                text.text = "Il y'a trois cadenas sur le casier. Crois-nous, ils y sont. Tu devrais avoir trouvé trois notes à présent. Il reste à les comparer aux chiffres.";
            }
            else if(bobinaKol == 3 && Phone.openPicMan && LookMashinka.keyHandsome && !OpenLock.lockOpen)
            {
                text.text = "Les vrais voleurs disent : D'abord tourner doucement vers la droite jusqu'à atteindre le chiffre voulu, puis tourner vers la gauche et recommencer l'opération jusqu'à l'ouverture.";
            }
            else if (bobinaKol == 3 && Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Quel était ce marmonnement d'un pauvre garçon ? Je crois l'avoir entendu murmurer \"Handsome\"... Ca ne veut rien dire.";
            }
            else if (bobinaKol == 3 && !Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Et si nous appelions ce jeune homme qui s'est enfermé dans sa chambre ? Je crois avoir vu un téléphone dans le hall au rez-de-chaussée.";
            }
            else if (bobinaKol == 2 && keyHealthInv)
            {
                text.text = "Il y'a une étiquette medikit sur la clé.";
            }
            else if (bobinaKol == 2 && ManFall.manfall && scalpelInv)
            {
                text.text = "Et si nous utilisions le scalpel dans ce but ? Ne me prenez pas pour un malade.";
            }
            else if (OpenDinner.openDoorDinner && !ManFall.manfall)
            {
                text.text = "Je pense que quelque chose coule du plafond de la salle à manger. Je pourrais le pousser avec quelque chose d'assez long...";
            }
            else if (bobinaKol == 1 && OpenDinner.openDoorDinner && ManFall.manfall && !bobinaInv)
            {
                text.text = "Il vaut mieux chercher avec plus d'attention. Peut-être regarder derrière les draps? Pourquoi pas?";
            }
            else if (bobinaKol == 1 && !keyDinnerInv)
            {
                text.text = "Le gars de l'enregistrement a dit qu'il a caché une clé dans le réservoir des toilettes.";
            }
            else if (keyinv)
            {
                text.text = "Je pense que tu a vu un cadenas sur les portes d'entrée du sous-sol.";
            }
            else if (combinv)
            {
                text.text = "La corde est assez longue pour atteindre quelque chose dans le puits.";
            }
            else if (mandead && !combinv && crestHit.crestInventory)
            {
                text.text = "Je me demande ce qui va se passer si j'attache ce crochet à une corde.";
            }
            else if (!mandead && putingDoll)
            {
                text.text = "Un crucifix - la meilleure arme contre les créatures du diable.";
            }
            else if (!mandead && !crestinv)
            {
                text.text = "Je suppose qu'un crucifix n'a rien à faire dans un landau. Il vaut mieux y mettre quelque chose qui convienne mieux à un bébé.";
            }
            else
            {
                text.text = "Qui cherche finit toujours par trouver. N'abandonne pas encore, il est trop tôt pour un indice.";
            }
        }
        // Same chain and order as the lang 1 block.
        if (lang == 4)
        {
            if(!gunActive && runMan.runManDead)
            {
                text.text = "Können Sie nicht die Türklingel hören? Besser gehen und überprüfen, wer da ist.";
            }
            else if (AtticStolbs.WormDead && !runMan.runManDead)
            {
                text.text = "Es ist gut, dass jemand die Axt auf dem Dachboden vergessen. Ich denke, es gegen einen Headless Monster helfen!";
            }
            else if (ShowJanitor.LeverOpen && !AtticStolbs.WormDead)
            {
                text.text = "Irgendwo hatte ich diese Zahlen auf den Säulen zu sehen.In ein oder zwei Zimmer...";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && !ShowJanitor.LeverOpen && ShowJanitor.numPoster >= 3)
            {
                text.text = "Die Großmutter sagte, dass das beste Mittel gegen Rost — Soda mit Wasser.";
            }
            else if (LookHore.takeListHore && BathroomGhost.OpenBathroom && !AtticStolbs.WormDead && ShowJanitor.numPoster < 3)
            {
                text.text = "Die Notiz dieser fremden Frau hatte die Worte über eine Prostituierte. Ich denke, dass ich ein Plakat von einer nackten Frau in der Umkleidekabine sah.";
            }
            else if (LookHore.takeListHore && !BathroomGhost.OpenBathroom)
            {
                text.text = "Es scheint, seltsame Geräusche aus dem Badezimmer zu hören waren. Sie würden besser gehen und zu überprüfen.";
            }
            else if(!LocketJanitor.janitorLockOpen && OpenJanitor.openDoorJanitor)
            {
                text.text = "Schatulle hat drei Schlösser. Ja, glauben Sie mir, sie sind es drei. Im Laufe des Spiels hat Sie 3 der Note gefunden. Es bleibt die Zahlen vergleichen.";
            }
            else if(bobinaKol == 3 && Phone.openPicMan && LookMashinka.keyHandsome && !OpenLock.lockOpen)
            {
                text.text = "Die wahren Diebe sagen, dass Sie zuerst den Hebel von der sicheren nach rechts auf den gewünschten Wert drehen, Dann nach links! Wiederholen Sie, bis Sie aus Werten laufen, oder bis Sie sich langweilen.";
            }
            else if (bobinaKol == 3 && Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Was plapperte diese unglückliche Freak? Es scheint, das Wort \"handsome\" — Was für ein Unsinn!";
            }
            else if (bobinaKol == 3 && !Phone.openPicMan && !LookMashinka.keyHandsome)
            {
                text.text = "Vielleicht den armen Kerl nennen, die in den Raum geschlossen? Ich sah das Telefon in der Lobby im Erdgeschoss.";
            }
            else if (bobinaKol == 2 && keyHealthInv)
            {
                text.text = "Etikett mit einem medizinischen Kreuz war genau auf der Schlüssel.";
            }
            else if (bobinaKol == 2 && ManFall.manfall && scalpelInv)
            {
                text.text = "Und was, wenn wir wenden das Skalpell! Denkt nicht, ich bin nicht verrückt.";
            }
            else if (OpenDinner.openDoorDinner && !ManFall.manfall)
            {
                text.text = "Von der Decke Speise etwas tropft. Versuchen Sie, ihn etwas lange zu erreichen!";
            }
            else if (bobinaKol == 1 && OpenDinner.openDoorDinner && ManFall.manfall && !bobinaInv)
            {
                text.text = "Es ist notwendig, für die Einzelteile sorgfältig zu suchen, beispielsweise hinter dem Vorhang zu suchen. Warum nicht?";
            }
            else if (bobinaKol == 1 && !keyDinnerInv)
            {
                text.text = "Auf der Platte Kerl reden über die Schlüssel, die er in den Spülkasten versteckt.";
            }
            else if (keyinv)
            {
                text.text = "Ich denke, dass man die Burg gesehen haben, die an der Kellertür hing.";
            }
            else if (combinv)
            {
                text.text = "Seil lang genug, um es in das Bohrloch abzusenken und abholen Dinge, die nicht erreichen.";
            }
            else if (mandead && !combinv && crestHit.crestInventory)
            {
                text.text = "Ich frage mich, was passieren würde, wenn den Haken am Seil binden?";
            }
            else if (!mandead && putingDoll)
            {
                text.text = "Heilig-Kreuz — der beste Schutz gegen das Böse.";
            }
            else if (!mandead && !crestinv)
            {
                text.text = "Wahrscheinlich hat das Kreuz keinen Platz im Kinderwagen. Vielleicht ist es so etwas wie ein Kind zu setzen.";
            }
            else
            {
                // This default hint is split onto two lines with an explicit line break.
                text.text = "Wer sucht — er wird immer finden!\n" +
                    "Geben Sie nicht auf, ist nicht die Zeit für Tipps.";
            }
        }
    }

    /// <summary>
    /// Opens the same hint panel as ShowHelp, but writes one fixed message whatever lang or the
    /// game state holds. It uses the same font scaling and overwrites the HelpObj reference the
    /// same way.
    /// </summary>
    void NotShowHelp()
    {
        HelpObj = Instantiate(HelpObjPref);
        HelpObj.transform.SetParent(GameObject.Find("Canvas").transform, false);
        var text = GameObject.Find("HelpText").GetComponent<Text>();
        text.fontSize = Screen.width / 36;
        text.text = "Чтобы получить подсказку - необходимо просмотреть блок рекламы до конца";
    }

    /// <summary>
    /// Toggles rather than sets, so a second click on the same position deselects it. Each of the
    /// four pick methods flips its flag first and then recomputes InvetoryObjPick through
    /// buttonPick, so the pick value always reflects the new flags.
    /// </summary>
    private void button1pick()
    {
        buttonInv1 = !buttonInv1;
        buttonPick();
    }

    private void button2pick()
    {
        buttonInv2 = !buttonInv2;
        buttonPick();
    }

    private void button3pick()
    {
        buttonInv3 = !buttonInv3;
        buttonPick();
    }

    private void button4pick()
    {
        buttonInv4 = !buttonInv4;
        buttonPick();
    }


    /// <summary>
    /// Priority goes to the lowest selected position: with buttonInv1 and buttonInv3 both true the
    /// result is 1. buttonInv5 and buttonInv6 are not examined, so only positions 1 to 4 can be
    /// reported, and 0 means none of them is selected.
    /// </summary>
    private void buttonPick()
    {
        if (buttonInv1)
        {
            InvetoryObjPick = 1;
        }
        else if (buttonInv2)
        {
            InvetoryObjPick = 2;
        }
        else if (buttonInv3)
        {
            InvetoryObjPick = 3;
        }
        else if (buttonInv4)
        {
            InvetoryObjPick = 4;
        }
        else
            InvetoryObjPick = 0;
    }

    /// <summary>
    /// Moves items one place left after the bobina item leaves its position. Any of these five
    /// items sitting to the right of bobinaNum loses one. For example, with bobinaNum 1, svabrNum 3
    /// becomes 2 and gunNum 2 becomes 1, while an item at or left of bobinaNum keeps its number.
    /// bobinaNum and every other position field are left unchanged.
    /// </summary>
    private void inventoryRestruct()
    {
        if (svabrNum > bobinaNum)
        {
            svabrNum = svabrNum - 1;
        }
        if (scalpelNum > bobinaNum)
        {
            scalpelNum = scalpelNum - 1;
        }
        if (keyJanitorNum > bobinaNum)
        {
            keyJanitorNum = keyJanitorNum - 1;
        }
        if (flashLightNum > bobinaNum)
        {
            flashLightNum = flashLightNum - 1;
        }
        if (gunNum > bobinaNum)
        {
            gunNum = gunNum - 1;
        }
    }


}

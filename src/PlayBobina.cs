/*
 * Runs a clickable tape recorder. Each left click is raycast against the recorder's box collider,
 * and the shared Inventory fields plus the static play and pause flags decide what happens: show a
 * description, insert the selected tape, pause the current recording or resume it. Inserting a
 * tape raises Inventory.bobinaKol by one, and that count picks which of four recordings plays,
 * which earlier one stops and which keyNfound flag is set. After each handled click the collider
 * is switched off and switched back on half a second later by Time. Time2 then slowly scrolls the
 * transcript panel downward. Because the flags are static they outlive a scene reload, and Start
 * uses them to rebuild the recorder in a paused state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Expects to sit on the object that holds the recorder's Animator, since plAnim is read with
/// GetComponent on this object and not on the one found as "bobinaplayer".
/// </summary>
public class PlayBobina : MonoBehaviour {
    /// <summary>
    /// Static state shared across instances and across scene loads. key2found to key5found are set
    /// when tapes 1 to 4 first play. playerPlay and playerPause record whether a tape is running or
    /// held, and they are never both true at the end of a click.
    /// </summary>
    public static bool key2found, key3found, key4found, key5found, playerPlay, playerPause;
	/// <summary>
	/// Scene objects looked up by name in Start. The Rus and Eng sets each hold four children under
	/// "bobinaAnim", one per tape, indexed by Inventory.bobinaKol.
	/// </summary>
	GameObject player, bobina1Rus, bobina2Rus, bobina3Rus, bobina4Rus, bobina1Eng, bobina2Eng, bobina3Eng, bobina4Eng;
	/// <summary>
	/// Audio sources taken from the matching bobina objects. Only one of each pair is used per
	/// tape: the Rus one when Inventory.lang is 1, the Eng one for every other value.
	/// </summary>
	AudioSource bobina1RusAud, bobina2RusAud, bobina3RusAud, bobina4RusAud, bobina1EngAud, bobina2EngAud, bobina3EngAud, bobina4EngAud;
	Animator plAnim;
	/// <summary>
	/// The recorder's click target. Its enabled state also works as a short lock between clicks,
	/// because Update only acts when Raycast against it reports a hit.
	/// </summary>
	BoxCollider playercol;
	/// <summary>
	/// Sprite that is hidden until a tape is inserted, so the recorder looks empty before then.
	/// </summary>
	SpriteRenderer rightBobina;
	
	/// <summary>
	/// Caches every object and component that Update needs. Any lookup that finds nothing leaves a
	/// null that fails on the next GetComponent call, so all of these objects must be active in the
	/// scene when Start runs, because GameObject.Find does not return inactive objects.
	/// </summary>
	void Start() {
		player = GameObject.Find("bobinaplayer");
		// Path-style names look up a child under the "bobinaAnim" object rather than any object
		// with that bare name.
		bobina1Rus = GameObject.Find ("bobinaAnim/bobina1Rus");
		bobina2Rus = GameObject.Find ("bobinaAnim/bobina2Rus");
		bobina3Rus = GameObject.Find ("bobinaAnim/bobina3Rus");
		bobina4Rus = GameObject.Find ("bobinaAnim/bobina4Rus");
		rightBobina = GameObject.Find("2").GetComponent<SpriteRenderer>();
		bobina1Eng = GameObject.Find ("bobinaAnim/bobina1Eng");
		bobina2Eng = GameObject.Find ("bobinaAnim/bobina2Eng");
		bobina3Eng = GameObject.Find ("bobinaAnim/bobina3Eng");
		bobina4Eng = GameObject.Find ("bobinaAnim/bobina4Eng");
		playercol = player.GetComponent<BoxCollider> ();
		plAnim = GetComponent<Animator> ();
		bobina1RusAud = bobina1Rus.GetComponent<AudioSource> ();
		bobina2RusAud = bobina2Rus.GetComponent<AudioSource> ();
		bobina3RusAud = bobina3Rus.GetComponent<AudioSource> ();
		bobina4RusAud = bobina4Rus.GetComponent<AudioSource> ();
		bobina1EngAud = bobina1Eng.GetComponent<AudioSource> ();
		bobina2EngAud = bobina2Eng.GetComponent<AudioSource> ();
		bobina3EngAud = bobina3Eng.GetComponent<AudioSource> ();
		bobina4EngAud = bobina4Eng.GetComponent<AudioSource> ();
		
		// Starts from the empty-recorder look: no animation and no tape sprite. The block below
		// overrides this only when a tape was already inserted before the reload.
		plAnim.enabled = false;
		rightBobina.enabled = false;
		
		// On reload with a tape already inserted, this shows the recorder and tape again with the
		// animation frozen (speed 0) and left paused, so the next click resumes it. The collider is
		// enabled here because the earlier disabling may never have been undone.
		if (playerPause || playerPlay) {
			playerPause = true;
			playerPlay = false;
			playercol.enabled = true;
			plAnim.enabled = true;
			rightBobina.enabled = true;
			plAnim.Play(0);
			plAnim.speed = 0;
		}
	}

	/// <summary>
	/// All interaction happens on the frame the left button goes down. The four checks below run in
	/// order on the same ray, so a branch that handles the click must stop the later ones from
	/// matching too. The insert, pause and resume branches do this by disabling the collider,
	/// because a disabled collider's Raycast reports no hit.
	/// </summary>
	void Update() {
		if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            // Uses the camera tagged MainCamera. With no such camera, Camera.main is null and this
            // line throws on every click.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Description branch. It applies only while the recorder is empty (bobinaKol 0), no
			// inventory button is held and nothing is playing or paused. It does not disable the
			// collider, so each click shows the text again.
			if (playercol.Raycast(ray, out hit, 100) && Inventory.bobinaKol == 0 && Inventory.buttonInv1 == false && Inventory.buttonInv3 == false && Inventory.buttonInv2 == false && Inventory.buttonInv4 == false && playerPause == false && playerPlay == false) {
				StartCoroutine ("TimeText");
				// Each lang value from 1 to 4 broadcasts its own text to every component under
				// "ContrlPanel" that has a changeText method. Any other value shows nothing.
				// DontRequireReceiver keeps the broadcast from logging an error when no receiver
				// exists.
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Новомодный магнитофон, теперь такие есть практически у всех. Похоже он работает, но вы не видите шнура питания. И слота для батареек тоже не видно...", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "This is a modern type recorder. It can playback records. Doesn't seem to have a wires or batteries but a light indicates that it is ON.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Il s'agit d'un magnétoscope moderne. Il peut jouer des cassettes. Il n'y a pas l'air d'avoir des piles ou une prise mais une lumière indique que la machine est allumée.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ein neumodisches Tonbandgerät, nun gibt es fast alles. Es funktioniert, aber Sie nicht das Netzkabel zu sehen. Das Akkufach ist auch nicht gesehen...", SendMessageOptions.DontRequireReceiver);
				}
			}
			
			// Insert branch. The tape must be in the inventory (bobinaInv), and its slot number
			// must be the slot the player has picked (InvetoryObjPick). Clicking the recorder with
			// some other item selected does nothing here.
			if (playercol.Raycast(ray, out hit, 100) && Inventory.bobinaInv && Inventory.bobinaNum == Inventory.InvetoryObjPick) {
				// The tape leaves the inventory, so the item count drops by one and the count of
				// inserted tapes rises by one. For example, going from bobinaKol 1 to 2 moves
				// playback on to the second recording.
				Inventory.InvetoryObjNum = Inventory.InvetoryObjNum - 1;
				Inventory.bobinaKol = Inventory.bobinaKol + 1;
				// Blocks the pause branch further down from firing on this same click, since
				// playerPlay becomes true before that check runs. Time turns the collider back on
				// after 0.5 s.
				playercol.enabled = false;
				plAnim.enabled = true;
				rightBobina.enabled = true;
				// Clearing bobinaInv makes the insert condition false until another tape is picked
				// up. It also satisfies the bobinaInv == false condition that the pause and resume
				// branches need.
				Inventory.bobinaInv = false;
                plAnim.speed = 1;
				plAnim.Play(0);
				
				// Only one of these four blocks matches, chosen by the new bobinaKol. A bobinaKol
				// above 4 plays nothing but still sets playerPlay below.
				if (Inventory.bobinaKol == 1) {
					// Russian audio and text go together. On the else path the Eng audio plays for
					// every other lang value, and the inner checks only choose which transcript to
					// show.
					if (Inventory.lang == 1) {
						//Recorder
						bobina1RusAud.Play ();
						key2found = true;
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Прошла неделя с момента моего приезда в гостиницу. Тут рай для исследователей паранормального. Я попросил поселить меня в комнату в которой жила сумашедшая женщина, о которой писали в газетах. Атмосфера непередаваемая. Мы сдружились с Мисс Мэри Вудс, Мистер Вудс явно уделяет ей мало внимания. Я привез свою подзорную трубу, и вечерами мы с Мэри наблюдаем за звездами. Вудсу это не нравится, — он запирает кухню на ночь. Но мы сделали дубликат ключа и спрятали его в бачке унитаза, на всякий случай.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina1EngAud.Play ();
						key2found = true;
						
						if (Inventory.lang == 2) {
							//Recorder ENG
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A week passed since my arrival. This place is just a treasure for a paranormal activity research. I asked for a room that once were used by a crazy woman with a child. She was in a newspapers. This place carries a unique atmosphere. We’ve made a good friendship with Mary Woods. Mr.Woods should probably pay more attention. I brought my telescope with me and we often observe stars in the night with Mary. Mr. Woods doesn't appreciate this and locks a dining room every night, but we have a spare key. We usually hide it in a toilet bank.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une semaine est passée depuis mon arrivée. Cette endroit est juste une bénédiction pour la recherche d'activités paranormales. J'ai demandé une chambre qui a une fois été utilisé par une folle avec son enfant. Elle était dans les journaux. Cette endroit délivre une atmosphère assez unique. Je m'entends assez bien avec Mary Woods. M.Woods devrait probablement faire plus attention. J'ai ramené mon téléscope avec moi et avec Mary nous observons souvent les étoiles. M.Woods n'a pas du tout apprécié et ferme la salle à manger tous les soirs, mais nous avons un double des clés. On la cache d'habitude dans les toilettes.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							//Recorder DE
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Eine Woche war seit meiner Ankunft im Hotel übergeben. Es ist einfach ein Paradies für paranormal Ermittler. Ich fragte in den Raum zu regeln, wo eine wütende Frau lebte, die in den Zeitungen geschrieben wurde. Die Atmosphäre ist unbeschreiblich. Wir wurden Freunde mit Miss Mary Woods. Herr Woods zahlt wenig Aufmerksamkeit auf seine Frau. Ich brachte sein Teleskop. Am Abend ich mit Mary beobachten die Sterne. Herr Woods mag es nicht — er schließt die Küche in der Nacht. Aber wir haben einen doppelten Schlüssel gemacht, und versteckten sie in den Spülkasten, nur für den Fall.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				if (Inventory.bobinaKol == 2) {
					// The tape before it stops, playing or paused, so two recordings never overlap.
					bobina1RusAud.Stop (); bobina1EngAud.Stop ();
					if (Inventory.lang == 1) {
						bobina2RusAud.Play ();
						key3found = true;
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вчера приехал странный постоялец и пообещал расплатиться утром, после ночлега. Ночью я проснулся от грохота в коридоре и выбежал на шум. Мистер вудс выбивал дух из нового постояльца посреди корридора. Оказалось, постоялец был бродягой-наркоманом. Выкрал ночью ключ от аптечки в надежде разжиться опиатами. Я предложил сдать его властям, но Вудс решил разобраться сам. Завел парня в столовую и закрыл за собой дверь на ключь. Я не стал вмешиваться. Утром бедняги и след простыл, а вот ключ так и не нашли.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina2EngAud.Play ();
						key3found = true;
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A new guest arrived yesterday. He was tired and promised to pay after a plenty of sleep. I woke up in the middle of the night because of the noise that was coming from the corridor. Mr. Woods was beating the shit out of our new guest. It turned that the guest was just a junkie. He stole a medkit key in order to find some stuff there. I suggested to call the cops but Woods said that there's no need to. He grabbed a guy and threw him into a dining room than entered himself and locked the door. The next morning there was no sign of a guy nor the medkit key. I still wonder where it might be.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un nouvel invité est arrivé hier. Il était fatigué et a promis de payer après avoir bien dormi. Je me suis réveillé au beau milieu de la nuit à cause d'un bruit qui venait du couloir. M.Woods était en train de violemment frapper notre nouvel invité. Il s'est avéré qu'il n'était rien d'autre qu'un junkie. Il a volé la clé du kit médical pour essayer d'y trouver de la drogue. J'ai proposé d'appeler la police mais M.Wood a dit que c'était inutile. Il a empoigné l'homme, l'a jeté dans la salle à manger et s'est enfermé avec lui. Le matin suivant, il n'y avait plus aucun signe de l'homme ou de la clé du kit médical. Je me demande toujours où ils sont passés.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Gestern kam der seltsame Gast und versprach, am Morgen nach einer Übernachtung zu zahlen. In der Nacht wachte ich durch den Lärm auf dem Flur auf und lief zu dem Lärm. Herr Woods geklopft Geist der neuen Mieterin in der Mitte des Korridors. Es stellte sich heraus, der Gast ein Hobo-Süchtigen war. Nachts stahl der Vagabund den Schlüssel für die Erste-Hilfe-Kit und wollte Opiate zu finden. Ich bot es den Behörden zu ergeben, aber Herr Woods hat sich entschieden, sich zu untersuchen. Er brachte ein Tramp in der Küche und schloss die Tür mit einem Schlüssel. Ich beschloss, nicht zu intervenieren. Am Morgen hatte der arme Mann verschwunden, aber der Schlüssel wurde nie gefunden.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				// For the third tape the second one stops, whichever language source was playing.
				if (Inventory.bobinaKol == 3) {
					bobina2RusAud.Stop (); bobina2EngAud.Stop ();
					if (Inventory.lang == 1) {
						bobina3RusAud.Play ();
						key4found = true;
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Прошел год, как я живу в гостинице Вудс. Ночью меня мучают кошмары, да такие, что словами не выразить. К нам в 202 заселился молодой человек из англии — Найджел Вэлд. Он путешествует и изучает химическую структуру земли. Вудс попросил его заняться выведением неведанной мной ранее формулы. При смешивание химикатов произошел взрыв, и парню перекосило все лицо. Он поначалу убивался горем, но после того как Вудс нарисовал его портрет, — потерял рассудок. Сидел у портрера все время и бормотал непрерывно английское слово — handsome, а потом и вовсе закрылся в своей комнате, достучаться до него можно было только позвонив по телефону.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina3EngAud.Play ();
						key4found = true;
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "It's been a year since i moved in here. I see horrible dreams, can't really describe them. 202 is being occupied by an Englishman Nigel Weld. He is a chemist traveling around the world, learning things. Woods asked him to derive a formula that I never seen before. An accident happened during the experiment and Nigel's face got messed up. He felt into depression, and after Woods made a portrait of him totally lost his mind. Sitting in his room moaning only one word - handsome. After some time he locked his self in 202. The only way to reach him was to use the phone.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Cela fait maintenant un an que j'ai emménagé ici. Je fais d'horribles cauchemars, je ne peux pas vraiement les décrire. La chambre 202 est occupée par un anglais, un certain Nigel Weld. C'est un chimiste qui voyage autour du monde, apprenant des choses. Woods lui a demandé de créer une formule que je n'ai jamais vu auparavant. Un accident est survenu pendant l'expérience et le visage de Nigel a été abîmé. Il est tombé en dépression, et après que Woods ait fait un portrait de lui, il a totalement perdu la raison. Restant assis dans sa chambre et marmonnant un seul mot - beau. Après quelque temps, il s'est enfermé dans la chambre 202. L'unique moyen de le joindre est d'utiliser le téléphone.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ein Jahr ist vergangen, seit ich in einem Hotel Woods leben. In der Nacht wurde ich von Alpträumen geplagt. In 202 bevölkert junger Mann aus England — Nigel Veld. Er reist und untersucht die chemische Struktur der Erde. Herr Woods, fragte der Mann eine Formel abzuleiten. Beim Mischen von Chemikalien, ereignete sich eine Explosion, und Nigel verzog sein Gesicht. Zuerst tötet er Trauer. Aber nachdem Herr Woods gemalt sein Porträt — hat den Verstand verloren. Er saß die ganze Zeit auf das Porträt und ständig englische Wort murmelnd — handsome. Dann sperrte er sich in seinem Zimmer, erreichen ihn war es nur möglich, per Telefon.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				// The fourth tape stops the third and sets key5found, the last of the flags.
				if (Inventory.bobinaKol == 4) {
					bobina3RusAud.Stop (); bobina3EngAud.Stop ();
					if (Inventory.lang == 1) {
						bobina4RusAud.Play ();
						key5found = true;
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Пииип* Раз два три, раз два, где эта кнопка *Пииип* ааа, это Пакстон, уборщик. Мистер вудс знает о ваших с Мэри отношениях Норман, скоро произойдет что-то страшное. Я знаю что вы любите Мэри, поэтому прошу вас, хватайте ее и детей и убегайте отсюда. Вудс ужасно зол! Он запер бедную Мэри в 203 комнате, я спрячу запасной ключ от комнаты в свою шкатулку. В ней три замка. Комбинации от замков вы найдете в моих записках. Прощайте Норман!", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina4EngAud.Play ();
						key5found = true;
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Beep* One two, One two where is goddamn button. *Beep* Ah… This is Paxton, the Janitor. Mister Woods know about your relationship with Mary Norman. Something bad is going to happen soon. I know that you love Mary, and that’s why i will ask you to take her and the kids and run away. Woods is in anger. He locked poor Mary in 203. I will hide the key in my casket. It has three locks. You will find codes in my notes. Good luck Norman.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Bip* Un deux, Un deux, où est cette saleté de bouton. *Bip* Ah... C'est Paxton, le concierge. Monsieur Woods est au courant pour ta relation avec Mary Norman. Quelque chose de mauvais va bientôt arriver. Je sais que tu aimes Mary, et c'est pourquoi je vais te demander de l'emmener avec les enfants loin d'ici. Woods est furieux. Il a enfermé la pauvre Mary dans la chambre 203. Je vais cacher la clé dans mon casier. Il a trois cadenas. Tu trouveras les combinaisons dans mes notes. Bonne chance Norman.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*piiiiiip* Ein, zwei, drei... eins, zwei... Wo diese Taste *Piip *? Aah, das Paxton, sauberer. Herr Woods weiß über Ihre Beziehung mit Mary Norman, bald wird es etwas schrecklich sein. Ich weiß, dass Sie Mary lieben. Bitte, greifen sie und die Kinder und laufen weg von hier. Woods furchtbar wütend! Er sperrte arme Mary im Raum 203. Ich werde einen Ersatz-Schlüssel für das Zimmer in einer Box zu verstecken. Die drei Lock-Box. Kombinationen von Schlössern können Sie in meinen Notizen finden. Auf Wiedersehen, Norman!", SendMessageOptions.DontRequireReceiver);
						}
					}
                }

                // Marks the recorder as running, so the next click (once the collider is back)
                // takes the pause branch.
                playerPlay = true;
                StartCoroutine ("Time");
                // Stopping by name before starting again means only one scroll runs at a time.
                // Without it, an earlier scroll could keep pulling the panel back up while the new
                // one runs.
                StopCoroutine("Time2");
                StartCoroutine ("Time2");
                // Clears every inventory button selection and tells the "Inventory" object
                // hierarchy to refresh through buttonPick, so no item stays selected after the
                // tape is used.
                Inventory.buttonInv1 = false;
                Inventory.buttonInv2 = false;
                Inventory.buttonInv3 = false;
                Inventory.buttonInv4 = false;
                GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);

                // Closes the gap in slot numbering left by the removed tape: each item whose slot
                // is above the tape's slot moves down one. For example, with bobinaNum 2, a gunNum
                // of 4 becomes 3, while a scalpelNum of 1 stays as it is.
                if (Inventory.svabrNum > Inventory.bobinaNum) {
                    Inventory.svabrNum -= 1;
                }
                if (Inventory.scalpelNum > Inventory.bobinaNum) {
                    Inventory.scalpelNum -= 1;
                }
                if (Inventory.keyJanitorNum > Inventory.bobinaNum) {
                    Inventory.keyJanitorNum -= 1;
                }
                if (Inventory.flashLightNum > Inventory.bobinaNum) {
                    Inventory.flashLightNum -= 1;
                }
                if (Inventory.gunNum > Inventory.bobinaNum) {
                    Inventory.gunNum -= 1;
                }
                // Done after the renumbering above, because those comparisons need the tape's old
                // slot number.
                Inventory.bobinaNum = 0;
			}
			
			// Pause branch. It needs no tape in hand and a running recording. It disables the
			// collider first so that the resume branch, which checks the playerPause set a few
			// lines down, cannot match on this same click.
			if (playercol.Raycast (ray, out hit, 100) && Inventory.bobinaInv == false && playerPlay == true) {
				playercol.enabled = false;
				playerPlay = false;
				// Speed 0 freezes the recorder animation where it is instead of resetting it, so
				// resuming with speed 1 carries on from the same frame.
				plAnim.speed = 0;
				
				// Pauses the source that the insert or resume branch chose for this tape: Rus for
				// lang 1, Eng for any other value.
				if (Inventory.bobinaKol == 1) {
                    if (Inventory.lang == 1) {
                        bobina1RusAud.Pause();
                    } else {
						bobina1EngAud.Pause ();
					}
				}
				if (Inventory.bobinaKol == 2) {
                    if (Inventory.lang == 1) {
                        bobina2RusAud.Pause();
                    } else {
						bobina2EngAud.Pause ();
					}
				}
				if (Inventory.bobinaKol == 3) {
                    if (Inventory.lang == 1) {
                        bobina3RusAud.Pause();
                    } else {
						bobina3EngAud.Pause ();
					}
				}
				if (Inventory.bobinaKol == 4) {
                    if (Inventory.lang == 1) {
                        bobina4RusAud.Pause();
                    } else {
						bobina4EngAud.Pause ();
					}
				}
				
				playerPause = true;
				// Turns the collider back on after 0.5 s so the next click can reach the resume
				// branch.
				StartCoroutine("Time");
			}
			
			// Resume branch. It only runs when the recorder is held, either paused by a click or
			// rebuilt as paused in Start after a reload. It clears the pause, restarts the
			// animation and plays the current tape's source again.
			if (playercol.Raycast(ray, out hit, 100) && Inventory.bobinaInv == false && playerPause == true) {
				playercol.enabled = false;
				playerPause = false;
				playerPlay = true;
				plAnim.speed = 1;
				
				// Plays the same source and broadcasts the same transcript as the insert branch
				// for this bobinaKol. The previous tape is not stopped here, because insertion
				// already did that.
				if (Inventory.bobinaKol == 1) {
					if (Inventory.lang == 1) {
						bobina1RusAud.Play ();
						key2found = true;
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Прошла неделя с момента моего приезда в гостиницу. Тут рай для исследователей паранормального. Я попросил поселить меня в комнату в которой жила сумашедшая женщина, о которой писали в газетах. Атмосфера непередаваемая. Мы сдружились с Мисс Мэри Вудс, Мистер Вудс явно уделяет ей мало внимания. Я привез свою подзорную трубу, и вечерами мы с Мэри наблюдаем за звездами. Вудсу это не нравится, — он запирает кухню на ночь. Но мы сделали дубликат ключа и спрятали его в бачке унитаза, на всякий случай.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina1EngAud.Play ();
						key2found = true;
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A week passed since my arrival. This place is just a treasure for a paranormal activity research. I asked for a room that once were used by a crazy woman with a child. She was in a newspapers. This place carries a unique atmosphere. We’ve made a good friendship with Mary Woods. Mr.Woods should probably pay more attention. I brought my telescope with me and we often observe stars in the night with Mary. Mr. Woods doesn't appreciate this and locks a dining room every night, but we have a spare key. We usually hide it in a toilet bank.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une semaine est passée depuis mon arrivée. Cette endroit est juste une bénédiction pour la recherche d'activités paranormales. J'ai demandé une chambre qui a une fois été utilisé par une folle avec son enfant. Elle était dans les journaux. Cette endroit délivre une atmosphère assez unique. Je m'entends assez bien avec Mary Woods. M.Woods devrait probablement faire plus attention. J'ai ramené mon téléscope avec moi et avec Mary nous observons souvent les étoiles. M.Woods n'a pas du tout apprécié et ferme la salle à manger tous les soirs, mais nous avons un double des clés. On la cache d'habitude dans les toilettes.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Eine Woche war seit meiner Ankunft im Hotel übergeben. Es ist einfach ein Paradies für paranormal Ermittler. Ich fragte in den Raum zu regeln, wo eine wütende Frau lebte, die in den Zeitungen geschrieben wurde. Die Atmosphäre ist unbeschreiblich. Wir wurden Freunde mit Miss Mary Woods. Herr Woods zahlt wenig Aufmerksamkeit auf seine Frau. Ich brachte sein Teleskop. Am Abend ich mit Mary beobachten die Sterne. Herr Woods mag es nicht — er schließt die Küche in der Nacht. Aber wir haben einen doppelten Schlüssel gemacht, und versteckten sie in den Spülkasten, nur für den Fall.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				if (Inventory.bobinaKol == 2) {
					if (Inventory.lang == 1) {
						bobina2RusAud.Play ();
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вчера приехал странный постоялец и пообещал расплатиться утром, после ночлега. Ночью я проснулся от грохота в коридоре и выбежал на шум. Мистер вудс выбивал дух из нового постояльца посреди корридора. Оказалось, постоялец был бродягой-наркоманом. Выкрал ночью ключ от аптечки в надежде разжиться опиатами. Я предложил сдать его властям, но Вудс решил разобраться сам. Завел парня в столовую и закрыл за собой дверь на ключь. Я не стал вмешиваться. Утром бедняги и след простыл, а вот ключ так и не нашли.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina2EngAud.Play ();
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A new guest arrived yesterday. He was tired and promised to pay after a plenty of sleep. I woke up in the middle of the night because of the noise that was coming from the corridor. Mr. Woods was beating the shit out of our new guest. It turned that the guest was just a junkie. He stole a medkit key in order to find some stuff there. I suggested to call the cops but Woods said that there's no need to. He grabbed a guy and threw him into a dining room than entered himself and locked the door. The next morning there was no sign of a guy nor the medkit key. I still wonder where it might be.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un nouvel invité est arrivé hier. Il était fatigué et a promis de payer après avoir bien dormi. Je me suis réveillé au beau milieu de la nuit à cause d'un bruit qui venait du couloir. M.Woods était en train de violemment frapper notre nouvel invité. Il s'est avéré qu'il n'était rien d'autre qu'un junkie. Il a volé la clé du kit médical pour essayer d'y trouver de la drogue. J'ai proposé d'appeler la police mais M.Wood a dit que c'était inutile. Il a empoigné l'homme, l'a jeté dans la salle à manger et s'est enfermé avec lui. Le matin suivant, il n'y avait plus aucun signe de l'homme ou de la clé du kit médical. Je me demande toujours où ils sont passés.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Gestern kam der seltsame Gast und versprach, am Morgen nach einer Übernachtung zu zahlen. In der Nacht wachte ich durch den Lärm auf dem Flur auf und lief zu dem Lärm. Herr Woods geklopft Geist der neuen Mieterin in der Mitte des Korridors. Es stellte sich heraus, der Gast ein Hobo-Süchtigen war. Nachts stahl der Vagabund den Schlüssel für die Erste-Hilfe-Kit und wollte Opiate zu finden. Ich bot es den Behörden zu ergeben, aber Herr Woods hat sich entschieden, sich zu untersuchen. Er brachte ein Tramp in der Küche und schloss die Tür mit einem Schlüssel. Ich beschloss, nicht zu intervenieren. Am Morgen hatte der arme Mann verschwunden, aber der Schlüssel wurde nie gefunden.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				if (Inventory.bobinaKol == 3) {
					if (Inventory.lang == 1) {
						bobina3RusAud.Play ();
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Прошел год, как я живу в гостинице Вудс. Ночью меня мучают кошмары, да такие, что словами не выразить. К нам в 202 заселился молодой человек из англии — Найджел Вэлд. Он путешествует и изучает химическую структуру земли. Вудс попросил его заняться выведением неведанной мной ранее формулы. При смешивание химикатов произошел взрыв, и парню перекосило все лицо. Он поначалу убивался горем, но после того как Вудс нарисовал его портрет, — потерял рассудок. Сидел у портрера все время и бормотал непрерывно английское слово — handsome, а потом и вовсе закрылся в своей комнате, достучаться до него можно было только позвонив по телефону.", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina3EngAud.Play ();
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "It's been a year since i moved in here. I see horrible dreams, can't really describe them. 202 is being occupied by an Englishman Nigel Weld. He is a chemist traveling around the world, learning things. Woods asked him to derive a formula that I never seen before. An accident happened during the experiment and Nigel's face got messed up. He felt into depression, and after Woods made a portrait of him totally lost his mind. Sitting in his room moaning only one word - handsome. After some time he locked his self in 202. The only way to reach him was to use the phone.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Cela fait maintenant un an que j'ai emménagé ici. Je fais d'horribles cauchemars, je ne peux pas vraiement les décrire. La chambre 202 est occupée par un anglais, un certain Nigel Weld. C'est un chimiste qui voyage autour du monde, apprenant des choses. Woods lui a demandé de créer une formule que je n'ai jamais vu auparavant. Un accident est survenu pendant l'expérience et le visage de Nigel a été abîmé. Il est tombé en dépression, et après que Woods ait fait un portrait de lui, il a totalement perdu la raison. Restant assis dans sa chambre et marmonnant un seul mot - beau. Après quelque temps, il s'est enfermé dans la chambre 202. L'unique moyen de le joindre est d'utiliser le téléphone.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ein Jahr ist vergangen, seit ich in einem Hotel Woods leben. In der Nacht wurde ich von Alpträumen geplagt. In 202 bevölkert junger Mann aus England — Nigel Veld. Er reist und untersucht die chemische Struktur der Erde. Herr Woods, fragte der Mann eine Formel abzuleiten. Beim Mischen von Chemikalien, ereignete sich eine Explosion, und Nigel verzog sein Gesicht. Zuerst tötet er Trauer. Aber nachdem Herr Woods gemalt sein Porträt — hat den Verstand verloren. Er saß die ganze Zeit auf das Porträt und ständig englische Wort murmelnd — handsome. Dann sperrte er sich in seinem Zimmer, erreichen ihn war es nur möglich, per Telefon.", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				
				if (Inventory.bobinaKol == 4) {
					if (Inventory.lang == 1) {
						bobina4RusAud.Play ();
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Пииип* Раз два три, раз два, где эта кнопка *Пииип* ааа, это Пакстон, уборщик. Мистер вудс знает о ваших с Мэри отношениях Норман, скоро произойдет что-то страшное. Я знаю что вы любите Мэри, поэтому прошу вас, хватайте ее и детей и убегайте отсюда. Вудс ужасно зол! Он запер бедную Мэри в 203 комнате, я спрячу запасной ключ от комнаты в свою шкатулку. В ней три замка. Комбинации от замков вы найдете в моих записках. Прощайте Норман!", SendMessageOptions.DontRequireReceiver);
					} else {
						bobina4EngAud.Play ();
						
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Beep* One two, One two where is goddamn button. *Beep* Ah… This is Paxton, the Janitor. Mister Woods know about your relationship with Mary Norman. Something bad is going to happen soon. I know that you love Mary, and that’s why i will ask you to take her and the kids and run away. Woods is in anger. He locked poor Mary in 203. I will hide the key in my casket. It has three locks. You will find codes in my notes. Good luck Norman.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*Bip* Un deux, Un deux, où est cette saleté de bouton. *Bip* Ah... C'est Paxton, le concierge. Monsieur Woods est au courant pour ta relation avec Mary Norman. Quelque chose de mauvais va bientôt arriver. Je sais que tu aimes Mary, et c'est pourquoi je vais te demander de l'emmener avec les enfants loin d'ici. Woods est furieux. Il a enfermé la pauvre Mary dans la chambre 203. Je vais cacher la clé dans mon casier. Il a trois cadenas. Tu trouveras les combinaisons dans mes notes. Bonne chance Norman.", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "*piiiiiip* Ein, zwei, drei... eins, zwei... Wo diese Taste *Piip *? Aah, das Paxton, sauberer. Herr Woods weiß über Ihre Beziehung mit Mary Norman, bald wird es etwas schrecklich sein. Ich weiß, dass Sie Mary lieben. Bitte, greifen sie und die Kinder und laufen weg von hier. Woods furchtbar wütend! Er sperrte arme Mary im Raum 203. Ich werde einen Ersatz-Schlüssel für das Zimmer in einer Box zu verstecken. Die drei Lock-Box. Kombinationen von Schlössern können Sie in meinen Notizen finden. Auf Wiedersehen, Norman!", SendMessageOptions.DontRequireReceiver);
						}
						
					}
					
				}
				// Restarts the transcript scroll from the top, since changeText has just replaced
				// the text. The StopCoroutine call ends any scroll left over from earlier.
				StopCoroutine ("Time2");
				StartCoroutine("Time2");
				// Re-enables the collider half a second later, which is the same lock used by the
				// insert and pause branches.
				StartCoroutine("Time");
			}
		}
    }

	/// <summary>
	/// Click lock. It waits 0.5 s and re-enables the recorder's collider. The branches in Update
	/// disable the collider just before starting this coroutine, so clicks on the recorder are
	/// ignored during that time.
	/// </summary>
	IEnumerator Time() {
		yield return new WaitForSeconds(0.5f);
		playercol.enabled = true;
	}

	/// <summary>
	/// Scrolls the "Panel" ScrollRect from top (1) to bottom (0) after a 4 s delay, so the start of
	/// the transcript can be read first.
	/// </summary>
	IEnumerator Time2() {
		yield return new WaitForSeconds(4f);
		// Steps down by 0.003 every 0.1 s. The loop runs while i is above -0.003, which gives 335
		// steps (k = 0 to 334, last value about -0.002), so the scroll takes roughly 33.5 s after
		// the delay. The last step can go slightly below 0.
		for (float i = 1;i>-0.003f;i = i - 0.003f) {
			// Looks up the panel and its ScrollRect again on every step. If "Panel" is missing or
			// inactive, this throws and ends the scroll.
			GameObject.Find ("Panel").GetComponent<ScrollRect> ().verticalNormalizedPosition = i;
			yield return new WaitForSeconds(0.1f);
		}
	}
}

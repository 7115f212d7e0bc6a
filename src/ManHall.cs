/*
 * Animates the figure in the hall. Once ButHall.manHallGone is set, Update starts two coroutines a
 * single time, guarded by the static manTriger so the run does not replay after reloads. Both wait
 * 1.7 s, each plays the AudioSource, and they share fields c and b. ManGone moves x from 11.73 by
 * 0.05 forty times, to 13.73. ManGoneUpDown rises ten steps and drops three in each of five
 * cycles, a net 1.75, ending y at -0.5.
 */
using UnityEngine;
using System.Collections;

public class ManHall : MonoBehaviour {

    public static bool manTriger;
    public float c;
    public float b;

    void Start () {
        // If the figure has already run, Start places it at x 14, y -0.45 instead of its scene
        // position.
        if (ButHall.manHallGone) { // фигура идет
            Transform manHall = GetComponent<Transform> ();
            manHall.transform.position = new Vector3 (14F, -0.45F, -0.18F);
        }
        c = 11.73F;
        b = -2.25F;
    }

    void Update () {
        if (ButHall.manHallGone && !manTriger) {
            StartCoroutine("ManGone");
            StartCoroutine("ManGoneUpDown");
            manTriger = true;
        }
    }

    IEnumerator ManGone(){
        Transform manHall = GetComponent<Transform> (); 
        yield return new WaitForSeconds (1.7F);
        AudioSource manRight = GetComponent<AudioSource> ();
        manRight.Play ();
        for (float t = 0.0F; t < 40F; t ++){
            yield return new WaitForSeconds(0.0004F);
            manHall.transform.position = new Vector3 (c, b, -0.18F);
            c += 0.05F;
        }
    }

    IEnumerator ManGoneUpDown(){
        Transform manHall = GetComponent<Transform> ();
        yield return new WaitForSeconds (1.7F);
        AudioSource manRight = GetComponent<AudioSource> ();
        manRight.Play ();
        for (int i = 0; i < 5; i++) {
            for (float t = 0.0F; t < 10F; t++) {
                yield return new WaitForSeconds (0.004F);
                manHall.transform.position = new Vector3 (c, b, -0.18F);
                b += 0.05F;
            }
            yield return new WaitForSeconds (0.1F);
            for (float t = 0.0F; t < 3F; t++) {
                yield return new WaitForSeconds (0.004F);
                manHall.transform.position = new Vector3 (c, b, -0.18F);
                b -= 0.05F;
            }
        }
    }
}

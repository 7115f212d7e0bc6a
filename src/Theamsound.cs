/*
 * Keeps one music source alive across scene loads and switches it by build index. It starts once
 * when scene 1 to 11 or scene 23 is active, and stops in any scene above 11 other than 23. Scene 0
 * leaves it as it is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Theamsound : MonoBehaviour {
  
    private bool vklSound2;

	// Use this for initialization
	void Start () 
    {
    DontDestroyOnLoad(this);

	}
	
	// Update is called once per frame
	void Update () 
    {
	    if(SceneManager.GetActiveScene().buildIndex<12  && SceneManager.GetActiveScene().buildIndex!=0  || SceneManager.GetActiveScene().buildIndex==23 ){
 	    // vklSound2 stops Play from restarting the track every frame. Going from scene 5 to 15
 	    // stops it, and returning to 3 starts it from the beginning.
 	    if(vklSound2==false)
		{
	    AudioSource Music = GetComponent<AudioSource>();
        Music.Play();
	    vklSound2=true;
 	    }
       }
 	  if(SceneManager.GetActiveScene().buildIndex!=23){
 	   if(SceneManager.GetActiveScene().buildIndex!=1){
       if(SceneManager.GetActiveScene().buildIndex>11 && vklSound2==true)
		{
	    AudioSource Music = GetComponent<AudioSource>();
        Music.Stop();
	    vklSound2=false;
		}}}
	}
}

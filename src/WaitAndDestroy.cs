using UnityEngine;

public class WaitAndDestroy : MonoBehaviour
{
    public bool direkyoket = false;
    public bool icinde;
    public int saniye = 6;
    public bool beklesahnegonder;
    void Start(){
        if(direkyoket)
        {
            // Both timers use saniye as a delay in seconds, counted from Start.
            Invoke ("DirekYoket", saniye);
        }
        if (beklesahnegonder)
        {
            Invoke("SahneGonder", saniye);
            PlayerPrefs.SetInt ("kalite", 0);
        }
    }
    void OnTriggerStay2D(Collider2D other){
        if(other.tag == "Player"){
            icinde = true;
            Debug.Log("temas");
            // Runs on every physics step while the player overlaps, so each step queues another
            // Yoket after saniye seconds.
            Invoke("Yoket",saniye);
         

        }
        
    }
    void OnTriggerExit2D(Collider2D other){
        if(other.tag == "Player"){
   
            // Pending Yoket calls that fire while this is false do nothing.
            icinde = false;
            
            
        }
        
    }
    void Yoket(){
        if(icinde){
            Destroy(gameObject);
            Debug.Log("temas");
            
        }
    }
    void DirekYoket ()
    {
        Destroy (gameObject);
    }
    void SahneGonder ()
    {
        // Once the "hikayebitti" key exists, scene index 1 loads instead of the "hikaye" scene.
        if (PlayerPrefs.HasKey ("hikayebitti")) {
            Application.LoadLevel(1);
        } else {
            Application.LoadLevel("hikaye");
        }
    }
}

/*
 * Handles the player touching this trigger: it slows game time, plays the death animation and
 * sound, freezes the player and shows an ad, then a coroutine restores time, respawns the player
 * and calls Sifirla on every oluncesifirla in the scene. A delayed Invoke later gives the player
 * speed back and resets every DpadAxis.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class splashkill : MonoBehaviour {

    private Animator myanim;
    public Camera mycamera;

    public LevelManager levelmanager;

    private oluncesifirla sifirlaScriptleri;

    private CnControls.DpadAxis dpad;
    private PlayerControlkler oyuncu;
    private Reklam rek;
	
	private playMusic ses;

    public float saniye = 0.01f;

    void Start()
    {
        // This overwrites any levelmanager assigned in the inspector, and the camera's Animator is
        // what plays the "olum" animation.
        levelmanager = GameObject.Find("LevelManager!").GetComponent<LevelManager>();
        mycamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        myanim = mycamera.GetComponent<Animator>();
    }

    void OnTriggerEnter2D (Collider2D other)
    {

        if (other.tag == "Player")
        {
            // Burada programın bekleme süresini başlatıyoruz.
            StartCoroutine(WaitAndRespawn(saniye));

            Time.timeScale = 0.01f;


            myanim.SetBool ("olum", true);
            
			
			ses = GameObject.Find("LevelManager!").GetComponent<playMusic>();
			ses.olumsesi();
			
			 dpad = GameObject.FindObjectOfType<CnControls.DpadAxis>();

        dpad.levelac();
		
	
		oyuncu = GameObject.FindObjectOfType<PlayerControlkler>();
		
		oyuncu.maxSpeed = 0f;
			
			rek = GameObject.FindObjectOfType<Reklam>();

        rek.Goster();

            // Invoke also counts scaled time: only about 0.01 of the 2 seconds passes during the
            // slowed second, so the call lands roughly three real seconds after the touch.
            Invoke("butonAktiflestir", 2f);
        }

     
    }

    void butonAktiflestir()
    {
		
		oyuncu = GameObject.FindObjectOfType<PlayerControlkler>();
		
		oyuncu.maxSpeed = 8f;
        // Sahnedeki DpadAxis tipinde tüm objeleri bul
        CnControls.DpadAxis[] dpadAxes = GameObject.FindObjectsOfType<CnControls.DpadAxis>();

        // Her bir DpadAxis objesi için sifirla() fonksiyonunu çağır
        foreach (CnControls.DpadAxis dpadAxis in dpadAxes)
        {
            dpadAxis.sifirla();
        }
    }

    IEnumerator WaitAndRespawn(float waitTime)
    {
        // waitTime saniye boyunca bekle
        yield return new WaitForSeconds(waitTime);

        // Bekleme tamamlandıktan sonra bir şeyler yapın


        
        Time.timeScale = 1f;

        levelmanager.RespawnPlayer();


        myanim.SetBool ("olum", false);

        oluncesifirla[] sifirlaScriptleri = GameObject.FindObjectsOfType<oluncesifirla>();

        // Her bir oluncesifirla objesi için Sifirla() fonksiyonunu çağır
        foreach (oluncesifirla sifirlaScript in sifirlaScriptleri)
        {
            sifirlaScript.Sifirla();
        }
    }
}

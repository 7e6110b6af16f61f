using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Butonsifirla : MonoBehaviour
{

    private Kapiac btn;
    public float donmeacisi;
    private bool bir;

    public bool gectimi;
    void Start()
    {
        btn = FindObjectOfType<Kapiac>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if ((!gectimi) && other.tag == "Player")
        {

            // Turns the first Kapiac found at Start, again on every Player entry while gectimi
            // stays false.
            btn.transform.Rotate(new Vector3(0, 0, donmeacisi));
            btn.gectimi = false;
        }

    }



}

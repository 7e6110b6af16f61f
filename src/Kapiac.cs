/*
 * Opens a door until gectimi is reset: a Player- or Box-tagged collider entering the trigger
 * enables the Animator on kapi or its children, rotates this object by donmeacisi degrees about Z,
 * and sets gectimi.
 */
using UnityEngine;

public class Kapiac : MonoBehaviour
{
    public GameObject kapi;

    public float donmeacisi;
    private bool bir;
    public bool gectimi;
    void Start()
    {
        gectimi = false;
    }

    /// <summary>
    /// Retags this object as Tren and sets the bitti flag on the Animator under kapi.
    /// </summary>
    public void bitir()
    {
        gameObject.tag = "Tren";
        kapi.transform.GetComponentInChildren<Animator>().SetBool("bitti", true);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!gectimi)
        {
            if (other.tag == "Player")
            {
                kapi.transform.GetComponentInChildren<Animator>().enabled = true;
                transform.Rotate(new Vector3(0, 0, donmeacisi));
                bir = false;
                gectimi = true;
            }
            if (other.tag == "Box")
            {
                kapi.transform.GetComponentInChildren<Animator>().enabled = true;
                transform.Rotate(new Vector3(0, 0, donmeacisi));
                bir = false;
                gectimi = true;
            }
        }
    }


}

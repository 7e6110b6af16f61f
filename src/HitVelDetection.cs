using UnityEngine;
using UnityEngine.UI;

public class HitVelDetection : MonoBehaviour
{



    public GameObject yokolacakobje;

    // Start is called before the first frame update
    void Start()
    {

    }
    void OnCollisionEnter2D(Collision2D collision2D)
    {
        // Almost any impact counts: relative speed above 0.1 destroys yokolacakobje, not this
        // object.
        if (collision2D.relativeVelocity.magnitude > .1)

            Destroy(yokolacakobje);
    }

    // Update is called once per frame
    void Update()
    {

    }
}

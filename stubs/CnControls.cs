// Stand-in for the CN Controls touch d-pad asset, which is on no registry: a d-pad axis that the
// host presses, and the input manager that reads the d-pads.
using System.Linq;
using UnityEngine;

namespace CnControls;

public class DpadAxis : MonoBehaviour
{
    public string axisName = "Horizontal";
    public float multiplier = 1;
    public float value;
    bool locked;

    public void Press()
    {
        if (!locked)
            value = multiplier;
    }

    public void levelac()
    {
        value = 0;
        locked = true;
    }

    public void sifirla()
    {
        value = 0;
        locked = false;
    }
}

public static class CnInputManager
{
    public static float GetAxis(string axisName) =>
        Object.FindObjectsOfType<DpadAxis>().Where(d => d.axisName == axisName).Sum(d => d.value);
}

// Stand-in for the CFInput class of a third-party touch-input asset: a named input button, pressed on
// the engine stand-in, is down during the next frame.
using UnityEngine;

public static class CFInput
{
    public static bool GetButtonDown(string buttonName)
    {
        return Input.GetButtonDown(buttonName);
    }
}

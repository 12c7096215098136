// Stand-in for CnControls' CnInputManager: no on-screen joysticks, so axes come from UnityEngine.Input.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName)
        {
            return Input.GetAxis(axisName);
        }
    }
}

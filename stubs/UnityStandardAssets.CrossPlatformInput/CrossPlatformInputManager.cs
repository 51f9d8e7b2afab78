// Replacement for Unity's standard assets CrossPlatformInputManager in its standalone mode: axes and
// buttons are answered from Input, which the host sets (a touch joystick would feed the same axes).
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
        public static bool GetButtonDown(string name) => Input.GetButtonDown(name);
    }
}

// Stand-in for ControlFreak2's touch controls: the host sets the axes that the on-screen controls would move.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0;
        }

        /// <summary>Host call: the axis reads this value until set again.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }
    }
}

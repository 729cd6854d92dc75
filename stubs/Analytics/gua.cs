// Stand-in for the analytics service's client: each hit is written to the log instead of sent.
using UnityEngine;

namespace Analytics
{
    public static class gua
    {
        public static void sendEventHit(string category, string action, string label, int value)
        {
            Debug.Log("Analytics event: category=" + category + " action=" + action + " label=" + label + " value=" + value);
        }

        public static void sendUserTimingHit(string category, string variable, int time, string label)
        {
            Debug.Log("Analytics timing: category=" + category + " variable=" + variable + " time=" + time + " label=" + label);
        }
    }
}

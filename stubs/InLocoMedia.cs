// A plain stand-in for the InLoco Media ad service: there is no ad network here, so starting it
// only logs.
using UnityEngine;

namespace InLocoMedia.Api {

    public static class InLocoMediaUnityScript
    {
        public static void initInLocoMedia(string appId, string[] developmentDevices, bool logsEnabled)
        {
            if (logsEnabled)
            {
                Debug.Log("InLoco: started " + appId + " for " + developmentDevices.Length + " device(s)");
            }
        }
    }
}

/*
 * A single shared instance that passes each message on to Debug.Log.
 */
using UnityEngine;

namespace ASTERS_Unity
{
    public class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public void Log(string message)
        {
            Debug.Log(message);
        }
    }
}

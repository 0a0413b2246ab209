/*
 * Logger that prints each message through Unity's Debug.Log.
 */
using UnityEngine;

namespace GG.Framework.Core.Diagnostics
{
    public class DefaultLogger : ILogger
    {
        public void Log(string message)
        {
            Debug.Log(message);
        }
    }
}

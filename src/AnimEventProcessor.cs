/*
 * Forwards each event name string to the assigned onEvent callback, dropping it when unset.
 */
using UnityEngine;

public class AnimEventProcessor : MonoBehaviour
{
    public UnityEngine.Events.UnityAction<string> onEvent { get; set; }

    public void OnEvent(string a_strName)
    {
        if (onEvent != null)
            onEvent(a_strName);
    }
}

/*
 * Declares an empty component type that adds no fields or behaviour.
 */
using Debugger;
using UnityEngine;
using UnityEngine.Sprites;
using UnityEngine.EventSystems;   
using UnityEngine.UI;


namespace cs
{
    public class ComCtrlBind : MonoBehaviour
    {
    }
}

/*
 * Exposes one editable AnimationCurve on a Unity component.
 */
using UnityEngine;

public class CustomCurve : MonoBehaviour {


    public AnimationCurve curve0 = new AnimationCurve();

}

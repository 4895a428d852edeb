/*
 * Component that stores one int, one float and one string on a GameObject.
 */
using UnityEngine;

namespace cs
{
    public class UserData : MonoBehaviour
    {
        public int userDataInt;
        public float userDataFloat;
        public string userDataString = string.Empty;
    }
}

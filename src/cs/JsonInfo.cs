/*
 * One serialized name/id entry; JsonBase keys its lookup dictionary by name and returns the id.
 */
using System;
using UnityEngine;

namespace cs
{
    [Serializable]
    public class JsonInfo
    {
        public string name = null;
        public int id = 0;
    }
}

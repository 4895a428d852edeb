/*
 * Defines an empty ScriptableObject type with no fields or behaviour of its own.
 */
using UnityEngine;

namespace cs
{
	public class AssetUpdateInfo : ScriptableObject
	{

	}
}

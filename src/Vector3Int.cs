using UnityEngine;

/// <summary>
/// Integer vector used for positions, scales and angles that Lua and the logic exchange; it is
/// copied by value.
/// </summary>
public struct Vector3Int
{
    public int x;
    public int y;
    public int z;

    public Vector3Int(int a_x, int a_y, int a_z)
    {
        x = a_x;
        y = a_y;
        z = a_z;
    }

    public static Vector3Int zero { get { return new Vector3Int(0, 0, 0); } }

    public static Vector3Int one { get { return new Vector3Int(1, 1, 1); } }

    // Each component is rounded to the nearest integer.
    public static Vector3Int FromVector3(Vector3 a_vec)
    {
        return new Vector3Int(Mathf.RoundToInt(a_vec.x), Mathf.RoundToInt(a_vec.y), Mathf.RoundToInt(a_vec.z));
    }

    public Vector3 ToVector3()
    {
        return new Vector3(x, y, z);
    }

    public static bool operator ==(Vector3Int a, Vector3Int b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(Vector3Int a, Vector3Int b)
    {
        return !(a == b);
    }

    public override bool Equals(object a_obj)
    {
        return a_obj is Vector3Int && this == (Vector3Int)a_obj;
    }

    public override int GetHashCode()
    {
        return x ^ (y << 10) ^ (z << 20);
    }

    public override string ToString()
    {
        return string.Format("({0}, {1}, {2})", x, y, z);
    }
}

using UnityEngine;

/// <summary>
/// This trivial interface is very useful in case something needs to change
/// the way font textures are accessed. Simple text lables need to know when
/// the font is changed so that they can relayout their vertices. This interface
/// is useful to relayout the text vertices.
/// </summary>

public interface IFontUpdateHandler
{
	void FontTextureChanged ();
}

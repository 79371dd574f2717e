using UnityEngine;
using System;

/// <summary>
/// Three lens flare styles: Ghosting 0, Hollywood 1, Combined 2.
/// </summary>
[Serializable]
public enum LensflareStyle
{
	Ghosting,
	Hollywood,
	Combined,
}

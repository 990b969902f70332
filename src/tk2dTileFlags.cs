/*
 * Tile flip and rotate flags; each is a separate single bit, so they combine with |.
 */
using UnityEngine;

[System.FlagsAttribute]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}

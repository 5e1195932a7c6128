using UnityEngine;

#region Enumerators

/// <summary>
/// Determines the fill behaviour of the level. You shouldn't really ever use skirt method. This will go away eventually.
/// </summary>
public enum Ferr2DT_FillMode{
	Closed, 	//The level will automaitcally be closed
	Skirt,		//Level will fill up to min scren height or material will stretch to fit.
	None,		//Ignores fill mode
	InvertedClosed, //an odd inverted version of closed
	FillOnlyClosed, //Mostly used for cave levels, fills colliders
	FillOnlySkirt	//Same as above but uses the skirt method
};

/// <summary>
/// Just used for inside ferr2d for now. There's no reason to access this.
/// </summary>
public enum Ferr2DT_TerrainDirection{
	Top = 0,
	Left,
	Right,
	Bottom,
	/// <summary>
	/// Kept well clear of the four sides, which take 0 to 3.
	/// </summary>
	None = 100
}

public enum Ferr2D_LoopMode{
	Stop,
	Loop,
	Next
}

#endregion

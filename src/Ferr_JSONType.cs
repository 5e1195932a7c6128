/*
 * Five-member enum that tags which kind of JSON value is held.
 */
using System;

public enum Ferr_JSONType
{
	String = 0,
	Number = 1,
	Object = 2,
	Array = 3,
	Bool = 4
}

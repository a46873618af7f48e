/*
 * Declares three serializable enums of options; in each, the first member listed has the value
 * zero.
 */
using System;

[Serializable]
public enum OutputForceType
{
	Linear,
	Cubic,
	Exponential
}

[Serializable]
public enum AspectRatioExtended
{
	NAN,
	iPhone,
	iPad
}

[Serializable]
public enum ScaleModeExtended
{
	NAN,
	ScaleToFit,
	ScaleToFill,
	StretchToFill
}

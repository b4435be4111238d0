/*
 * Declares a parameterless delegate type and three enums with fixed members.
 */
using UnityEngine;

public delegate void Invokable();

public enum ClassType
{
	None,
	Swordman,
	Archer,
	Mage
}

public enum GridType
{
	RowBased,
	ColumnBased
}

public enum WaterQuality : int
{
	/// <summary>
	/// Low to High map to 0 to 2, so the int value rises with quality.
	/// </summary>
	High = 2,
	Medium = 1,
	Low = 0
}

/*
 * Resolution levels, from High at 0 down to Low at 2.
 */
using UnityEngine;

public enum ResolutionState
{
	Resolution_High = 0,
	Resolution_Middle,
	Resolution_Low,
}

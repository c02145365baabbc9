/*
 * Unity layer indices with gaps. Entries after 8 count up, so LAYER_FRIEND is 16.
 */
using UnityEngine;

public enum LAYERTYPE
{
	LAYER_DEFAULT		=	0,
	LAYER_TRANSPARENTFX ,
	LAYER_IGNORE_RAYCAST,
	LAYER_WATER			= 4,
	LAYER_UI			= 8,
	LAYER_PAUSE			,
	LAYER_HIDEPLAYER	,
	LAYER_ENEMY			,
	LAYER_MODALWND		,
	LAYER_INGAMETALK	,
	LAYER_RAGDOLL		,
	LAYER_PLAYER		,
	LAYER_FRIEND		,
	LAYER_DAMAGE		= 20,
	
	
	
	MAX_				= 31
}

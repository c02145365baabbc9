/*
 * Holds the widget references for one item slot cell, along with an enum of indicator kinds.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using UnityEngine;

internal struct SItemSlot
{
	public UISprite Attribute;
	public UISprite BackBG;
	public UISprite Grade;
	public UILabel Grade_Label;
	public UISprite Icon;
	public GameObject Info;
	public GameObject Name;
	public UIGrid Star;
	public GameObject StarImg;
	public UILabel StarCount;
	
	public UILabel ItemLevel;
}

/// <summary>
/// Values run from 0 to 2. General is the default for an unset field.
/// </summary>
internal enum eIndicatorType{
	General,
	SpecifyName,
	LifeTime,
}

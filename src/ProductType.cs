/*
 * Serializable list of five gem products, numbered zero to four.
 */
using UnityEngine;

[System.Serializable]
public enum ProductType
{
	GemsPile,
	GemsBag,
	GemsSack,
	GemsBox,
	GemsChest,
};

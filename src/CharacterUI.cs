/*
 * Per-character selector data: sprite, unlock kind, points threshold and purchase sku.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterUI
{
    public CharacterType CharacterType;
    public Sprite CharacterSprite;
    public CharacterUnlockType UnlockType;
    public int UnlocksAt;
    public string UnlockSku;
}

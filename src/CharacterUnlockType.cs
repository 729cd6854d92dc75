/*
 * Serializable choice of unlocking a character by points or purchase.
 */
using System;

[Serializable]
public enum CharacterUnlockType
{
    Points,
    Purchase
}

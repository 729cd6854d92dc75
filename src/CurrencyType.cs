/*
 * Serializable choice between Iap and Gems as a currency kind.
 */
using System;

[Serializable]
public enum CurrencyType
{
    Iap,
    Gems
}

/*
 * Eighteen character kinds; Unity serializes the underlying index, so reordering entries changes
 * stored values.
 */
using UnityEngine;

[System.Serializable]
public enum CharacterType
{
	Wizard,
	Ringgar,
	Nun,
	Pyro,
	Shadowmage,
	Spaceman,
	Chaosmage,
	Firelord,
	Halfgar,
	Zombor,
	Priest,
    Hunter,
    TheLaw,
	Pelon,
	Hugs,
	SnuSnu,
	Valkyrie,
    Damien
};

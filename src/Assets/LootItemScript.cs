/*
 * Inspector data for one loot item, namely its unique ID, image and LootItem record; Unity adds
 * LODGroup and LootScript alongside.
 */
using UnityEngine;

[RequireComponent(typeof(LODGroup))]
[RequireComponent(typeof(LootScript))]
public class LootItemScript : MonoBehaviour {
	[Header("Unique ID:")]
    [UniqueIdentifier]
    public string uniqueId;

    public Texture2D itemImage;
    public LootItem lootItem = new LootItem();
}

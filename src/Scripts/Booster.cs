using System;
using UnityEngine;

/// <summary>
/// Unity serializes the public fields below and shows them in the Inspector under these headers;
/// the auto-properties at the end are not serialized.
/// </summary>
[System.Serializable]
public class Booster {

	[Header("Standard Booster Data")]
    public string boosterName;
    public float price;
    public float harvestPoints;
    public float discount;
    
    [Header("Booster Settings")]
    public BoosterType boosterType;
    public BoosterTime boosterTime;
    public int numberOfTime;
    public float boostValue;
    public SiteOfAction siteOfAction;
    public string description = string.Empty;
    public bool displayedInTheShop = true;

    /// <summary>
    /// Each one-argument constructor sets only its matching field, so every other field keeps its
    /// default.
    /// </summary>
    public Booster(BoosterType t)
    {
        boosterType = t;
    }

    public Booster(BoosterTime t)
    {
        boosterTime = t;
    }

    public Booster(SiteOfAction t)
    {
        siteOfAction = t;
    }

    public Booster() { }

    /// <summary>
    /// These auto-properties store their own values, separate from the same-named fields the
    /// constructors set.
    /// </summary>
    public BoosterType BoosterType { get; set; }
    public BoosterTime BoosterTime { get; set; }
    public SiteOfAction SiteOfAction { get; set; }
}

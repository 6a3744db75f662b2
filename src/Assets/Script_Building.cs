/*
 * Holds a building's start and end hour, by default 0 and 24.
 */
using UnityEngine;

public class Script_Building : MonoBehaviour
{
    public int startHour;
    public int endHour = 24;
}

/*
 * Asset holding the speed multiplier that GameManager sets and ramps each run.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "GlobalSettings", menuName = "GlobalSettings", order = 1)]
public class GlobalSettings : ScriptableObject
{
    public float globalSpeedMultiplier = 1f;
}

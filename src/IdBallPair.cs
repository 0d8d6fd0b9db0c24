/*
 * Serializable pairing of an id with a remaining count.
 */
using System;
using UnityEngine;

[Serializable]
public class IdBallPair
{
    public int id;
    public int remaining;
}

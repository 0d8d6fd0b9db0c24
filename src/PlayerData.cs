/*
 * Holds player progress and settings as one serializable object. A new instance starts with ID 0
 * in the bought list and an empty pairing list, with numbers at zero and flags false.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PlayerData {

    public int score;
    public int bestScore;
    public int storePoints;
    public int levelCount;
    public float musicFXVolume;
    public float soundFXVolume;
    public bool isRemoveAdsPurchased;
    public ushort currentBallID;
    public List<ushort> boughtCharacterIDs;
    public List<IdBallPair> idRemainingPair;
    public bool howToPlayShowed;
    public int ballCount;

    public PlayerData () {
        boughtCharacterIDs = new List<ushort> { 0 };
        idRemainingPair = new List<IdBallPair>();
    }

}

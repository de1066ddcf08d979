/*
 * Inspector-set level data giving the spawn transform TestingState moves the player to.
 */
using System;
using UnityEngine;

namespace Code.Game.TestingLevel
{
    [Serializable]
    public struct TestingLevelData
    {
        public Transform playerSpawnPoint;
    }
}
